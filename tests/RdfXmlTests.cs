/*
 * Tests for the RDF/XML reader, writer and two model APIs, each building a model from a small
 * document and checking the statements it holds. The `ModelMem` tests read the shared `Constructs`
 * document through strings, readers, streams, files, file URLs and a local HTTP listener, then
 * compare the resulting models. Further tests cover write-then-read round trips, per-source
 * bookkeeping, reification by `rdf:ID`, and `daml:collection` lists under `_cleanLoad`. The
 * `RdfModel`, `RdfXmlReader` and `RdfStatement` tests use a string-based API in which subjects,
 * predicates and objects are plain URIs or literal text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

using BELBEREL.RDF;
using BELBEREL.RDF.Common;
using BELBEREL.RDF.Mem;
using Obnovo.RDF;
using Xunit;

namespace BELBEREL.Tests {
	public class RdfXmlTests {
		private const string NS = ModelTests.NS;
		private const string PEOPLE = ModelTests.PEOPLE;
		private const string RDF = RdfSyntax.URI;
		private const string BASE = "http://example.org/doc";

		/// <summary>
		/// Declares the `rdf`, `ex` and `daml` prefixes that every test document in this class
		/// relies on. It is internal so other test classes can build documents on the same header.
		/// </summary>
		internal const string Head = "<?xml version=\"1.0\"?>\n<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\"" +
			" xmlns:ex=\"http://example.org/terms#\" xmlns:daml=\"http://www.daml.org/2001/03/daml+oil#\">\n";

		/// <summary>
		/// One document holding many syntax forms at once: property attributes, nested typed nodes,
		/// `xml:lang`, both parseTypes, CDATA, containers and `rdf:aboutEach`. `ReadsEachConstruct`
		/// checks them one by one, and the path and write tests reuse the document as a broad
		/// sample.
		/// </summary>
		private const string Constructs = Head +
			"<rdf:Description rdf:about=\"http://example.org/people#alice\" ex:nick=\"Al\">\n" +
			"  <ex:name>Alice</ex:name>\n" +
			"  <ex:knows rdf:resource=\"http://example.org/people#bob\"/>\n" +
			"  <ex:friend><ex:Person rdf:about=\"http://example.org/people#carol\"><ex:name>Carol</ex:name></ex:Person></ex:friend>\n" +
			"  <ex:greeting xml:lang=\"fr\">Bonjour</ex:greeting>\n" +
			"  <ex:address rdf:parseType=\"Resource\"><ex:city>Paris</ex:city></ex:address>\n" +
			"  <ex:bio rdf:parseType=\"Literal\"><b>bold</b></ex:bio><ex:motto>Onward</ex:motto>\n" +
			"</rdf:Description>\n" +
			"<rdf:Description rdf:ID=\"dave\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\" xml:lang=\"en\"><ex:name><![CDATA[Dave & co]]></ex:name></rdf:Description>\n" +
			"<rdf:Bag rdf:ID=\"team\"><rdf:li rdf:resource=\"http://example.org/people#alice\"/>" +
			"<rdf:li rdf:resource=\"http://example.org/people#bob\"></rdf:li><rdf:li><rdf:Description rdf:about=\"http://example.org/people#carol\"/></rdf:li></rdf:Bag>\n" +
			"<rdf:Seq rdf:about=\"http://example.org/lists#steps\"><rdf:li>one</rdf:li><rdf:li rdf:resource=\"http://example.org/lists#two\"/><rdf:li>three</rdf:li></rdf:Seq>\n" +
			"<rdf:Description rdf:aboutEach=\"#team\"><ex:role>member</ex:role></rdf:Description>\n" +
			"</rdf:RDF>\n";

		/// <summary>
		/// The `literal` flag picks how `o` is turned into the object, so a literal "x" and a
		/// resource with URI "x" never match each other. Callers must pass the flag that matches
		/// the kind of object they expect.
		/// </summary>
		private static bool Has(Model m, string s, string p, string o, bool literal) {
			RDFNode obj = literal ? (RDFNode) m.CreateLiteral(o) : m.GetResource(o);
			return m.Contains(m.GetResource(s), m.GetProperty(p), obj);
		}

		private static string TempFile(string text) {
			string path = Path.GetTempFileName();
			File.WriteAllText(path, text);
			return path;
		}

		[Fact]
		public void ReadsEachConstruct() {
			ModelMem m = new ModelMem();
			m.ReadFromString(Constructs, BASE);
			// `team` is resolved from `rdf:ID="team"` against the base passed to `ReadFromString`,
			// so it changes if `BASE` does.
			string alice = PEOPLE + "alice", carol = PEOPLE + "carol", team = BASE + "#team";

			Assert.True(Has(m, alice, NS + "name", "Alice", true));
			Assert.True(Has(m, alice, NS + "nick", "Al", true));
			Assert.True(Has(m, alice, NS + "knows", PEOPLE + "bob", false));
			Assert.True(Has(m, alice, NS + "friend", carol, false));
			Assert.True(Has(m, carol, RDF + "type", NS + "Person", false));
			Assert.True(Has(m, carol, NS + "name", "Carol", true));
			Assert.True(Has(m, alice, NS + "greeting", "Bonjour", true));
			Assert.True(Has(m, BASE + "#dave", NS + "name", "Dave & co", true));
			// Dave's `Description` also carries `xmlns:dc` and `xml:lang`, and this checks that
			// neither one turns into a statement: only `ex:name` is kept.
			Assert.Single(ModelTests.All(m.GetResource(BASE + "#dave").ListProperties()));

			// `parseType="Resource"` gives the property a blank-node object, and `city` hangs off
			// that node rather than off alice.
			Statement address = m.GetResource(alice).GetProperty(m.GetProperty(NS + "address"));
			Assert.Equal("Paris", address.GetResource().GetProperty(m.GetProperty(NS + "city")).GetString());
			Assert.True(Has(m, alice, NS + "bio", "<b>bold</b>", true));
			Assert.True(Has(m, alice, NS + "motto", "Onward", true));
			// The `address` property URI itself must gain no statements, which shows the parseType
			// element was not read as a typed node.
			Assert.Empty(ModelTests.All(m.GetResource(NS + "address").ListProperties()));
			ModelMem empty = new ModelMem();
			// A self-closing `parseType="Resource"` element must still yield its statement, and
			// parsing must go on to the sibling `motto`. That gives exactly 2 statements.
			empty.ReadFromString(Head + "<rdf:Description rdf:about=\"http://example.org/people#alice\">" +
				"<ex:address rdf:parseType=\"Resource\"/><ex:motto>x</ex:motto></rdf:Description></rdf:RDF>", BASE);
			Assert.Equal(2, empty.Count);
			Assert.True(empty.GetResource(alice).HasProperty(empty.GetProperty(NS + "address")));
			Assert.True(Has(empty, alice, NS + "motto", "x", true));

			// Each `rdf:li` becomes `rdf:_1`, `_2`, `_3` in document order, whether it uses
			// `rdf:resource`, an empty element or a nested `Description`.
			Assert.True(Has(m, team, RDF + "type", RDF + "Bag", false));
			Assert.True(Has(m, team, RDF + "_1", alice, false));
			Assert.True(Has(m, team, RDF + "_2", PEOPLE + "bob", false));
			Assert.True(Has(m, team, RDF + "_3", carol, false));
			Assert.True(Has(m, "http://example.org/lists#steps", RDF + "_1", "one", true));
			Assert.True(Has(m, "http://example.org/lists#steps", RDF + "_2", "http://example.org/lists#two", false));
			Assert.True(Has(m, "http://example.org/lists#steps", RDF + "_3", "three", true));
			// The ordinal is taken from the number after the underscore in the membership
			// property's URI.
			Assert.Equal(1, m.GetProperty(RDF + "_1").GetOrdinal());

			Assert.True(Has(m, alice, NS + "role", "member", true));
			Assert.True(Has(m, PEOPLE + "bob", NS + "role", "member", true));
			Assert.True(Has(m, carol, NS + "role", "member", true));
			Assert.False(m.Contains(m.GetResource(team), m.GetProperty(NS + "role")));
		}

		[Theory]
		[InlineData("TextReader")]
		[InlineData("Stream")]
		[InlineData("file")]
		[InlineData("url")]
		public void ReadsThroughEachPath(string path) {
			string file = TempFile(Constructs);
			// For the url case the base must be the file URL being read, and the expected model is
			// built with that same base so relative IDs such as `#dave` resolve alike in both.
			string b = path == "url" ? new Uri(file).ToString() : BASE;
			ModelMem m = new ModelMem();
			if (path == "TextReader")
				m.Read(new StringReader(Constructs), b);
			else if (path == "Stream")
				m.Read(new MemoryStream(Encoding.UTF8.GetBytes(Constructs)), b);
			else if (path == "file")
				m.Read(file, b);
			else
				m.Read(b);
			ModelMem expected = new ModelMem();
			expected.ReadFromString(Constructs, b);

			// Equal counts plus `ContainsAll` make the two models hold the same statements.
			Assert.Equal(expected.Count, m.Count);
			Assert.True(m.ContainsAll(expected));
			Assert.True(Has(m, b + "#dave", NS + "name", "Dave & co", true));
		}

		/// <summary>
		/// Binding to port 0 lets the OS pick a free port. The listener is stopped at once so the
		/// returned prefix can be handed to an `HttpListener`.
		/// </summary>
		private static string FreePrefix() {
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint) probe.LocalEndpoint).Port;
			probe.Stop();
			return "http://127.0.0.1:" + port + "/";
		}

		/// <summary>
		/// Serves Constructs to requests that carry an Authorization header, when one is asked
		/// for, and answers 401 to the others, until the listener stops.
		/// </summary>
		private static HttpListener Serve(string prefix, bool needsAuthorization) {
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			// The request loop runs in the background so the test thread can issue its reads while
			// the listener answers.
			Task.Run(() => {
				while (listener.IsListening) {
					HttpListenerContext context;
					try {
						context = listener.GetContext();
					}
					catch (Exception) {
						// `GetContext` throws once the listener is stopped, and returning here
						// ends the loop.
						return;
					}
					if (needsAuthorization && context.Request.Headers["Authorization"] == null) {
						context.Response.StatusCode = 401;
					} else {
						byte[] body = Encoding.UTF8.GetBytes(Constructs);
						context.Response.ContentType = "application/rdf+xml";
						context.Response.OutputStream.Write(body, 0, body.Length);
					}
					// Closing the response sends it, for the 401 case as well as for the body.
					context.Response.Close();
				}
			});
			return listener;
		}

#pragma warning disable SYSLIB0014
		/// <summary>
		/// A document read by URL takes that URL as its base, so `rdf:ID="dave"` resolves to
		/// `prefix + "doc.rdf#dave"`.
		/// </summary>
		[Fact]
		public void ReadsOverHttp() {
			string prefix = FreePrefix();
			HttpListener listener = Serve(prefix, false);
			try {
				ModelMem byUrl = new ModelMem();
				byUrl.Read(prefix + "doc.rdf");
				Assert.True(Has(byUrl, prefix + "doc.rdf#dave", NS + "name", "Dave & co", true));

				ModelMem byRequest = new ModelMem();
				// Reading from a ready-made `WebRequest` must give the same statements as reading
				// by URL string.
				byRequest.Read(WebRequest.Create(prefix + "doc.rdf"));
				Assert.Equal(byUrl.Count, byRequest.Count);
				Assert.True(byRequest.ContainsAll(byUrl));
			}
			finally {
				listener.Stop();
			}
		}

		[Fact]
		public void HandsProtocolErrorsToTheHandler() {
			string prefix = FreePrefix();
			HttpListener listener = Serve(prefix, true);
			try {
				ModelMem m = new ModelMem();
				List<HttpStatusCode> codes = new List<HttpStatusCode>();
				// The handler gets the failed request, its status code and the exception, and
				// returns a new request to try in its place. The server checks only that an
				// `Authorization` header is present, so any value passes.
				m.ProtocolErrorHandler = (request, code, exception) => {
					codes.Add(code);
					WebRequest retry = WebRequest.Create(request.RequestUri);
					retry.Headers["Authorization"] = "Basic dGVzdDp0ZXN0";
					return retry;
				};
				m.Read(WebRequest.Create(prefix + "doc.rdf"));
				// The handler runs exactly once: the first 401 and no more, since the retried
				// request succeeds.
				Assert.Equal(new[] { HttpStatusCode.Unauthorized }, codes);
				Assert.True(Has(m, PEOPLE + "alice", NS + "name", "Alice", true));

				// With no handler set, the 401 surfaces to the caller as a `WebException` with
				// status `ProtocolError`.
				WebException e = Assert.Throws<WebException>(() => new ModelMem().Read(WebRequest.Create(prefix + "doc.rdf")));
				Assert.Equal(WebExceptionStatus.ProtocolError, e.Status);
			}
			finally {
				listener.Stop();
			}
		}
#pragma warning restore SYSLIB0014

		/// <summary>
		/// `parseType="daml:collection"` holding two resources, used to compare clean and plain
		/// loading.
		/// </summary>
		private const string Collection = Head +
			"<rdf:Description rdf:about=\"http://example.org/lists#owner\">" +
			"<ex:items rdf:parseType=\"daml:collection\"><rdf:Description rdf:about=\"http://example.org/lists#a\"/>" +
			"<rdf:Description rdf:about=\"http://example.org/lists#b\"/></ex:items></rdf:Description>\n</rdf:RDF>\n";

		[Theory]
		[InlineData("string")]
		[InlineData("file")]
		[InlineData("url")]
		public void CleanLoadTurnsCollectionsIntoLists(string path) {
			string file = TempFile(Collection);
			string b = new Uri(file).ToString();
			ModelMem m = new ModelMem();
			m._cleanLoad = true;
			if (path == "string")
				m.ReadFromString(Collection, b);
			else if (path == "file")
				m.Read(file, b);
			else
				m.Read(b);

			BELBEREL.DAML.Vocabulary.DAMLVocabulary daml = BELBEREL.DAML.Vocabulary.DAML_OIL.GetInstance();
			// The list is a chain: the head node has `daml:List` type and `first` is a, `rest`
			// leads to a node whose `first` is b, and that node's `rest` is `daml.Nil`.
			Resource list = m.GetResource("http://example.org/lists#owner").GetProperty(m.GetProperty(NS + "items")).GetResource();
			Assert.True(m.Contains(list, m.GetProperty(RDF + "type"), daml.List));
			Assert.Equal("http://example.org/lists#a", list.GetProperty(daml.first).GetResource().GetURI());
			Resource rest = list.GetProperty(daml.rest).GetResource();
			Assert.Equal("http://example.org/lists#b", rest.GetProperty(daml.first).GetResource().GetURI());
			Assert.Equal(daml.Nil, rest.GetProperty(daml.rest).GetResource());

			ModelMem plain = new ModelMem();
			plain.ReadFromString(Collection, b);
			// Without clean loading the collection's content is kept as a `Literal` object instead
			// of a list.
			Assert.IsAssignableFrom<Literal>(plain.GetResource("http://example.org/lists#owner").GetProperty(plain.GetProperty(NS + "items")).GetObject());
		}

		[Fact]
		public void WritesWhatReadsBack() {
			ModelMem m = new ModelMem();
			m.ReadFromString(Constructs, BASE);
			// The `dc` namespace is not declared in `Head`, so the writer must declare it for this
			// statement to read back.
			m.GetResource(PEOPLE + "alice").AddProperty(m.CreateProperty("http://purl.org/dc/elements/1.1/title"), "T");
			ModelMem alice = new ModelMem();
			// `alice` holds only alice's statements, and passing its iterator to `m.Write` writes
			// just those, to check the partial write.
			alice.Add(m.GetResource(PEOPLE + "alice").ListProperties());

			StringWriter whole = new StringWriter();
			m.Write(whole);
			string wholeFile = Path.GetTempFileName();
			m.Write(wholeFile);
			StringWriter part = new StringWriter();
			m.Write(part, alice.ListStatements());
			string partFile = Path.GetTempFileName();
			m.Write(partFile, alice.ListStatements());

			foreach (string text in new[] { whole.ToString(), File.ReadAllText(wholeFile) }) {
				ModelMem back = new ModelMem();
				// A different base is used on reading back: the written statements use absolute
				// URIs, so they must not depend on the base they were first read with.
				back.ReadFromString(text, "http://example.org/back");
				Assert.Equal(m.Count, back.Count);
				Assert.True(back.ContainsAll(m));
			}
			foreach (string text in new[] { part.ToString(), File.ReadAllText(partFile) }) {
				ModelMem back = new ModelMem();
				back.ReadFromString(text, "http://example.org/back");
				Assert.Equal(alice.Count, back.Count);
				Assert.True(back.ContainsAll(alice));
			}
		}

		[Fact]
		public void KeepsTheSourcesOfReadStatements() {
			string doc = Head + "<rdf:Description rdf:about=\"http://example.org/people#alice\"><ex:name>Alice</ex:name></rdf:Description></rdf:RDF>";
			ModelMem m = new ModelMem();
			// Each read records its statements under a source named by the base URI, and the
			// second document differs only in the literal.
			m.ReadFromString(doc, "http://example.org/one");
			m.ReadFromString(doc.Replace("Alice</", "Al</"), "http://example.org/two");

			// Two reads with two bases give two sources.
			Assert.Equal(2, ModelTests.All(m.ListSources()).Count);
			Source one = m.GetSource("http://example.org/one");
			List<object> fromOne = ModelTests.All(m.ListStatementsOfSource(one));
			Assert.Single(fromOne);
			Assert.Equal("Alice", ((Statement) fromOne[0]).GetString());
			// `GetModelForSource` gives a model with only the statements from that source, here
			// just the "Al" name.
			Model two = m.GetModelForSource(m.GetSource("http://example.org/two"));
			Assert.Equal(1, two.Count);
			Assert.True(two.Contains(m.GetResource(PEOPLE + "alice"), m.GetProperty(NS + "name"), "Al"));
		}

		[Fact]
		public void ReifiesAStatementNamedByItsId() {
			// `rdf:ID` on a property element names the statement itself (`BASE#s1`), and the
			// second `Description` then says something about that statement.
			string doc = Head + "<rdf:Description rdf:about=\"http://example.org/people#alice\">" +
				"<ex:name rdf:ID=\"s1\">Alice</ex:name><ex:age>30</ex:age></rdf:Description>" +
				"<rdf:Description rdf:about=\"#s1\"><ex:saidBy>Bob</ex:saidBy></rdf:Description></rdf:RDF>";
			ModelMem m = new ModelMem();
			m.ReadFromString(doc, BASE);
			Resource alice = m.GetResource(PEOPLE + "alice");

			Statement named = alice.GetProperty(m.GetProperty(NS + "name"));
			Assert.Equal(BASE + "#s1", named.GetURI());
			Assert.True(named.IsReified());
			// `age` carries no `rdf:ID`, so its statement is not reified.
			Assert.False(alice.GetProperty(m.GetProperty(NS + "age")).IsReified());
		}

		[Fact]
		public void RdfModelWorksOnItsOwn() {
			RdfModel model = new RdfModel();
			model.LoadFromString(Constructs, BASE);
			string alice = PEOPLE + "alice";
			// Loading the same document by file URL must yield as many statements as loading it
			// from a string.
			Assert.Equal(new RdfModel().LoadStatements(new Uri(TempFile(Constructs)).ToString()).Count, model.Count);
			// Alice is the subject of 9 statements: `name`, `nick`, `knows`, `friend`, `greeting`,
			// `address`, `bio`, `motto` and `role` (from `aboutEach`).
			Assert.Equal(9, model.GetStatementsWithSubject(alice).Count);
			Assert.Equal(3, model.GetStatementsWithPredicate(NS + "role").Count);
			// Alice is an object only once, as `rdf:_1` of the team bag.
			Assert.Single(model.GetStatementsWithObject(alice));
			Assert.Empty(model.GetStatementsWithSubject("http://example.org/none"));
			// Loading a document with no statements adds nothing and keeps what is already there.
			model.LoadFromString(Head + "</rdf:RDF>", BASE);
			Assert.Equal(3, model.GetStatementsWithPredicate(NS + "role").Count);

			RdfStatement name = new RdfStatement(RdfSubjectType.URI, alice, NS + "name", 0, RdfObjectType.Literal, "Alice", null);
			Assert.True(model.ContainsSame(name));
			// `SetStatementObject` changes the stored statement's object, so the old form is no
			// longer contained.
			model.SetStatementObject(name, "Alicia");
			Assert.False(model.ContainsSame(name));
			RdfStatement alicia = new RdfStatement(RdfSubjectType.URI, alice, NS + "name", 0, RdfObjectType.Literal, "Alicia", null);
			Assert.Single(model.GetStatementsWithObject("Alicia"));
			int count = model.Count;
			model.RemoveStatement(alicia);
			Assert.False(model.ContainsSame(alicia));
			Assert.Equal(count - 1, model.Count);
			// Alice had 8 statements left after removing "Alicia", so `count - 9` shows that only
			// statements with alice as subject were removed, and the bag's `_1` pointing at alice
			// stays.
			model.RemoveObject(alice);
			Assert.Empty(model.GetStatementsWithSubject(alice));
			Assert.Equal(count - 9, model.Count);
			model.Add(new RdfStatement(RdfSubjectType.URI, alice, NS + "name", 0, RdfObjectType.Literal, "Al", null));
			model.Add(new RdfStatement(RdfSubjectType.URI, alice, NS + "name", 0, RdfObjectType.Literal, "Al", null));
			model.RemoveStatement(new RdfStatement(RdfSubjectType.URI, alice, NS + "name", 0, RdfObjectType.Literal, "Al", null));
			Assert.Equal(count - 8, model.Count);
			Assert.Single(model.GetStatementsWithSubject(alice));

			RdfModel english = new RdfModel(), fromStream = new RdfModel();
			// The third argument is a default language: statements with no `xml:lang` in scope get
			// "en", while the explicit "fr" on `greeting` is kept.
			english.Load(new StringReader(Constructs), BASE, "en");
			fromStream.Load(new MemoryStream(Encoding.UTF8.GetBytes(Constructs)), BASE, "en");
			foreach (RdfModel read in new[] { english, fromStream }) {
				Assert.Equal("en", ((RdfStatement) read.GetStatementsWithObject("Alice")[0]).XmlLang);
				Assert.Equal("fr", ((RdfStatement) read.GetStatementsWithObject("Bonjour")[0]).XmlLang);
			}
		}

		[Fact]
		public void RdfModelFindsLabels() {
			RdfModel model = new RdfModel();
			model.LoadFromString(Head.Replace("<rdf:RDF", "<rdf:RDF xmlns:rdfs=\"http://www.w3.org/2000/01/rdf-schema#\"") +
				"<rdf:Description rdf:about=\"http://example.org/terms#Person\"><rdfs:label>A person</rdfs:label></rdf:Description></rdf:RDF>", BASE);
			// Without an `rdfs:label`, the label falls back to the part after `#` or after the
			// last `/`. "urn:x" has neither, so it comes back whole.
			Assert.Equal("A person", model.GetRdfsLabel(NS + "Person"));
			Assert.Equal("Thing", model.GetRdfsLabel(NS + "Thing"));
			Assert.Equal("Thing", model.GetRdfsLabel("http://example.org/terms/Thing"));
			Assert.Equal("urn:x", model.GetRdfsLabel("urn:x"));
		}

		[Fact]
		public void RdfModelWritesWhatReloads() {
			RdfModel model = new RdfModel();
			model.LoadFromString(Head.Replace("<rdf:RDF", "<rdf:RDF xmlns:dc=\"http://purl.org/dc/elements/1.1/\"") +
				"<rdf:Description rdf:about=\"http://example.org/places#cafe\"><dc:title>T</dc:title>" +
				"<ex:name>café</ex:name><ex:menu rdf:parseType=\"Literal\"><b>tea</b></ex:menu>" +
				"<ex:near rdf:resource=\"http://example.org/places#park\"/></rdf:Description></rdf:RDF>", BASE);
			string path = Path.GetTempFileName();
			// The reload goes through a file URL and checks four things: the undeclared `dc`
			// predicate, a non-ASCII literal, parseType Literal markup kept as text, and a
			// resource object that stays a URI.
			model.Write(path);

			RdfModel reloaded = new RdfModel();
			reloaded.Load(new Uri(path).ToString());
			Assert.Equal(4, reloaded.Count);
			Assert.Equal("http://purl.org/dc/elements/1.1/title", ((RdfStatement) reloaded.GetStatementsWithObject("T")[0]).Predicate);
			Assert.Equal(RdfObjectType.Literal, ((RdfStatement) reloaded.GetStatementsWithObject("café")[0]).ObjectType);
			Assert.Equal(RdfObjectType.Literal, ((RdfStatement) reloaded.GetStatementsWithObject("<b>tea</b>")[0]).ObjectType);
			Assert.Equal(RdfObjectType.URI, ((RdfStatement) reloaded.GetStatementsWithObject("http://example.org/places#park")[0]).ObjectType);
		}

		[Fact]
		public void RdfXmlReaderReadsStatements() {
			// `Read` advances one event at a time, and only events with `IsStatement` set carry a
			// statement.
			RdfReader reader = new RdfXmlReader(XmlReader.Create(new StringReader(Head +
				"<ex:Person rdf:about=\"http://example.org/people#alice\"><ex:name>Alice</ex:name></ex:Person></rdf:RDF>")), BASE);
			List<RdfStatement> statements = new List<RdfStatement>();
			while (reader.Read())
				if (reader.IsStatement)
					statements.Add(reader.Statement);
			reader.Close();

			// The typed node `ex:Person` yields its `rdf:type` statement before the nested `name`
			// statement.
			Assert.Equal(2, statements.Count);
			Assert.Equal(RDF + "type", statements[0].Predicate);
			Assert.Equal(NS + "Person", statements[0].Object);
			Assert.Equal(RdfObjectType.URI, statements[0].ObjectType);
			Assert.Equal(PEOPLE + "alice", statements[1].Subject);
			Assert.Equal("Alice", statements[1].Object);
			Assert.Equal(RdfObjectType.Literal, statements[1].ObjectType);
			Assert.Equal(BASE, statements[1].Source);

			// Without a base, a `Description` with no `about` gets the generated subject "#1", and
			// here the first `Read` already lands on its statement.
			RdfReader noBase = new RdfXmlReader(XmlReader.Create(new StringReader(Head +
				"<rdf:Description><ex:name>Anon</ex:name></rdf:Description></rdf:RDF>")));
			Assert.True(noBase.Read());
			Assert.Equal("#1", noBase.Subject);
			Assert.Equal("Anon", noBase.Object);
		}

		[Fact]
		public void MakesStatementIds() {
			// Worked numbers: 0xFF = 255 = 7×32 + 31, giving digits "7" and "V". 0xFFF = 4095 =
			// 63×64 + 63, giving "--". 0x00a = 10 gives "0A", padded to two digits.
			Assert.Equal("7V", RdfStatement.HexToBase32("FF"));
			Assert.Equal("--", RdfStatement.HexToBase64("FFF"));
			Assert.Equal("0A", RdfStatement.HexToBase64("00a"));
			string id = new RdfStatement(RdfSubjectType.URI, "a", "b", 0, RdfObjectType.Literal, "c", null).Id;
			Assert.StartsWith("s", id);
			// Two statements with identical content get different Ids, so an Id is not made from
			// content alone.
			Assert.Equal(23, id.Length);
			Assert.NotEqual(id, new RdfStatement(RdfSubjectType.URI, "a", "b", 0, RdfObjectType.Literal, "c", null).Id);
		}
	}
}
