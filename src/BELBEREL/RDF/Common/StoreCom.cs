/*
 * Base for statement stores. It declares the indexing and listing operations a concrete store must
 * supply, and it gives default factory methods that build ResourceImpl, PropertyImpl,
 * StatementImpl and SourceImpl objects bound to the given model. The Get methods here do no
 * lookup: they build a new object or return their argument. StoreMem overrides several of them to
 * hand back nodes it already holds.
 */
using System;
using System.Collections;

namespace BELBEREL.RDF.Common
{
	/// <summary>
	/// Summary description for StoreCom.
	/// </summary>
	public abstract class StoreCom : Store
	{
		public abstract void Add(Statement s);
		public abstract bool Contains(Resource r, Property p);
		public abstract bool Contains(Statement s);
		public abstract IEnumerator List();
		public abstract IEnumerator List(Resource r, Property p, RDFNode o);
		public abstract IEnumerator ListByObject(RDFNode o);
		public abstract IEnumerator ListByPredicate(Property p);
		public abstract IEnumerator ListBySubject(Resource r);
		public abstract IEnumerator ListBySource(Source s);
		public abstract NsEnumerator ListNameSpaces();
		public abstract ResEnumerator ListSubjects();
		public abstract IEnumerator ListSources();
		public abstract IEnumerator GetEnumerator();		
		public abstract void Remove(Statement s);		
		public abstract int Count
		{			
			get;	
		}		
		public abstract System.Collections.IList GetStatementsBySubject(BELBEREL.RDF.Resource s);		
		public abstract System.Collections.IList GetStatementsByPredicate(BELBEREL.RDF.Property p);		
		public abstract System.Collections.IList GetStatementsByObject(BELBEREL.RDF.RDFNode o);
		
		// Impl

		public StoreCom()
		{
		}

		/// <summary>
		/// The Create methods always build a new object; whether an equal one is already stored is
		/// never checked.
		/// </summary>
		public virtual Resource CreateResource(Model m)
		{
            return new ResourceImpl(m);
		}
		public virtual Resource CreateResource(String uri, Model m)
		{
            return new ResourceImpl(uri, m);
		}
		public virtual Property CreateProperty(String uri, Model m) 
		{
            return new PropertyImpl(uri, m);
		}
		public virtual Property CreateProperty(String nameSpace, String localPart, Model m) 
		{
            return new PropertyImpl(nameSpace, localPart, m);
		}
		public virtual Statement CreateStatement(Resource s, Property p, RDFNode o, Model m)
		{
            return new StatementImpl(s, p, o, m);
		}
		
		/// <summary>
		/// Protected and virtual, so a subclass can change which Source object GetSource hands out.
		/// </summary>
		protected virtual Source CreateSource(String uri)
		{
            return new SourceImpl(uri);
		}
		public virtual Resource GetResource(String uri, Model m) 
		{
			return new ResourceImpl(uri, m);
		}
		/// <summary>
		/// Both string overloads build a PropertyImpl and route it through GetProperty(Property),
		/// so overriding that one method changes what all three return.
		/// </summary>
		public virtual Property GetProperty(String uri, Model m)
		{
			return GetProperty(new PropertyImpl(uri, m));
		}
		public virtual Property GetProperty(String nameSpace, String localPart, Model m) 
		{
			return GetProperty(new PropertyImpl(nameSpace, localPart, m));
		}
		public virtual Property GetProperty(Property p)
		{
			return p;
		}
		public virtual Source GetSource(String uri)
		{
			return CreateSource(uri);
		}
		/// <summary>
		/// Builds the same thing as CreateStatement; it does not check whether the statement is
		/// already stored.
		/// </summary>
		public virtual Statement GetStatement(Resource s, Property p, RDFNode o, Model m)
		{
			return new StatementImpl(s, p, o, m);
		}

		/// <summary>
		/// Does nothing here; there is nothing to release by default.
		/// </summary>
		public virtual void Close() {}

	}
}
