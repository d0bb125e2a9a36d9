/*
 * Declares an XmlReader that also exposes the RDF statement at its current position: the
 * statement's parts, whether one is present, and the source document's URI.
 */
using System;
using System.Xml;

namespace Obnovo.RDF {
	public abstract class RdfReader : XmlReader {
		public abstract string DocumentURI { get; }
		public abstract bool IsStatement { get;}
		public abstract RdfStatement Statement { get; }
		public abstract RdfSubjectType SubjectType { get; }
		public abstract string Subject { get; }
		public abstract string Predicate { get; }
		public abstract int Index { get; }
		public abstract RdfObjectType ObjectType { get; }
		public abstract string Object { get; }
	}
}
