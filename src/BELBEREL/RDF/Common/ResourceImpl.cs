using System;

using BELBEREL.RDF;

namespace BELBEREL.RDF.Common
{
	/// <summary>
	/// A resource named by a URI, split into namespace and local name, or an anonymous one named by
	/// an AnonId. Its property calls act on its model with this resource as the subject.
	/// </summary>
	public class ResourceImpl : Resource, ResourceI
	{
		protected String nameSpace;
		protected String localName;
		protected Model model;
		/// <summary>
		/// Set only for an anonymous resource.
		/// </summary>
		protected AnonId id;

		public ResourceImpl(Model m)
		{
			model = m;
			id = new AnonId();
		}

		public ResourceImpl(String uri) : this(uri, (Model) null)
		{
		}

		/// <summary>
		/// The URI is split after its last '#', or else after its last '/'. With neither, the
		/// namespace is "" and the whole URI is the local name. A null URI makes the resource
		/// anonymous.
		/// </summary>
		public ResourceImpl(String uri, Model m)
		{
			model = m;
			if (uri == null)
			{
				id = new AnonId();
				return;
			}
			int split = uri.LastIndexOf('#');
			if (split < 0)
				split = uri.LastIndexOf('/');
			nameSpace = uri.Substring(0, split + 1);
			localName = uri.Substring(split + 1);
		}

		public ResourceImpl(String nameSpace, String localName) : this(nameSpace, localName, null)
		{
		}

		public ResourceImpl(String nameSpace, String localName, Model m)
		{
			this.nameSpace = nameSpace;
			this.localName = localName;
			model = m;
		}

		public String GetURI()
		{
			return IsAnon() ? null : nameSpace + localName;
		}

		public String GetNameSpace()
		{
			return nameSpace;
		}

		public String GetLocalName()
		{
			return localName;
		}

		public Model GetModel()
		{
			return model;
		}

		public AnonId GetId()
		{
			return id;
		}

		public bool IsAnon()
		{
			return id != null;
		}

		public override String ToString()
		{
			return IsAnon() ? id.ToString() : GetURI();
		}

		/// <summary>
		/// Any two resources are equal when they have the same URI, or are both anonymous with the
		/// same AnonId, whatever their classes.
		/// </summary>
		public override bool Equals(Object o)
		{
			if (!(o is Resource))
				return false;
			Resource r = (Resource) o;
			if (IsAnon())
				return r.IsAnon() && id.Equals(r.GetId());
			return !r.IsAnon() && GetURI().Equals(r.GetURI());
		}

		public override int GetHashCode()
		{
			return IsAnon() ? id.GetHashCode() : GetURI().GetHashCode();
		}

		/// <summary>
		/// A copy in another model keeps the name or the AnonId.
		/// </summary>
		public virtual Resource Port(Model m)
		{
			if (model == m)
				return this;
			return PlainCopy(m);
		}

		/// <summary>
		/// A plain resource of model m with this one's identity.
		/// </summary>
		protected ResourceImpl PlainCopy(Model m)
		{
			ResourceImpl r = new ResourceImpl(nameSpace, localName, m);
			r.id = id;
			return r;
		}

		public Resource GetEmbeddedResource()
		{
			return this;
		}

		public virtual Statement GetProperty(Property p)
		{
			return model.GetProperty(this, p);
		}

		public StmtEnumerator ListProperties(Property p)
		{
			return model.ListStatements(new SelectorImpl(this, p, null));
		}

		public StmtEnumerator ListProperties()
		{
			return ListProperties(null);
		}

		public StmtEnumerator ListIncomingProperties(Property p)
		{
			return model.ListStatements(new SelectorImpl(null, p, this));
		}

		public StmtEnumerator ListIncomingProperties()
		{
			return ListIncomingProperties(null);
		}

		public Resource AddProperty(Property p, bool o)
		{
			model.Add(this, p, o);
			return this;
		}

		public Resource AddProperty(Property p, long o)
		{
			model.Add(this, p, o);
			return this;
		}

		public Resource AddProperty(Property p, char o)
		{
			model.Add(this, p, o);
			return this;
		}

		public Resource AddProperty(Property p, float o)
		{
			model.Add(this, p, o);
			return this;
		}

		public Resource AddProperty(Property p, double o)
		{
			model.Add(this, p, o);
			return this;
		}

		public Resource AddProperty(Property p, String o)
		{
			model.Add(this, p, o);
			return this;
		}

		public Resource AddProperty(Property p, String o, String l)
		{
			model.Add(this, p, o, l);
			return this;
		}

		public Resource AddProperty(Property p, Object o)
		{
			model.Add(this, p, o);
			return this;
		}

		public Resource AddProperty(Property p, RDFNode o)
		{
			model.Add(this, p, o);
			return this;
		}

		public bool HasProperty(Property p)
		{
			return model.Contains(this, p);
		}

		public bool HasProperty(Property p, bool o)
		{
			return model.Contains(this, p, o);
		}

		public bool HasProperty(Property p, long o)
		{
			return model.Contains(this, p, o);
		}

		public bool HasProperty(Property p, char o)
		{
			return model.Contains(this, p, o);
		}

		public bool HasProperty(Property p, float o)
		{
			return model.Contains(this, p, o);
		}

		public bool HasProperty(Property p, double o)
		{
			return model.Contains(this, p, o);
		}

		public bool HasProperty(Property p, String o)
		{
			return model.Contains(this, p, o);
		}

		public bool HasProperty(Property p, String o, String l)
		{
			return model.Contains(this, p, o, l);
		}

		public bool HasProperty(Property p, Object o)
		{
			return model.Contains(this, p, o);
		}

		public bool HasProperty(Property p, RDFNode o)
		{
			return model.Contains(this, p, o);
		}

		/// <summary>
		/// Removes every statement with this resource as its subject.
		/// </summary>
		public Resource RemoveProperties()
		{
			StmtEnumerator e = ListProperties();
			while (e.MoveNext())
				model.Remove(e.Current);
			return this;
		}

		public Resource Begin()
		{
			model.Begin();
			return this;
		}

		public Resource Abort()
		{
			model.Abort();
			return this;
		}

		public Resource Commit()
		{
			model.Commit();
			return this;
		}
	}
}
