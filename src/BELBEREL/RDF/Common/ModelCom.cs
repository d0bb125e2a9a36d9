/*
 * Implements the shared body of an RDF model on top of the protected store: creating nodes and
 * statements, adding, testing, listing and removing statements, loading RDF input and writing
 * RDF/XML. The typed overloads (bool, long, char, float, double, string, Object) wrap the value in
 * a literal and then fall through to the RDFNode overload, which builds a statement bound to this
 * model and hands it to the store. Each Read overload parses into a fresh RdfModel and then copies
 * the parsed statements into this model through ConvertStatements. Subclasses must assign store in
 * their constructor before any store-backed member is called, and they supply the set operations,
 * querying and per-source models.
 */
namespace BELBEREL.RDF.Common;

using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;

using BELBEREL.RDF;
using BELBEREL.RDF.Mem;

using Obnovo.RDF;

[CLSCompliant(false)]
public abstract class ModelCom : Model
{
    #region Protected Fields

    /// <summary>
    /// When true, Read(url), Read(file, b) and ReadFromString call the CleanLoad variants of the
    /// temporary RdfModel instead of Load; the reader, stream and WebRequest overloads ignore it.
    /// </summary>
    protected bool m_cleanLoad = false;

    /// <summary>
    /// Backing statement store that nearly every member delegates to. It is null until a subclass
    /// constructor assigns it, so using the model before then throws NullReferenceException.
    /// </summary>
    protected Store store;

    /// <summary>
    /// Handed to the temporary RdfModel only by Read(WebRequest); the other Read overloads do not
    /// pass it on.
    /// </summary>
    protected ProtocolErrorHandler m_protocolErrorHandler;

    #endregion Protected Fields

    #region Constructors

    /// <summary>
    /// Leaves store unassigned; the deriving constructor is responsible for creating it.
    /// </summary>
    public ModelCom()
    { }

    #endregion Constructors

    #region Public Properties

    public bool _cleanLoad
    {
        get { return m_cleanLoad; }

        set { m_cleanLoad = value; }
    }

    public ProtocolErrorHandler ProtocolErrorHandler
    {
        get { return m_protocolErrorHandler; }

        set { m_protocolErrorHandler = value; }
    }

    /// <summary>
    /// Reports the store's count, so it reflects whatever duplicate handling the store applies.
    /// </summary>
    public virtual long Count
    {
        get { return store.Count; }
    }

    #endregion Public Properties

    #region Public Methods

    public abstract Model Difference(Model model);

    public abstract Model Intersection(Model model);

    public abstract Model GetModelForSource(Source s);

    public abstract Model Query(Selector selector);

    public abstract bool SupportsSetOperations();

    public abstract bool SupportsTransactions();

    public abstract Model Union(Model model);

    /// <summary>
    /// Abort, Begin and Commit all throw here; a subclass must override them for transactions to
    /// work.
    /// </summary>
    public virtual Model Abort()
    {
        throw new SystemException("Unsupported Operation");
    }

    /// <summary>
    /// Copies each statement that m lists through the enumerator overload, so statements owned by m
    /// are ported into this model one by one.
    /// </summary>
    public virtual Model Add(Model m)
    {
        return Add(m.ListStatements());
    }

    /// <summary>
    /// Normalises the statement before storing it. A Statement that is not a StatementImpl is
    /// rebuilt from its subject, predicate and object as a StatementImpl owned by this model. A
    /// StatementImpl owned by another model is ported, and the ported form is used only if Port
    /// returns a Statement; otherwise the original object is stored.
    /// </summary>
    public virtual Model Add(Statement s)
    {
        if (!(s is StatementImpl))
        {
            s = new StatementImpl(s.GetSubject(), s.GetPredicate(),
                s.GetObject(), this);
        } else if (s.GetModel() != this)
        {
            Resource r = ((StatementImpl)s).Port(this);
            if (r is Statement)
            {
                s = (Statement)r;
            }
        }

        store.Add(s);
        return this;
    }

