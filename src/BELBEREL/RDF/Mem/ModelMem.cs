/*
 * Supplies an in-memory model by giving ModelCom a StoreMem store. Query, Union, Intersection,
 * Difference and GetModelForSource each build a new ModelMem and fill it through Add, leaving both
 * operands unchanged.
 */
namespace BELBEREL.RDF.Mem;

using System;

using BELBEREL.RDF;
using BELBEREL.RDF.Mem;
using BELBEREL.RDF.Common;

using Obnovo.RDF;

[CLSCompliant(false)]
public class ModelMem : ModelCom
{

    public ModelMem()
    {
        // The store is assigned here because every inherited store-backed member depends on it.
        store = new StoreMem();
    }

    public override bool SupportsTransactions()
    {
        return false;
    }

    public override bool SupportsSetOperations()
    {
        return true;
    }

    /// <summary>
    /// Copies each statement the selector matches into a new model; the enumerator is closed even
    /// if copying throws.
    /// </summary>
    public override Model Query(Selector selector)
    {
        ModelMem m = new ModelMem();

        StmtEnumerator s = null;
        try
        {
            s = ListStatements(selector);
            while (s.MoveNext()) m.Add(s.Current);
            return m;
        }
        finally
        {
            if (s != null) s.Close();
        }
    }

    /// <summary>
    /// Copies this model and then the argument into a new model; whether shared statements are
    /// stored twice is up to StoreMem.
    /// </summary>
    public override Model Union(Model model)
    {
        return (new ModelMem()).Add(this).Add(model);
    }

    public override Model Intersection(Model model)
    {
        Model m1 = this;
        Model m2 = model;
        ModelMem accumulator = new ModelMem();
        StmtEnumerator i = null;

        //  optimize by iterating over the smaller model (m2) and
        //  doing the lookups in the larger one (m1)
        if (model.Count > this.Count)
        {
            m1 = model;
            m2 = this;
        }

        // With this holding 10 statements and model 3, no swap happens, so the 3 statements of
        // model are each looked up in this.
        try
        {
            i = m2.ListStatements();
            while (i.MoveNext())
            {
                Statement s = i.Current;
                if (m1.Contains(s)) accumulator.Add(s);
            }
            return accumulator;
        }
        finally
        {
            i.Close();
        }
    }

    /// <summary>
    /// Keeps the statements of this model that the argument does not contain; statements only in
    /// the argument are ignored.
    /// </summary>
    public override Model Difference(Model model)
    {
        ModelMem m = new ModelMem();
        StmtEnumerator e = null;

        try
        {
            e = ListStatements();
            while (e.MoveNext())
            {
                Statement s = e.Current;
                if (!model.Contains(s)) m.Add(s);
            }
            return m;
        }
        finally
        {
            e.Close();
        }
    }

    /// <summary>
    /// Collects the statements the store lists for source s into a new model.
    /// </summary>
    public override Model GetModelForSource(Source s)
    {
        ModelMem m = new ModelMem();
        
        StmtEnumerator i = ListStatementsOfSource(s);
        m.Add(i);
        
        return m;
    }
}
