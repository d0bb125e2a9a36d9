/*
 * xUnit tests for ModelMem and the common RDF classes. They cover building and querying graphs,
 * literal matching across overloads and cultures, and resource identity. They also cover
 * selectors, set operations between models, editing through resources and statements, reification,
 * sources, the lack of transactions, and the example program. Each test makes its own models.
 * Small helper classes plug into the library's Selector, ObjectF and ResourceF hooks. All turns
 * any enumerator into a list for assertions, and FindRoot locates the sample file that the example
 * program reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using BELBEREL.RDF;
using BELBEREL.RDF.Common;
using BELBEREL.RDF.Mem;
using Xunit;

namespace BELBEREL.Tests {
	public class ModelTests {
		/// <summary>
		/// Also used by the DAML tests, which build their terms in this namespace.
		/// </summary>
		internal const string NS = "http://example.org/terms#";
		internal const string PEOPLE = "http://example.org/people#";

		/// <summary>
		/// Collects items in the order the enumerator yields them. The enumerator is left at its
		/// end.
		/// </summary>
		internal static List<object> All(IEnumerator e) {
			List<object> list = new List<object>();
			while (e.MoveNext())
				list.Add(e.Current);
			return list;
		}

		/// <summary>
		/// A Selector needs only Test, so any rule can select statements. This one keeps statements
		/// whose object is a literal.
		/// </summary>
		private class LiteralObjects : Selector {
			public bool Test(Statement s) {
				return s.GetObject() is Literal;
			}
		}

		/// <summary>
		/// Turns a literal's text into twice its integer, so "30" gives 60. int.Parse throws on
		/// text that is not an integer.
		/// </summary>
		private class Doubler : ObjectF {
			public object CreateObject(string s) {
				return int.Parse(s) * 2;
			}
		}

		/// <summary>
		/// Returns a new resource, with no model, whose URI is the given one plus a suffix.
		/// </summary>
		private class Wrapper : ResourceF {
			public Resource CreateResource(Resource r) {
				return new ResourceImpl(r.GetURI() + "-wrapped");
			}
		}

		[Fact]
		public void BuildsAndLooksUpAGraph() {
			ModelMem m = new ModelMem();
			Resource alice = m.CreateResource(PEOPLE + "alice");
			Resource bob = m.CreateResource(PEOPLE + "bob");
			Property name = m.CreateProperty(NS, "name");
			Property age = m.CreateProperty(NS, "age");
			Property member = m.CreateProperty(NS, "member");
			Property score = m.CreateProperty(NS, "score");
			Property home = m.CreateProperty(NS, "home");
			Property knows = m.CreateProperty(NS, "knows");
			Uri homePage = new Uri("http://example.org/alice");

			// Six statements whose objects are a string, a long, a bool, a double, a Uri passed
			// through the Object overload, and a resource.
			m.Add(alice, name, "Alice").Add(alice, age, 30L).Add(alice, member, true)
				.Add(alice, score, 1.5).Add(alice, home, (object) homePage).Add(alice, knows, bob);

			Assert.True(m.Contains(alice, name, "Alice"));
			Assert.True(m.Contains(alice, age, 30L));
			Assert.True(m.Contains(alice, member, true));
			Assert.True(m.Contains(alice, score, 1.5));
			Assert.True(m.Contains(alice, home, (object) homePage));
			Assert.True(m.Contains(alice, knows, bob));
			Assert.False(m.Contains(bob, knows, alice));
			Assert.Equal(6, m.Count);

			// Only one resource is ever a subject. The other appears only as an object.
			Assert.Single(All(m.ListSubjects()), alice);
			Assert.Contains(bob, All(m.ListObjects()));
			// Six statements give six objects: five literals and the resource.
			Assert.Equal(6, All(m.ListObjects()).Count);
			Assert.Equal(new object[] { bob }, All(m.ListObjectsOfProperty(knows)));
			Assert.Equal(new object[] { alice }, All(m.ListSubjectsWithProperty(name)));
			Assert.Equal(new object[] { alice }, All(m.ListSubjectsWithProperty(name, m.CreateLiteral("Alice"))));
			Assert.Equal(6, All(m.ListStatements()).Count);
			Assert.Same(alice, m.GetResource(PEOPLE + "alice"));

			// Removal goes by equal subject, predicate and object, so a freshly made statement
			// removes the stored one.
			m.Remove(m.CreateStatement(alice, knows, bob));
			Assert.False(m.Contains(alice, knows, bob));
			Assert.Equal(5, m.Count);
		}

		[Fact]
		public void PlainLiteralsMatchHoweverTheyAreMade() {
			ModelMem m = new ModelMem();
			Resource r = m.CreateResource(PEOPLE + "alice");
			Property age = m.CreateProperty(NS, "age");
			m.Add(r, age, 30L);

			// A literal made from 30L equals the one Add made from the same long.
			Assert.True(m.Contains(r, age, m.CreateLiteral(30L)));
			// Adding an equal statement again leaves the count at one.
			m.Add(m.CreateStatement(r, age, 30L));
			Assert.Equal(1, m.Count);
			m.Remove(m.CreateStatement(r, age, 30L));
			Assert.Equal(0, m.Count);

			// The language tag makes this literal differ from an untagged "30".
			m.Add(r, age, "30", "en");
			Assert.False(m.Contains(r, age, "30"));
			Assert.True(m.Contains(r, age, "30", "en"));

			CultureInfo culture = CultureInfo.CurrentCulture;
			// This culture writes decimals with a comma. The assertions show literals still print
			// and parse with a point.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try {
				Property score = m.CreateProperty(NS, "score");
				m.Add(r, score, 1.5).Add(r, score, 2.5f);
				Assert.True(m.Contains(r, score, "1.5"));
				Assert.True(m.Contains(r, score, "2.5"));
				Assert.Equal("1.5", m.CreateLiteral(1.5).ToString());
				Assert.Equal("2.5", m.CreateLiteral(2.5f).ToString());
				Assert.Equal(1.5, m.CreateLiteral("1.5").GetDouble());
				Assert.Equal(2.5f, m.CreateLiteral("2.5").GetFloat());
			}
			finally {
				// Restored so that later tests on this thread keep the original culture.
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void ListsEachNameSpaceOnce() {
			ModelMem m = new ModelMem();
			Resource r = m.CreateResource(PEOPLE + "alice");
			m.Add(r, m.CreateProperty(NS, "name"), "Alice");
			m.Add(r, m.CreateProperty(NS, "age"), 30L);
			m.Add(r, m.CreateProperty("http://example.org/other#", "x"), "y");

			// Three properties in two namespaces give two entries.
			List<object> namespaces = All(m.ListNameSpaces());
			Assert.Equal(2, namespaces.Count);
			Assert.Contains(NS, namespaces);
			Assert.Contains("http://example.org/other#", namespaces);
		}

		[Fact]
		public void ResourceIdentityFollowsTheUriOrTheAnonId() {
			ModelMem m = new ModelMem();
			ResourceImpl hash = new ResourceImpl("http://example.org/a#b");
			Assert.Equal("http://example.org/a#", hash.GetNameSpace());
			Assert.Equal("b", hash.GetLocalName());
			ResourceImpl slash = new ResourceImpl("http://example.org/a/b");
			Assert.Equal("http://example.org/a/", slash.GetNameSpace());
			// With neither '#' nor '/', split is -1, so the namespace is Substring(0, 0), which is
			// empty, and the local name is the whole string.
			ResourceImpl bare = new ResourceImpl("urn");
			Assert.Equal("", bare.GetNameSpace());
			Assert.Equal("urn", bare.GetURI());

			// A property and a plain resource with the same URI are equal both ways and hash
			// alike.
			Resource property = new PropertyImpl("http://example.org/a#b");
			Assert.Equal(hash, property);
			Assert.Equal(property, hash);
			Assert.Equal(hash.GetHashCode(), property.GetHashCode());
			// A literal holding the URI's text is not equal to the resource, from either side.
			Assert.NotEqual<object>(new LiteralImpl("http://example.org/a#b"), hash);
			Assert.False(hash.Equals(new LiteralImpl("http://example.org/a#b")));

			Resource anon = m.CreateResource();
			Assert.True(anon.IsAnon());
			// Anonymous resources made separately get different AnonIds, so they differ.
			Assert.NotEqual(anon, m.CreateResource());
			// Porting to another model keeps the AnonId, so the copy is equal and hashes the same.
			Resource ported = ((ResourceI) anon).Port(new ModelMem());
			Assert.Equal(anon, ported);
			Assert.Equal(anon.GetHashCode(), ported.GetHashCode());
			Assert.Equal(anon.GetId().ToString(), anon.ToString());
		}

		[Fact]
		public void QueriesWithSelectors() {
			ModelMem m = new ModelMem();
			Resource alice = m.CreateResource(PEOPLE + "alice");
			Resource bob = m.CreateResource(PEOPLE + "bob");
			Property name = m.CreateProperty(NS, "name");
			Property knows = m.CreateProperty(NS, "knows");
			m.Add(alice, name, "Alice").Add(bob, name, "Bob").Add(alice, knows, bob);

			// The null object matches anything, so this finds the one name statement of the first
			// resource.
			List<object> found = All(m.ListStatements(new SelectorImpl(alice, name, null)));
			Assert.Equal(new object[] { m.CreateStatement(alice, name, "Alice") }, found);
			// Only the knows statement has the second resource as its object.
			Assert.Single(All(m.ListStatements(new SelectorImpl(null, null, bob))));
			Assert.Equal(2, All(m.ListStatements(new SelectorImpl(null, name, null))).Count);

			// Query returns a separate model holding just the selected statements.
			Model named = m.Query(new SelectorImpl(null, name, null));
			Assert.Equal(2, named.Count);
			Assert.True(named.Contains(bob, name, "Bob"));

			// The custom selector keeps the two name literals and drops the statement whose object
			// is a resource.
			Assert.Equal(2, All(m.ListStatements(new LiteralObjects())).Count);
			Assert.False(m.Query(new LiteralObjects()).Contains(alice, knows, bob));
		}

		[Fact]
		public void CombinesModels() {
			ModelMem m1 = new ModelMem();
			ModelMem m2 = new ModelMem();
			Resource a = m1.CreateResource(PEOPLE + "a");
			Property p = m1.CreateProperty(NS, "p");
			m1.Add(a, p, "1").Add(a, p, "2");
			// m2 gets a "2" equal to m1's and a "3" made with m1's resource and property, so the
			// two models share only "2".
			m2.Add(m2.CreateResource(PEOPLE + "a"), m2.CreateProperty(NS, "p"), "2").Add(a, p, "3");

			// The union holds 1, 2 and 3, with the shared 2 counted once.
			Model union = m1.Union(m2);
			Assert.Equal(3, union.Count);
			Resource inUnion = union.GetResource(PEOPLE + "a");
			// A resource fetched from the union belongs to it, so AddProperty through it grows the
			// union.
			Assert.Same(union, inUnion.GetModel());
			Assert.Equal(3, All(inUnion.ListProperties()).Count);
			inUnion.AddProperty(p, "4");
			Assert.Equal(4, union.Count);
			// Intersection keeps only 2 and Difference keeps only 1. Neither changes m1, which
			// still has two statements.
			Model both = m1.Intersection(m2);
			Assert.Equal(1, both.Count);
			Assert.True(both.Contains(a, p, "2"));
			Model only = m1.Difference(m2);
			Assert.Equal(1, only.Count);
			Assert.True(only.Contains(a, p, "1"));
			Assert.Equal(2, m1.Count);

			Assert.True(m1.ContainsAny(m2));
			Assert.False(m1.ContainsAll(m2));
			Assert.False(m1.ContainsAny(new ModelMem()));
			// Adding m2 brings in only 3, since 2 is already present, giving three.
			m1.Add(m2);
			Assert.True(m1.ContainsAll(m2));
			Assert.Equal(3, m1.Count);

			// Convert gives an equal node that belongs to m2.
			Resource converted = m2.Convert(a);
			Assert.Same(m2, converted.GetModel());
			Assert.Equal(a, converted);
			Property convertedP = m2.Convert(p);
			Assert.Same(m2, convertedP.GetModel());
			Assert.Equal(p, convertedP);
		}

		[Fact]
		public void EditsThroughAResource() {
			ModelMem m = new ModelMem();
			Resource alice = m.CreateResource(PEOPLE + "alice");
			Resource bob = m.CreateResource(PEOPLE + "bob");
			Property name = m.CreateProperty(NS, "name");
			Property age = m.CreateProperty(NS, "age");
			Property knows = m.CreateProperty(NS, "knows");

			// AddProperty returns the resource itself, so calls chain.
			Assert.Same(alice, alice.AddProperty(name, "Alice").AddProperty(age, 30L));
			bob.AddProperty(knows, alice);

			Assert.True(alice.HasProperty(name));
			Assert.True(alice.HasProperty(name, "Alice"));
			Assert.True(alice.HasProperty(age, 30L));
			// The knows statement has this resource as its object, not its subject, so HasProperty
			// is false.
			Assert.False(alice.HasProperty(knows));
			Assert.Equal("Alice", alice.GetProperty(name).GetString());
			// A missing property throws a plain Exception rather than returning null.
			Exception e = Assert.Throws<Exception>(() => alice.GetProperty(knows));
			Assert.Equal("Property not found", e.Message);

			Assert.Equal(2, All(alice.ListProperties()).Count);
			Assert.Single(All(alice.ListProperties(age)));
			// Incoming properties are statements with this resource as their object: here the one
			// knows statement.
			Assert.Single(All(alice.ListIncomingProperties()));
			Assert.Empty(All(alice.ListIncomingProperties(name)));

			// Only statements with this resource as subject go. The incoming knows statement
			// stays.
			alice.RemoveProperties();
			Assert.False(alice.HasProperty(name));
			Assert.Equal(1, m.Count);
			Assert.True(m.Contains(bob, knows, alice));
		}

		[Fact]
		public void ReadsAndChangesThroughAStatement() {
			ModelMem m = new ModelMem();
			Resource alice = m.CreateResource(PEOPLE + "alice");
			Resource bob = m.CreateResource(PEOPLE + "bob");
			Property age = m.CreateProperty(NS, "age");
			Property knows = m.CreateProperty(NS, "knows");
			Property name = m.CreateProperty(NS, "name");
			// This statement has its own URI and source, so Set can be checked to keep both.
			m.Add(m.CreateStatement(alice, age, m.CreateLiteral(30L), "http://example.org/doc#s1", "http://example.org/doc"));
			alice.AddProperty(knows, bob);
			bob.AddProperty(name, "Bob");

			Statement s = alice.GetProperty(age);
			Assert.Equal(30L, s.GetLong());
			Assert.Equal(30, s.GetInteger());
			Assert.Equal((short) 30, s.GetShort());
			Assert.Equal(30.0, s.GetDouble());
			Assert.Equal("30", s.GetString());
			Assert.Equal("", s.GetLanguage());
			Assert.False(s.IsWellFormed());
			// Doubler receives the literal text 30 and returns 60.
			Assert.Equal(60, s.GetObject(new Doubler()));

			Statement k = alice.GetProperty(knows);
			Assert.Same(bob, k.GetResource());
			// The factory gets the object resource and returns the Wrapper copy with the suffixed
			// URI.
			Assert.Equal(PEOPLE + "bob-wrapped", k.GetResource(new Wrapper()).GetURI());
			// GetProperty on a statement reads from its object, so the name found belongs to the
			// second resource.
			Assert.Equal("Bob", k.GetProperty(name).GetString());
			// The object is a resource, so GetLiteral's cast to Literal fails.
			Assert.Throws<InvalidCastException>(() => k.GetLong());

			// Set removes the old statement and adds a copy with the new object. The count stays
			// at three, and the URI and source carry over.
			Statement changed = s.Set(31L);
			Assert.True(m.Contains(alice, age, 31L));
			Assert.False(m.Contains(alice, age, 30L));
			Assert.Equal(3, m.Count);
			Assert.Equal("http://example.org/doc#s1", changed.GetURI());
			// The replacement keeps the source, so it is the only statement listed for that
			// document.
			Assert.Single(All(m.ListStatementsOfSource(m.GetSource("http://example.org/doc"))), changed);

			// Remove returns the statement itself after taking it out of the model.
			Assert.Same(changed, changed.Remove());
			Assert.False(alice.HasProperty(age));
			Assert.Equal(2, m.Count);
		}

		[Fact]
		public void FindsReifiedStatements() {
			ModelMem m = new ModelMem();
			Resource alice = m.CreateResource(PEOPLE + "alice");
			Property name = m.CreateProperty(NS, "name");
			Property saidBy = m.CreateProperty(NS, "saidBy");
			Statement claim = m.CreateStatement(alice, name, m.CreateLiteral("Alice"));
			Statement plain = m.CreateStatement(alice, saidBy, m.CreateLiteral("nobody"));
			m.Add(claim).Add(plain);
			// The claim statement is used as a subject, which makes it reified. The plain
			// statement is never a subject.
			m.Add(claim, saidBy, m.CreateResource(PEOPLE + "bob"));

			Assert.Equal(new object[] { claim }, All(m.ListReifiedStatements()));
			Assert.True(claim.IsReified());
			Assert.False(plain.IsReified());
			// GetStatementProperty reads properties of the statement as a resource. The subject
			// found is the stored claim object itself.
			Assert.Same(claim, claim.GetStatementProperty(saidBy).GetSubject());
			// The reification id is a plain resource with the claim's identity, so it sees the one
			// saidBy statement.
			Assert.Single(All(claim.GetReificationId().ListProperties()));
		}

		[Fact]
		public void TellsSourcesApart() {
			ModelMem m = new ModelMem();
			Resource alice = m.CreateResource(PEOPLE + "alice");
			Property name = m.CreateProperty(NS, "name");
			// Two statements from two documents plus one with no source, so two sources are
			// listed.
			Statement s1 = m.CreateStatement(alice, name, m.CreateLiteral("Alice"), null, "http://example.org/doc1");
			Statement s2 = m.CreateStatement(alice, name, m.CreateLiteral("Al"), null, "http://example.org/doc2");
			m.Add(s1).Add(s2).Add(alice, name, "A.");

			Source doc1 = m.GetSource("http://example.org/doc1");
			// The model gives one Source object per URI string.
			Assert.Same(doc1, m.GetSource("http://example.org/doc1"));
			Assert.Equal(2, All(m.ListSources()).Count);
			Assert.Contains(doc1, All(m.ListSources()));
			Assert.Equal(new object[] { s1 }, All(m.ListStatementsOfSource(doc1)));
			Model fromDoc1 = m.GetModelForSource(doc1);
			Assert.Equal(1, fromDoc1.Count);
			Assert.True(fromDoc1.Contains(alice, name, "Alice"));
			Assert.Same(doc1, s1.GetSource());
			// A statement made without a source returns null here.
			Assert.Null(m.CreateStatement(alice, name, "x").GetSource());
		}

		[Fact]
		public void HasNoTransactions() {
			ModelMem m = new ModelMem();
			Assert.False(m.SupportsTransactions());
			Assert.True(m.SupportsSetOperations());
			// Each transaction call throws SystemException with this message. Begin on a resource
			// does too, as it forwards to the model.
			Assert.Equal("Unsupported Operation", Assert.Throws<SystemException>(() => m.Begin()).Message);
			Assert.Equal("Unsupported Operation", Assert.Throws<SystemException>(() => m.Commit()).Message);
			Assert.Equal("Unsupported Operation", Assert.Throws<SystemException>(() => m.Abort()).Message);
			Assert.Throws<SystemException>(() => m.CreateResource().Begin());
		}

		[Fact]
		public void ExampleReadsPrintsAndWrites() {
			// The example reads a sample file kept beside its code, found from the repository
			// root.
			string path = Path.Combine(FindRoot(), "example", "sample.rdf");
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			// Console output is redirected to capture what Main prints, and is restored in finally
			// even if Main throws.
			Console.SetOut(output);
			try {
				Example.Program.Main(new string[] { path });
			}
			finally {
				Console.SetOut(console);
			}
			string text = output.ToString();
			// Literal objects are printed in quotes, resource objects bare.
			Assert.Contains(PEOPLE + "alice " + NS + "name \"Alice\"", text);
			Assert.Contains(PEOPLE + "alice " + NS + "knows " + PEOPLE + "bob", text);
			int rdf = text.IndexOf("<rdf:RDF");
			// The statement lines come before the RDF/XML, because Main prints them first.
			Assert.True(rdf > text.IndexOf("\"Alice\""));
			ModelMem written = new ModelMem();
			// The written RDF/XML is parsed back to check that it still holds the name statement.
			written.ReadFromString(text.Substring(rdf), "http://example.org/written");
			Assert.True(written.Contains(written.GetResource(PEOPLE + "alice"), written.GetProperty(NS + "name"), "Alice"));
		}

		/// <summary>
		/// Walks up parent folders from the test binary's folder until one holds README.md, and
		/// takes that folder as the repository root.
		/// </summary>
		internal static string FindRoot() {
			string dir = AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "README.md")))
				dir = Path.GetDirectoryName(dir);
			return dir;
		}
	}
}
