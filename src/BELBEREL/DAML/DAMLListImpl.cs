/*
 * A DAML list adds no members. It reuses DAMLCommonImpl with the given model and vocabulary.
 */
using System;

using BELBEREL.DAML.Vocabulary;

namespace BELBEREL.DAML
{
    public class DAMLListImpl : DAMLCommonImpl, DAMLList
    {
        public DAMLListImpl(string nameSpace, string localName, DAMLModel model, DAMLVocabulary vocabulary)
            : base(nameSpace, localName, model, vocabulary)
        {
        }
    }
}
