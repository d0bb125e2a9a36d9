/*
 * Provides the DAML+OIL vocabulary for the 2000/12 namespace with the same shape as the 2001/03
 * vocabulary: one shared instance, every term built once as a static field, and instance getters
 * that return those fields. Terms with matching local names differ from the 2001/03 ones only in
 * the namespace string passed to each constructor. Datatype, DatatypeProperty and ObjectProperty
 * have no fields here and their getters return null, so code written against DAMLVocabulary has to
 * check for null when this vocabulary is in use.
 */
namespace BELBEREL.DAML.Vocabulary
{
    using BELBEREL.RDF.Common;
    using BELBEREL.RDF;

    public class DAML_OIL_2000_12 : DAMLVocabulary
    {
        /// <summary>
        /// Private copies of both namespace strings, so this class does not read the public
        /// constants of DAML_OIL; only the 2000/12 value feeds URI.
        /// </summary>
        private static readonly string  NAMESPACE_DAML_2001_03_URI  = "http://www.daml.org/2001/03/daml+oil#";
        private static readonly string  NAMESPACE_DAML_2000_12_URI  = "http://www.daml.org/2000/12/daml+oil#";
        
        /// <summary>
        /// This single line decides which namespace every term below is built under, and it must
        /// stay after the field it copies, because static initialisers run in textual order and
        /// would otherwise copy null.
        /// </summary>
        private static readonly string URI  = NAMESPACE_DAML_2000_12_URI;

        /// <summary>
        /// Must come before the term fields, which pass s_instance to their constructors; moved
        /// below them, each term would receive null.
        /// </summary>
        private static DAML_OIL_2000_12 s_instance = new DAML_OIL_2000_12();

        /// <summary>
        /// Resource for the 2000/12 namespace string, returned by NAMESPACE_DAML.
        /// </summary>
        private static readonly Resource _namespace_daml 
            = new ResourceImpl(URI);

        //CLASSes
        public static readonly DAMLClass _List =
            new DAMLClassImpl(URI, "List", null, s_instance);

        /// <summary>
        /// Class terms pass namespace, local name, null and the owning instance, in the same order
        /// as the 2001/03 vocabulary.
        /// </summary>
        public static readonly DAMLClass _UniqueProperty =
            new DAMLClassImpl(URI, "UniqueProperty", null, s_instance);

        public static readonly DAMLClass _TransitiveProperty =
            new DAMLClassImpl(URI, "TransitiveProperty", null, s_instance);

        public static readonly DAMLClass _UnambiguousProperty =
            new DAMLClassImpl(URI, "UnambiguousProperty", null, s_instance);

        public static readonly DAMLClass _Restriction =
            new DAMLClassImpl(URI, "Restriction", null, s_instance);

        public static readonly DAMLClass _Ontology =
            new DAMLClassImpl(URI, "Ontology", null, s_instance);

        /// <summary>
        /// Built as DAMLListImpl and typed DAMLList, the only term here that is neither a class nor
        /// a property object.
        /// </summary>
        public static readonly DAMLList _Nil =
            new DAMLListImpl(URI, "nil", null, s_instance);

        public static readonly DAMLClass _Thing =
            new DAMLClassImpl(URI, "Thing", null, s_instance);

        public static readonly DAMLClass _Nothing =
            new DAMLClassImpl(URI, "Nothing", null, s_instance);

        public static readonly DAMLClass _Literal =
            new DAMLClassImpl(URI, "Literal", null, s_instance);

        public static readonly DAMLClass _Class =
            new DAMLClassImpl(URI, "Class", null, s_instance);

        /// <summary>
        /// Disjoint follows Class directly; this vocabulary has no Datatype, DatatypeProperty or
        /// ObjectProperty fields between them.
        /// </summary>
        public static readonly DAMLClass _Disjoint =
            new DAMLClassImpl(URI, "Disjoint", null, s_instance);

        public static readonly DAMLClass _Property =
            new DAMLClassImpl(URI, "Property", null, s_instance);


        // PROPERTies
        public static readonly Property _versionInfo =
            new DAMLPropertyImpl(URI, "versionInfo", null, s_instance);

        /// <summary>
        /// Property terms are DAMLPropertyImpl objects held as the RDF Property type, with the same
        /// argument order as the class terms.
        /// </summary>
        public static readonly Property _imports =
            new DAMLPropertyImpl(URI, "imports", null, s_instance);

        public static readonly Property _disjointWith =
            new DAMLPropertyImpl(URI, "disjointWith", null, s_instance);

        public static readonly Property _disjointUnionOf =
            new DAMLPropertyImpl(URI, "disjointUnionOf", null, s_instance);

        public static readonly Property _sameClassAs =
            new DAMLPropertyImpl(URI, "sameClassAs", null, s_instance);

        public static readonly Property _samePropertyAs =
            new DAMLPropertyImpl(URI, "samePropertyAs", null, s_instance);

        public static readonly Property _oneOf =
            new DAMLPropertyImpl(URI, "oneOf", null, s_instance);

