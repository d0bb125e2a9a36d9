namespace BELBEREL.RDF.Vocabulary
{
	/// <summary>
	/// The RDF syntax vocabulary.
	/// </summary>
	public class RDF
	{
		/// <summary>
		/// The RDF namespace, with its trailing '#'.
		/// </summary>
		public static string GetURI()
		{
			return Obnovo.RDF.RdfSyntax.URI;
		}
	}
}
