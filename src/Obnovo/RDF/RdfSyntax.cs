/*
 * Holds the RDF syntax namespace URI and the local names of its elements, attributes and parseType
 * values. The reader matches node names against these, or appends them to the URI to build full
 * predicate URIs.
 */
using System;

namespace Obnovo.RDF {
	public class RdfSyntax {
		/// <summary>
		/// Ends in '#', so URI plus a name such as Type forms the full term, and URI + "_" + n
		/// forms a member predicate.
		/// </summary>
		public const string URI = "http://www.w3.org/1999/02/22-rdf-syntax-ns#";
		public const string		RDF = "RDF";
		public const string		Description = "Description";
		public const string		ID = "ID";
		public const string		About = "about";
		public const string		AboutEach = "aboutEach";
		public const string		AboutEachPrefix = "aboutEachPrefix";
		public const string		BagID = "bagID";
		public const string		Resource = "resource";
		public const string		Type = "type";
		public const string		Value = "value";
		public const string		ParseType = "parseType";
		public const string		ParseTypeLiteral = "Literal";
		public const string		ParseTypeResource = "Resource";
		public const string		ParseTypeDamlCollection = "daml:collection";
		public const string		Bag = "Bag";
		public const string		Seq = "Seq";
		public const string		Alt = "Alt";
		public const string		Li = "li";
		public const string		Subject = "subject";
		public const string		Predicate = "predicate";
		public const string		Object = "object";

	}
}