        public static readonly Property _intersectionOf =
            new DAMLPropertyImpl(URI, "intersectionOf", null, s_instance);

        public static readonly Property _unionOf =
            new DAMLPropertyImpl(URI, "unionOf", null, s_instance);

        public static readonly Property _complementOf =
            new DAMLPropertyImpl(URI, "complementOf", null, s_instance);

        public static readonly Property _equivalentTo =
            new DAMLPropertyImpl(URI, "equivalentTo", null, s_instance);

        public static readonly Property _onProperty =
            new DAMLPropertyImpl(URI, "onProperty", null, s_instance);

        public static readonly Property _toClass =
            new DAMLPropertyImpl(URI, "toClass", null, s_instance);

        public static readonly Property _hasValue =
            new DAMLPropertyImpl(URI, "hasValue", null, s_instance);

        public static readonly Property _hasClass =
            new DAMLPropertyImpl(URI, "hasClass", null, s_instance);



        /// <summary>
        /// The Q-suffixed terms are distinct objects from hasClass, cardinality, minCardinality and
        /// maxCardinality.
        /// </summary>
        public static readonly Property _hasClassQ =
            new DAMLPropertyImpl(URI, "hasClassQ", null, s_instance);

        public static readonly Property _cardinality =
            new DAMLPropertyImpl(URI, "cardinality", null, s_instance);

        public static readonly Property _cardinalityQ =
            new DAMLPropertyImpl(URI, "cardinalityQ", null, s_instance);

        public static readonly Property _minCardinalityQ =
            new DAMLPropertyImpl(URI, "minCardinalityQ", null, s_instance);

        public static readonly Property _minCardinality =
            new DAMLPropertyImpl(URI, "minCardinality", null, s_instance);

        public static readonly Property _maxCardinality =
            new DAMLPropertyImpl(URI, "maxCardinality", null, s_instance);

        public static readonly Property _maxCardinalityQ =
            new DAMLPropertyImpl(URI, "maxCardinalityQ", null, s_instance);

        public static readonly Property _inverseOf =
            new DAMLPropertyImpl(URI, "inverseOf", null, s_instance);

        public static readonly Property _first =
            new DAMLPropertyImpl(URI, "first", null, s_instance);

        public static readonly Property _rest =
            new DAMLPropertyImpl(URI, "rest", null, s_instance);

        public static readonly Property _item =
            new DAMLPropertyImpl(URI, "item", null, s_instance);

        public static readonly Property _subPropertyOf =
            new DAMLPropertyImpl(URI, "subPropertyOf", null, s_instance);

        public static readonly Property _type =
            new DAMLPropertyImpl(URI, "type", null, s_instance);

        public static readonly Property _value =
            new DAMLPropertyImpl(URI, "value", null, s_instance);

        public static readonly Property _subClassOf =
            new DAMLPropertyImpl(URI, "subClassOf", null, s_instance);

        public static readonly Property _domain =
            new DAMLPropertyImpl(URI, "domain", null, s_instance);

        public static readonly Property _range =
            new DAMLPropertyImpl(URI, "range", null, s_instance);

        public static readonly Property _label =
            new DAMLPropertyImpl(URI, "label", null, s_instance);

        public static readonly Property _comment =
            new DAMLPropertyImpl(URI, "comment", null, s_instance);

        public static readonly Property _seeAlso =
            new DAMLPropertyImpl(URI, "seeAlso", null, s_instance);

        public static readonly Property _isDefinedBy =
            new DAMLPropertyImpl(URI, "isDefinedBy", null, s_instance);

        public static readonly Property _sameIndividualAs =
            new DAMLPropertyImpl(URI, "sameIndividualAs", null, s_instance);

        /// <summary>
        /// Last term; new fields placed after it still initialise after s_instance and so receive
        /// the instance.
        /// </summary>
        public static readonly Property _differentIndividualFrom =
            new DAMLPropertyImpl(URI, "differentIndividualFrom", null, s_instance);



        /// <summary>
        /// Private, keeping s_instance the only object; the empty body reads no term field, so it
        /// can run before they are set.
        /// </summary>
        private DAML_OIL_2000_12() {}

        /// <summary>
        /// Returns the 2000/12 namespace string used for all terms here, which differs from the
        /// 2001/03 string that DAML_OIL returns, letting callers tell the two vocabularies apart.
        /// </summary>
        public  string GetNameSpace()  {  return URI;   }

        /// <summary>
        /// Returns the shared instance as DAMLVocabulary, the same interface DAML_OIL implements,
        /// so callers can hold either vocabulary through one type.
        /// </summary>
        public static DAMLVocabulary GetInstance()
        {
            return s_instance;
        }



        /// <summary>
        /// Instance getters only return static fields, so every call yields the same object.
        /// </summary>
        public Resource NAMESPACE_DAML { get { return _namespace_daml; }}

        public DAMLClass  List    { get {return _List;}}

        public DAMLClass  UniqueProperty    { get {return _UniqueProperty;}}

        public DAMLClass  TransitiveProperty    { get {return _TransitiveProperty;}}

