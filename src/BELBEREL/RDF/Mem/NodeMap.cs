/*
 * Indexes statements by one RDF node, keeping for each node the list of statements filed under it
 * in insertion order. StoreMem keeps one of these for subjects, one for predicates and one for
 * objects. A node's entry is removed as soon as its list empties, so every key in the map has at
 * least one statement.
 */
using System.Collections;

namespace BELBEREL.RDF.Mem
{
	/// <summary>
	/// Summary description for NodeMap.
	/// </summary>
	public class NodeMap : IEnumerable
	{
		/// <summary>
		/// Keys are matched by the nodes' Equals and GetHashCode, so equal nodes share one list.
		/// </summary>
		private Hashtable map = new Hashtable();

		internal void Add(RDFNode o, Statement s) 
		{
			ArrayList sl = (ArrayList) map[o];
			if (sl == null) 
			{
				sl = new ArrayList();
				map[o] = sl;
			}
			sl.Add(s);
		}

		internal void Remove(RDFNode o, Statement s) 
		{
			ArrayList sl = (ArrayList) map[o];
			if (sl != null) 
			{
				sl.Remove(s);
				if (sl.Count == 0)
					map.Remove(o);
			}
		}

		/// <summary>
		/// Copies all the lists into one new list, so changes made to the index after this call do
		/// not affect the returned enumerator.
		/// </summary>
		public IEnumerator GetEnumerator() 
		{
			IDictionaryEnumerator vals = map.GetEnumerator();
            ArrayList retval = new ArrayList();
			while (vals.MoveNext()) 
			{
				retval.AddRange((ArrayList) vals.Value);
			}
            return retval.GetEnumerator();
		}

		internal IEnumerator GetEnumerator(RDFNode o) 
		{
			ArrayList v = (ArrayList) map[o];
			if (v == null)
				return new ArrayList().GetEnumerator();
			return v.GetEnumerator();
		}

		internal Statement GetFirst(RDFNode o)
		{
			ArrayList v = (ArrayList) map[o];
			if (v == null)
				return null;
			// Index 0 always exists here, because Remove drops a node's entry once its list
			// empties.
			return (Statement) v[0];
		}

		internal IEnumerator ListFirstStatements() 
		{
			ArrayList v = new ArrayList();
			IEnumerator vals = map.Values.GetEnumerator();
			while (vals.MoveNext()) 
			{
				// Takes one statement per key, so each distinct node is represented once, in
				// hashtable order.
				v.Add(((ArrayList) vals.Current)[0]);
			}
			return v.GetEnumerator();
		}

		internal IList GetStatements(RDFNode o)
		{
			// Returns the live list, not a copy, or null for an unknown node.
			return map[o] as IList;
		}

		public ICollection GetKeys() 
		{
			return this.map.Keys;
		}
	}

}
