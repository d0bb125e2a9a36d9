using System;
using System.Collections;

namespace BELBEREL.RDF.Common
{
	/// <summary>
	/// This is a simple implementation of
	/// the RDF API NsEnumerator (namespace
	/// string enumerator) interface.  It differs from
	/// the Jena 2 Reference Implementation, as this uses
	/// simple ArrayLists instead of StringLists.
	/// </summary>
	public class NsEnumeratorImpl : NsEnumerator
	{
		/// <summary>
		/// An ArrayList of namespace (Strings) instances.
		/// </summary>
		private ArrayList items = new ArrayList();

		/// <summary>
		/// The current index into this iterator.
		/// </summary>
		private int index = -1;

		/// <summary>
		/// Creates a new NsEnumerator instance from another
		/// object's IEnumerator instance.
		/// </summary>
		public NsEnumeratorImpl (IEnumerator e)
		{
			// The items are copied eagerly, so later changes to the source enumerator's collection
			// do not affect this enumeration.
			items = new ArrayList();
			try
			{
				while (e.MoveNext()) items.Add((string) e.Current);
			}
			catch (InvalidCastException)
			{
				// Any non-string element aborts construction; the partial list is discarded with
				// the instance.
				throw new Exception("Enumerator does not contain strings");
			}
		}

		/// <summary>
		/// Creates a new NsEnumerator from an in-memory collection
		/// (array list).
		/// </summary>
		public NsEnumeratorImpl (ICollection c)
		{
			// Copies the collection, so the caller may modify or reuse it afterwards.
			items = new ArrayList (c);
		}

		// Impl: IEnumerator

		/// <summary>
		/// Returns the current element.
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// If MoveNext has not been called at least once, or if after
		/// an unsuccessful MoveNext call.
		/// </exception>
		public string Current
		{
			get
			{
				// Before the first MoveNext the index is -1, and after the last one it equals
				// Count; both raise here.
				if (index < 0 || index >= items.Count)
				{
					throw new InvalidOperationException();
				}

				return (string) items[index];
			}
		}

		/// <summary>
		/// Returns the current element.
		/// <para>
		/// NOTE: This adheres to .NET IEnumerator semantics.
		/// </para>
		/// </summary>
		/// <exception cref="InvalidOperationException">
		/// If MoveNext has not been called at least once.
		/// </exception>
		object IEnumerator.Current
		{
			get
			{
				if (index < 0 || index >= items.Count)
				{
					throw new InvalidOperationException();
				}

				return items[index];
			}
		}

		/// <summary>
		/// Advances the iterator by one element.
		/// If not placed at an iterator returns false.
		/// </summary>
		public bool MoveNext()
		{
			// The index keeps rising on each call past the end, so Current stays invalid until
			// Reset.
			return ++index < items.Count;
		}

		// Impl: Enumeration
		public void Close ()
		{
			// don't need to do anything
		}

		// Impl: IEnumerator
		/// <summary>
		/// Resets the index so that you can restart this enumeration.
		/// </summary>
		public void Reset ()
		{
			// Back to -1 so the next MoveNext lands on the first item.
			index = -1;
		}
	}
}
