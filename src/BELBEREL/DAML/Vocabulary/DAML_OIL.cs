/*
 * Exposes the DAML+OIL vocabulary under the 2001/03 namespace as one shared object: each class and
 * property term is built once as a static field, and the instance properties hand back those same
 * objects. Static initialisation runs top to bottom, so the namespace string is set first, then
 * the single instance, then every term, each of which receives the namespace string, its local
 * name, null and that instance. Callers either read the static fields directly or obtain the
 * vocabulary through GetInstance and use its getters, and both routes yield identical references.
 */
namespace BELBEREL.DAML.Vocabulary
{
    using BELBEREL.RDF.Common;
    using BELBEREL.RDF;

    public class DAML_OIL : DAMLVocabulary
    {
        /// <summary>
        /// Public, so code outside the class can read either namespace string; only the 2001/03
        /// value is copied into URI below.
        /// </summary>
        public static readonly string  NAMESPACE_DAML_2001_03_URI  = "http://www.daml.org/2001/03/daml+oil#";
        public static readonly string  NAMESPACE_DAML_2000_12_URI  = "http://www.daml.org/2000/12/daml+oil#";
        
        /// <summary>
        /// Must stay below the two namespace fields: static initialisers run in textual order, so
        /// if this line came first it would copy a still-null NAMESPACE_DAML_2001_03_URI and every
        /// term would be built with a null namespace.
        /// </summary>
        private static readonly string URI  = NAMESPACE_DAML_2001_03_URI;

        /// <summary>
        /// Created before any term field because each term's constructor is passed s_instance; if
        /// this line were moved below them, those constructors would receive null. The private
        /// constructor is empty, so building the instance here reads no other static field.
        /// </summary>
        private static DAML_OIL s_instance = new DAML_OIL();

        /// <summary>
        /// A plain resource for the namespace string itself, kept apart from the terms and returned
        /// by the NAMESPACE_DAML getter.
        /// </summary>
        private static readonly Resource _namespace_daml 
            = new ResourceImpl(URI);

        //CLASSes
        public static readonly DAMLClass _List =
            new DAMLClassImpl(URI, "List", null, s_instance);

        /// <summary>
        /// Every class term follows one pattern of namespace, local name, null and owning
        /// vocabulary; a new term copies this shape and also needs a matching instance getter
        /// further down.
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
        /// The only list-typed term: built as DAMLListImpl and declared DAMLList, so the Nil getter
        /// can return it where a list value is expected, whereas its neighbours are DAMLClassImpl
        /// objects.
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
        /// Datatype, DatatypeProperty and ObjectProperty have fields here but none in the 2000/12
        /// vocabulary, whose getters for them return null.
        /// </summary>
        public static readonly DAMLClass _Datatype =
            new DAMLClassImpl(URI, "Datatype", null, s_instance);

        public static readonly DAMLClass _DatatypeProperty =
            new DAMLClassImpl(URI, "DatatypeProperty", null, s_instance);

        public static readonly DAMLClass _ObjectProperty =
            new DAMLClassImpl(URI, "ObjectProperty", null, s_instance);

        public static readonly DAMLClass _Disjoint =
            new DAMLClassImpl(URI, "Disjoint", null, s_instance);

        public static readonly DAMLClass _Property =
            new DAMLClassImpl(URI, "Property", null, s_instance);


        // PROPERTies
        public static readonly Property _versionInfo =
            new DAMLPropertyImpl(URI, "versionInfo", null, s_instance);

        /// <summary>
        /// Property terms are DAMLPropertyImpl objects stored as the RDF Property type, and they
        /// take their arguments in the same order as the class terms.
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
        /// The Q-suffixed terms are separate objects from hasClass, cardinality, minCardinality and
        /// maxCardinality, each with its own local name.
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
        /// Last static term; a field added after it still initialises after s_instance, so it
        /// receives the instance and not null.
        /// </summary>
        public static readonly Property _differentIndividualFrom =
            new DAMLPropertyImpl(URI, "differentIndividualFrom", null, s_instance);



        /// <summary>
        /// Private, so s_instance stays the only object of this class; the empty body lets the
        /// static initialiser call it before any term field exists.
        /// </summary>
        private DAML_OIL() {}

        /// <summary>
        /// Returns the 2001/03 namespace string that every term in this class was built with.
        /// </summary>
        public  string GetNameSpace()  {  return URI;   }

        /// <summary>
        /// Hands out the one instance typed as DAMLVocabulary, the same interface the 2000/12
        /// vocabulary implements, so callers can hold either through one type.
        /// </summary>
        public static DAMLVocabulary GetInstance()
        {
            return s_instance;
        }



        /// <summary>
        /// The getters are instance members that only return static fields, so the same object
        /// comes back whether a caller reads DAML_OIL._List or the List getter on the instance.
        /// </summary>
        public Resource NAMESPACE_DAML { get { return _namespace_daml; }}

        public DAMLClass  List    { get {return _List;}}

        public DAMLClass  UniqueProperty    { get {return _UniqueProperty;}}

        public DAMLClass  TransitiveProperty    { get {return _TransitiveProperty;}}

        public DAMLClass  UnambiguousProperty    { get {return _UnambiguousProperty;}}

        public DAMLClass  Restriction    { get {return _Restriction;}}

        public DAMLClass  Ontology    { get {return _Ontology;}}

        /// <summary>
        /// Typed DAMLList, unlike the surrounding class getters, to match the _Nil field.
        /// </summary>
        public DAMLList  Nil    { get {return _Nil;}}

        public DAMLClass  Thing    { get {return _Thing;}}

        public DAMLClass  Nothing    { get {return _Nothing;}}

        public DAMLClass  Literal    { get {return _Literal;}}

        public DAMLClass  Class    { get {return _Class;}}

        public DAMLClass  Datatype    { get {return _Datatype;}}

        /// <summary>
        /// Non-null here; in the 2000/12 vocabulary this getter, ObjectProperty and Datatype all
        /// return null.
        /// </summary>
        public DAMLClass  DatatypeProperty    { get {return _DatatypeProperty;}}


        public DAMLClass  ObjectProperty    { get {return _ObjectProperty;}}

        public DAMLClass  Disjoint    { get {return _Disjoint;}}

        /// <summary>
        /// This getter named Property returns a DAMLClass; the getters below write the RDF type in
        /// full as BELBEREL.RDF.Property, which names the type and not this member.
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
        /// hasClassQ and the Q cardinality getters return objects distinct from their unsuffixed
        /// counterparts, so choosing one or the other changes the local name a caller uses.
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
        /// Last getter; each term field needs a getter like this one to be reachable through the
        /// instance.
        /// </summary>
        public BELBEREL.RDF.Property  differentIndividualFrom    { get {return _differentIndividualFrom;}}
    }
}
