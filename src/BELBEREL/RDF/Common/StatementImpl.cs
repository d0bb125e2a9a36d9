using System;

using BELBEREL.RDF;

namespace BELBEREL.RDF.Common
{
	/// <summary>
	/// A statement, which is also a resource: its identity is its uri, or a new AnonId when it has
	/// none. As a statement it equals any statement with the same subject, predicate and object.
	/// </summary>
	public class StatementImpl : ResourceImpl, Statement
	{
		protected Resource subject;
		protected Property predicate;
		protected RDFNode @object;
		protected String source;

		/// <summary>
		/// Has no model; ModelCom.Contains builds one of these just for a lookup.
		/// </summary>
		public StatementImpl(Resource s, Property p, RDFNode o) : this(s, p, o, null, null, null)
		{
		}

		public StatementImpl(Resource s, Property p, RDFNode o, Model m) : this(s, p, o, null, null, m)
		{
		}

		public StatementImpl(Resource s, Property p, RDFNode o, String uri, String source, Model m) : base(uri, m)
		{
			subject = s;
			predicate = p;
			@object = o;
			this.source = source;
		}

		public Resource GetSubject()
		{
			return subject;
		}

		public Property GetPredicate()
		{
			return predicate;
		}

		public RDFNode GetObject()
		{
			return @object;
		}

		/// <summary>
		/// Asks the model, so that the same source string gives the store's one Source.
		/// </summary>
		public Source GetSource()
		{
			return (source == null) ? null : model.GetSource(source);
		}

		/// <summary>
		/// The statement as a plain resource with the same identity.
		/// </summary>
		public Resource GetReificationId()
		{
			return PlainCopy(model);
		}

		public override bool Equals(Object o)
		{
			if (o is Statement)
			{
				Statement s = (Statement) o;
				return subject.Equals(s.GetSubject()) && predicate.Equals(s.GetPredicate()) && @object.Equals(s.GetObject());
			}
			return base.Equals(o);
		}

		/// <summary>
		/// Follows the identity, as a statement used as a node is a Hashtable key.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// In another model the subject, predicate and object are ported too, so that the copy's
		/// nodes belong to that model.
		/// </summary>
		public override Resource Port(Model m)
		{
			if (model == m)
				return this;
			StatementImpl s = Copy((@object is Resource) ? ((ResourceI) @object).Port(m) : @object, m);
			s.subject = ((ResourceI) subject).Port(m);
			s.predicate = (Property) ((ResourceI) predicate).Port(m);
			return s;
		}

		/// <summary>
		/// A statement of model m with this one's subject, predicate, identity and source.
		/// </summary>
		protected StatementImpl Copy(RDFNode o, Model m)
		{
			StatementImpl s = new StatementImpl(subject, predicate, o, GetURI(), source, m);
			s.id = id;
			return s;
		}

		/// <summary>
		/// The property p of the object resource.
		/// </summary>
		public override Statement GetProperty(Property p)
		{
			return GetResource().GetProperty(p);
		}

		/// <summary>
		/// The property p of this statement as a resource.
		/// </summary>
		public Statement GetStatementProperty(Property p)
		{
			return base.GetProperty(p);
		}

		public Resource GetResource()
		{
			return (Resource) @object;
		}

		public Resource GetResource(ResourceF f)
		{
			return f.CreateResource(GetResource());
		}

		public Literal GetLiteral()
		{
			return (Literal) @object;
		}

		public bool GetBoolean()
		{
			return GetLiteral().GetBoolean();
		}

		public byte GetByte()
		{
			return GetLiteral().GetByte();
		}

		public short GetShort()
		{
			return GetLiteral().GetShort();
		}

		public int GetInteger()
		{
			return GetLiteral().GetInteger();
		}

		public long GetLong()
		{
			return GetLiteral().GetLong();
		}

		public float GetFloat()
		{
			return GetLiteral().GetFloat();
		}

		public char GetChar()
		{
			return GetLiteral().GetChar();
		}

		public double GetDouble()
		{
			return GetLiteral().GetDouble();
		}

		public String GetString()
		{
			return GetLiteral().GetString();
		}

		public Object GetObject(ObjectF f)
		{
			return GetLiteral().GetObject(f);
		}

		public String GetLanguage()
		{
			return GetLiteral().GetLanguage();
		}

		public bool IsWellFormed()
		{
			return GetLiteral().IsWellFormed();
		}

		public Statement Set(bool o)
		{
			return Set(new LiteralImpl(o));
		}

		public Statement Set(long o)
		{
			return Set(new LiteralImpl(o));
		}

		public Statement Set(char o)
		{
			return Set(new LiteralImpl(o));
		}

		public Statement Set(float o)
		{
			return Set(new LiteralImpl(o));
		}

		public Statement Set(double o)
		{
			return Set(new LiteralImpl(o));
		}

		public Statement Set(String o)
		{
			return Set(new LiteralImpl(o));
		}

		public Statement Set(String o, bool wellFormed)
		{
			return Set(new LiteralImpl(o, wellFormed));
		}

		public Statement Set(String o, String l)
		{
			return Set(new LiteralImpl(o, l));
		}

		public Statement Set(String o, String l, bool wellFormed)
		{
			return Set(new LiteralImpl(o, l, wellFormed));
		}

		public Statement Set(Object o)
		{
			return (o is RDFNode) ? Set((RDFNode) o) : Set(new LiteralImpl(o));
		}

		/// <summary>
		/// Replaces this statement in the model by one with the new object and the same identity
		/// and source, and returns the new one.
		/// </summary>
		public Statement Set(RDFNode o)
		{
			StatementImpl s = Copy(o, model);
			model.Remove(this);
			model.Add(s);
			return s;
		}

		public Statement Remove()
		{
			model.Remove(this);
			return this;
		}

		public bool IsReified()
		{
			return model.IsReified(this);
		}
	}
}
