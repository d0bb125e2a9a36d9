using System;

namespace BELBEREL.RDF.Common
{
	/// <summary>
	/// The document a statement came from, compared by its URI.
	/// </summary>
	public class SourceImpl : Source
	{
		private String uri;

		public SourceImpl(String uri)
		{
			this.uri = uri;
		}

		public String URI
		{
			get
			{
				return uri;
			}
		}

		public override bool Equals(Object ob)
		{
			return (ob is Source) && Object.Equals(uri, ((Source) ob).URI);
		}

		public override int GetHashCode()
		{
			return (uri == null) ? 0 : uri.GetHashCode();
		}
	}
}
