using System;

namespace BELBEREL.RDF
{
	/// <summary>
	/// This is a globally unique anonymous node identifier.
	/// <para>
	/// [Built from a UUID.]
	/// </para>
	/// </summary>
	/// <seealso cref="BELBEREL.RDF.Common.ResourceImpl"/>
	public class AnonId
	{
		private string id;
        /// <summary>Create a new unique identifier</summary>
		public AnonId() 
		{
			// The "N" format gives 32 hex digits with no dashes.
			id = System.Guid.NewGuid().ToString("N");
		}

		public AnonId(string id)
		{
			// No null check here; a null id makes Equals and GetHashCode throw.
			this.id = id;
		}

		public override bool Equals(Object o)
		{
			// Two ids are equal when their strings are equal, whether the id was generated or
			// supplied.
			return (o is AnonId && id.Equals(((AnonId)o).id));
		}

		public override string ToString() 
		{
			return id;
		}

		public override int GetHashCode() 
		{
			return id.GetHashCode();
		}
	}

}