    /// <summary>
    /// Drains the enumerator to its end but does not close it; the caller keeps ownership of it.
    /// </summary>
    public virtual Model Add(StmtEnumerator s)
    {
        while (s.MoveNext())
        {
            Add(s.Current);
        }
        return this;
    }

    /// <summary>
    /// The typed Add overloads build a LiteralImpl directly rather than going through
    /// CreateLiteral, so overriding CreateLiteral does not change what these store.
    /// </summary>
    public virtual Model Add(Resource s, Property p, RDFNode o)
    {
        Add(CreateStatement(s, p, o));
        return this;
    }

    public virtual Model Add(Resource s, Property p, bool o)
    {
        Add(CreateStatement(s, p, new LiteralImpl(o)));
        return this;
    }

    public virtual Model Add(Resource s, Property p, long o)
    {
        Add(CreateStatement(s, p, new LiteralImpl(o)));
        return this;
    }

    public virtual Model Add(Resource s, Property p, char o)
    {
        Add(CreateStatement(s, p, new LiteralImpl(o)));
        return this;
    }

    public virtual Model Add(Resource s, Property p, float o)
    {
        Add(CreateStatement(s, p, new LiteralImpl(o)));
        return this;
    }

    public virtual Model Add(Resource s, Property p, double o)
    {
        Add(CreateStatement(s, p, new LiteralImpl(o)));
        return this;
    }

    public virtual Model Add(Resource s, Property p, String o)
    {
        Add(CreateStatement(s, p, new LiteralImpl(o)));
        return this;
    }

    public virtual Model Add(Resource s, Property p, String o, bool wellFormed)
    {
        Add(CreateStatement(s, p, new LiteralImpl(o, wellFormed)));
        return this;
    }

    public virtual Model Add(Resource s, Property p, String o, String l)
    {
        Add(CreateStatement(s, p, new LiteralImpl(o, l)));
        return this;
    }

    public virtual Model Add(Resource s, Property p, String o, String l,
        bool wellFormed)
    {
        Add(CreateStatement(s, p, new LiteralImpl(o, l, wellFormed)));
        return this;
    }

    /// <summary>
    /// An RDFNode is used as the object unchanged; any other value, including a string passed as
    /// Object, is wrapped in a LiteralImpl.
    /// </summary>
    public virtual Model Add(Resource s, Property p, Object o)
    {
        if (o is RDFNode) Add(CreateStatement(s, p, (RDFNode)o)); else Add(CreateStatement(s, p, new LiteralImpl(o)));
        return this;
    }

    public virtual Model Begin()
    {
        throw new SystemException("Unsupported Operation");
    }

    public virtual Model Commit()
    {
        throw new SystemException("Unsupported Operation");
    }

    /// <summary>
    /// Asks the store for any statement with this subject and predicate, whatever its object.
    /// </summary>
    public virtual bool Contains(Resource s, Property p)
    {
        return store.Contains(s, p);
    }

    /// <summary>
    /// Builds a StatementImpl with no owning model purely as a lookup key; whether it matches a
    /// stored statement depends on the store's comparison.
    /// </summary>
    public virtual bool Contains(Resource s, Property p, RDFNode o)
    {
        return Contains(new StatementImpl(s, p, o));
    }

    /// <summary>
    /// Each typed Contains overload constructs the same kind of LiteralImpl as the matching Add
    /// overload, so a value added through Add(s, p, x) is looked up with an identically built
    /// literal.
    /// </summary>
    public virtual bool Contains(Resource s, Property p, bool o)
    {
        return Contains(s, p, new LiteralImpl(o));
    }

    public virtual bool Contains(Resource s, Property p, long o)
    {
        return Contains(s, p, new LiteralImpl(o));
    }

    public virtual bool Contains(Resource s, Property p, char o)
    {
        return Contains(s, p, new LiteralImpl(o));
    }

    public virtual bool Contains(Resource s, Property p, float o)
    {
        return Contains(s, p, new LiteralImpl(o));
    }

    public virtual bool Contains(Resource s, Property p, double o)
    {
        return Contains(s, p, new LiteralImpl(o));
    }

    public virtual bool Contains(Resource s, Property p, String o)
    {
        return Contains(s, p, new LiteralImpl(o));
    }

