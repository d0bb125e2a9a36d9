/*
 * Walks an RDF graph breadth-first from one or more root resources and returns the nodes it
 * reaches. It can follow a forward predicate, an inverse predicate read from object to subject, or
 * both. Construction runs Initialise, which picks a model and caches the predicates treated as
 * equivalent, then Traverse, which seeds the queue from each root. Each MoveNext pops the queue
 * head and, through ExpandQueue, appends that node's neighbours. The m_seen table stops any node
 * from being queued twice, so cycles end, and an optional default value is yielded once at the end
 * if the walk never reached it.
 */
using System;
using System.Collections;
using BELBEREL.RDF;
using BELBEREL.DAML.Vocabulary;

namespace BELBEREL.DAML {
    /// <summary>
    /// Given root nodes, and a set of predicate(s) returns a path-ordered,
    /// repeat-resistant iteration of values.
    /// </summary>
	public class PropertyEnumerator : IEnumerator
    {
        /// <summary>
        /// FIFO work list: the head is removed on each MoveNext and new neighbours go on the end,
        /// which gives the breadth-first, path-ordered sequence.
        /// </summary>
        protected ArrayList m_nodeQueue = new ArrayList();
        protected Property m_pred = null;
        protected Property m_inverse = null;
        /// <summary>
        /// Filled once by CachePropertyEquivs; with equivalence on, ExpandQueue queries each entry
        /// here in place of m_pred itself.
        /// </summary>
        protected IList m_predEquivs = new ArrayList();
        protected IList m_inverseEquivs = new ArrayList();
        /// <summary>
        /// When false only roots are expanded, so just their direct neighbours are returned, plus
        /// the roots themselves if reflexive.
        /// </summary>
        protected bool m_transitive = false;
        protected bool m_isReflexive = false;
        /// <summary>
        /// Every node ever queued, keyed by the node; entries are never cleared, so no queued node
        /// is yielded twice.
        /// </summary>
        protected Hashtable m_seen = new Hashtable();
        /// <summary>
        /// The resources passed to Traverse; IsRoot tests membership here for the non-transitive
        /// case.
        /// </summary>
        protected IList m_roots = new ArrayList();
        protected object m_defaultValue = null;
        /// <summary>
        /// Set once the default has been met during the walk or returned at the end, so it is never
        /// returned twice.
        /// </summary>
        protected bool m_defaultValueSeen = false;
        protected bool m_useEquivalence = true;
        protected Model m_model = null;
        protected object m_current = null;
        /// <summary>
        /// True only after a MoveNext that returned true; Current checks it.
        /// </summary>
        protected bool m_next = false;

        public PropertyEnumerator (Resource root, Property pred, Property inverse, bool isTransitive, bool isReflexive) {
	        Initialise(root, pred, inverse, isTransitive, isReflexive, true, null);
	        Traverse(root);
        }

        public PropertyEnumerator (Resource root, Property pred, Property inverse, bool isTransitive, bool isReflexive, bool useEquivalence) {
	        Initialise(root, pred, inverse, isTransitive, isReflexive, useEquivalence, null);
	        Traverse(root);
        }

        public PropertyEnumerator (Resource root, Property pred, Property inverse, bool isTransitive, bool isReflexive, bool useEquivalence, Model model) {
	        Initialise(root, pred, inverse, isTransitive, isReflexive, useEquivalence, model);
	        Traverse(root);
        }

        public PropertyEnumerator (IEnumerator roots, Property pred, Property inverse, bool isTransitive, bool isReflexive) {
	        Initialise(null, pred, inverse, isTransitive, isReflexive, true, null);
	        Traverse(roots);
        }

        public PropertyEnumerator (IEnumerator roots, Property pred, Property inverse, bool isTransitive, bool isReflexive, bool useEquivalence) {
	        Initialise(null, pred, inverse, isTransitive, isReflexive, useEquivalence, null);
	        Traverse(roots);
        }

        public PropertyEnumerator (IEnumerator roots, Property pred, Property inverse, bool isTransitive, bool isReflexive, bool useEquivalence, Model model) {
	        Initialise(null, pred, inverse, isTransitive, isReflexive, useEquivalence, model);
	        Traverse(roots);
        }

        public bool MoveNext() {
	        // Keeps going while nodes remain, then once more for a default value that was never
	        // reached. Example: default X and a walk of A, B gives A, B, X; a walk of A, X gives
	        // just A, X.
	        if (m_nodeQueue.Count != 0 || HasDefaultValue() && !m_defaultValueSeen) {
		        // The advance happens here rather than in Current, so reading Current repeatedly
		        // returns the same node.
		        m_current = GetCurrent();
                m_next = true;
		        return true;
	        }
            else {
                m_next = false;
		        return false;
            }
        }

