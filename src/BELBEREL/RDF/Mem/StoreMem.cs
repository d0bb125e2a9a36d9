/*
 * Keeps statements in memory: a master list, plus NodeMap indexes by subject, predicate and object
 * and a SourceMap by source, all updated together in Add and Remove. Most members are synchronized
 * on the instance, and Count locks the same object, so these calls run one at a time. Several
 * lists and enumerators handed out are the live ones and are read after the lock is released. A
 * statement used as a subject or object node is looked up under its reification id when it has
 * one.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

using BELBEREL.RDF;
using BELBEREL.RDF.Common;

namespace BELBEREL.RDF.Mem
{
	/// <summary>
	/// In-memory implementation of the Store interface.  This is the default
	/// Store implementation if none is specified in model creation.
	/// </summary>
	public class StoreMem : StoreCom
	{
		/// <summary>
		/// Contains all statements, that is accessible by
		/// the owning store model.
		/// </summary>
		internal ArrayList statements = new ArrayList();
		internal NodeMap subjects = new NodeMap();
		internal NodeMap predicates = new NodeMap();
		internal NodeMap objects = new NodeMap();
		internal SourceMap sources = new SourceMap();
		
		/// <summary>
		/// Caches one Source per URI, so repeated GetSource calls with the same URI return the same
		/// object.
		/// </summary>
		internal Hashtable sourceList = new Hashtable();

		/// <summary>
		/// Default constructor, creates an empty Store.
		/// </summary>
		public StoreMem() : base()
		{
		}

		/// <summary>
		/// Returns the stored node equal to the new resource, checked as a subject, then an object,
		/// then a predicate, so callers share the existing instance. Otherwise it returns the newly
		/// built ResourceImpl. A match found in the object index is cast to Resource.
		/// </summary>
		public override Resource GetResource(String uri, Model m) 
		{
			Resource res = new ResourceImpl(uri, m);
			Statement stmt = subjects.GetFirst(res);
			if (stmt != null)
				return stmt.GetSubject();
			stmt = objects.GetFirst(res);
			if (stmt != null)
				return (Resource) stmt.GetObject();
			stmt = predicates.GetFirst(res);
			if (stmt != null)
				return stmt.GetPredicate();
			return res;
		}

		/// <summary>
		/// Returns the predicate instance already indexed when an equal one exists, otherwise the
		/// argument itself.
		/// </summary>
		public override Property GetProperty(Property p)
		{
			Statement stmt = predicates.GetFirst(p);
			if (stmt != null)
				return stmt.GetPredicate();
			return p;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override Source GetSource(String uri)
		{
			if (sourceList.ContainsKey(uri))
				return sourceList[uri] as Source;
			Source rs = CreateSource(uri);
			sourceList[uri] = rs;
			return rs;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void Add(Statement s) 
		{
			// A statement equal to one already stored is ignored, so each statement sits once in
			// the list and once in each index; the check is a linear scan of the list.
			if (statements.Contains(s))
				return;
			statements.Add(s);

			//	index all statements
			subjects.Add(s.GetSubject(), s);
			predicates.Add(s.GetPredicate(), s);
			objects.Add(s.GetObject(), s);
			// SourceMap skips a null source, so statements without one never appear in
			// ListBySource or ListSources.
			sources.Add(s.GetSource(), s);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void Remove(Statement s) 
		{
			// Removing an absent statement changes nothing, since ArrayList.Remove and both map
			// types ignore missing entries.
			statements.Remove(s);

			//	index all statements
			subjects.Remove(s.GetSubject(), s);
			predicates.Remove(s.GetPredicate(), s);
			objects.Remove(s.GetObject(), s);
			sources.Remove(s.GetSource(), s);
		}


		public override int Count
		{
			get
			{
				lock(this)
				{
					return statements.Count;
				}
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool Contains(Statement s) 
		{
			return statements.Contains(s);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool Contains(Resource s, Property p) 
		{
			// Walks the subject's index list and compares predicates with Equals. The monitor is
			// reentrant, so calling the synchronized ListBySubject from here does not block.
			IEnumerator stmts = ListBySubject(s);
			while (stmts.MoveNext()) 
			{
				if (((Statement) stmts.Current).GetPredicate().Equals(p))
					return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override IEnumerator List() 
		{
			return statements.GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override IEnumerator GetEnumerator() 
		{
			return statements.GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override IEnumerator List(Resource s, Property p, RDFNode o) 
		{
			// Only one index is consulted: a non-null subject wins, then the object, then the
			// predicate, and the other arguments are not applied as filters. For example, List(s,
			// p, null) returns every statement with subject s, whatever its predicate.
			if (s != null)
				return ListBySubject(s);
			else if (o != null)
				return ListByObject(o);
			else if (p != null)
				return ListByPredicate(p);
			else
				return List();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override IEnumerator ListBySubject(Resource s) 
		{
			// A statement passed as the subject is looked up under its reification id rather than
			// under the statement itself, when it has one.
			if (s is Statement && ((Statement) s).GetReificationId() != null)
				return subjects.GetEnumerator(((Statement) s).GetReificationId());
			return subjects.GetEnumerator(s);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override IEnumerator ListByPredicate(Property p) 
		{
			return predicates.GetEnumerator(p);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override IEnumerator ListByObject(RDFNode o) 
		{
			if (o is Statement && ((Statement) o).GetReificationId() != null)
				return objects.GetEnumerator(((Statement) o).GetReificationId());
			return objects.GetEnumerator(o);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override IEnumerator ListBySource(Source s) 
		{
			return sources.GetEnumerator(s);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override ResEnumerator ListSubjects() 
		{
			ArrayList list = new ArrayList();
			// One statement per distinct subject key, so each subject is listed once.
			IEnumerator it = subjects.ListFirstStatements();
			while (it.MoveNext()) 
			{
				list.Add(((Statement) it.Current).GetSubject());
			}
            return new ResEnumeratorImpl(list);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override IEnumerator ListSources() 
		{
			return sources.KeySet().GetEnumerator();
		}
        
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override IList GetStatementsBySubject(Resource s)
		{
			if (s is Statement && ((Statement) s).GetReificationId() != null)
				return subjects.GetStatements(((Statement) s).GetReificationId());
			// Returns the live index list, or null for an unknown subject.
			return subjects.GetStatements(s);
		}
        
        
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override IList GetStatementsByPredicate(Property p)
		{
			return predicates.GetStatements(p);
		}
        
        
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override IList GetStatementsByObject(RDFNode o)
		{
			if (o is Statement && ((Statement) o).GetReificationId() != null)
				return objects.GetStatements(((Statement) o).GetReificationId());
			// As with subjects, a reified statement is looked up under its reification id; an
			// unknown node gives null.
			return objects.GetStatements(o);
		}        

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override NsEnumerator ListNameSpaces()
		{
			ArrayList ss = new ArrayList();
			// One entry per distinct namespace, however many predicates share it.
			IEnumerator it = predicates.ListFirstStatements();
			while (it.MoveNext())
				if (!ss.Contains(((Statement) it.Current).GetPredicate().GetNameSpace()))
					ss.Add(((Statement) it.Current).GetPredicate().GetNameSpace());
            return new NsEnumeratorImpl(ss);
		}

	}
}