        public DAMLClass  UnambiguousProperty    { get {return _UnambiguousProperty;}}

        public DAMLClass  Restriction    { get {return _Restriction;}}

        public DAMLClass  Ontology    { get {return _Ontology;}}

        /// <summary>
        /// Typed DAMLList, matching the _Nil field.
        /// </summary>
        public DAMLList  Nil    { get {return _Nil;}}

        public DAMLClass  Thing    { get {return _Thing;}}

        public DAMLClass  Nothing    { get {return _Nothing;}}

        public DAMLClass  Literal    { get {return _Literal;}}

        public DAMLClass  Class    { get {return _Class;}}

        /// <summary>
        /// No 2000/12 field backs this term, so the getter returns null; a caller that dereferences
        /// the result without a check gets a NullReferenceException.
        /// </summary>
        public DAMLClass  Datatype    { get {return null;}}

        /// <summary>
        /// Also null, as is ObjectProperty on the next line; only these three getters return null
        /// in this class.
        /// </summary>
        public DAMLClass  DatatypeProperty    { get {return null;}}
        public DAMLClass  ObjectProperty    { get {return null;}}

        public DAMLClass  Disjoint    { get {return _Disjoint;}}

        /// <summary>
        /// Returns the DAMLClass term named Property; the getters below write the RDF type in full
        /// as BELBEREL.RDF.Property.
        /// </summary>
        public DAMLClass  Property    { get {return _Property;}}

        public BELBEREL.RDF.Property  versionInfo    { get {return _versionInfo;}}

        public BELBEREL.RDF.Property  imports    { get {return _imports;}}

        public BELBEREL.RDF.Property  disjointWith    { get {return _disjointWith;}}

        public BELBEREL.RDF.Property  disjointUnionOf    { get {return _disjointUnionOf;}}

        public BELBEREL.RDF.Property  sameClassAs    { get {return _sameClassAs;}}

        public BELBEREL.RDF.Property  samePropertyAs    { get {return _samePropertyAs;}}

        public BELBEREL.RDF.Property  oneOf    { get {return _oneOf;}}

        public BELBEREL.RDF.Property  intersectionOf    { get {return _intersectionOf;}}

        public BELBEREL.RDF.Property  unionOf    { get {return _unionOf;}}

        public BELBEREL.RDF.Property  complementOf    { get {return _complementOf;}}

        public BELBEREL.RDF.Property  equivalentTo    { get {return _equivalentTo;}}

        public BELBEREL.RDF.Property  onProperty    { get {return _onProperty;}}

        public BELBEREL.RDF.Property  toClass    { get { return _toClass; } }

        public BELBEREL.RDF.Property  hasValue    { get {return _hasValue;}}

        public BELBEREL.RDF.Property  hasClass    { get {return _hasClass;}}

        /// <summary>
        /// hasClassQ returns its own object, not the one hasClass returns.
        /// </summary>
        public BELBEREL.RDF.Property hasClassQ    { get {return _hasClassQ;}}

        public BELBEREL.RDF.Property  cardinality    { get {return _cardinality;}}

        public BELBEREL.RDF.Property  minCardinality    { get {return _minCardinality;}}

        public BELBEREL.RDF.Property  maxCardinality    { get {return _maxCardinality;}}

        public BELBEREL.RDF.Property  cardinalityQ    { get {return _cardinalityQ;}}

        public BELBEREL.RDF.Property  minCardinalityQ    { get { return _minCardinalityQ; } }

        public BELBEREL.RDF.Property  maxCardinalityQ    { get {return _maxCardinalityQ;}}

        public BELBEREL.RDF.Property  inverseOf    { get {return _inverseOf;}}

        public BELBEREL.RDF.Property  first    { get {return _first;}}

        public BELBEREL.RDF.Property  rest    { get {return _rest;}}

        public BELBEREL.RDF.Property  item    { get {return _item;}}

        public BELBEREL.RDF.Property  subPropertyOf    { get {return _subPropertyOf;}}

        public BELBEREL.RDF.Property  type    { get {return _type;}}

        public BELBEREL.RDF.Property  value    { get {return _value;}}

        public BELBEREL.RDF.Property  subClassOf    { get {return _subClassOf;}}

        public BELBEREL.RDF.Property  domain    { get {return _domain;}}

        public BELBEREL.RDF.Property  range    { get {return _range;}}

        public BELBEREL.RDF.Property  label    { get {return _label;}}

        public BELBEREL.RDF.Property  comment    { get {return _comment;}}

        public BELBEREL.RDF.Property  seeAlso    { get {return _seeAlso;}}

        public BELBEREL.RDF.Property  isDefinedBy    { get {return _isDefinedBy;}}

        public BELBEREL.RDF.Property  sameIndividualAs    { get {return _sameIndividualAs;}}

        /// <summary>
        /// Last getter; adding a term needs both a static field and a getter like this one.
        /// </summary>
        public BELBEREL.RDF.Property  differentIndividualFrom    { get {return _differentIndividualFrom;}}
    }
}