        public object Current {
            get {
                if(m_next)
                    return m_current;
		        else
                    throw new InvalidOperationException("Enumeration has not started. Call MoveNext.");
            }
        }
        
        internal object GetCurrent() {
	        if (m_nodeQueue.Count != 0) {
		        RDFNode node = (RDFNode) m_nodeQueue[0];
		        m_nodeQueue.RemoveAt(0);
		        // Equals on the default value decides the match, so a default equal to a visited
		        // node suppresses the trailing extra value.
		        if (HasDefaultValue() && m_defaultValue.Equals(node))
			        m_defaultValueSeen = true;
		        // Literals are leaves: only resources have statements to expand.
		        if (node is Resource)
			        ExpandQueue((Resource) node);
		        return node;
	        }
            else
		        if (HasDefaultValue() && !m_defaultValueSeen) {
			        m_defaultValueSeen = true;
			        return m_defaultValue;
		        }
                else
			        throw new Exception("Tried to access next() element from empty property iterator");
        }

        public void Reset() {
        }
        

        /// <summary>
        /// Required only if a default value is used.
        /// </summary>
        public void SetDefaultValue(object defaultValue) {
	        m_defaultValue = defaultValue;
        }

        public bool HasDefaultValue() {
	        return m_defaultValue != null;
        }

        private void Enqueue(RDFNode node) {
	        // Marks the node before recursing into its equivalents, so mutually equivalent nodes
	        // do not recurse without end.
	        if (!m_seen.ContainsKey(node)) {
		        m_seen[node] = true;
		        m_nodeQueue.Add(node);
		        // Equivalent values are queued right after the node, ahead of its neighbours, and
		        // share its seen set.
		        if (GetUseEquivalence() && node is DAMLCommon) {
			        IEnumerator it = ((DAMLCommon) node).GetEquivalentValues();
			        while(it.MoveNext())
				        Enqueue((RDFNode) it.Current);
		        }
	        }
        }

        /**
         * Look for the objects of all statements (forwards and inverted)
         * with the given predicate (and lateral predicates).
         */
        protected void ExpandQueue(Resource r) {
	        // Any exception from a lookup is written to standard error and not rethrown, so the
	        // walk continues with whatever was already queued.
	        try {
		        if (m_pred != null)
			        if (m_transitive || IsRoot(r)) {
				        IEnumerator it = GetStatementObjects(r);
				        while(it.MoveNext())
					        Enqueue((RDFNode) it.Current);
			        }
		        if (m_inverse != null)
			        if (m_transitive || IsRoot(r)) {
				        // Inverse direction: the subjects of statements whose object is r.
				        IEnumerator it = GetStatementSubjects(r);
				        while(it.MoveNext())
					        Enqueue((RDFNode) it.Current);
			        }
	        }
            catch (Exception e) {
		        Console.Error.WriteLine("RDF exception while traversing graph: " + e);
	        }
        }

        protected bool IsRoot(Resource r) {
	        return m_roots.Contains(r);
        }

        /**
         * Handles equivalentProperty forwarding.
         */
        protected IEnumerator GetStatementObjects(Resource res) {
            IEnumerator objs = null;
	        // Each equivalent predicate gets its own nested enumerator with equivalence and
	        // reflexivity off, so that one queries the model directly with that predicate while
	        // keeping the transitive flag and hence its own closure; each new enumerator is placed
	        // ahead of those built before it.
	        if (GetUseEquivalence() && res is DAMLCommon) {
		        IEnumerator preds = m_predEquivs.GetEnumerator();
		        while (preds.MoveNext()) {
                    IEnumerator nextObjs = new PropertyEnumerator(res,
						        (Property) preds.Current,
						        null, m_transitive, false, false,
						        m_model);
			        objs = (objs == null ? nextObjs : new ConcatenatedEnumerator(nextObjs, objs));
		        }
	        }
            else {
                // Without any model the lookup yields nothing rather than failing.
                if (m_model != null)
			        objs = m_model.ListObjectsOfProperty(res, m_pred);
		        else
			        objs = new ArrayList().GetEnumerator();
	        }
            return objs;
        }

