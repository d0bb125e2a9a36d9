/*
 * Reads and writes one property's integer values on a DAML value. Each int is turned into its
 * decimal text and passed to the string-based literal methods inherited from LiteralAccessorImpl,
 * which wrap the text in a literal from the model.
 */
using System;
using BELBEREL.RDF;

namespace BELBEREL.DAML
{
    /// <summary>
    /// Summary description for IntLiteralAccessorImpl.
    /// </summary>
    public class IntLiteralAccessorImpl : LiteralAccessorImpl, IntLiteralAccessor
    {
        public IntLiteralAccessorImpl(Property property, DAMLCommon val)
            : base(property, val)
        {
        }

        /// <summary>
        /// Returns the integer of the first value the enumeration yields. If there is none, or that
        /// value is not a Literal or does not parse as an Int32, the error is written to standard
        /// error and rethrown as a new Exception whose message carries the original.
        /// </summary>
        public int GetInt()
        {
            try
            {
                NodeEnumerator nodes = GetValues();
                if (nodes == null || !nodes.MoveNext())
                    throw new Exception("No value defined for property " +
                        GetProperty());
                return ((BELBEREL.RDF.Literal)nodes.Current).GetInteger();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(
                    "RDF exception when getting literal values: " + e);
                throw new Exception(
                    "RDF exception when getting literal values: " + e);
            }
        }

        public void AddInt(int value)
        {
            // The int is stored as its ToString text, so AddInt(42) stores "42", which GetInt
            // reads back through GetInteger.
            AddValue(value.ToString());
        }

        public void RemoveInt(int value)
        {
            RemoveValue(value.ToString());
        }

        public bool HasIntValue(int value)
        {
            // Builds its literal from the same text form as AddInt, so it looks for the exact
            // literal that AddInt with the same number would have added.
            return HasValue(value.ToString());
        }
    }
}
