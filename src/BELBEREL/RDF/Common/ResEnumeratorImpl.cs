using System;
using System.Collections;

namespace BELBEREL.RDF.Common
{
	/// <summary>
	/// Provides a concrete implementation that entirely represents
	/// an in-memory Resource instance enumerator.
	/// </summary>
	public class ResEnumeratorImpl : ResEnumerator
	{
		/// <summary>
		/// An collection of resource instances.
		/// </summary>
		private ArrayList items = new ArrayList();

		/// <summary>
		/// The current iterator cursor index.
		/// </summary>
		private int index = -1;

		/// <summary>
		/// Creates a new Resource enumerator instance by copying
		/// all Resource objects into the resource array.
		/// </summary>
		/// <exception cref="Exception">
		/// If a non-Resource instance is in the enumerator, or
		/// if another error occurs while charging this enumerator.
		/// </exception>
		public ResEnumeratorImpl (IEnumerator e)
		{
			// All elements are copied up front, so the source enumerator is exhausted once this
			// constructor returns.
			items = new ArrayList();
			try
			{
				while (e.MoveNext()) items.Add((Resource) e.Current);
			}
			catch (InvalidCastException)
			{
				// Construction fails as a whole if any element is not a Resource.
				throw new Exception("Enumerator does not contain Resources");
			}
		}

		/// <summary>
		/// Creates a new Resource enumerator instance that iterates
		/// over an in-memory collection.
		/// </summary>
		public ResEnumeratorImpl (ICollection c)
		{
			// A private copy isolates this enumerator from later changes to the collection.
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
		public Resource Current
		{
			get
			{
				// Guards both the before-start state (-1) and the past-end state (Count).
				if (index < 0 || index >= items.Count)
				{
					throw new InvalidOperationException();
				}

				return (Resource) items[index];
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
			// Past the end the index keeps growing; only Reset makes the enumerator usable again.
			return ++index < items.Count;
		}

		// Impl: Enumerator
		public void Close ()
		{
			// don't need to do anything
		}

		// Impl: IEnumerator
		/// <summary>
		/// Reset the enumerator so its at the first element.
		/// </summary>
		public void Reset ()
		{
			// Rewinds to before the first element.
			index = -1;
		}
	}
}
