/*
 * Holds the RDF Schema namespace URI and the local name of its label term.
 */
namespace Obnovo.RDF {
	public class RdfsSyntax {
		public const string URI = "http://www.w3.org/2000/01/rdf-schema#";
		public const string Label = "label";
	}
}
