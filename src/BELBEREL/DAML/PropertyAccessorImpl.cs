/*
 * Holds one property and the DAML value it belongs to. It answers count, listing, add, remove and
 * membership requests by forwarding them to that value together with the stored property.
 * LiteralAccessorImpl reads the protected m_val field directly.
 */
using System;
using System.Collections;

using BELBEREL.RDF;

namespace BELBEREL.DAML
{
	/// <summary>
	/// Summary description for PropertyAccessorImpl.
	/// </summary>
	public class PropertyAccessorImpl : PropertyAccessor
	{
		/// <summary>
		/// The private property.
		/// </summary>
		protected Property m_property = null;
		/// <summary>
		/// The DAML value whose property values are read and changed; every member dereferences it,
		/// so it must not be null.
		/// </summary>
		protected DAMLCommon m_val = null;

		public PropertyAccessorImpl(Property property, DAMLCommon val)
		{
			m_property = property;
			m_val = val;
		}

		public Property GetProperty()
		{
			return m_property;
		}

		public int Count
		{
			get
			{
				return m_val.GetNumPropertyValues(GetProperty());
			}
		}

		/// <summary>
		/// closed is passed straight to m_val.GetAll; Get, GetDAMLValue and HasValue all pass
		/// false.
		/// </summary>
		public IEnumerator GetAll(bool closed)
		{
			return m_val.GetAll(GetProperty(),closed);
		}

		public RDFNode Get()
		{
			IEnumerator it = GetAll(false);
			if (it != null && it.MoveNext())
				return (RDFNode)it.Current;
			return null;
		}

		/// <summary>
		/// Scans the values in order and returns the first that is a DAMLCommon, skipping any other
		/// nodes; returns null if none qualifies or the enumerator is null.
		/// </summary>
		public DAMLCommon GetDAMLValue()
		{
			IEnumerator it = GetAll(false);
			if (it != null)
			{
				while (it.MoveNext())
				{
					object o = it.Current;
					if (o is DAMLCommon)
						return (DAMLCommon)o;
				}
			}
			return null;
		}

		public void Add(Resource value)
		{
			try
			{
				m_val.AddProperty(GetProperty(),value);
			}
			catch (Exception e)
			{
				// Failures when adding are logged and rethrown, so the caller knows the value
				// was not stored.
				Console.Error.WriteLine("RDF exception: " + e);
				throw new Exception("RDF exception: " + e);
			}
		}

		public void Remove(DAMLCommon value)
		{
			m_val.RemoveProperty(GetProperty(),value);
		}

		/// <summary>
		/// Calls value.Equals on each item in turn, so value must not be null.
		/// </summary>
		public bool HasValue(DAMLCommon value)
		{
			IEnumerator it = GetAll(false);
			while (it.MoveNext())
				if (value.Equals(it.Current))
					return true;
			return false;
		}

	}
}
