/*
 * Gives access to the literal values of one property on a DAML value. The inherited property and
 * m_val fields select the predicate and subject, and every read, add, remove or test is forwarded
 * to m_val. The string overloads first build a Literal through m_val's model and then call the
 * Literal overload. Most members write a failure to standard error and rethrow it as a plain
 * Exception carrying the original's text.
 */
using System;

using BELBEREL.RDF;

namespace BELBEREL.DAML
{
    /// <summary>
    /// Summary description for LiteralAccessorImpl.
    /// </summary>
    public class LiteralAccessorImpl : PropertyAccessorImpl, LiteralAccessor
    {
        public LiteralAccessorImpl(Property property, DAMLCommon val)
            : base(property, val)
        {
        }

        /// <summary>
        /// Hands back whatever m_val yields for this property, which may be null; GetValue and
        /// GetInt check for null before calling MoveNext.
        /// </summary>
        public NodeEnumerator GetValues()
        {
            return m_val.GetPropertyValues(GetProperty());
        }

        /// <summary>
        /// Returns the first value, or null when the enumeration is null or empty. A non-Literal
        /// first value makes the cast fail, and the catch turns that into a logged Exception.
        /// </summary>
        public Literal GetValue()
        {
            try
            {
                NodeEnumerator nodes = GetValues();
                if (nodes != null && nodes.MoveNext())
                    return (Literal)nodes.Current;
                return null;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(
                    "RDF exception when getting literal values: " + e);
                throw new Exception(
                    "RDF exception when getting literal values: " + e);
            }
        }

        public void AddValue(string value)
        {
            try
            {
                // Creating the literal and adding it both run inside this try. A failure in
                // AddValue(Literal) is already logged and wrapped there, so here it is logged a
                // second time and wrapped again.
                AddValue(m_val.GetModel().CreateLiteral(value));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(
                    "Saw RDF Exception while creating literal: " +
                    e);
                throw new Exception(
                    "Saw RDF Exception while creating literal: " +
                    e);
            }
        }

        public void AddValue(Literal value)
        {
            try
            {
                // Like the string overload, this logs failures and rethrows.
                m_val.AddProperty(GetProperty(), value);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("RDF exception " + e);
                throw new Exception("RDF exception " + e);
            }
        }

        public void RemoveValue(string value)
        {
            try
            {
                RemoveValue(m_val.GetModel().CreateLiteral(value));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(
                    "Saw RDF Exception while creating literal: " +
                    e);
                throw new Exception(
                    "Saw RDF Exception while creating literal: " +
                    e);
            }
        }

        public void RemoveValue(Literal value)
        {
            // Unlike its string overload, removing a Literal has no try block, so an error from
            // m_val reaches the caller unchanged.
            m_val.RemoveProperty(GetProperty(), value);
        }

        public bool HasValue(string value)
        {
            try
            {
                // The literal built from the text goes to the Literal overload, so a failure in
                // HasProperty is logged and wrapped twice, once there and once here.
                return HasValue(m_val.GetModel().CreateLiteral(value));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(
                    "Saw RDF Exception while creating literal: " +
                    e);
                throw new Exception(
                    "Saw RDF Exception while creating literal: " +
                    e);
            }
        }

        public bool HasValue(Literal value)
        {
            try
            {
                return m_val.HasProperty(GetProperty(), value);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("RDF Exception " + e);
                throw new Exception("RDF Exception " + e);
            }
        }
    }
}