    public virtual bool Contains(Resource s, Property p, String o, String l)
    {
        return Contains(s, p, new LiteralImpl(o, l));
    }

    public virtual bool Contains(Resource s, Property p, Object o)
    {
        if (o is RDFNode) return Contains(s, p, (RDFNode)o); else return Contains(s, p, new LiteralImpl(o));
    }

    public virtual bool Contains(Statement s)
    {
        return store.Contains(s);
    }

    /// <summary>
    /// Returns true for an empty model, because the loop never finds a missing statement.
    /// </summary>
    public virtual bool ContainsAll(Model model)
    {
        StmtEnumerator e = model.ListStatements();
        return ContainsAll(e);
    }

    public virtual bool ContainsAll(StmtEnumerator e)
    {
        // Stops at the first statement this model lacks.
        while (e.MoveNext())
        {
            if (!Contains(e.Current)) return false;
        }
        return true;
    }

    /// <summary>
    /// Returns false for an empty enumerator and stops at the first statement found.
    /// </summary>
    public virtual bool ContainsAny(StmtEnumerator e)
    {
        while (e.MoveNext())
        {
            if (Contains(e.Current)) return true;
        }
        return false;
    }

    public virtual bool ContainsAny(Model model)
    {
        StmtEnumerator e = model.ListStatements();
        return ContainsAny(e);
    }

    /// <summary>
    /// Goes through ToString and the string overload, so true becomes the literal "True" with an
    /// empty language tag.
    /// </summary>
    public virtual Literal CreateLiteral(bool v)
    {
        return CreateLiteral(v.ToString());
    }

    public virtual Literal CreateLiteral(long v)
    {
        return CreateLiteral(v.ToString());
    }

    public virtual Literal CreateLiteral(char v)
    {
        return CreateLiteral(v.ToString());
    }

    public virtual Literal CreateLiteral(float v)
    {
        // float and double are written in the invariant culture, so the literal text is the same
        // on every machine.
        return CreateLiteral(v.ToString(CultureInfo.InvariantCulture));
    }

