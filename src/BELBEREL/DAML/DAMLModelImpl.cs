using System;

using BELBEREL.RDF.Mem;

namespace BELBEREL.DAML
{
    /// <summary>
    /// An in-memory model for DAML objects; equivalence is followed unless turned off.
    /// </summary>
    [CLSCompliant(false)]
    public class DAMLModelImpl : ModelMem, DAMLModel
    {
        protected bool m_useEquivalence = true;

        public DAMLModelImpl()
        {
        }

        public bool UseEquivalence
        {
            get
            {
                return m_useEquivalence;
            }
            set
            {
                m_useEquivalence = value;
            }
        }
    }
}
