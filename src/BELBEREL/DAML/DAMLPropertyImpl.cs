using System;
using System.Collections;

using BELBEREL.RDF;
using BELBEREL.DAML.Vocabulary;

namespace BELBEREL.DAML
{
    public class DAMLPropertyImpl : DAMLCommonImpl, DAMLProperty
    {
        public DAMLPropertyImpl(string nameSpace, string localName, DAMLModel model, DAMLVocabulary vocabulary)
            : base(nameSpace, localName, model, vocabulary)
        {
        }

        /// <summary>
        /// DAML names are never the RDF container names _1, _2 ..., so there is no ordinal.
        /// </summary>
        public int GetOrdinal()
        {
            return 0;
        }

        public IEnumerator GetSubProperties()
        {
            ArrayList subProperties = new ArrayList();
            IEnumerator it = new PropertyEnumerator(this, null, m_vocabulary.subPropertyOf, true, false);
            while (it.MoveNext())
            {
                // A declaration read from a file has a plain resource as its subject, so it is
                // fetched again as the model's property of that URI.
                object p = it.Current;
                subProperties.Add(p is Property ? p : model.GetProperty(((Resource) p).GetURI()));
            }
            return subProperties.GetEnumerator();
        }
    }
}
