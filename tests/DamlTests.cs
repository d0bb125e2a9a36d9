/*
 * xUnit tests for the DAML layer: vocabulary terms, property and literal accessors, closed and
 * open property walks, equivalence and sub-properties. Each test builds a fresh DAMLModelImpl and
 * creates classes through the Class helper in the namespace shared with ModelTests. ModelTests.All
 * drains each enumerator into a list that can be compared. Some tests also read RDF/XML, built on
 * RdfXmlTests.Head, into the same or another model, so that parsed plain resources are mixed with
 * DAML objects.
 */
using System;
using System.Collections.Generic;

using BELBEREL.DAML;
using BELBEREL.DAML.Vocabulary;
using BELBEREL.RDF;
using BELBEREL.RDF.Mem;
using Xunit;

namespace BELBEREL.Tests {
	public class DamlTests {
		private const string NS = ModelTests.NS;
		/// <summary>
		/// Shared by all tests in the class. The Same assertions below expect GetInstance to hand
		/// out the static term objects.
		/// </summary>
		private static readonly DAMLVocabulary Daml = DAML_OIL.GetInstance();

		/// <summary>
		/// Only builds the object. Nothing is added to the model until a later Add call makes
		/// statements about it.
		/// </summary>
		private static DAMLClass Class(DAMLModel m, string name) {
			return new DAMLClassImpl(NS, name, m, Daml);
		}

		[Fact]
		public void VocabulariesNameTheirTerms() {
			DAMLVocabulary old = DAML_OIL_2000_12.GetInstance();
			Assert.Equal("http://www.daml.org/2001/03/daml+oil#subClassOf", Daml.subClassOf.GetURI());
			Assert.Equal("http://www.daml.org/2001/03/daml+oil#Thing", Daml.Thing.GetURI());
			Assert.Equal("http://www.daml.org/2001/03/daml+oil#nil", Daml.Nil.GetURI());
			Assert.Equal("http://www.daml.org/2000/12/daml+oil#subClassOf", old.subClassOf.GetURI());
			Assert.Equal("http://www.daml.org/2000/12/daml+oil#nil", old.Nil.GetURI());
			// The two vocabularies live in different namespaces, so their Thing terms are expected
			// to differ.
			Assert.NotEqual(Daml.Thing, old.Thing);

			Assert.Same(DAML_OIL._Thing, Daml.Thing);
			Assert.Same(DAML_OIL._subPropertyOf, Daml.subPropertyOf);
			Assert.Same(DAML_OIL_2000_12._Nil, old.Nil);
			Assert.NotNull(Daml.Datatype);
			// The older vocabulary has no datatype or object-property terms, so these are null.
			Assert.Null(old.Datatype);
			Assert.Null(old.DatatypeProperty);
			Assert.Null(old.ObjectProperty);
		}

		[Fact]
		public void PropertyAccessorReadsAndChangesValues() {
			DAMLModelImpl m = new DAMLModelImpl();
			DAMLClass a = Class(m, "A"), b = Class(m, "B"), c = Class(m, "C");
			PropertyAccessor super = new PropertyAccessorImpl(Daml.subClassOf, a);
			// The literal comment is used by the last assertion: an accessor over comment has a
			// value, yet GetDAMLValue gives null for it.
			m.Add(a, Daml.comment, "not a class");

			super.Add(b);
			Assert.Equal(1, super.Count);
			Assert.Equal(b, super.Get());
			// Same, not just Equal: the accessor is expected to hand back the very DAML object
			// that was added.
			Assert.Same(b, super.GetDAMLValue());
			Assert.Equal(new object[] { b }, ModelTests.All(super.GetAll(false)));
			Assert.True(super.HasValue(b));
			Assert.False(super.HasValue(c));
			super.Remove(b);
			Assert.Equal(0, super.Count);
			Assert.Null(super.Get());
			Assert.Null(new PropertyAccessorImpl(Daml.comment, a).GetDAMLValue());
		}

		[Fact]
		public void LiteralAccessorsReadAndChangeValues() {
			DAMLModelImpl m = new DAMLModelImpl();
			DAMLClass a = Class(m, "A");
			LiteralAccessor comment = new LiteralAccessorImpl(Daml.comment, a);
			Literal world = m.CreateLiteral("world");

			comment.AddValue("hello");
			comment.AddValue(world);
			// A plain string and a Literal both count as values, giving two.
			Assert.Equal(2, ModelTests.All(comment.GetValues()).Count);
			Assert.NotNull(comment.GetValue());
			Assert.True(comment.HasValue("hello"));
			Assert.True(comment.HasValue(world));
			Assert.False(comment.HasValue("bye"));
			comment.RemoveValue("hello");
			comment.RemoveValue(world);
			Assert.Equal(0, comment.Count);
			Assert.Null(comment.GetValue());

			IntLiteralAccessor cardinality = new IntLiteralAccessorImpl(Daml.cardinality, a);
			cardinality.AddInt(3);
			Assert.Equal(3, cardinality.GetInt());
			Assert.True(cardinality.HasIntValue(3));
			Assert.False(cardinality.HasIntValue(4));
			cardinality.RemoveInt(3);
			Assert.False(cardinality.HasIntValue(3));
			// Once the value is removed, GetInt throws a plain Exception whose message starts with
			// the fixed text checked below.
			Exception e = Assert.Throws<Exception>(() => cardinality.GetInt());
			Assert.StartsWith("RDF exception when getting literal values", e.Message);
		}

