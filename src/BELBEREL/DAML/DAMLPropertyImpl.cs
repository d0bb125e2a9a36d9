using System;
using System.Collections;

using BELBEREL.RDF;
using BELBEREL.RDF.Common;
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
            return AsProperties(new PropertyEnumerator(this, null, m_vocabulary.subPropertyOf, true, false));
        }

        public override IEnumerator GetEquivalentValues()
        {
            return AsProperties(base.GetEquivalentValues());
        }

        protected IEnumerator AsProperties(IEnumerator it)
        {
            ArrayList properties = new ArrayList();
            while (it.MoveNext())
            {
                // A declaration read from a file gives plain resources, so each is fetched again
                // as the model's property of that URI.
                object p = it.Current;
                properties.Add(p is Property ? p : model.GetProperty(((Resource) p).GetURI()));
            }
            return properties.GetEnumerator();
        }

        /// <summary>
        /// In another model a DAML property becomes a plain Property with the same URI, as
        /// PropertyImpl.Port gives.
        /// </summary>
        public override Resource Port(Model m)
        {
            if (model == m)
                return this;
            return new PropertyImpl(nameSpace, localName, m);
        }
    }
}
