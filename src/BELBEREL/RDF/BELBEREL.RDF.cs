/*
 * Declares the RDF layer as interfaces. A Model holds Statements, each made of a subject Resource,
 * a predicate Property and an object RDFNode, and offers adding, testing, listing, set operations,
 * transactions, reading and writing. Resources expose their model through GetModel and have their
 * own property add, list and test methods. Store describes a lower-level statement container that
 * is listed by subject, predicate, object or Source. Typed enumerators narrow IEnumerator's
 * Current to one type and add Close.
 */
namespace BELBEREL.RDF {
  public interface Model : System.Collections.IEnumerable {
    /// <summary>
    /// Abort, Begin and Commit are the transaction calls; SupportsTransactions tells whether a
    /// model offers them, so test it before calling Begin.
    /// </summary>
    BELBEREL.RDF.Model Abort();
    /// <summary>
    /// Every Add overload returns a Model, so calls can be chained on the result; the forms accept
    /// a whole model, one statement, a StmtEnumerator, or a subject and predicate with a node,
    /// primitive, string or Object as the object.
    /// </summary>
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Model m);
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Statement s);
    BELBEREL.RDF.Model Add(BELBEREL.RDF.StmtEnumerator s);
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode o);
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Boolean o);
    /// <summary>
    /// Int64 is the one integer overload, so Add(s, p, 5) with an Int32 5 binds here: the
    /// conversion to Int64 is better than those to Single, Double or Object.
    /// </summary>
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Int64 o);
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Char o);
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Single o);
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Double o);
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.String o);
    /// <summary>
    /// Only the string overloads take a wellFormed flag or a language, passed as l.
    /// </summary>
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.String o, System.Boolean wellFormed);
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.String o, System.String l);
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.String o, System.String l, System.Boolean wellFormed);
    /// <summary>
    /// Catches argument types with no closer overload; a Decimal, for example, has no implicit
    /// conversion to Int64, Single or Double, so it binds here through boxing.
    /// </summary>
    BELBEREL.RDF.Model Add(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Object o);
    BELBEREL.RDF.Model Begin();
    void Close();
    BELBEREL.RDF.Model Commit();
    /// <summary>
    /// The two-argument form tests s and p with no object; the other forms mirror the Add
    /// overloads, except that there is no wellFormed variant.
    /// </summary>
    System.Boolean Contains(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p);
    System.Boolean Contains(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode o);
    System.Boolean Contains(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Boolean o);
    System.Boolean Contains(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Int64 o);
    System.Boolean Contains(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Char o);
    System.Boolean Contains(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Single o);
    System.Boolean Contains(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Double o);
    System.Boolean Contains(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.String o);
    System.Boolean Contains(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.String o, System.String l);
    System.Boolean Contains(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, System.Object o);
    System.Boolean Contains(BELBEREL.RDF.Statement s);
    /// <summary>
    /// ContainsAll and ContainsAny each accept either a whole Model or a StmtEnumerator.
    /// </summary>
    System.Boolean ContainsAll(BELBEREL.RDF.Model model);
    System.Boolean ContainsAll(BELBEREL.RDF.StmtEnumerator iter);
    System.Boolean ContainsAny(BELBEREL.RDF.StmtEnumerator iter);
    System.Boolean ContainsAny(BELBEREL.RDF.Model model);
    /// <summary>
    /// CreateLiteral takes the same value types as Add, and a Literal is an RDFNode, so a literal
    /// built once can be passed to the node overloads of Add, Contains or Statement.Set.
    /// </summary>
    BELBEREL.RDF.Literal CreateLiteral(System.Boolean o);
    BELBEREL.RDF.Literal CreateLiteral(System.Int64 o);
    BELBEREL.RDF.Literal CreateLiteral(System.Char o);
    BELBEREL.RDF.Literal CreateLiteral(System.Single o);
    BELBEREL.RDF.Literal CreateLiteral(System.Double o);
    BELBEREL.RDF.Literal CreateLiteral(System.Object o);
    BELBEREL.RDF.Literal CreateLiteral(System.String v);
    BELBEREL.RDF.Literal CreateLiteral(System.String v, System.String language);
    BELBEREL.RDF.Literal CreateLiteral(System.String v, System.String language, System.Boolean wellFormed);
    /// <summary>
    /// Creation here takes only a namespace and local name, while GetProperty also has a single-URI
    /// form; Store offers both forms for creation.
    /// </summary>
    BELBEREL.RDF.Property CreateProperty(System.String nameSpace, System.String localName);
    BELBEREL.RDF.Resource CreateResource();
    BELBEREL.RDF.Resource CreateResource(System.String uri);
    /// <summary>
    /// The longer overloads add a uri string and then a source string; Model.GetSource turns a URI
    /// string into the Common.Source type that Statement.GetSource returns.
    /// </summary>
    BELBEREL.RDF.Statement CreateStatement(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode o);
    BELBEREL.RDF.Statement CreateStatement(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode o, System.String uri);
    BELBEREL.RDF.Statement CreateStatement(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode o, System.String uri, System.String source);
    /// <summary>
    /// Difference, Intersection and Union each return a Model; SupportsSetOperations tells whether
    /// a model offers them.
    /// </summary>
    BELBEREL.RDF.Model Difference(BELBEREL.RDF.Model model);
    /// <summary>
    /// Despite the shared name, this overload returns the Statement for s and p, while the string
    /// overloads return a Property; Resource.GetProperty has the same Statement-returning shape.
    /// </summary>
    BELBEREL.RDF.Statement GetProperty(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p);
    BELBEREL.RDF.Property GetProperty(System.String nameSpace, System.String localName);
    BELBEREL.RDF.Property GetProperty(System.String uri);
    BELBEREL.RDF.Resource GetResource(System.String uri);
    /// <summary>
    /// GetSource maps a URI to a Source, and GetModelForSource goes from that Source to a Model;
    /// ListStatementsOfSource takes the same Source type.
    /// </summary>
    BELBEREL.RDF.Common.Source GetSource(System.String uri);
    BELBEREL.RDF.Model GetModelForSource(BELBEREL.RDF.Common.Source s);
    System.Boolean Independent();
    BELBEREL.RDF.Model Intersection(BELBEREL.RDF.Model model);
    System.Boolean IsReified(BELBEREL.RDF.Statement s);
    /// <summary>
    /// The List methods return the typed enumerators declared below, each with Close; ListSources
    /// alone returns a plain IEnumerator.
    /// </summary>
    BELBEREL.RDF.NsEnumerator ListNameSpaces();
    BELBEREL.RDF.NodeEnumerator ListObjects();
    BELBEREL.RDF.NodeEnumerator ListObjectsOfProperty(BELBEREL.RDF.Property p);
    BELBEREL.RDF.NodeEnumerator ListObjectsOfProperty(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p);
    BELBEREL.RDF.StmtEnumerator ListReifiedStatements();
    BELBEREL.RDF.StmtEnumerator ListStatements();
    /// <summary>
    /// Both this overload and Query take a Selector, whose Test answers per statement; this one
    /// returns an enumerator, while Query returns a Model.
    /// </summary>
    BELBEREL.RDF.StmtEnumerator ListStatements(BELBEREL.RDF.Selector s);
    BELBEREL.RDF.ResEnumerator ListSubjects();
    System.Collections.IEnumerator ListSources();
    BELBEREL.RDF.StmtEnumerator ListStatementsOfSource(BELBEREL.RDF.Common.Source s);
    BELBEREL.RDF.ResEnumerator ListSubjectsWithProperty(BELBEREL.RDF.Property p);
    BELBEREL.RDF.ResEnumerator ListSubjectsWithProperty(BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode o);
    BELBEREL.RDF.Model Query(BELBEREL.RDF.Selector s);
    /// <summary>
    /// A single string argument binds to Read(url), while a string plus a base b binds to the file
    /// form, so reading a file path needs the base argument; ReadFromString has the same two-string
    /// shape but takes the text itself.
    /// </summary>
    BELBEREL.RDF.Model Read(System.IO.TextReader reader, System.String b);
    BELBEREL.RDF.Model Read(System.IO.TextReader reader, System.String b, System.String lang);
    BELBEREL.RDF.Model Read(System.IO.Stream stream, System.String b);
    BELBEREL.RDF.Model Read(System.IO.Stream stream, System.String b, System.String lang);
    BELBEREL.RDF.Model Read(System.Net.WebRequest request);
    BELBEREL.RDF.Model Read(System.String url);
    BELBEREL.RDF.Model Read(System.String file, System.String b);
    BELBEREL.RDF.Model ReadFromString(System.String xml, System.String b);
    System.Boolean _cleanLoad { get; set; }
    /// <summary>
    /// Holds a delegate of the Obnovo.RDF type declared below, which is handed the WebRequest,
    /// status code and WebException and returns a WebRequest.
    /// </summary>
    Obnovo.RDF.ProtocolErrorHandler ProtocolErrorHandler { get; set; }
    BELBEREL.RDF.Model Remove(BELBEREL.RDF.Statement s);
    /// <summary>
    /// An Int64 here, unlike Store.Count and DAMLCommon.GetNumPropertyValues, which are Int32.
    /// </summary>
    System.Int64 Count { get; }
    System.Boolean SupportsSetOperations();
    System.Boolean SupportsTransactions();
    BELBEREL.RDF.Model Union(BELBEREL.RDF.Model model);
    /// <summary>
    /// Redeclared although Model already extends IEnumerable; one public GetEnumerator in an
    /// implementing class satisfies both.
    /// </summary>
    System.Collections.IEnumerator GetEnumerator();
    /// <summary>
    /// Write targets a path or a TextWriter, each with an optional StmtEnumerator of statements.
    /// </summary>
    BELBEREL.RDF.Model Write(System.String path);
    BELBEREL.RDF.Model Write(System.String path, BELBEREL.RDF.StmtEnumerator statements);
    BELBEREL.RDF.Model Write(System.IO.TextWriter writer);
    BELBEREL.RDF.Model Write(System.IO.TextWriter writer, BELBEREL.RDF.StmtEnumerator statements);
  }
}
namespace Obnovo.RDF {
  /// <summary>
  /// Model.ProtocolErrorHandler is typed with this delegate, so a handler is assigned there as a
  /// method matching this signature.
  /// </summary>
  public delegate System.Net.WebRequest ProtocolErrorHandler(System.Net.WebRequest request, System.Net.HttpStatusCode code, System.Net.WebException exception);
}
namespace BELBEREL.RDF {
  /// <summary>
  /// Adds Close to IEnumerator; the typed enumerators below declare Close themselves rather than
  /// inheriting this interface.
  /// </summary>
  public interface ClosableEnumerator : System.Collections.IEnumerator {
    void Close();
  }
}
namespace BELBEREL.RDF.Common {
  public interface ResourceI {
    BELBEREL.RDF.Resource Port(BELBEREL.RDF.Model m);
    BELBEREL.RDF.Resource GetEmbeddedResource();
  }
  /// <summary>
  /// Model.GetSource and Store.GetSource produce one of these from a URI string, and URI reads it
  /// back.
  /// </summary>
  public interface Source {
    System.Boolean Equals(System.Object ob);
    System.String URI { get; }
  }
  /// <summary>
  /// Each create and get method takes a Model argument except GetProperty(Property) and GetSource;
  /// the GetStatementsBy methods return an IList, while the ListBy methods return an IEnumerator.
  /// </summary>
  public interface Store : System.Collections.IEnumerable {
    BELBEREL.RDF.Resource CreateResource(BELBEREL.RDF.Model m);
    BELBEREL.RDF.Resource CreateResource(System.String uri, BELBEREL.RDF.Model m);
    BELBEREL.RDF.Property CreateProperty(System.String uri, BELBEREL.RDF.Model m);
    BELBEREL.RDF.Property CreateProperty(System.String nameSpace, System.String localPart, BELBEREL.RDF.Model m);
    BELBEREL.RDF.Statement CreateStatement(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode o, BELBEREL.RDF.Model m);
    BELBEREL.RDF.Resource GetResource(System.String uri, BELBEREL.RDF.Model m);
    BELBEREL.RDF.Property GetProperty(System.String uri, BELBEREL.RDF.Model m);
    BELBEREL.RDF.Property GetProperty(System.String nameSpace, System.String localPart, BELBEREL.RDF.Model m);
    BELBEREL.RDF.Property GetProperty(BELBEREL.RDF.Property p);
    BELBEREL.RDF.Statement GetStatement(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode o, BELBEREL.RDF.Model m);
    System.Collections.IList GetStatementsBySubject(BELBEREL.RDF.Resource s);
    System.Collections.IList GetStatementsByPredicate(BELBEREL.RDF.Property p);
    System.Collections.IList GetStatementsByObject(BELBEREL.RDF.RDFNode o);
    void Add(BELBEREL.RDF.Statement s);
    void Remove(BELBEREL.RDF.Statement s);
    System.Int32 Count { get; }
    System.Boolean Contains(BELBEREL.RDF.Statement s);
    System.Boolean Contains(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p);
    System.Collections.IEnumerator List();
    System.Collections.IEnumerator List(BELBEREL.RDF.Resource s, BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode o);
    System.Collections.IEnumerator ListBySubject(BELBEREL.RDF.Resource s);
    System.Collections.IEnumerator ListByPredicate(BELBEREL.RDF.Property p);
    System.Collections.IEnumerator ListByObject(BELBEREL.RDF.RDFNode o);
    BELBEREL.RDF.ResEnumerator ListSubjects();
    BELBEREL.RDF.NsEnumerator ListNameSpaces();
    System.Collections.IEnumerator GetEnumerator();
    void Close();
    BELBEREL.RDF.Common.Source GetSource(System.String uri);
    System.Collections.IEnumerator ListBySource(BELBEREL.RDF.Common.Source s);
    System.Collections.IEnumerator ListSources();
  }
}
namespace Obnovo.RDF {
  /// <summary>
  /// Values are numbered 0 to 2 explicitly, so stored numbers stay the same if the members are
  /// reordered.
  /// </summary>
  public enum RdfObjectType {
    URI = 0,
    Literal = 1,
    XML = 2
  }
  /// <summary>
  /// Numbered 0 to 3 explicitly for the same reason.
  /// </summary>
  public enum RdfSubjectType {
    URI = 0,
    Anonymous = 1,
    Distributed = 2,
    Prefix = 3
  }
}
namespace BELBEREL.RDF {
  /// <summary>
  /// Has Byte, Int16 and Int32 getters, although Add and CreateLiteral have no overloads of those
  /// types; GetObject takes an ObjectF, whose CreateObject builds an object from a String.
  /// </summary>
  public interface Literal : BELBEREL.RDF.RDFNode {
    System.Boolean GetBoolean();
    System.Byte GetByte();
    System.Int16 GetShort();
    System.Int32 GetInteger();
    System.Int64 GetLong();
    System.Char GetChar();
    System.Single GetFloat();
    System.Double GetDouble();
    System.String GetString();
    System.Object GetObject(BELBEREL.RDF.ObjectF f);
    System.String GetLanguage();
    System.Boolean IsWellFormed();
    System.Boolean Equals(System.Object o);
  }
  /// <summary>
  /// Current is redeclared as an RDFNode, hiding the object-typed IEnumerator.Current, so code
  /// holding a NodeEnumerator reads nodes without a cast.
  /// </summary>
  public interface NodeEnumerator : System.Collections.IEnumerator {
    BELBEREL.RDF.RDFNode Current { get; }
    System.Boolean MoveNext();
    void Close();
    void Reset();
  }
  /// <summary>
  /// Same pattern with a String Current; ListNameSpaces on Model and Store returns this type.
  /// </summary>
  public interface NsEnumerator : System.Collections.IEnumerator {
    System.String Current { get; }
    System.Boolean MoveNext();
    void Close();
    void Reset();
  }
  public interface ObjectF {
    System.Object CreateObject(System.String s);
  }
  public interface Property : BELBEREL.RDF.Resource, BELBEREL.RDF.RDFNode {
    System.String GetLocalName();
    System.String GetNameSpace();
    System.Int32 GetOrdinal();
  }
  /// <summary>
  /// Declares ToString and nothing else, so that is the one member available on a node without
  /// casting it to Resource, Literal or Property.
  /// </summary>
  public interface RDFNode {
    System.String ToString();
  }
  public interface ResEnumerator : System.Collections.IEnumerator {
    BELBEREL.RDF.Resource Current { get; }
    System.Boolean MoveNext();
    void Close();
    void Reset();
  }
  /// <summary>
  /// The AddProperty overloads match Model.Add's object types without the wellFormed forms and
  /// return a Resource for chaining; Begin, Abort and Commit return a Resource as well.
  /// </summary>
  public interface Resource : BELBEREL.RDF.RDFNode {
    System.String GetURI();
    System.String GetNameSpace();
    System.String GetLocalName();
    BELBEREL.RDF.Model GetModel();
    System.String ToString();
    BELBEREL.RDF.AnonId GetId();
    System.Boolean Equals(System.Object o);
    System.Boolean IsAnon();
    BELBEREL.RDF.Statement GetProperty(BELBEREL.RDF.Property p);
    BELBEREL.RDF.StmtEnumerator ListProperties(BELBEREL.RDF.Property p);
    BELBEREL.RDF.StmtEnumerator ListProperties();
    BELBEREL.RDF.StmtEnumerator ListIncomingProperties(BELBEREL.RDF.Property p);
    BELBEREL.RDF.StmtEnumerator ListIncomingProperties();
    BELBEREL.RDF.Resource AddProperty(BELBEREL.RDF.Property p, System.Boolean o);
    BELBEREL.RDF.Resource AddProperty(BELBEREL.RDF.Property p, System.Int64 o);
    BELBEREL.RDF.Resource AddProperty(BELBEREL.RDF.Property p, System.Char o);
    BELBEREL.RDF.Resource AddProperty(BELBEREL.RDF.Property p, System.Single o);
    BELBEREL.RDF.Resource AddProperty(BELBEREL.RDF.Property p, System.Double o);
    BELBEREL.RDF.Resource AddProperty(BELBEREL.RDF.Property p, System.String o);
    BELBEREL.RDF.Resource AddProperty(BELBEREL.RDF.Property p, System.String o, System.String l);
    BELBEREL.RDF.Resource AddProperty(BELBEREL.RDF.Property p, System.Object o);
    BELBEREL.RDF.Resource AddProperty(BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode o);
    System.Boolean HasProperty(BELBEREL.RDF.Property p);
    System.Boolean HasProperty(BELBEREL.RDF.Property p, System.Boolean o);
    System.Boolean HasProperty(BELBEREL.RDF.Property p, System.Int64 o);
    System.Boolean HasProperty(BELBEREL.RDF.Property p, System.Char o);
    System.Boolean HasProperty(BELBEREL.RDF.Property p, System.Single o);
    System.Boolean HasProperty(BELBEREL.RDF.Property p, System.Double o);
    System.Boolean HasProperty(BELBEREL.RDF.Property p, System.String o);
    System.Boolean HasProperty(BELBEREL.RDF.Property p, System.String o, System.String l);
    System.Boolean HasProperty(BELBEREL.RDF.Property p, System.Object o);
    System.Boolean HasProperty(BELBEREL.RDF.Property p, BELBEREL.RDF.RDFNode o);
    BELBEREL.RDF.Resource RemoveProperties();
    BELBEREL.RDF.Resource Begin();
    BELBEREL.RDF.Resource Abort();
    BELBEREL.RDF.Resource Commit();
  }
  /// <summary>
  /// Statement.GetResource takes one of these; CreateResource maps a Resource to another Resource.
  /// </summary>
  public interface ResourceF {
    BELBEREL.RDF.Resource CreateResource(BELBEREL.RDF.Resource r);
  }
  public interface Selector {
    System.Boolean Test(BELBEREL.RDF.Statement s);
  }
  /// <summary>
  /// A Statement is itself a Resource, so it can be the subject s of Model.Add or Contains.
  /// </summary>
  public interface Statement : BELBEREL.RDF.Resource, BELBEREL.RDF.RDFNode {
    System.Boolean Equals(System.Object o);
    BELBEREL.RDF.Resource GetSubject();
    BELBEREL.RDF.Property GetPredicate();
    BELBEREL.RDF.RDFNode GetObject();
    BELBEREL.RDF.Common.Source GetSource();
    BELBEREL.RDF.Statement GetProperty(BELBEREL.RDF.Property p);
    BELBEREL.RDF.Resource GetReificationId();
    BELBEREL.RDF.Statement GetStatementProperty(BELBEREL.RDF.Property p);
    BELBEREL.RDF.Resource GetResource();
    BELBEREL.RDF.Literal GetLiteral();
    System.Boolean GetBoolean();
    System.Byte GetByte();
    System.Int16 GetShort();
    System.Int32 GetInteger();
    System.Int64 GetLong();
    System.Single GetFloat();
    System.Char GetChar();
    System.Double GetDouble();
    System.String GetString();
    BELBEREL.RDF.Resource GetResource(BELBEREL.RDF.ResourceF f);
    System.Object GetObject(BELBEREL.RDF.ObjectF f);
    System.String GetLanguage();
    System.Boolean IsWellFormed();
    /// <summary>
    /// The Set overloads mirror Model.Add's object types, including the language and wellFormed
    /// forms, and each returns a Statement so calls can be chained.
    /// </summary>
    BELBEREL.RDF.Statement Set(System.Boolean o);
    BELBEREL.RDF.Statement Set(System.Int64 o);
    BELBEREL.RDF.Statement Set(System.Char o);
    BELBEREL.RDF.Statement Set(System.Single o);
    BELBEREL.RDF.Statement Set(System.Double o);
    BELBEREL.RDF.Statement Set(System.String o);
    BELBEREL.RDF.Statement Set(System.String o, System.Boolean wellFormed);
    BELBEREL.RDF.Statement Set(System.String o, System.String l);
    BELBEREL.RDF.Statement Set(System.String o, System.String l, System.Boolean wellFormed);
    BELBEREL.RDF.Statement Set(BELBEREL.RDF.RDFNode o);
    BELBEREL.RDF.Statement Set(System.Object o);
    BELBEREL.RDF.Statement Remove();
    System.Boolean IsReified();
  }
  public interface StmtEnumerator : System.Collections.IEnumerator {
    BELBEREL.RDF.Statement Current { get; }
    System.Boolean MoveNext();
    void Close();
    void Reset();
  }
  /// <summary>
  /// Property is a Resource and both are RDFNodes, so the compile-time type picks the overload: a
  /// Property variable binds to Convert(Property), while the same object held in an RDFNode
  /// variable binds to Convert(RDFNode).
  /// </summary>
  public interface ModelI {
    BELBEREL.RDF.Resource Convert(BELBEREL.RDF.Resource r);
    BELBEREL.RDF.Property Convert(BELBEREL.RDF.Property p);
    BELBEREL.RDF.RDFNode Convert(BELBEREL.RDF.RDFNode n);
  }
}