		[Fact]
		public void WalksAPropertyClosedOrNot() {
			DAMLModelImpl m = new DAMLModelImpl();
			DAMLClass a = Class(m, "A"), b = Class(m, "B"), c = Class(m, "C");
			// Two statements form a chain from A to B to C. Add returns the model, so the calls
			// chain.
			m.Add(a, Daml.subClassOf, b).Add(b, Daml.subClassOf, c);

			// A closed walk follows subClassOf transitively, giving B then C. An open walk stops
			// at the direct value.
			Assert.Equal(new object[] { b, c }, ModelTests.All(a.GetAll(Daml.subClassOf, true)));
			Assert.Equal(new object[] { b }, ModelTests.All(a.GetAll(Daml.subClassOf, false)));
			Assert.IsAssignableFrom<Property>(new ModelMem().Convert(Daml.subClassOf));
			// A union into an empty model holds every statement of m.
			Assert.True(new ModelMem().Union(m).ContainsAll(m));

			// This closes a cycle back to A. The expected list still ends, naming each node once
			// with A last.
			m.Add(c, Daml.subClassOf, a);
			List<object> cycle = ModelTests.All(a.GetAll(Daml.subClassOf, true));
			Assert.Equal(new object[] { b, c, a }, cycle);
		}

		[Fact]
		public void FollowsEquivalentProperties() {
			DAMLModelImpl m = new DAMLModelImpl();
			DAMLClass a = Class(m, "A"), b = Class(m, "B");
			DAMLProperty parentOf = new DAMLPropertyImpl(NS, "parentOf", m, Daml);
			DAMLProperty fatherOf = new DAMLPropertyImpl(NS, "fatherOf", m, Daml);
			// fatherOf is declared equivalent to parentOf, and the only data statement uses
			// fatherOf.
			m.Add(fatherOf, Daml.equivalentTo, parentOf).Add(a, fatherOf, b);

			// The property itself comes first, then the one linked to it by equivalentTo.
			Assert.Equal(new object[] { parentOf, fatherOf }, ModelTests.All(parentOf.GetEquivalentValues()));
			// With equivalence on, asking for parentOf finds the value B stored under fatherOf.
			Assert.Equal(new object[] { b }, ModelTests.All(a.GetAll(parentOf, false)));
			// With equivalence off, the query sees only statements that literally use parentOf,
			// and there are none.
			m.UseEquivalence = false;
			Assert.Empty(ModelTests.All(a.GetAll(parentOf, false)));

			DAMLModelImpl read = new DAMLModelImpl();
			// The same check on parsed data: q is equivalent to p, A has q to B, and B has p to C.
			read.ReadFromString(RdfXmlTests.Head +
				"<rdf:Description rdf:about=\"http://example.org/terms#q\"><daml:equivalentTo rdf:resource=\"http://example.org/terms#p\"/></rdf:Description>" +
				"<rdf:Description rdf:about=\"http://example.org/terms#A\"><ex:q rdf:resource=\"http://example.org/terms#B\"/></rdf:Description>" +
				"<rdf:Description rdf:about=\"http://example.org/terms#B\"><ex:p rdf:resource=\"http://example.org/terms#C\"/></rdf:Description>" +
				"</rdf:RDF>", "http://example.org/doc");
			DAMLProperty p = new DAMLPropertyImpl(NS, "p", read, Daml);
			DAMLClass readA = Class(read, "A");
			// The closed walk reaches B through the equivalent q, then follows p from B to C, so
			// equivalence applies at each step.
			Assert.Equal(new object[] { read.GetResource(NS + "B"), read.GetResource(NS + "C") }, ModelTests.All(readA.GetAll(p, true)));
			read.UseEquivalence = false;
			// Without equivalence, A has no p statement, so the walk is empty.
			Assert.Empty(ModelTests.All(readA.GetAll(p, true)));
		}

		[Fact]
		public void FollowsSubProperties() {
			DAMLModelImpl m = new DAMLModelImpl();
			DAMLClass a = Class(m, "A"), b = Class(m, "B");
			DAMLProperty parentOf = new DAMLPropertyImpl(NS, "parentOf", m, Daml);
			DAMLProperty fatherOf = new DAMLPropertyImpl(NS, "fatherOf", m, Daml);
			// One sub-property is declared in code and two come from RDF/XML: mumOf is under
			// motherOf, which is under parentOf.
			m.Add(fatherOf, Daml.subPropertyOf, parentOf).Add(a, fatherOf, b);
			m.ReadFromString(RdfXmlTests.Head +
				"<rdf:Description rdf:about=\"http://example.org/terms#motherOf\"><daml:subPropertyOf rdf:resource=\"http://example.org/terms#parentOf\"/></rdf:Description>" +
				"<rdf:Description rdf:about=\"http://example.org/terms#mumOf\"><daml:subPropertyOf rdf:resource=\"http://example.org/terms#motherOf\"/></rdf:Description>" +
				"<rdf:Description rdf:about=\"http://example.org/terms#A\"><ex:mumOf rdf:resource=\"http://example.org/terms#D\"/></rdf:Description>" +
				"</rdf:RDF>", "http://example.org/doc");

			// Three sub-properties come back, the indirect mumOf among them. Each is a Property
			// even though the parsed ones were plain resources.
			List<object> subs = ModelTests.All(parentOf.GetSubProperties());
			Assert.Equal(3, subs.Count);
			Assert.All(subs, p => Assert.IsAssignableFrom<Property>(p));
			Assert.Contains(m.GetResource(NS + "mumOf"), subs);

			// An open walk of parentOf still includes values stored under its sub-properties: B
			// through fatherOf and D through mumOf, two levels down.
			List<object> values = ModelTests.All(a.GetAll(parentOf, false));
			Assert.Equal(2, values.Count);
			Assert.Contains(b, values);
			Assert.Contains(m.GetResource(NS + "D"), values);
		}
	}
}
