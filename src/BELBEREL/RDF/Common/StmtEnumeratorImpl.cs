/*
 * Enumerates RDF statements from a snapshot copied into an ArrayList at construction, so later
 * source changes are not seen and Reset replays the same items.
 */
namespace BELBEREL.RDF.Common
{
    using System;
    using System.Collections;
        
    public class StmtEnumeratorImpl: StmtEnumerator, IEnumerator
    {
        private ArrayList items;
        /// <summary>
        /// -1 means before the first item; Current throws until MoveNext has returned true.
        /// </summary>
        private int index = -1;

        public StmtEnumeratorImpl()
        {
            items = new ArrayList();
        }

        public StmtEnumeratorImpl(IEnumerator e)
        {
            items = new ArrayList();
            try 
            {
                // Each element is cast to Statement; a non-Statement element stops the copy and is
                // reported as a general Exception.
                while (e.MoveNext())
                    items.Add((Statement)e.Current);
            }
            catch (System.InvalidCastException)
            {
                throw new Exception("Enumerator does not contain Statements");
            }
        }

        public StmtEnumeratorImpl(ICollection c)
        {
            items = new ArrayList(c);
        }

        public Statement Current
        {
            get
            {
                if (index < 0 || index >= items.Count)
                    throw new InvalidOperationException();
                else
                    return (Statement)items[index];
            }
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                if (index < 0 || index >= items.Count)
                    throw new InvalidOperationException();
                else
                    return items[index];
            }
        }


        public bool MoveNext()
        {
            // Advances on every call, even past the end, so once it returns false Current keeps
            // throwing until Reset.
            return (++index < items.Count);
        }

        public void Close() {}
        
        public void Reset()
        {
            index = -1;
        }
    }
}
