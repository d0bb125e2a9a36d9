/*
 * Groups statements by the Source they came from and drops a source once it has no statements
 * left. Add and Remove ignore a null source. For a null or unknown source, GetEnumerator logs
 * through Trace and returns an empty enumerator.
 */
using System.Collections;
using System.Diagnostics;

using BELBEREL.RDF.Common;

namespace BELBEREL.RDF.Mem
{
	public class SourceMap {
		private Hashtable map = new Hashtable();

		public void Add(Source source, Statement s) 
		{
			if (source == null)
				return;
			ArrayList sl = (ArrayList) map[source];
			if (sl == null) {
				sl = new ArrayList();
				map[source] = sl;
			}
			sl.Add(s);
		}

		public void Remove(Source source, Statement s) 
		{
			if (source == null)
				return;
			ArrayList sl = (ArrayList) map[source];
			if (sl != null) 
			{
				sl.Remove(s);
				if (sl.Count == 0)
					map.Remove(source);
			}
		}

		public IEnumerator GetEnumerator(Source source) 
		{
			if (source == null) 
			{
				Trace.WriteLine("Null passed to GetEnumerator.");
				return new ArrayList().GetEnumerator();
			}
			ArrayList v = (ArrayList) map[source];
			if (v == null) 
			{
				Trace.WriteLine("No Statements for source");
				return new ArrayList().GetEnumerator();
			}
			// For a known source, the enumerator walks the live list, so adding or removing
			// statements for that source during enumeration makes MoveNext throw.
			Trace.WriteLine(v.Count + " statements for source");
			return v.GetEnumerator();
		}

		/// <summary>
		/// Holds only sources that still have at least one statement.
		/// </summary>
		public ICollection KeySet() 
		{
			return map.Keys;
		}
	}
}