        /**
         * Handles equivalentProperty forwarding.
         */
        protected IEnumerator GetStatementSubjects(Resource res) {
	        IEnumerator objs = null;
	        if (GetUseEquivalence() && res is DAMLCommon) {
		        IEnumerator preds = m_inverseEquivs.GetEnumerator();
		        while (preds.MoveNext()) {
			        IEnumerator nextObjs = new PropertyEnumerator(res, null,
						        (Property) preds.Current,
						        m_transitive, false, false, m_model);
			        objs = (objs == null ? nextObjs : new ConcatenatedEnumerator(nextObjs, objs));
		        }
	        }
            else {
                if (m_model != null)
			        objs = m_model.ListSubjectsWithProperty(m_inverse, res);
		        else
			        objs = new ArrayList().GetEnumerator();
	        }
	        return objs;
        }

        protected void CachePropertyEquivs() {
	        // Nothing is cached when equivalence is off; the lookup branches then use m_pred and
	        // m_inverse directly.
	        if (GetUseEquivalence()) {
		        if (m_pred != null)
			        if (m_pred is DAMLProperty) {
				        IEnumerator eqs = ((DAMLProperty) m_pred).GetEquivalentValues();
				        while (eqs.MoveNext())
					        CacheProperty(m_predEquivs, (Property) eqs.Current);
			        }
			        else
				        CacheProperty(m_predEquivs, m_pred);
		        if (m_inverse != null)
			        if (m_inverse is DAMLProperty) {
				        IEnumerator eqs = ((DAMLProperty) m_inverse).GetEquivalentValues();
				        while (eqs.MoveNext())
					        CacheProperty(m_inverseEquivs, (Property) eqs.Current);
			        }
			        else
				        CacheProperty(m_inverseEquivs, m_inverse);
	        }
        }

        protected void CacheProperty(IList s, Property p) {
	        if (!s.Contains(p))
		        s.Add(p);
	        /* Hack, only add subProperties once, now we have handling for equivalentProperty */
	        if (p is DAMLProperty && !p.GetLocalName().Equals(DAML_OIL._subPropertyOf.GetLocalName())) {
		        IEnumerator subProps = ((DAMLProperty) p).GetSubProperties();
		        while (subProps.MoveNext())
			        if (!s.Contains(subProps.Current))
				        s.Add(subProps.Current);
	        }
        }

        protected void SetModel(Model model, Resource root, Property pred, Property inverse) {
	        // Model choice, first match wins: the explicit argument, then the root's model, the
	        // predicate's, the inverse's; if none has one, m_model stays null.
	        if (model != null)
		        m_model = model;
	        else
		        if (root != null && root.GetModel() != null)
			        m_model = root.GetModel();
		        else
			        if (pred != null && pred.GetModel() != null)
				        m_model = pred.GetModel();
			        else
				        if (inverse != null && inverse.GetModel() != null)
					        m_model = inverse.GetModel();
        }

        protected bool GetUseEquivalence() {
	        // Equivalence is used only if this instance allows it and the model, when it is a
	        // DAMLModel, allows it too; a null or non-DAML model counts as allowing.
	        bool modelUseEq = (m_model != null && (m_model is DAMLModel) ? ((DAMLModel) m_model).UseEquivalence : true);
	        return (m_useEquivalence ? modelUseEq : false);
        }

        internal void Traverse(Resource root) {
	        m_roots.Add(root);
	        // Only fills in a model still missing; the multi-root constructors pass no root to
	        // Initialise, so the first root with a model supplies one if none was chosen there.
	        if (m_model == null && root.GetModel() != null)
		        m_model = root.GetModel();
	        // Reflexive walks queue the root itself so it is yielded first; otherwise only its
	        // neighbours are queued and the root is not marked seen.
	        if (m_isReflexive)
		        Enqueue(root);
	        else
		        ExpandQueue(root);
        }

        internal void Traverse(IEnumerator roots) {
	        // Each element must be a Resource or the cast throws.
	        while (roots.MoveNext())
		        Traverse((Resource) roots.Current);
        }

        internal void Initialise(Resource root, Property pred, Property inverse, bool isTransitive, bool isReflexive, bool useEquivalence, Model model) {
	        m_pred = pred;
	        m_inverse = inverse;
	        m_transitive = isTransitive;
	        m_useEquivalence = useEquivalence;
	        m_isReflexive = isReflexive;
	        // SetModel must run before CachePropertyEquivs, since GetUseEquivalence reads m_model.
	        SetModel(model, root, pred, inverse);
	        CachePropertyEquivs();
        }
    }
}
