/*
 * Holds RDF statements in memory, parsed from RDF/XML supplied as a reader, stream, file, string,
 * URI or web request. Every Load overload builds an RdfReader and funnels into Load(RdfReader),
 * which adds each ordinary statement through Add. Statements with a distributed subject are held
 * back until the read ends, when Distribute turns them into copies for each matching member. Add
 * keeps a flat list plus three RdfNodeMap indexes by subject, predicate and object, and the
 * removal and update methods keep all four in step. The CleanLoad variants first run an XSLT
 * rewrite through COM; Write and ConvertStatements export the contents.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;
using MSXML2;
using BELBEREL.RDF;

namespace Obnovo.RDF {
	public class RdfModel {
		/// <summary>
		/// Only stored and returned through SourceFileInfo; the Load methods do not set it.
		/// </summary>
		private FileInfo fileInfo;
        /// <summary>
        /// Consulted by Load(WebRequest) on HTTP protocol errors; while null, such errors are
        /// rethrown.
        /// </summary>
        private ProtocolErrorHandler _protocolErrorHandler;
		/// <summary>
		/// Every statement in insertion order, duplicates included; the three maps index these same
		/// objects.
		/// </summary>
		private ArrayList statements = new ArrayList();
        /// <summary>
        /// Statements whose subject type is Distributed, kept only during one Load and cleared by
        /// Distribute.
        /// </summary>
        private ArrayList distributedStatements = new ArrayList();
		private RdfNodeMap subjects = new RdfNodeMap();
		private RdfNodeMap predicates = new RdfNodeMap();
		private RdfNodeMap objects = new RdfNodeMap();
		
		public RdfModel() {
		}

		/// <summary>
		/// Returns a new model loaded from uri; this instance is left unchanged.
		/// </summary>
		public RdfModel LoadStatements(string uri) {
			RdfModel model = new RdfModel();
			model.Load(uri);
			return model;
		}

        public ProtocolErrorHandler ProtocolErrorHandler {
            get { return _protocolErrorHandler; }
            set { _protocolErrorHandler = value; }
        }

        public void Load(TextReader reader, string baseUri)
        {
            // The text reader gets baseUri so relative references resolve against it; validation
            // is off, and a null resolver keeps external DTDs and entities from being fetched.
            XmlValidatingReader valReader = new XmlValidatingReader(new XmlTextReader(baseUri, reader));
            valReader.ValidationType = ValidationType.None;
            valReader.XmlResolver = null;
            RdfReader rdfReader = new RdfXmlReader(valReader,
                                                   baseUri);
            Load(rdfReader);
        }

        public void Load(System.IO.Stream stream, string baseUri)
        {
            XmlValidatingReader valReader = new XmlValidatingReader(new XmlTextReader(baseUri, stream));
            valReader.ValidationType = ValidationType.None;
            valReader.XmlResolver = null;
            RdfReader rdfReader = new RdfXmlReader(valReader, baseUri);
            Load(rdfReader);
        }

        public void Load(WebRequest req) {
            WebRequest webReq = req;
            bool isSuccessfulGetResponse = false;
            // Retries until a response has been read. On an HTTP protocol error the handler
            // receives the request, status code and exception, and returns a request to try next
            // or null to rethrow; any other WebException is rethrown at once.
            while (!isSuccessfulGetResponse) {
                try {
                    WebResponse webResp = webReq.GetResponse();
                    try {
                        Stream resp = webResp.GetResponseStream();
                        Load(resp, webReq.RequestUri.AbsoluteUri);
                    }
                    finally {
                        // Runs even if Load throws, so the response is closed and the loop flag
                        // set; the exception still propagates.
                        webResp.Close();
                        isSuccessfulGetResponse = true;
                   }
                }
                catch (WebException wex) {
                    if (wex.Status == WebExceptionStatus.ProtocolError &&
                        wex.Response is HttpWebResponse &&
                        _protocolErrorHandler != null) {
                        webReq = _protocolErrorHandler(webReq, ((HttpWebResponse)wex.Response).StatusCode, wex);
                        if( webReq == null )
                            throw wex;
                    }
                    else
                        throw wex;
                }
            }
        }

        /// <summary>
        /// lang is the language of every literal that no xml:lang in the document overrides.
        /// </summary>
        public void Load(TextReader reader, string baseUri, string lang)
        {
            // Reads the whole text so the parser context can supply baseUri and the default
            // xml:lang for literals.
            XmlValidatingReader valReader = new XmlValidatingReader(new XmlTextReader(reader.ReadToEnd(), XmlNodeType.Document,
                new XmlParserContext(null, null, null, null, null, null, baseUri, lang, XmlSpace.None)));
            valReader.ValidationType = ValidationType.None;
            valReader.XmlResolver = null;
            RdfReader rdfReader = new RdfXmlReader(valReader, baseUri);
            Load(rdfReader);
        }

        public void Load(Stream stream, string baseUri, string lang)
        {
            XmlValidatingReader valReader = new XmlValidatingReader(new XmlTextReader(stream, XmlNodeType.Document,
                new XmlParserContext(null, null, null, null, null, null, baseUri, lang, XmlSpace.None)));
            valReader.ValidationType = ValidationType.None;
            valReader.XmlResolver = null;
            RdfReader rdfReader = new RdfXmlReader(valReader, baseUri);
            Load(rdfReader);
        }

        public void Load(string uri)
        {
            // The reader itself fetches and parses from uri, which also serves as the base.
            RdfReader rdfReader = new RdfXmlReader(uri);
            Load(rdfReader);
        }
	
		public void Load(string file, string baseUri) {
			// file is a path; the using block closes it after parsing.
			using (TextReader reader = new StreamReader(file))
				Load(reader, baseUri);
		}

		public void LoadFromString(string xml, string baseUri) {
			TextReader reader = new StringReader(xml);
			Load(reader, baseUri);
		}	

		/// <summary>
		/// Reads to the end before distributing, so distributed statements can reach members
		/// declared after them in the document.
		/// </summary>
		protected void Load(RdfReader rdfReader) {
			while (rdfReader.Read()) {
				RdfStatement st = rdfReader.Statement;
                if (st.SubjectType == RdfSubjectType.Distributed)
                    distributedStatements.Add(st);
                else
    				Add(rdfReader.Statement);
			}
			rdfReader.Close();
            Distribute();
		}

		public void CleanLoad(string uri) {
			// The URI serves both as the XSLT input and as the base for relative references.
			CleanLoad(uri, uri);
		}
	
		public void CleanLoad(string file, string baseUri) {
            try {
                // Create a new XmlDocument
                FreeThreadedDOMDocument xslDoc = new FreeThreadedDOMDocumentClass();
                // async false makes loadXML finish parsing before the stylesheet is used. The
                // stylesheet below copies the document unchanged except for elements with
                // rdf:parseType='daml:collection': that attribute is dropped and their children
                // become a nested chain of daml:List elements. Each list holds one child in
                // daml:first and the rest in daml:rest, ending in a rest that points to daml:nil.
                // Example: children A, B give List(first A, rest List(first B, rest nil)); an
                // empty collection gets no list.
                xslDoc.async = false;
			    // Build xslt document.
                String xslt = "<?xml version=\"1.0\" ?>" +
                              "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" " +
                              "xmlns:daml=\"http://www.daml.org/2001/03/daml+oil#\" " +
                              "xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">" +
                              "<xsl:output method=\"xml\" encoding=\"UTF-8\" />" +
                              "<xsl:template name=\"process-list\"><xsl:param name=\"list\" />" +
                              "<xsl:if test=\"count($list) &gt; 0\">" +
                              "<daml:List xmlns:daml=\"http://www.daml.org/2001/03/daml+oil#\">" + 
                              "<daml:first><xsl:apply-templates select=\"$list[1]\" /></daml:first>" +
                              "<xsl:choose>" +
                              "<xsl:when test=\"count($list) &gt; 1\">" +
                              "<daml:rest><xsl:call-template name=\"process-list\">" +
                              "<xsl:with-param name=\"list\" select=\"$list[position() &gt; 1]\" />" +
                              "</xsl:call-template></daml:rest></xsl:when>" +
                              "<xsl:otherwise><daml:rest rdf:resource=\"http://www.daml.org/2001/03/daml+oil#nil\" />" +
                              "</xsl:otherwise></xsl:choose></daml:List></xsl:if></xsl:template>" +
                              "<xsl:template match=\"@rdf:parseType\" mode=\"attr\"/>" +
                              "<xsl:template match=\"@*\" mode=\"attr\"><xsl:copy/></xsl:template>" +
                              "<xsl:template match=\"*[@rdf:parseType='daml:collection']\" >" +
                              "<xsl:copy><xsl:apply-templates select=\"@*\" mode=\"attr\"/>" +
                              "<xsl:call-template name=\"process-list\">" +
                              "<xsl:with-param name=\"list\" select=\"*\" />" +
                              "</xsl:call-template></xsl:copy></xsl:template>" +
                              "<xsl:template match=\"node()|@*\"><xsl:copy><xsl:apply-templates select=\"node()|@*\" />" +
                              "</xsl:copy></xsl:template></xsl:stylesheet>";

			    // Load XSLT document.
                xslDoc.loadXML(xslt);
			    //Create the XSLT template.
                XSLTemplate xslTemplate = new XSLTemplateClass();
			    // Assign the xslt document to the template.
                xslTemplate.stylesheet = xslDoc.documentElement;
			    // Create the xslt processor
                IXSLProcessor xslProc = xslTemplate.createProcessor();
			    // Assign the XML Input File to the XSLT Processor.
                xslProc.input = file;
                //Perform the transformation
                xslProc.transform();
                //The XSLT processor has 2 methods:
                //   -transform() - Executes the Transformation
                //   -reset()      Resets the Processor in case the processor is going to be reused.

			    //Assign transformation to a string.
                string newModel = (string) xslProc.output;
                // String.Replace changes every occurrence of "UTF-16" in the transformed text, not
                // only the one in the XML declaration, before the text is parsed again.
                newModel = newModel.Replace("UTF-16", "UTF-8");
                //Create a reader on the string.
			    TextReader strReader = new StringReader(newModel);
			    // The transformed text is parsed like any other input, so the Distribute step
			    // applies here too.
			    Load(strReader, baseUri);
            }
            catch (System.Runtime.InteropServices.COMException e) {
                throw e;
            }
        }

        public void CleanLoadFromString(string xml, string baseUri) {
            try {
                // Create a new XmlDocument
                FreeThreadedDOMDocument xslDoc = new FreeThreadedDOMDocumentClass();
                xslDoc.async = false;
			    // Build xslt document.
                String xslt = "<?xml version=\"1.0\" ?>" +
                              "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" " +
                              "xmlns:daml=\"http://www.daml.org/2001/03/daml+oil#\" " +
                              "xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">" +
                              "<xsl:output method=\"xml\" encoding=\"UTF-8\" />" +
                              "<xsl:template name=\"process-list\"><xsl:param name=\"list\" />" +
                              "<xsl:if test=\"count($list) &gt; 0\">" +
                              "<daml:List xmlns:daml=\"http://www.daml.org/2001/03/daml+oil#\">" + 
                              "<daml:first><xsl:apply-templates select=\"$list[1]\" /></daml:first>" +
                              "<xsl:choose>" +
                              "<xsl:when test=\"count($list) &gt; 1\">" +
                              "<daml:rest><xsl:call-template name=\"process-list\">" +
                              "<xsl:with-param name=\"list\" select=\"$list[position() &gt; 1]\" />" +
                              "</xsl:call-template></daml:rest></xsl:when>" +
                              "<xsl:otherwise><daml:rest rdf:resource=\"http://www.daml.org/2001/03/daml+oil#nil\" />" +
                              "</xsl:otherwise></xsl:choose></daml:List></xsl:if></xsl:template>" +
                              "<xsl:template match=\"@rdf:parseType\" mode=\"attr\"/>" +
                              "<xsl:template match=\"@*\" mode=\"attr\"><xsl:copy/></xsl:template>" +
                              "<xsl:template match=\"*[@rdf:parseType='daml:collection']\" >" +
                              "<xsl:copy><xsl:apply-templates select=\"@*\" mode=\"attr\"/>" +
                              "<xsl:call-template name=\"process-list\">" +
                              "<xsl:with-param name=\"list\" select=\"*\" />" +
                              "</xsl:call-template></xsl:copy></xsl:template>" +
                              "<xsl:template match=\"node()|@*\"><xsl:copy><xsl:apply-templates select=\"node()|@*\" />" +
                              "</xsl:copy></xsl:template></xsl:stylesheet>";

			    // Load XSLT document.
                xslDoc.loadXML(xslt);
			    //Create the XSLT template.
                XSLTemplate xslTemplate = new XSLTemplateClass();
			    // Assign the xslt document to the template.
                xslTemplate.stylesheet = xslDoc.documentElement;
			    // Create the xslt processor
                IXSLProcessor xslProc = xslTemplate.createProcessor();
                //Create a DOM Document to hold the input xml for the processor.
                DOMDocument inputDoc = new DOMDocumentClass();
                // The input is parsed synchronously without validation and handed to the processor
                // as a DOM rather than as a path.
                inputDoc.async = false;
                inputDoc.validateOnParse = false;
                inputDoc.loadXML(xml);

			    xslProc.input = inputDoc;
                //Perform the transformation
                xslProc.transform();
                //The XSLT processor has 2 methods:
                //   -transform() - Executes the Transformation
                //   -reset()      Resets the Processor in case the processor is going to be reused.

			    //Assign transformation to a string.
                string newModel = (string) xslProc.output;
                newModel = newModel.Replace("UTF-16", "UTF-8");
                //Create a reader on the string.
			    TextReader strReader = new StringReader(newModel);
			    Load(strReader, baseUri);
            }
            catch (System.Runtime.InteropServices.COMException e) {
                // COM failures surface as XmlException, with the COMException kept as the inner
                // exception.
                throw new XmlException("A COMException occurred while doing identity xslt.", e);
            }
        }

        /// <summary>
        /// Copies all <code>RdfStatements</code> in this model to a Jena <code>Model</code>.
        /// </summary>
        /// <param name="m">A Jena <code>Model</code> to hold the statements.</param>
        /// <returns>A Jena <code>Model</code> containing all the statements in this model.</returns>
        public BELBEREL.RDF.Model ConvertStatements(BELBEREL.RDF.Model m) {
            // Each subject becomes a resource and each predicate a property in m; the object
            // becomes a resource only for URI object types, otherwise a literal. Only Subject,
            // Predicate, Object, ObjectType, Id and Source are read. The statements are added to m
            // itself, which is also returned.
            foreach (RdfStatement st in statements) {
	            Resource s = m.GetResource(st.Subject);
	            Property p = m.GetProperty(st.Predicate);
                RDFNode o;
                if(st.ObjectType.Equals(RdfObjectType.URI))
                    o = m.GetResource(st.Object);
                else
                    o = m.CreateLiteral(st.Object);
            
                Statement statement = m.CreateStatement(s, p, o, st.Id, st.Source);
	            m.Add(statement);
            }
            return m;
        }
            
		/// <summary>
		/// Writes one rdf:Description per distinct subject. Each predicate is split at its last '#',
		/// or else at its last '/', into namespace and local name. An unseen namespace gets "ns" plus
		/// the table size, so the first one is ns1, since rdf is already in the table.
		/// </summary>
		public void Write(string path) {
			Hashtable ns2prefix = new Hashtable();
			ns2prefix["http://www.w3.org/1999/02/22-rdf-syntax-ns#"] = "rdf";

			XmlDocument doc = new XmlDocument();
			XmlDeclaration xd = doc.CreateXmlDeclaration("1.0", "UTF-8", "");
			doc.AppendChild(xd);
			XmlElement root = doc.CreateElement("rdf", "RDF", "http://www.w3.org/1999/02/22-rdf-syntax-ns#");
			doc.AppendChild(root);

			// Keys come from a Hashtable, so the order of descriptions follows hashing, not
			// insertion.
			foreach (string subject in subjects.GetKeys()) {
				XmlElement desc = doc.CreateElement("rdf", "Description", "http://www.w3.org/1999/02/22-rdf-syntax-ns#");
				desc.SetAttribute("about", "http://www.w3.org/1999/02/22-rdf-syntax-ns#", subject);
				root.AppendChild(desc);
				IList list = subjects.GetStatements(subject);
				foreach (RdfStatement stmt in list) {
					string predicate = stmt.Predicate;
					// Example: "a/b#name" splits into namespace "a/b#" and name "name". With
					// neither '#' nor '/', pos is -1, so the namespace is empty and the whole
					// predicate is the name.
					int pos = predicate.LastIndexOf('#');
					if (pos < 0)
						pos = predicate.LastIndexOf('/');
					string name = predicate.Substring(pos + 1);
					string predNS = predicate.Substring(0, pos + 1);
					if (ns2prefix[predNS] == null) {
						ns2prefix[predNS] = "ns" + ns2prefix.Count;
						root.SetAttribute("xmlns:" + ns2prefix[predNS], predNS);
					}
					string prefix = (string) ns2prefix[predNS];
					XmlElement element = doc.CreateElement(prefix, name, predNS);
					// Literal objects become element text; URI objects become an rdf:resource
					// attribute.
					if (stmt.ObjectType != RdfObjectType.URI)
						element.AppendChild(doc.CreateTextNode(stmt.Object));
                    else
                        element.SetAttribute("resource", "http://www.w3.org/1999/02/22-rdf-syntax-ns#", stmt.Object);

                    if (stmt.Id != null) {
                        // Only the part of Id after its last '#' is written as rdf:ID, so
                        // "f.rdf#s1" becomes "s1".
                        int uifLocation = stmt.Id.LastIndexOf('#');
                        String uif = null;
                        if (uifLocation >= 0)
                            uif = stmt.Id.Substring(uifLocation + 1);
                        else
                            uif = stmt.Id;
                        element.SetAttribute("ID", "http://www.w3.org/1999/02/22-rdf-syntax-ns#", uif);
                    }

					desc.AppendChild(element);
				}
			}

			StreamWriter writer = new StreamWriter(path);
			XmlWriter xmlWriter = new XmlTextWriter(writer);
			// WriteContentTo writes the declaration and the root element; the extra WriteLine ends
			// the file with a newline.
			doc.WriteContentTo(xmlWriter);
			writer.WriteLine();
			writer.Close();
		}

        private void Distribute() {
		    ArrayList distributedMirrorStatements = new ArrayList();
            // Example: if subject S has statements with Index 1 and 2 whose objects are A and B, a
            // distributed (S, p, v) adds (A, p, v) and (B, p, v), each taking the Id and Source of
            // the statement it came from. Statements with Index 0 or less are skipped, and the
            // distributed statement itself is never added.
            foreach (RdfStatement st in distributedStatements) {
		        // Looks in the whole model, so members added by earlier loads also receive copies.
		        IList statements = subjects.GetStatements(st.Subject);
		        if (statements != null) {
		            foreach(RdfStatement possibleMirror in statements) {
                        if (possibleMirror.Index > 0) {
                            distributedMirrorStatements.Add(new RdfStatement(RdfSubjectType.URI,
                                                                             possibleMirror.Object,
                                                                             st.Predicate, st.Index,
                                                                             st.ObjectType,
                                                                             st.Object,
                                                                             st.XmlLang,
                                                                             possibleMirror.Id,
                                                                             possibleMirror.Source));
		                }
                    }
		        }
            }
            // Copies are added only after the scan, so the subject lists read above are not
            // changed while being iterated.
            foreach(RdfStatement stmt in distributedMirrorStatements) {
                Add(stmt);
            }
            distributedStatements.Clear();
		}

		public void Add(RdfStatement statement) {
			/* Strip any filename off the ID */
			string subjectfile = statement.Subject.Substring(0, statement.Subject.IndexOf('#') + 1);
			string subjectid = statement.Subject.Substring(statement.Subject.LastIndexOf('#') + 1);
			statement.Subject = subjectfile + subjectid;
			/* Resolve any bnode Objects to their root file */
			if (statement.ObjectType.Equals(RdfObjectType.URI)) {
				string objectfile = statement.Object.Substring(0, statement.Object.IndexOf('#') + 1);
				string objectid = statement.Object.Substring(statement.Object.LastIndexOf('#') + 1);
				statement.Object = objectfile + objectid;
			}
			// There is no duplicate check, so adding an equal statement twice stores it twice in
			// all four structures.
			statements.Add(statement);
			subjects.Add(statement.Subject, statement);
			predicates.Add(statement.Predicate, statement);
			objects.Add(statement.Object, statement);
		}

		/// <summary>
		/// Matches on predicate, object, object type and subject type; Id and Source are not
		/// compared. Of a statement added more than once, one copy, the last added, is removed.
		/// </summary>
		public void RemoveStatement(RdfStatement statement) {
			// This guard uses the same four-field test, so the loop below finds a match.
			if (!ContainsSame(statement))
				return;
		
			IList subjectStatements = GetStatementsWithSubject(statement.Subject);
			RdfStatement match = null;
			foreach (RdfStatement subjStatment in subjectStatements) {
				if (statement.Predicate.Equals(subjStatment.Predicate) &&
					statement.Object.Equals(subjStatment.Object) &&
					statement.ObjectType.Equals(subjStatment.ObjectType) &&
                    statement.SubjectType.Equals(subjStatment.SubjectType)) {
					match = subjStatment;
				}
			}
			// ArrayList.Remove drops the first list entry equal to match, while the maps use
			// RemoveLike's SameAs test.
			Statements.Remove(match);

			subjects.RemoveLike(statement.Subject, statement);
			predicates.RemoveLike(statement.Predicate, statement);
			objects.RemoveLike(statement.Object, statement);
		}

		public bool ContainsSame(RdfStatement statement) {
			// Only the statements indexed under this subject are scanned; Id and Source are
			// ignored.
			IList subjectStatements = GetStatementsWithSubject(statement.Subject);
			foreach (RdfStatement subjStmt in subjectStatements) {
				if (statement.Predicate.Equals(subjStmt.Predicate)) {
					if (statement.Object.Equals(subjStmt.Object)) {
					    if (statement.ObjectType.Equals(subjStmt.ObjectType)) {
                            if (statement.SubjectType.Equals(subjStmt.SubjectType)) {
					            return true;
                            }
                        }
                    }
                }
            }
			return false;			
		}

		public void SetStatementObject(RdfStatement statement, string obj) {
			if (ContainsSame(statement)) {
				RdfStatement oldStatement = null;
				// The last statement in the flat list for which SameAs holds is the one updated.
				foreach (RdfStatement stmt in Statements) {
					if (stmt.SameAs(statement)) {
						oldStatement = stmt;
					}
				}
				// Only the object index is rebuilt. The subject and predicate maps hold the same
				// statement object, so they see the new value without change.
				objects.Remove(oldStatement.Object, oldStatement);
				oldStatement.Object = obj;
				objects.Add(oldStatement.Object, oldStatement);				
			}
		}

		public void RemoveObject(string subject) {
            // Removes every statement whose subject equals the argument from all four structures;
            // the cast holds because RdfNodeMap stores ArrayLists.
            ArrayList statAry = (ArrayList) subjects.GetStatements(subject);
            if ((statAry == null) || statAry.Count < 1) {
                return;
            }
            // A copy is iterated because subjects.Remove changes the original list and drops its
            // key once it is empty.
            ArrayList stats = (ArrayList) statAry.Clone();
			foreach (RdfStatement stat in stats) {
				predicates.Remove(stat.Predicate, stat);
				objects.Remove(stat.Object, stat);
				subjects.Remove(subject, stat);
				statements.Remove(stat);
			}
		}

		/// <summary>
		/// The first rdfs:label of the resource wins. Without one, the name after '#' or else the
		/// last '/' is returned, so "ns#Thing" gives "Thing". A URI with neither character is
		/// returned whole.
		/// </summary>
		public string GetRdfsLabel(string resourceUri) {
			// Scans every rdfs:label statement in the model, not just those of this resource.
			IList all = GetStatementsWithPredicate("http://www.w3.org/2000/01/rdf-schema#label");
			foreach (RdfStatement stmt in all) {
				if (stmt.Subject.Equals(resourceUri))
					return stmt.Object;
			}
			// IndexOf takes the first '#', so "a#b#c" gives "b#c".
			int pos = resourceUri.IndexOf('#');
			if (pos < 0)
				pos = resourceUri.LastIndexOf('/');
			return resourceUri.Substring(pos + 1);
		}
	
		public IList Statements {
			// Returns the live list, not a copy; changes made through it are not reflected in the
			// three maps.
			get { return statements; }
		}

		public int Count {
			get { return statements.Count; }
		}

		public IList GetStatementsWithSubject(string s) {
			// A found list is the live index list, so callers that change it change the index.
			// Unknown keys give a fresh empty list, never null.
			if (subjects[s] != null)
				return subjects[s];
			else
				return new ArrayList();
		}

		public IList GetStatementsWithPredicate(string s) {
			if (predicates[s] != null)
				return predicates[s];
			else
				return new ArrayList();
		}

		public IList GetStatementsWithObject(string s) {
			if (objects[s] != null)
				return objects[s];
			else
				return new ArrayList();
		}

		public FileInfo SourceFileInfo {
			get { return fileInfo; }
			set { fileInfo = value; }
		}

		/// <summary>
		/// Maps a node string to the ArrayList of statements that use it in one position; a key
		/// exists only while its list is non-empty.
		/// </summary>
		private class RdfNodeMap {
			private Hashtable nodes = new Hashtable();

			/// <summary>
			/// Returns null, not an empty list, for an unknown key.
			/// </summary>
			public IList this [string o] {
				get { return nodes[o] as IList; }
			}

			internal void Add(string node, RdfStatement statement) {
				ArrayList list = nodes[node] as ArrayList;
				if (list == null) {
					list = new ArrayList();
					nodes[node] = list;
				}
				list.Add(statement);
			}

			internal IList GetStatements(string node) {
				return nodes[node] as IList;
			}

			internal void Remove(string node, RdfStatement statement) {
				ArrayList list = (ArrayList) nodes[node];
				if (list == null)
					return;
				// Removes the first entry equal to statement; an absent statement leaves the list
				// as it is.
				list.Remove(statement);
				if (list.Count < 1)
					nodes.Remove(node);
			}

            /// <summary>
            /// Removes the last SameAs match, or nothing when none matches. Like Remove, it drops
            /// the key once its list is empty.
            /// </summary>
            internal void RemoveLike(string node, RdfStatement statement) {
                ArrayList list = (ArrayList) nodes[node];
                if (list == null)
                    return;
                RdfStatement stmt = null;
                foreach(RdfStatement stat in list)
                    if (stat.SameAs(statement))
                        stmt = stat;
                list.Remove(stmt);
                if (list.Count < 1)
                    nodes.Remove(node);
			}

			/// <summary>
			/// The table's live key collection; Write walks the subjects map's keys.
			/// </summary>
			internal ICollection GetKeys() {
				return nodes.Keys;
			}
		}
	}
}
