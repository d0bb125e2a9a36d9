using System;
using System.Collections;

namespace BELBEREL.RDF.Common
{
	/// <summary>
	/// A concrete implementation of the RDF API's NodeEnumerator
	/// (Node enumerator) interface.
	/// </summary>
	public class NodeEnumeratorImpl : NodeEnumerator
	{
		/// <summary>
		/// An ArrayList of RDFNode instances.
		/// </summary>
		private ArrayList items = new ArrayList();

		/// <summary>
		/// The current index into the item array.
		/// </summary>
		private int index = -1;

		/// <summary>
		/// Creates a new NodeEnumerator instance, copying
		/// all objects into an ArrayList that stores
		/// the enumerated object instances and returns them.
		/// </summary>
		/// <exception cref="Exception">
		/// If a non-RDFNode instance is in the enumerator, or
		/// if another error occurs while charging this enumerator.
		/// </exception>
		public NodeEnumeratorImpl (IEnumerator e)
		{
			// Draining the enumerator here consumes it; the caller cannot reuse it afterwards.
			items = new ArrayList();
			try
			{
				while (e.MoveNext()) items.Add((RDFNode) e.Current);
			}
			catch (InvalidCastException)
			{
				// The cast check fails on the first non-RDFNode element; a null element passes the
				// cast and is stored.
				throw new Exception("Enumerator does not contain RDFNodes");
			}
		}

		/// <summary>
		/// Creates a new NodeEnumeratorImpl instance from
		/// an in-memory collection.
		/// </summary>
		public NodeEnumeratorImpl (ICollection c)
		{
			// Shallow copy: the nodes themselves are shared with the caller's collection.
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
		public RDFNode Current
		{
			get
			{
				// Index -1 means MoveNext was never called; index equal to Count means the end was
				// passed.
				if (index < 0 || index >= items.Count)
				{
					throw new InvalidOperationException();
				}

				return (RDFNode) items[index];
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
			// Each call advances even past the end, so repeated calls keep returning false.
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
			// Resetting only rewinds the cursor; the copied items stay the same.
			index = -1;
		}
	}
}
