/*
 * Turns RDF/XML read through an inner XmlReader into RdfStatement objects, handed out one per Read
 * call. Read pulls XML nodes and dispatches each one by its node type and by the state of the
 * frame on top of a stack; each open description or property element has a frame holding its
 * subject or predicate name. Handlers push and pop frames and call EnqueueStatement, which
 * resolves URIs, numbers container members and queues the statement. Read serves the queue first
 * and reads more XML only when the queue is empty. The RDF properties expose the dequeued
 * statement, and the XmlReader members forward to the inner reader.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;

namespace Obnovo.RDF {
	public class RdfXmlReader : RdfReader {
		private string documentURI;
		private XmlReader		xmlReader;
		private Stack			elements;
		/// <summary>
		/// Frame of the innermost tracked element. It is null before rdf:RDF is entered and after
		/// it closes, and PushElement and PopElement keep it equal to the stack's top.
		/// </summary>
		private RdfXmlElement	top;
		/// <summary>
		/// Statements found but not yet returned. One node can yield several, such as a typed node
		/// that also carries attribute properties.
		/// </summary>
		private Queue			statements;
		/// <summary>
		/// The statement handed out by the last Read, or null when that call found none.
		/// </summary>
		private RdfStatement current;
		/// <summary>
		/// Counter behind the "#n" names given to blank nodes. It starts at 0 and is incremented
		/// before use, so the first name is "#1".
		/// </summary>
		private uint			lastAnonymousID;
		private bool parseTypeLiteral;
		private bool isStatement;
		private int literalElements;
		/// <summary>
		/// Set when ReadInnerXml has already moved the inner reader onto the next node, so Read
		/// must process that node instead of reading past it.
		/// </summary>
		private bool readerAhead;

		/// <summary>
		/// Initializes the RdfXmlReader from a URI.
		/// </summary>
		/// <param name="uri">URI of an XML/RDF file.</param>
		public RdfXmlReader(string uri) {
			// The Uri constructor needs an absolute URI here, and a relative path throws
			// UriFormatException. The resolvers are set to null so that no external resource is
			// fetched while parsing.
			documentURI = new Uri(uri).ToString();
			XmlTextReader textReader = new XmlTextReader(documentURI);
			textReader.XmlResolver = null;
			XmlValidatingReader validator = new XmlValidatingReader(textReader);
			validator.ValidationType = ValidationType.None;
			validator.XmlResolver = null;
			Init(validator);
		}

		/// <summary>
		/// Initializes the RdfXmlReader from an XML document.
		/// </summary>
		/// <param name="xmlReader">XmlReader over the XML/RDF file.</param>
		public RdfXmlReader(XmlReader xmlReader) {
			// Without a document URI, rdf:ID and an empty rdf:about throw later on, and relative
			// names stay relative.
			documentURI = null;
			Init(xmlReader);
		}

		/// <summary>
		/// Initializes the RdfXmlReader from an XML document.
		/// </summary>
		/// <param name="xmlReader">XmlReader over the XML/RDF file.</param>
		/// <param name="documentURI">URI of the XML/RDF file.</param>
		public RdfXmlReader(XmlReader xmlReader, string documentURI) {
			// A null URI is kept as null instead of being passed to Uri, which would throw.
			if(documentURI == null)
				this.documentURI = null;
			else
				this.documentURI = new Uri(documentURI).ToString();
			Init(xmlReader);
		}

		private void Init(XmlReader xmlReader) {
			this.xmlReader = xmlReader;
			this.elements = new Stack();
			this.statements = new Queue();
			this.lastAnonymousID = 0;
			this.parseTypeLiteral = false;
			isStatement = false;
		}

		public override bool Read() {

			// Clearing this first means the RDF properties never show a statement from an earlier
			// call.
			current = null;
			bool b = false;

			if (parseTypeLiteral) {
				isStatement = false;
				if (b = xmlReader.Read()) {
					if (xmlReader.NodeType == XmlNodeType.Element) {
						if (!xmlReader.IsEmptyElement) literalElements++;
					} else if (xmlReader.NodeType == XmlNodeType.EndElement) {
						if (--literalElements == 0) {
							PopElement();
							PopElement();
							parseTypeLiteral = false;
						}
					} 
				}
			} 

			if (!parseTypeLiteral) {
				isStatement = true;
				// Reads only while the queue is empty. Once a handler enqueues, the loop stops,
				// and later calls serve the rest of the queue without moving the inner reader.
				// When readerAhead is set, the node under the reader is processed as it is, unless
				// the reader has reached its end.
				while (statements.Count < 1 && (b = readerAhead ? !xmlReader.EOF : xmlReader.Read())) {
					readerAhead = false;
					// With nothing on the stack the reader is outside rdf:RDF.
					RdfXmlState state = top == null ? RdfXmlState.OutsideRDF : top.m_state;
					// Example: <ex:Person rdf:about="a" ex:name="N"/> inside rdf:RDF queues an
					// rdf:type statement and a name literal while the reader stands on that one
					// element. This call returns the type, and the next call returns the name.
					switch(xmlReader.NodeType) {
						case XmlNodeType.Element :
							switch (state) {
								case RdfXmlState.OutsideRDF :
									OutsideRDF_Element();
									break;
								case RdfXmlState.InRDF :
									InRDF_Element();
									break;
								case RdfXmlState.InDescription :
									InDescription_Element();
									break;
								case RdfXmlState.InProperty :
									InProperty_Element();
									break;
								case RdfXmlState.InLiteralProperty :
									break;
								case RdfXmlState.InResourceProperty :
									break;
								case RdfXmlState.InParseTypeLiteralProperty :
									break;
								case RdfXmlState.InParseTypeResourceProperty :
									InParseTypeResourceProperty_Element();
									break;
							}
							break;
						// Only Text and CDATA content counts, and only inside a plain property.
						// Other node kinds, such as whitespace or comments, reach no handler.
						case XmlNodeType.CDATA :
						case XmlNodeType.Text :
							switch (state) {
								case RdfXmlState.OutsideRDF :
									break;
								case RdfXmlState.InRDF :
									break;
								case RdfXmlState.InDescription :
									break;
								case RdfXmlState.InProperty :
									InProperty_Text();
									break;
								case RdfXmlState.InLiteralProperty :
									break;
								case RdfXmlState.InResourceProperty :
									break;
								case RdfXmlState.InParseTypeLiteralProperty :
									break;
								case RdfXmlState.InParseTypeResourceProperty :
									break;
							}
							break;
						case XmlNodeType.EndElement :
							switch (state) {
								case RdfXmlState.OutsideRDF :
									OutsideRDF_EndElement();
									break;
								case RdfXmlState.InRDF :
									InRDF_EndElement();
									break;
								case RdfXmlState.InDescription :
									InDescription_EndElement();
									break;
								case RdfXmlState.InProperty :
									InProperty_EndElement();
									break;
								case RdfXmlState.InLiteralProperty :
									break;
								case RdfXmlState.InResourceProperty :
									InResourceProperty_EndElement();
									break;
								case RdfXmlState.InParseTypeLiteralProperty :
									break;
								case RdfXmlState.InParseTypeResourceProperty :
									InParseTypeResourceProperty_EndElement();
									break;
							}
							break;
						case XmlNodeType.Attribute :
							break;
					}
				}
				if (statements.Count > 0)
					current = (RdfStatement) statements.Dequeue();
			}

			// True whenever a statement was dequeued; otherwise it is whether the last read of the
			// inner reader succeeded. It is false once the inner reader has no more nodes and the
			// queue is empty.
			return current != null ? true : b;
		}

		/// <summary>
		/// Throws when no statement is current, for example before the first Read or after a Read
		/// that found none.
		/// </summary>
		private void CheckCurrent() {
			if (current == null)
				throw new Exception("current is null");
		}

		public override string DocumentURI {
			get { return documentURI; }
		}

		public override bool IsStatement {
			get { return isStatement; }
		}

		public override RdfStatement Statement {
			get {
				CheckCurrent();
				return current;
			}
		}

		public override RdfSubjectType SubjectType {
			get {
				CheckCurrent();
				return current.SubjectType;
			}
		}

		public override string Subject {
			get {
				CheckCurrent();
				return current.Subject;
			}
		}

		public override string Predicate {
			get {
				CheckCurrent();
				return current.Predicate;
			}
		}

		public override int Index {
			get {
				CheckCurrent();
				return current.Index;
			}
		}

		public override RdfObjectType ObjectType {
			get {
				CheckCurrent();
				return current.ObjectType;
			}
		}

		public override string Object {
			get {
				CheckCurrent();
				return current.Object;
			}
		}

		/// <summary>
		/// Writes the top frame's state name and the current node kind to System.Diagnostics.Trace,
		/// for following the state machine step by step.
		/// </summary>
		private void MyTrace() {

			if (top != null) {
				System.Diagnostics.Trace.Write("  ");
				switch (top.m_state) {
					case RdfXmlState.OutsideRDF :
						System.Diagnostics.Trace.Write("OutsideRDF");
						break;
					case RdfXmlState.InRDF :
						System.Diagnostics.Trace.Write("InRDF");
						break;
					case RdfXmlState.InDescription :
						System.Diagnostics.Trace.Write("InDescription");
						break;
					case RdfXmlState.InProperty :
						System.Diagnostics.Trace.Write("InProperty");
						break;
					case RdfXmlState.InLiteralProperty :
						System.Diagnostics.Trace.Write("InLiteralProperty");
						break;
					case RdfXmlState.InResourceProperty :
						System.Diagnostics.Trace.Write("InResourceProperty");
						break;
					case RdfXmlState.InParseTypeLiteralProperty :
						System.Diagnostics.Trace.Write("InParseTypeLiteralProperty");
						break;
					case RdfXmlState.InParseTypeResourceProperty :
						System.Diagnostics.Trace.Write("InParseTypeResourceProperty");
						break;
				}
			}

			System.Diagnostics.Trace.Write("  ");
			switch (xmlReader.NodeType) {
				case XmlNodeType.Element :
					System.Diagnostics.Trace.WriteLine("Element: {0}", xmlReader.Name);
					break;
				case XmlNodeType.EndElement :
					System.Diagnostics.Trace.WriteLine("EndElement: {0}", xmlReader.Name);
					break;
				case XmlNodeType.Text :
					System.Diagnostics.Trace.WriteLine("Text");
					break;
				case XmlNodeType.Whitespace :
					System.Diagnostics.Trace.WriteLine("Whitespace");
					break;
				case XmlNodeType.ProcessingInstruction :
					System.Diagnostics.Trace.WriteLine("ProcessingInstruction");
					break;
				default :
					System.Diagnostics.Trace.WriteLine("");
					break;
			}
		}

		/// <summary>
		/// Use this instead of copying it everywhere,and to have a 'centralized' breakpoint for debugging.
		/// </summary>
		private void PushElement(RdfXmlState state) {
			// The new frame links back to the old top, so handlers reach enclosing frames through
			// m_parent. For example, top.m_parent.m_parent is the description that owns a
			// property's resource frame.
			RdfXmlElement el = new RdfXmlElement();
			el.m_parent = top;
			top = el;
			top.m_state = state;
			elements.Push(top);
		}

		/// <summary>
		/// Does nothing on an empty stack. Otherwise the new top is the frame below, or null when
		/// none is left.
		/// </summary>
		private void PopElement() {
			if (elements.Count > 0) {
				elements.Pop();
				top = elements.Count <= 0 ? null : (RdfXmlElement) elements.Peek();
			}
		}

		/// <summary>
		/// Resolves subject, URI objects and id against the document URI. Without a document URI
		/// subject and objects are kept relative, as a generated anonymous name such as "#1" is,
		/// and the id must already be absolute, or the Uri constructor throws.
		/// </summary>
		private void EnqueueStatement(RdfSubjectType subjectType, string subject, string predicate, int index, RdfObjectType objectType, string value, string id) {
			if (documentURI == null)
				subject = new Uri(subject, UriKind.RelativeOrAbsolute).ToString();
			else
				subject = new Uri(new Uri(documentURI), subject).ToString();

			if(objectType == RdfObjectType.URI) {
				if (documentURI == null)
					value = new Uri(value, UriKind.RelativeOrAbsolute).ToString();
				else
					value = new Uri(new Uri(documentURI), value).ToString();
			}

			// li predicates take the next member number from the owning description. For example,
			// three li give _1, _2, _3. When the statement comes from a resource property, or from
			// a description nested in one, the owner is one level further up.
			if (predicate.Equals(RdfSyntax.URI + RdfSyntax.Li)) {
				if (top.m_state == RdfXmlState.InResourceProperty || top.m_parent.m_state == RdfXmlState.InResourceProperty) // check for resource
					index = ++top.m_parent.m_parent.m_members;
				else
					index = ++top.m_parent.m_members;
				predicate = RdfSyntax.URI + "_" + index;
			} else if (predicate.StartsWith(RdfSyntax.URI + "_")) {
				// An explicit member predicate such as rdf:_7 sets index 7 and moves the owner's
				// counter to 7, so a following li becomes _8.
				index = int.Parse(predicate.Substring(predicate.LastIndexOf('_')+1));
				if (top.m_state == RdfXmlState.InResourceProperty || top.m_parent.m_state == RdfXmlState.InResourceProperty) // check for resource
					top.m_parent.m_parent.m_members = index;
				else
					top.m_parent.m_members = index;
			}

			// A bare id such as "s1" becomes "#s1" and then resolves to the document URI plus that
			// fragment.
			if(id != null) {
				if (id.IndexOf('#') < 0)
					id = "#" + id;
				if (documentURI == null)
					id = new Uri(id).ToString();
				else
					id= new Uri(new Uri(documentURI), id).ToString();
			}

			// The language is the xml:lang in scope where the inner reader stands when the
			// statement is queued. For a literal queued at its end tag, that is the property
			// element's language.
			string xmlLang = xmlReader.XmlLang;

			statements.Enqueue(new RdfStatement(subjectType, subject, predicate, index, objectType, value, xmlLang, id, documentURI));

		}

		/// <summary>
		/// Elements other than rdf:RDF push no frame, so content is skipped until an rdf:RDF
		/// element is found.
		/// </summary>
		private void OutsideRDF_Element() {
			if (xmlReader.NamespaceURI == RdfSyntax.URI && xmlReader.LocalName == RdfSyntax.RDF)
				PushElement(RdfXmlState.InRDF);
		}

		/// <summary>
		/// Reached only with no frame on the stack, where PopElement does nothing.
		/// </summary>
		private void OutsideRDF_EndElement() {
			PopElement();
		}

		/// <summary>
		/// Each child of rdf:RDF is a node description. IsEmptyElement is read before the attribute
		/// walk moves the reader off the element, and an empty element gets no end tag, so its
		/// frame is popped here.
		/// </summary>
		private void InRDF_Element() {
			PushElement(RdfXmlState.InDescription);
			bool wasEmptyElement = xmlReader.IsEmptyElement;
			DiscoverDescriptionURI();
			HandlePropertyAttributes();
			if (wasEmptyElement)
				PopElement();
		}

		/// <summary>
		/// Accepts a first character that is a letter, digit, '_' or ':', followed by letters,
		/// digits, '.', '-', '_' or ':'. For example "a1.b" passes, while ".a", "a b" and null
		/// fail.
		/// </summary>
		private bool IsValidID(string id) {
			bool ret = false;
			if(id != null) {
				char c = id[0];
				if (Char.IsLetterOrDigit(c) || c == '_' || c == ':') {
					ret = true;
					int i = 1, cnt = id.Length;
					for (; ret && i < cnt; i++) {
						c = id[i];
						if(!(Char.IsLetterOrDigit(c) || c == '.' || c == '-' || c == '_' || c == ':'))
							ret = false;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Takes the subject from exactly one of rdf:ID, rdf:about, rdf:aboutEach or
		/// rdf:aboutEachPrefix; on an element in the RDF namespace, unprefixed attributes count
		/// too. None gives a blank "#n" name, and more than one throws. rdf:ID must pass IsValidID
		/// and becomes documentURI#ID, and an empty rdf:about names the document itself.
		/// </summary>
		private void DiscoverDescriptionURI() {
			int nAttributes = 0;
			string sID = null;
			string sAbout = null;
			string sAboutEach = null;
			string sAboutEachPrefix = null;

			bool isNamespaceNode = RdfSyntax.URI.Equals(xmlReader.NamespaceURI);

			while (xmlReader.MoveToNextAttribute()) {
				string sAttrNamespace = xmlReader.NamespaceURI;
				string sAttribute = xmlReader.LocalName;
				string sValue = xmlReader.Value;
				if(!(!isNamespaceNode && !RdfSyntax.URI.Equals(sAttrNamespace))) {
					switch(sAttribute) {
						case RdfSyntax.ID :
							nAttributes++;
							sID = sValue;
							break;
						case RdfSyntax.About :
							nAttributes++;
							sAbout = sValue;
							break;
						case RdfSyntax.AboutEach :
							nAttributes++;
							sAboutEach = sValue;
							break;
						case RdfSyntax.AboutEachPrefix :
							nAttributes++;
							sAboutEachPrefix = sValue;
							break;
					}
				}
			}

			if (nAttributes == 0) {
				top.m_subjectType = RdfSubjectType.Anonymous;
				top.m_name = GenerateAnonymousURI();
			} else {
				if(nAttributes > 1)
					throw new Exception("too many identifiers");
				if (sID != null) {
					if(!IsValidID(sID))
						throw new Exception(string.Format("bad ID attribute: {0}", sID));
					if (documentURI == null)
						throw new Exception("Document URI was not specified.");
					top.m_subjectType = RdfSubjectType.URI;
					top.m_name = documentURI + "#" + sID;
				} else if (sAbout != null) {
					top.m_subjectType = RdfSubjectType.URI;
					if("".Equals(sAbout)) {
						if (documentURI == null)
							throw new Exception("Document URI was not specified.");
						top.m_name = documentURI;
					} else
						top.m_name = sAbout;
				} else if (sAboutEach != null) {
					top.m_subjectType = RdfSubjectType.Distributed;
					top.m_name = sAboutEach;
				} else if (sAboutEachPrefix != null) {
					top.m_subjectType = RdfSubjectType.Prefix;
					top.m_name = sAboutEachPrefix;
				}
			}

			// Returns to the element so its name can be read. Any element other than
			// rdf:Description is a typed node and yields an rdf:type statement whose object is the
			// element's namespace URI plus its local name.
			xmlReader.MoveToElement();
			if(!isNamespaceNode || !RdfSyntax.Description.Equals(xmlReader.LocalName)) {
				EnqueueStatement(top.m_subjectType, top.m_name, RdfSyntax.URI + RdfSyntax.Type, 0, RdfObjectType.URI, xmlReader.NamespaceURI + xmlReader.LocalName, null);
			}
		}

		/// <summary>
		/// Emits one statement per attribute that describes the node: rdf:type as a URI, rdf:value
		/// and _n members as literals, and non-RDF attributes as literal properties. Other RDF
		/// attributes such as about or resource are skipped by the default branch, and namespace
		/// declarations and xml: attributes such as xml:lang are skipped too.
		/// </summary>
		private void HandlePropertyAttributes() {

			// The reader may be on an attribute, as after MoveToFirstAttribute in
			// InDescription_Element. It returns to the element before checking the namespace and
			// walking the attributes from the start.
			xmlReader.MoveToElement();
			bool isNamespaceNode = RdfSyntax.URI.Equals(xmlReader.NamespaceURI);

			while (xmlReader.MoveToNextAttribute()) {
				string sAttrNamespace = xmlReader.NamespaceURI;
				string sAttribute = xmlReader.LocalName;
				string sValue = xmlReader.Value;
				if ((isNamespaceNode && "".Equals(sAttrNamespace)) || RdfSyntax.URI.Equals(sAttrNamespace)) {
					switch(sAttribute) {
						case RdfSyntax.Type :
							EnqueueStatement(top.m_subjectType, top.m_name, RdfSyntax.URI + sAttribute, 0, RdfObjectType.URI, sValue, null);
							break;
						case RdfSyntax.Value :
							EnqueueStatement(top.m_subjectType, top.m_name, RdfSyntax.URI + sAttribute, 0, RdfObjectType.Literal, sValue, null);
							break;
						default :
							if(sAttribute.StartsWith("_")) {
								// For "_3" the member number is 3. "_0" throws, and a non-number
								// makes int.Parse throw.
								int nMember = int.Parse(sAttribute.Substring(1));
								if(nMember < 1)
									throw new Exception("bad member attribute");
								EnqueueStatement(top.m_subjectType, top.m_name, RdfSyntax.URI + sAttribute, nMember, RdfObjectType.Literal, sValue, null);
							}
							break;
					}
				} else if (sAttrNamespace != "http://www.w3.org/2000/xmlns/" && sAttrNamespace != "http://www.w3.org/XML/1998/namespace") {
					EnqueueStatement(top.m_subjectType, top.m_name, sAttrNamespace + sAttribute, 0, RdfObjectType.Literal, sValue, null);
				}
			}
		}

		private string GenerateAnonymousURI() {
			lastAnonymousID++;
			return "#" + lastAnonymousID;
		}

		private void InRDF_EndElement() {
			PopElement();
		}

		/// <summary>
		/// Each child of a description is a property. Its frame holds the predicate URI (namespace
		/// plus local name) and any rdf:ID, which becomes the id of the statement the property
		/// produces. parseType is read unprefixed only on RDF-namespace elements; otherwise it is
		/// read as rdf:parseType.
		/// </summary>
		private void InDescription_Element() {
			string propertyNamespaceURI = xmlReader.NamespaceURI;
			string propertyLocalName = xmlReader.LocalName;

			PushElement(RdfXmlState.InProperty);
			top.m_name = propertyNamespaceURI + propertyLocalName;
			top.m_id = DiscoverStatementID();

			string parseType = null;
			if(RdfSyntax.URI.Equals(propertyNamespaceURI))
				parseType = xmlReader.GetAttribute(RdfSyntax.ParseType);
			if (parseType == null)
				parseType = xmlReader.GetAttribute(RdfSyntax.ParseType, RdfSyntax.URI);
			// The property's content is read as an anonymous description whose child elements
			// become its properties. The description takes the InParseTypeResourceProperty
			// state, so that the property's end tag pops both; an empty property has no end tag,
			// so both are popped here.
			if(RdfSyntax.ParseTypeResource.Equals(parseType)) {
				top.m_state = RdfXmlState.InParseTypeResourceProperty;
				PushElement(RdfXmlState.InParseTypeResourceProperty);
				top.m_subjectType = RdfSubjectType.Anonymous;
				top.m_name = GenerateAnonymousURI();
				EnqueueStatement(top.m_parent.m_parent.m_subjectType, top.m_parent.m_parent.m_name, top.m_parent.m_name, 0,
								 RdfObjectType.URI, top.m_name, top.m_parent.m_id);
				if (xmlReader.IsEmptyElement)
					InParseTypeResourceProperty_EndElement();
			} else if (parseType != null) {
				// ReadInnerXml consumes the whole element including its end tag, so the property
				// is popped here rather than at an EndElement. It leaves the reader on the next
				// node, which Read handles before it reads again.
				string xmlLiteral = xmlReader.ReadInnerXml();
				EnqueueStatement(top.m_parent.m_subjectType, top.m_parent.m_name, top.m_name, top.m_members, RdfObjectType.XML, xmlLiteral, top.m_id);
				PopElement();
				readerAhead = true;
			} else {
				// For an empty property element that has any attribute or an rdf:resource, the
				// object is a resource described by those attributes, and both frames are popped
				// because no end tag follows. A bare empty element gives an empty literal.
				if (xmlReader.IsEmptyElement) {
					RdfSubjectType resourceType;
					string resource;
					DiscoverResourceURI(out resourceType, out resource);
					if (MoveToFirstAttribute() || resourceType == RdfSubjectType.URI) {
						PushElement(RdfXmlState.InResourceProperty);
						top.m_subjectType = resourceType; // could be anon if no resource was specified
						top.m_name = resource;
						HandlePropertyAttributes();
						EnqueueStatement(top.m_parent.m_parent.m_subjectType, top.m_parent.m_parent.m_name, top.m_parent.m_name, 0,
										RdfObjectType.URI, resource, top.m_parent.m_id);
						PopElement();
						PopElement();
					} else {
						EnqueueStatement(top.m_parent.m_subjectType, top.m_parent.m_name, top.m_name, 0, RdfObjectType.Literal, "", top.m_id);
						PopElement();
					}
				} else {
					// For a non-empty property with rdf:resource, the statement is queued now. The
					// resource frame is dropped and the property frame is marked
					// InResourceProperty, so its text is ignored and its end tag only pops it.
					// Without rdf:resource the property stays InProperty and waits for text or a
					// nested description.
					RdfSubjectType resourceType;
					string resource;
					DiscoverResourceURI(out resourceType, out resource);
					if(resourceType == RdfSubjectType.URI) {
						PushElement(RdfXmlState.InResourceProperty);
						top.m_subjectType = resourceType;
						top.m_name = resource;
						HandlePropertyAttributes();
						EnqueueStatement(top.m_parent.m_parent.m_subjectType, top.m_parent.m_parent.m_name, top.m_parent.m_name, 0,
								RdfObjectType.URI, resource, top.m_parent.m_id);
						PopElement();
						top.m_state = RdfXmlState.InResourceProperty;
					}
				}
			}
		}

		/// <summary>
		/// Reads resource unprefixed, then as rdf:resource. If neither is present, the type is
		/// Anonymous and a new "#n" name is drawn.
		/// </summary>
		private void DiscoverResourceURI(out RdfSubjectType resourceType, out string resource) {
			resourceType = RdfSubjectType.URI;
			resource = xmlReader.GetAttribute(RdfSyntax.Resource);
			if (resource == null) {
				resource = xmlReader.GetAttribute(RdfSyntax.Resource, RdfSyntax.URI);
				if(resource == null) {
					resourceType = RdfSubjectType.Anonymous;
					resource = GenerateAnonymousURI();
				}
			}
		}

		/// <summary>
		/// Returns the unprefixed ID attribute, otherwise rdf:ID, otherwise null.
		/// </summary>
		private string DiscoverStatementID() {
			string id = xmlReader.GetAttribute(RdfSyntax.ID);
			if (id == null)
				id = xmlReader.GetAttribute(RdfSyntax.ID, RdfSyntax.URI);

			return id;
		}

		private void InDescription_EndElement() {
			PopElement();
		}

		/// <summary>
		/// A nested element inside a property is a description that becomes the property's object.
		/// The property frame is switched to InResourceProperty first, so its text is no longer
		/// collected and its end tag emits no literal. The statement links the outer description,
		/// two frames up, to the nested subject, and li numbering counts against that outer
		/// description.
		/// </summary>
		private void InProperty_Element() {
			top.m_state = RdfXmlState.InResourceProperty;
			PushElement(RdfXmlState.InDescription);
			bool wasEmptyElement = xmlReader.IsEmptyElement;
			DiscoverDescriptionURI();
			HandlePropertyAttributes();
			EnqueueStatement(top.m_parent.m_parent.m_subjectType, top.m_parent.m_parent.m_name, top.m_parent.m_name, 0,
							 RdfObjectType.URI, top.m_name, top.m_parent.m_id);
			if (wasEmptyElement)
				PopElement();
		}

		/// <summary>
		/// Text and CDATA pieces are appended in order, so text split across several nodes is
		/// joined into one literal.
		/// </summary>
		private void InProperty_Text() {
			top.Append(xmlReader.Value);
		}

		/// <summary>
		/// A property with no text gives an empty literal, because m_value stays null until text
		/// arrives.
		/// </summary>
		private void InProperty_EndElement() {
			EnqueueStatement(top.m_parent.m_subjectType, top.m_parent.m_name, top.m_name, 0, RdfObjectType.Literal,
				(top.m_value == null ? "" : top.m_value.ToString()), top.m_id);
			PopElement();
		}

		private void InResourceProperty_EndElement() {
			PopElement();
		}

		private void InParseTypeResourceProperty_Element() {
			InDescription_Element();
		}

		/// <summary>
		/// Pops the blank description frame and then the property frame.
		/// </summary>
		private void InParseTypeResourceProperty_EndElement() {
			PopElement();
			PopElement();
		}

		private void InParseTypeLiteralProperty_EndElement() {
			PopElement();
			PopElement();
		}

		/// <summary>
		/// These XmlReader members forward to the inner reader, so they describe the node it stands
		/// on rather than the current statement.
		/// </summary>
		public override int AttributeCount {
			get { return xmlReader.AttributeCount; }
		}

		public override string BaseURI {
			get { return xmlReader.BaseURI; }
		}

		public override int Depth {
			get { return xmlReader.Depth; }
		}

		public override bool EOF {
			get { return xmlReader.EOF; }
		}

		public override bool HasAttributes {
			get { return xmlReader.HasAttributes; }
		}

		public override bool HasValue {
			get { return xmlReader.HasValue; }
		}

		public override bool IsDefault {
			get { return xmlReader.IsDefault; }
		}

		public override bool IsEmptyElement {
			get { return xmlReader.IsEmptyElement; }
		}

		public override string this[int i] {
			get { return xmlReader[i]; }
		}

		public override string this[string name] {
			get { return xmlReader[name]; }
		}

		public override string this[string name, string namespaceURI] {
			get { return xmlReader[name, namespaceURI]; }
		}

		public override string LocalName {
			get { return xmlReader.LocalName; }
		}

		public override string Name {
			get { return xmlReader.Name; }
		}

		public override string NamespaceURI {
			get { return xmlReader.NamespaceURI; }
		}

		public override  XmlNameTable NameTable {
			get { return xmlReader.NameTable; }
		}

		public override XmlNodeType NodeType {
			get { return xmlReader.NodeType; }
		}

		public override string Prefix {
			get { return xmlReader.Prefix; }
		}

		public override char QuoteChar {
			get { return xmlReader.QuoteChar; }
		}

		public override ReadState ReadState {
			get { return xmlReader.ReadState; }
		}

		public override string Value {
			get { return xmlReader.Value; }
		}

		/// <summary>
		/// While a statement is current, returns the language captured when it was queued;
		/// otherwise returns the inner reader's language.
		/// </summary>
		public override string XmlLang {
			get {
				string lang = "";
				if(IsStatement) {
					CheckCurrent();
					lang = current.XmlLang;
				} else
					lang = xmlReader.XmlLang;
				return lang; }
		}

		public override XmlSpace XmlSpace {
			get { return xmlReader.XmlSpace; }
		}

		/// <summary>
		/// Closes the underlying reader, then throws if elements are still open, which means the
		/// document was not read to its end.
		/// </summary>
		public override void Close() {
			xmlReader.Close();
			if(elements.Count > 0)
				throw new Exception("elements stack not empty");
		}

		public override string GetAttribute(int i) {
			return xmlReader.GetAttribute(i);
		}

		public override string GetAttribute(string name) {
			return xmlReader.GetAttribute(name);
		}

		public override string GetAttribute(string name, string namespaceURI) {
			return xmlReader.GetAttribute(name, namespaceURI);
		}

		public override bool IsStartElement() {
			return xmlReader.IsStartElement();
		}

		public override bool IsStartElement(string name) {
			return xmlReader.IsStartElement(name);
		}

		public override bool IsStartElement(string name, string uri) {
			return xmlReader.IsStartElement(name, uri);
		}

		public override string LookupNamespace(string prefix) {
			return xmlReader.LookupNamespace(prefix);
		}

		public override void MoveToAttribute(int i) {
			xmlReader.MoveToAttribute(i);
		}

		public override bool MoveToAttribute(string name) {
			return xmlReader.MoveToAttribute(name);
		}

		public override bool MoveToAttribute(string name, string uri) {
			return xmlReader.MoveToAttribute(name, uri);
		}

		public override XmlNodeType MoveToContent() {
			return xmlReader.MoveToContent();
		}

		public override bool MoveToElement() {
			return xmlReader.MoveToElement();
		}

		public override bool MoveToFirstAttribute() {
			return xmlReader.MoveToFirstAttribute();
		}

		public override bool MoveToNextAttribute() {
			return xmlReader.MoveToNextAttribute();
		}

		public override bool ReadAttributeValue() {
			return xmlReader.ReadAttributeValue();
		}

		public override string ReadInnerXml() {
			return xmlReader.ReadInnerXml();
		}

		public override string ReadOuterXml() {
			return xmlReader.ReadOuterXml();
		}

		public override string ReadString() {
			return xmlReader.ReadString();
		}

		public override void ResolveEntity() {
			xmlReader.ResolveEntity();
		}

		/// <summary>
		/// One frame per tracked element. m_name is a subject name for description frames and a
		/// predicate URI for property frames. m_members is the last member number given in a
		/// container description, m_value collects a property's text, and m_id holds a property's
		/// rdf:ID.
		/// </summary>
		private class RdfXmlElement {
			internal RdfXmlElement		m_parent;
			internal RdfXmlState		m_state;
			internal RdfSubjectType		m_subjectType;
			internal string				m_name;
			internal StringBuilder		m_value;
			internal int				m_members;
			internal string				m_resource;
			internal string				m_id;

			internal void Append(string value) {
				if (m_value == null)
					m_value = new StringBuilder();
				m_value.Append(value);
			}
		}

		/// <summary>
		/// Read picks the handler from the top frame's state and the node type, and frames change
		/// state as their content shows what kind of property they are.
		/// </summary>
		private enum RdfXmlState {
			OutsideRDF = 0,
			InRDF = 1,
			InDescription = 2,
			InProperty = 3,
			InLiteralProperty = 4,
			InResourceProperty = 5,
			InParseTypeLiteralProperty = 6,
			InParseTypeResourceProperty = 7,
		}
	}
}
