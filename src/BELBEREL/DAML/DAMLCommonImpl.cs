using System;
using System.Collections;

using BELBEREL.RDF;
using BELBEREL.RDF.Common;
using BELBEREL.DAML.Vocabulary;

namespace BELBEREL.DAML
{
    /// <summary>
    /// The members that DAML classes, lists and properties share. Equivalence and sub-properties
    /// are looked up with the terms of the object's own vocabulary.
    /// </summary>
    public class DAMLCommonImpl : ResourceImpl, DAMLCommon
    {
        protected DAMLVocabulary m_vocabulary = null;

        public DAMLCommonImpl(string nameSpace, string localName, DAMLModel model, DAMLVocabulary vocabulary)
            : base(nameSpace, localName, model)
        {
            m_vocabulary = vocabulary;
        }

        public NodeEnumerator GetPropertyValues(Property p)
        {
            return model.ListObjectsOfProperty(this, p);
        }

        public int GetNumPropertyValues(Property p)
        {
            int count = 0;
            NodeEnumerator values = GetPropertyValues(p);
            while (values.MoveNext())
                count++;
            return count;
        }

        public PropertyEnumerator GetAll(Property p, bool closed)
        {
            return new PropertyEnumerator(this, p, null, closed, false);
        }

        public void RemoveProperty(Property p, RDFNode v)
        {
            model.Remove(model.CreateStatement(this, p, v));
        }

        /// <summary>
        /// Walks equivalentTo both ways with equivalence turned off, so that the walk does not ask
        /// for equivalent values again.
        /// </summary>
        public virtual IEnumerator GetEquivalentValues()
        {
            return new PropertyEnumerator(this, m_vocabulary.equivalentTo, m_vocabulary.equivalentTo, true, true, false);
        }
    }
}
