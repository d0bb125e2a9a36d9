/*
 * Makes two IEnumerator instances read as one sequence: MoveNext drains the first, switches to the
 * second only once the first is exhausted, and Current reads from whichever one is active.
 */
using System;
using System.Collections;

namespace BELBEREL.DAML
{
    /// <summary>
    /// Yields the items of the first enumerator, then those of the second.
    /// </summary>
    public class ConcatenatedEnumerator : IEnumerator
    {
        protected IEnumerator m_first = null;
        protected IEnumerator m_second = null;
        /// <summary>
        /// The active enumerator. It starts as the first and moves to the second at most once
        /// between Resets.
        /// </summary>
        protected IEnumerator m_current = null;

        public ConcatenatedEnumerator(IEnumerator first, IEnumerator second)
        {
            m_first = first;
            m_second = second;
            m_current = first;
        }

        public bool MoveNext()
        {
            if (m_current.MoveNext())
                return true;
            // Once the second is exhausted, later calls return false instead of switching again.
            if (m_current == m_second)
                return false;
            m_current = m_second;
            return m_current.MoveNext();
        }

        public object Current
        {
            get
            {
                return m_current.Current;
            }
        }

        public void Reset()
        {
            m_first.Reset();
            m_second.Reset();
            m_current = m_first;
        }
    }
}
