using System;

using BELBEREL.RDF;

namespace BELBEREL.RDF.Common
{
	/// <summary>
	/// Selects the statements that match a subject, predicate and object; a null part matches
	/// anything.
	/// </summary>
	public class SelectorImpl : Selector
	{
		private Resource subject;
		private Property predicate;
		private RDFNode @object;

		public SelectorImpl(Resource s, Property p, RDFNode o)
		{
			subject = s;
			predicate = p;
			@object = o;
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

		public bool Test(Statement s)
		{
			return (subject == null || subject.Equals(s.GetSubject()))
				&& (predicate == null || predicate.Equals(s.GetPredicate()))
				&& (@object == null || @object.Equals(s.GetObject()));
		}
	}
}