    public virtual Literal CreateLiteral(double v)
    {
        return CreateLiteral(v.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// An empty string is passed as the language tag.
    /// </summary>
    public virtual Literal CreateLiteral(String v)
    {
        return CreateLiteral(v, "");
    }

    public virtual Literal CreateLiteral(String v, String l)
    {
        return new LiteralImpl(v, l);
    }

    public virtual Literal CreateLiteral(String v, String l,
        bool wellFormed)
    {
        return new LiteralImpl(v, l, wellFormed);
    }

    /// <summary>
    /// Uses ToString on the value, so a null argument throws NullReferenceException.
    /// </summary>
    public virtual Literal CreateLiteral(Object v)
    {
        return CreateLiteral(v.ToString(), "");
    }

    /// <summary>
    /// Unlike the typed Add overloads, these typed CreateStatement overloads build their literal
    /// through CreateLiteral, so an override of CreateLiteral applies to them.
    /// </summary>
    public virtual Statement CreateStatement(Resource s, Property p,
        bool o)
    {
        return CreateStatement(s, p, CreateLiteral(o));
    }

    public virtual Statement CreateStatement(Resource s, Property p,
        long o)
    {
        return CreateStatement(s, p, CreateLiteral(o));
    }

    public virtual Statement CreateStatement(Resource s, Property p,
        char o)
    {
        return CreateStatement(s, p, CreateLiteral(o));
    }

    public virtual Statement CreateStatement(Resource s, Property p,
        float o)
    {
        return CreateStatement(s, p, CreateLiteral(o));
    }

    public virtual Statement CreateStatement(Resource s, Property p,
        double o)
    {
        return CreateStatement(s, p, CreateLiteral(o));
    }

    public virtual Statement CreateStatement(Resource s, Property p,
        String o)
    {
        return CreateStatement(s, p, CreateLiteral(o));
    }

    public virtual Statement CreateStatement(Resource s, Property p,
        Object o)
    {
        if (o is RDFNode) return CreateStatement(s, p, (RDFNode)o); else return CreateStatement(s, p, CreateLiteral(o));
    }

    /// <summary>
    /// With a well-formed flag but no language, the LiteralImpl is built directly, since no
    /// CreateLiteral overload takes that combination.
    /// </summary>
    public virtual Statement CreateStatement(Resource s, Property p,
        String o, bool wellFormed)
    {
        return CreateStatement(s, p, new LiteralImpl(o, wellFormed));
    }

    public virtual Statement CreateStatement(Resource s, Property p,
        String o, String l)
    {
        return CreateStatement(s, p, CreateLiteral(o, l));
    }

    public virtual Statement CreateStatement(Resource s, Property p,
        String o, String l, bool wellFormed)
    {
        return CreateStatement(s, p, CreateLiteral(o, l, wellFormed));
    }

    /// <summary>
    /// The other CreateStatement overloads end here or at the two below; each returns a
    /// StatementImpl bound to this model but does not add it to the store.
    /// </summary>
    public virtual Statement CreateStatement(Resource s, Property p,
        RDFNode o)
    {
        return new StatementImpl(s, p, o, this);
    }

    /// <summary>
    /// Passes a null source along with the uri.
    /// </summary>
    public virtual Statement CreateStatement(Resource s, Property p,
        RDFNode o, String uri)
    {
        return new StatementImpl(s, p, o, uri, null, this);
    }

    public virtual Statement CreateStatement(Resource s, Property p,
        RDFNode o, String uri, String source)
    {
        return new StatementImpl(s, p, o, uri, source, this);
    }

    /// <summary>
    /// Node creation and lookup pass this model to the store so the returned nodes are bound to it.
    /// </summary>
    public virtual Property CreateProperty(
        String nameSpace,
        String localName)
    {
        return store.CreateProperty(nameSpace, localName, this);
    }

    public virtual Property CreateProperty(String uri)
    {
        return store.CreateProperty(uri, this);
    }

    public virtual Resource CreateResource()
    {
        return store.CreateResource(this);
    }

    public virtual Resource CreateResource(String uri)
    {
        return store.CreateResource(uri, this);
    }

    /// <summary>
    /// Returns the first statement with subject s and predicate p, whatever its object, in the
    /// store's listing order; if none exists it throws an Exception with the message "Property not
    /// found".
    /// </summary>
    public virtual Statement GetProperty(Resource s, Property p)
    {
        StmtEnumerator it = null;
        try
        {
            // A null object in the selector leaves the object unconstrained.
            it = ListStatements(new SelectorImpl(s, p, null));
            if (it.MoveNext()) return it.Current;

            throw new Exception("Property not found");
        }
        finally
        {
            // Runs on both the return and the throw path so the enumerator is released either way.
            it.Close();
        }
    }

    public virtual Property GetProperty(String nameSpace, String localName)
    {
        return store.GetProperty(nameSpace, localName, this);
    }

    public virtual Property GetProperty(String uri)
    {
        return store.GetProperty(uri, this);
    }

    public virtual Resource GetResource(String uri)
    {
        return store.GetResource(uri, this);
    }

    public virtual Source GetSource(string uri)
    {
        return store.GetSource(uri);
    }

    /// <summary>
    /// Returns true for every instance of this class.
    /// </summary>
    public virtual bool Independent()
    {
        return true;
    }

    /// <summary>
    /// A statement counts as reified when its reification id appears as the subject or the object
    /// of any stored statement, so two store lookups are made.
    /// </summary>
    public virtual bool IsReified(Statement s)
    {
        StmtEnumerator it = null;
        try
        {
            //  Any statement that is used as the subject of another
            //  statement is reified.
            it = ListStatements(new SelectorImpl(
                s.GetReificationId(),
                null, null));
            if (it.MoveNext()) return true;
            // The first enumerator is closed before the variable is reused for the second query;
            // the finally block only sees the last one.
            it.Close();

            //  Any statement that is used as the object of another
            //  statment is reified.
            it = ListStatements(new SelectorImpl(null, null,
                s.GetReificationId()));
            if (it.MoveNext()) return true;

            //  Otherwise it is not.
            return false;
        }
        finally
        {
            it.Close();
        }
    }

    public virtual NsEnumerator ListNameSpaces()
    {
        return store.ListNameSpaces();
    }

    /// <summary>
    /// Hashtable keys remove repeated objects, using the objects' Equals and GetHashCode; the
    /// listing order is the table's order, not the store's.
    /// </summary>
    public virtual NodeEnumerator ListObjects()
    {
        Hashtable list = new Hashtable();
        IEnumerator e = store.List();
        while (e.MoveNext())
        {
            list[((Statement)e.Current).GetObject()] = true;
        }
        return new NodeEnumeratorImpl(list.Keys);
    }

    /// <summary>
    /// Unlike the (s, p) overload, this one does not recheck the predicate of each statement the
    /// store returns.
    /// </summary>
    public virtual NodeEnumerator ListObjectsOfProperty(Property p)
    {
        Hashtable list = new Hashtable();
        IEnumerator si = store.ListByPredicate(p);
        Statement s = null;
        while (si.MoveNext())
        {
            s = (Statement)si.Current;
            list[s.GetObject()] = true;
        }
        return new NodeEnumeratorImpl(list.Keys);
    }

    public virtual NodeEnumerator ListObjectsOfProperty(Resource s,
        Property p)
    {
        Hashtable list = new Hashtable();
        IEnumerator si = store.List(s, p, null);
        Statement f = null;
        while (si.MoveNext())
        {
            f = (Statement)si.Current;
            // Keeps only statements whose predicate equals p, in case the store's lookup returns
            // statements beyond an exact predicate match.
            if (f.GetPredicate().Equals(p)) list[f.GetObject()] = true;
        }

        return new NodeEnumeratorImpl(list.Keys);
    }

    /// <summary>
    /// Collects every subject and every object that is itself a Statement; nothing removes repeats,
    /// so a statement referenced several times is listed several times.
    /// </summary>
    public virtual StmtEnumerator ListReifiedStatements()
    {
        ArrayList list = new ArrayList();
        IEnumerator si = store.List();
        while (si.MoveNext())
        {
            Object o = ((Statement)si.Current).GetSubject();
            if (o is Statement) list.Add(o);

            o = ((Statement)si.Current).GetObject();
            if (o is Statement) list.Add(o);
        }
        return new StmtEnumeratorImpl(list);
    }

    public virtual StmtEnumerator ListStatements()
    {
        return new StmtEnumeratorImpl(store.List());
    }

    /// <summary>
    /// A SelectorImpl lets the store narrow candidates by subject, predicate and object first; any
    /// other selector kind scans every statement. In both cases each candidate is then passed
    /// through selector.Test.
    /// </summary>
    public virtual StmtEnumerator ListStatements(Selector selector)
    {
        IEnumerator iter = null;

        if (selector is SelectorImpl)
        {
            SelectorImpl s = (SelectorImpl)selector;
            iter = store.List(s.GetSubject(),
                s.GetPredicate(),
                s.GetObject());
        } else
        {
            iter = store.List();
        }

        // A null from the store is treated as no matches and yields an empty enumerator.
        if (iter == null) return new StmtEnumeratorImpl();

        return ListStatements(selector, iter);
    }

    /// <summary>
    /// Collects the matches into a list before returning, so the returned enumerator does not read
    /// from the store's iteration.
    /// </summary>
    protected virtual StmtEnumerator ListStatements(Selector s, IEnumerator iter)
    {
        ArrayList list = new ArrayList();
        while (iter.MoveNext())
        {
            Statement stmt = (Statement)iter.Current;
            try
            {
                if (s.Test(stmt)) list.Add(stmt);
            }
            catch (Exception e)
            {
                // If Test throws, a closable source enumerator is closed before the exception
                // propagates.
                if (iter is ClosableEnumerator) ((ClosableEnumerator)iter).Close();
                throw e;
            }
        }
        return new StmtEnumeratorImpl(list.GetEnumerator());
    }

    public virtual StmtEnumerator ListStatementsOfSource(Source s)
    {
        return new StmtEnumeratorImpl(store.ListBySource(s));
    }

    public virtual ResEnumerator ListSubjects()
    {
        return store.ListSubjects();
    }

    public virtual IEnumerator ListSources()
    {
        return store.ListSources();
    }

    /// <summary>
    /// Subjects are gathered as Hashtable keys, so each appears once even when it has several
    /// statements with p.
    /// </summary>
    public virtual ResEnumerator ListSubjectsWithProperty(Property p)
    {
        Hashtable list = new Hashtable();
        IEnumerator si = store.ListByPredicate(p);
        while (si.MoveNext())
        {
            //  gaurd against having a subclasses of the store that returns
            //      all the statements where p is a predicate or descendent
            //      of that predicate
            Statement s = (Statement)si.Current;
            if (s.GetPredicate().Equals(p)) list[s.GetSubject()] = true;
        }
        return new ResEnumeratorImpl(list.Keys);
    }

    /// <summary>
    /// The store is asked for statements with this predicate and object and any subject; both are
    /// rechecked before the subject is kept.
    /// </summary>
    public virtual ResEnumerator ListSubjectsWithProperty(Property p,
        RDFNode o)
    {
        Hashtable list = new Hashtable();
        IEnumerator si = store.List(null, p, o);
        while (si.MoveNext())
        {
            Statement s = (Statement)si.Current;
            if (s.GetPredicate().Equals(p) && s.GetObject().Equals(o))
            {
                list[s.GetSubject()] = true;
            }
        }
        return new ResEnumeratorImpl(list.Keys);
    }

    /// <summary>
    /// The second argument is handed to the parser's Load unchanged; the parsed statements are then
    /// copied into this model, so this model keeps its existing statements.
    /// </summary>
    public virtual Model Read(TextReader reader, String b)
    {
        RdfModel src = new RdfModel();
        src.Load(reader, b);
        src.ConvertStatements(this);

        return this;
    }

    /// <summary>
    /// The lang argument is passed through to the parser along with the reader and the second
    /// argument.
    /// </summary>
    public virtual Model Read(TextReader reader, String b, string lang)
    {
        RdfModel src = new RdfModel();
        src.Load(reader, b, lang);
        src.ConvertStatements(this);

        return this;
    }

    public virtual Model Read(Stream stream, string b)
    {
        RdfModel src = new RdfModel();
        src.Load(stream, b);
        src.ConvertStatements(this);

        return this;
    }

    public virtual Model Read(Stream stream, string b, string lang)
    {
        RdfModel src = new RdfModel();
        src.Load(stream, b, lang);
        src.ConvertStatements(this);

        return this;
    }

    /// <summary>
    /// The only Read overload that passes the protocol error handler on; it does not consult
    /// _cleanLoad.
    /// </summary>
    public virtual Model Read(WebRequest request)
    {
        RdfModel model = new RdfModel();
        model.ProtocolErrorHandler = m_protocolErrorHandler;
        model.Load(request);
        model.ConvertStatements(this);

        return this;
    }

    /// <summary>
    /// _cleanLoad picks between CleanLoad and Load for the URL.
    /// </summary>
    public virtual Model Read(String url)
    {
        RdfModel src = new RdfModel();
        if (_cleanLoad) src.CleanLoad(url); else src.Load(url);
        src.ConvertStatements(this);

        return this;
    }

    public virtual Model Read(String file, String b)
    {
        RdfModel src = new RdfModel();
        if (_cleanLoad) src.CleanLoad(file, b); else src.Load(file, b);
        src.ConvertStatements(this);

        return this;
    }

    public virtual Model ReadFromString(String xml, String b)
    {
        RdfModel src = new RdfModel();
        if (_cleanLoad) src.CleanLoadFromString(xml, b);
        else src.LoadFromString(xml, b);
        src.ConvertStatements(this);

        return this;
    }

    /// <summary>
    /// The model itself is returned so removals can be chained.
    /// </summary>
    public virtual Model Remove(Statement s)
    {
        store.Remove(s);
        return this;
    }

    public virtual IEnumerator GetEnumerator()
    {
        return store.GetEnumerator();
    }

    /// <summary>
    /// StreamWriter opens the path for overwriting and is disposed once the model has been written.
    /// </summary>
    public virtual Model Write(string path)
    {
        using (StreamWriter writer = new StreamWriter(path))
        {
            return Write(writer);
        }
    }

    public virtual Model Write(string path, StmtEnumerator statements)
    {
        using (StreamWriter writer = new StreamWriter(path))
        {
            return Write(writer, statements);
        }
    }

    /// <summary>
    /// A resource already bound to this model is returned unchanged; any other is ported, which
    /// requires it to implement ResourceI or the cast throws InvalidCastException.
    /// </summary>
    public virtual Resource Convert(Resource r)
    {
        if (r.GetModel() == this) return r;

        return ((ResourceI)r).Port(this);
    }

    public virtual Property Convert(Property p)
    {
        if (p.GetModel() == this) return p;

        return (Property)((ResourceI)p).Port(this);
    }

    /// <summary>
    /// Property is tested before Resource so a property keeps its Property type through
    /// Convert(Property); literals and other nodes are returned unchanged.
    /// </summary>
    public virtual RDFNode Convert(RDFNode n)
    {
        if (n is Property) return Convert((Property)n);

        if (n is Resource) return Convert((Resource)n);

        return n;
    }

    public virtual void Close()
    {
        store.Close();
    }

    /// <summary>
    /// Writes every subject as an rdf:Description holding one child element per statement, under a
    /// single rdf:RDF root. Each predicate is split into namespace and local name at its last '#',
    /// or else at its last '/'.
    /// </summary>
    public virtual Model Write(TextWriter writer)
    {
        // Maps namespace URI to prefix, seeded with the rdf entry; a new prefix is "ns" plus the
        // table's count, so the first other namespace gets ns1 and the next ns2.
        Hashtable namespaces = new Hashtable();
        namespaces["http://www.w3.org/1999/02/22-rdf-syntax-ns#"] = "rdf";
        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement
            ("rdf", "RDF", "http://www.w3.org/1999/02/22-rdf-syntax-ns#");
        doc.AppendChild(root);

        // Each subject becomes one rdf:Description whose rdf:about is its URI, or its reification
        // id when the subject is itself a Statement.
        ResEnumerator subjects = store.ListSubjects();
        while (subjects.MoveNext())
        {
            XmlElement rdf = doc.CreateElement("rdf", "Description",
                "http://www.w3.org/1999/02/22-rdf-syntax-ns#");
            if (subjects.Current is Statement)
            {
                Console.WriteLine("Didn't expect to find a statement as the subject "
                    + subjects.Current);
                rdf.SetAttribute("about", "http://www.w3.org/1999/02/22-rdf-syntax-ns#",
                    ((Statement)subjects.Current).GetReificationId().ToString());
            } else rdf.SetAttribute("about", "http://www.w3.org/1999/02/22-rdf-syntax-ns#",
                    subjects.Current.GetURI());

            root.AppendChild(rdf);

            IList statements = store.GetStatementsBySubject(subjects.Current);
            foreach (Statement s in statements)
            {
                string property = s.GetPredicate().GetURI();
                // For a predicate URI ending in "terms#title", pos lands on the '#', so name is
                // "title" and uri is everything up to and including the '#'. With neither
                // character present pos is -1, so name is the whole URI and uri is empty.
                int pos = property.LastIndexOf('#');
                if (pos < 0)
                    pos = property.LastIndexOf('/');
                string name = property.Substring(pos + 1);
                string uri = property.Substring(0, pos + 1);
                // The first time a namespace is seen it gets the next prefix and an xmlns
                // declaration on the root, so every prefix is declared once.
                if (namespaces[uri] == null)
                {
                    namespaces[uri] = "ns" + namespaces.Count;
                    root.SetAttribute("xmlns:" + namespaces[uri], uri);
                }
                string prefix = (string)namespaces[uri];

                XmlElement e = doc.CreateElement(prefix, name, uri);
                // Literal objects become the element's text; any other object goes into
                // rdf:resource through its ToString.
                if (s.GetObject() is Literal)
                {
                    e.AppendChild(doc.CreateTextNode(s.GetObject().ToString()));
                } else e.SetAttribute("resource", "http://www.w3.org/1999/02/22-rdf-syntax-ns#",
                        s.GetObject().ToString());

                // rdf:ID carries the statement's reification id when the statement is not
                // anonymous or when it is reified.
                if (!s.IsAnon() || s.IsReified())
                    e.SetAttribute("ID", "http://www.w3.org/1999/02/22-rdf-syntax-ns#",
                        s.GetReificationId().ToString());

                rdf.AppendChild(e);
            }
        }

        // The caller's writer is wrapped for output and is not closed here; a newline follows the
        // XML.
        XmlWriter w = new XmlTextWriter(writer);
        doc.WriteContentTo(w);
        writer.WriteLine();

        return this;
    }

    /// <summary>
    /// Groups the given statements by subject in a NodeMap and then writes them with the same
    /// layout as Write(TextWriter), so only the enumerated statements appear, not the whole store.
    /// </summary>
    public virtual Model Write(TextWriter writer, StmtEnumerator stmts)
    {
        NodeMap map = new NodeMap();
        while (stmts.MoveNext())
        {
            map.Add(stmts.Current.GetSubject(), stmts.Current);
        }

        Hashtable namespaces = new Hashtable();
        namespaces["http://www.w3.org/1999/02/22-rdf-syntax-ns#"] = "rdf";
        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement("rdf", "RDF",
            "http://www.w3.org/1999/02/22-rdf-syntax-ns#");
        doc.AppendChild(root);

        IEnumerator subjects = map.GetKeys().GetEnumerator();
        while (subjects.MoveNext())
        {
            XmlElement rdf = doc.CreateElement("rdf", "Description",
                "http://www.w3.org/1999/02/22-rdf-syntax-ns#");
            if (subjects.Current is Statement)
            {
                Console.WriteLine("Didn't expect to find a statement as the subject "
                    + subjects.Current);
                rdf.SetAttribute("about", "http://www.w3.org/1999/02/22-rdf-syntax-ns#",
                    ((Statement)subjects.Current).
                    GetReificationId().ToString());
            } else if (subjects.Current is Resource)
            {
                rdf.SetAttribute("about", "http://www.w3.org/1999/02/22-rdf-syntax-ns#",
                    ((Resource)subjects.Current).GetURI());
            }

            root.AppendChild(rdf);

            // Child elements are written only when the key is an RDFNode.
            if (subjects.Current is RDFNode)
            {
                IList statements = map.GetStatements((RDFNode)subjects.Current);
                foreach (Statement s in statements)
                {
                    string property = s.GetPredicate().GetURI();
                    int pos = property.LastIndexOf('#');
                    if (pos < 0)
                        pos = property.LastIndexOf('/');
                    string name = property.Substring(pos + 1);
                    string uri = property.Substring(0, pos + 1);
                    if (namespaces[uri] == null)
                    {
                        // Prefixes are numbered from the table's count exactly as in
                        // Write(TextWriter).
                        namespaces[uri] = "ns" + namespaces.Count;
                        root.SetAttribute("xmlns:" +
                            namespaces[uri], uri);
                    }
                    string prefix = (string)namespaces[uri];

                    XmlElement e = doc.CreateElement(prefix, name, uri);
                    if (s.GetObject() is Literal)
                    {
                        e.AppendChild(doc.CreateTextNode(s.GetObject().ToString()));
                    } else e.SetAttribute("resource", "http://www.w3.org/1999/02/22-rdf-syntax-ns#",
                            s.GetObject().ToString());

                    // Same rdf:ID rule as in Write(TextWriter).
                    if (!s.IsAnon() | s.IsReified())
                        e.SetAttribute("ID", "http://www.w3.org/1999/02/22-rdf-syntax-ns#",
                            s.GetReificationId().ToString());

                    rdf.AppendChild(e);
                }
            }
        }

        XmlWriter w = new XmlTextWriter(writer);
        doc.WriteContentTo(w);
        writer.WriteLine();

        return this;
    }

    #endregion Public Methods
}
