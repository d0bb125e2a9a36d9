/*
 * A DAML class adds no members of its own. It gets all its behaviour from DAMLCommonImpl and the
 * vocabulary passed in.
 */
using System;

using BELBEREL.DAML.Vocabulary;

namespace BELBEREL.DAML
{
    public class DAMLClassImpl : DAMLCommonImpl, DAMLClass
    {
        public DAMLClassImpl(string nameSpace, string localName, DAMLModel model, DAMLVocabulary vocabulary)
            : base(nameSpace, localName, model, vocabulary)
        {
        }
    }
}
