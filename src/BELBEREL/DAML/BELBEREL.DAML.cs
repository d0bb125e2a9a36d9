/*
 * Declares the DAML layer over RDF as interfaces. DAMLModel extends the RDF Model, and DAMLCommon
 * gives a resource per-property reads and removals. Classes, restrictions, lists and properties
 * all build on DAMLCommon. A restriction exposes each facet as an accessor bound to one Property,
 * and DAMLVocabulary supplies the DAML terms already typed, so they can be passed straight to
 * those methods.
 */
namespace BELBEREL.DAML {
  /// <summary>
  /// A class is both a DAMLCommon resource and a DAMLClassExpression, so it fits wherever either
  /// type is asked for; DAMLRestriction inherits it, so a restriction counts as a class too.
  /// </summary>
  public interface DAMLClass : BELBEREL.DAML.DAMLCommon, BELBEREL.RDF.Resource, BELBEREL.RDF.RDFNode, BELBEREL.DAML.DAMLClassExpression {
  }
  /// <summary>
  /// Has no members; it gives DAMLClass and, through it, DAMLRestriction a shared type.
  /// </summary>
  public interface DAMLClassExpression {
  }
  /// <summary>
  /// A resource of a DAMLModel, with its values read and changed per property.
  /// </summary>
  public interface DAMLCommon : BELBEREL.RDF.Resource, BELBEREL.RDF.RDFNode {
    /// <summary>
    /// The direct values only; GetAll follows the property further.
    /// </summary>
    BELBEREL.RDF.NodeEnumerator GetPropertyValues(BELBEREL.RDF.Property p);
    System.Int32 GetNumPropertyValues(BELBEREL.RDF.Property p);
    /// <summary>
    /// Transitive when closed is true.
    /// </summary>
    BELBEREL.DAML.PropertyEnumerator GetAll(BELBEREL.RDF.Property p, System.Boolean closed);
    /// <summary>
    /// Takes the value v along with p, so the removal is narrowed to that property and value
    /// pairing.
    /// </summary>
    void RemoveProperty(BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode v);
    /// <summary>
    /// This node first, then every node linked to it by equivalentTo either way, transitively.
    /// </summary>
    System.Collections.IEnumerator GetEquivalentValues();
  }
  public interface DAMLList : BELBEREL.DAML.DAMLCommon, BELBEREL.RDF.Resource, BELBEREL.RDF.RDFNode {
  }
  public interface DAMLModel : BELBEREL.RDF.Model, System.Collections.IEnumerable {
    /// <summary>
    /// Whether a PropertyEnumerator over this model follows equivalent nodes and properties.
    /// </summary>
    System.Boolean UseEquivalence { get; set; }
  }
  /// <summary>
  /// Also an RDF Property, so a DAML property can be the p argument of GetPropertyValues, GetAll or
  /// any Model method that takes a Property.
  /// </summary>
  public interface DAMLProperty : BELBEREL.DAML.DAMLCommon, BELBEREL.RDF.Resource, BELBEREL.RDF.RDFNode, BELBEREL.RDF.Property {
    /// <summary>
    /// The properties declared subPropertyOf this one, transitively, each as a Property.
    /// </summary>
    System.Collections.IEnumerator GetSubProperties();
  }
  /// <summary>
  /// Facets are accessor objects, not values: plain ones use PropertyAccessor, and the numeric ones
  /// use IntLiteralAccessor, which adds the literal and Int32 operations on top.
  /// </summary>
  public interface DAMLRestriction : BELBEREL.DAML.DAMLClass, BELBEREL.DAML.DAMLCommon, BELBEREL.RDF.Resource, BELBEREL.RDF.RDFNode, BELBEREL.DAML.DAMLClassExpression {
    BELBEREL.DAML.PropertyAccessor Prop_OnProperty { get; }
    BELBEREL.DAML.PropertyAccessor Prop_ToClass { get; }
    BELBEREL.DAML.PropertyAccessor Prop_HasValue { get; }
    BELBEREL.DAML.PropertyAccessor Prop_HasClass { get; }
    BELBEREL.DAML.PropertyAccessor Prop_HasClassQ { get; }
    BELBEREL.DAML.IntLiteralAccessor Prop_Cardinality { get; }
    BELBEREL.DAML.IntLiteralAccessor Prop_MinCardinality { get; }
    BELBEREL.DAML.IntLiteralAccessor Prop_MaxCardinality { get; }
    BELBEREL.DAML.IntLiteralAccessor Prop_CardinalityQ { get; }
    BELBEREL.DAML.IntLiteralAccessor Prop_MinCardinalityQ { get; }
    BELBEREL.DAML.IntLiteralAccessor Prop_MaxCardinalityQ { get; }
  }
  /// <summary>
  /// Serialize needs a DAMLModel besides the value, whereas Deserialize works from the node alone.
  /// </summary>
  public interface DatatypeTranslator {
    System.Object Deserialize(BELBEREL.RDF.RDFNode node);
    BELBEREL.RDF.RDFNode Serialize(System.Object val, BELBEREL.DAML.DAMLModel model);
  }
  public interface IntLiteralAccessor : BELBEREL.DAML.LiteralAccessor, BELBEREL.DAML.PropertyAccessor {
    /// <summary>
    /// The signature cannot report an absent value or several values; Count on the accessor tells
    /// how many there are.
    /// </summary>
    System.Int32 GetInt();
    void AddInt(System.Int32 v);
    void RemoveInt(System.Int32 v);
    System.Boolean HasIntValue(System.Int32 v);
  }
  /// <summary>
  /// Every operation here has a String overload and a Literal overload; GetValues enumerates the
  /// nodes, while GetValue returns a single Literal.
  /// </summary>
  public interface LiteralAccessor : BELBEREL.DAML.PropertyAccessor {
    BELBEREL.RDF.NodeEnumerator GetValues();
    BELBEREL.RDF.Literal GetValue();
    void AddValue(System.String v);
    void AddValue(BELBEREL.RDF.Literal v);
    void RemoveValue(System.String v);
    void RemoveValue(BELBEREL.RDF.Literal v);
    System.Boolean HasValue(System.String v);
    System.Boolean HasValue(BELBEREL.RDF.Literal v);
  }
  /// <summary>
  /// GetProperty returns the one property these operations act on; Add accepts any Resource, while
  /// Remove and HasValue take a DAMLCommon.
  /// </summary>
  public interface PropertyAccessor {
    BELBEREL.RDF.Property GetProperty();
    System.Int32 Count { get; }
    /// <summary>
    /// Takes the same closed flag as DAMLCommon.GetAll, but returns a plain IEnumerator rather than
    /// a PropertyEnumerator.
    /// </summary>
    System.Collections.IEnumerator GetAll(System.Boolean closed);
    BELBEREL.RDF.RDFNode Get();
    BELBEREL.DAML.DAMLCommon GetDAMLValue();
    void Add(BELBEREL.RDF.Resource v);
    void Remove(BELBEREL.DAML.DAMLCommon v);
    System.Boolean HasValue(BELBEREL.DAML.DAMLCommon v);
  }
}
namespace BELBEREL.DAML.Vocabulary {
  /// <summary>
  /// Terms come typed: class names as DAMLClass, Nil as DAMLList and the namespace as a Resource.
  /// </summary>
  public interface DAMLVocabulary {
    BELBEREL.RDF.Resource NAMESPACE_DAML { get; }
    BELBEREL.DAML.DAMLClass List { get; }
    BELBEREL.DAML.DAMLClass UniqueProperty { get; }
    BELBEREL.DAML.DAMLClass TransitiveProperty { get; }
    BELBEREL.DAML.DAMLClass UnambiguousProperty { get; }
    BELBEREL.DAML.DAMLClass Restriction { get; }
    BELBEREL.DAML.DAMLClass Ontology { get; }
    BELBEREL.DAML.DAMLList Nil { get; }
    BELBEREL.DAML.DAMLClass Thing { get; }
    BELBEREL.DAML.DAMLClass Nothing { get; }
    BELBEREL.DAML.DAMLClass Literal { get; }
    BELBEREL.DAML.DAMLClass Class { get; }
    BELBEREL.DAML.DAMLClass Datatype { get; }
    BELBEREL.DAML.DAMLClass DatatypeProperty { get; }
    BELBEREL.DAML.DAMLClass ObjectProperty { get; }
    BELBEREL.DAML.DAMLClass Disjoint { get; }
    BELBEREL.DAML.DAMLClass Property { get; }
    /// <summary>
    /// Every member from here down is an RDF Property, ready to use as the p argument of Model,
    /// Resource or DAMLCommon methods.
    /// </summary>
    BELBEREL.RDF.Property versionInfo { get; }
    BELBEREL.RDF.Property imports { get; }
    BELBEREL.RDF.Property disjointWith { get; }
    BELBEREL.RDF.Property disjointUnionOf { get; }
    BELBEREL.RDF.Property sameClassAs { get; }
    BELBEREL.RDF.Property samePropertyAs { get; }
    BELBEREL.RDF.Property oneOf { get; }
    BELBEREL.RDF.Property intersectionOf { get; }
    BELBEREL.RDF.Property unionOf { get; }
    BELBEREL.RDF.Property complementOf { get; }
    BELBEREL.RDF.Property equivalentTo { get; }
    BELBEREL.RDF.Property onProperty { get; }
    BELBEREL.RDF.Property toClass { get; }
    BELBEREL.RDF.Property hasValue { get; }
    BELBEREL.RDF.Property hasClass { get; }
    BELBEREL.RDF.Property hasClassQ { get; }
    BELBEREL.RDF.Property cardinality { get; }
    BELBEREL.RDF.Property minCardinality { get; }
    BELBEREL.RDF.Property maxCardinality { get; }
    BELBEREL.RDF.Property cardinalityQ { get; }
    BELBEREL.RDF.Property minCardinalityQ { get; }
    BELBEREL.RDF.Property maxCardinalityQ { get; }
    BELBEREL.RDF.Property inverseOf { get; }
    BELBEREL.RDF.Property first { get; }
    BELBEREL.RDF.Property rest { get; }
    BELBEREL.RDF.Property item { get; }
    BELBEREL.RDF.Property subPropertyOf { get; }
    BELBEREL.RDF.Property type { get; }
    BELBEREL.RDF.Property value { get; }
    BELBEREL.RDF.Property subClassOf { get; }
    BELBEREL.RDF.Property domain { get; }
    BELBEREL.RDF.Property range { get; }
    BELBEREL.RDF.Property label { get; }
    BELBEREL.RDF.Property comment { get; }
    BELBEREL.RDF.Property seeAlso { get; }
    BELBEREL.RDF.Property isDefinedBy { get; }
    BELBEREL.RDF.Property sameIndividualAs { get; }
    BELBEREL.RDF.Property differentIndividualFrom { get; }
  }
}
