/*
 * Stores an RDF literal as text, together with a language tag and a well-formed flag. The typed
 * getters parse that text each time they are called, so a bad value throws only when a getter is
 * used. Float and double are both written and parsed in the invariant culture, so the text
 * round-trips.
 */
using System;
using System.Globalization;

using BELBEREL.RDF;

namespace BELBEREL.RDF.Common
{
	/// <summary>
	/// Summary description for LiteralImpl.
	/// </summary>
	public class LiteralImpl : Literal
	{
		private String literal;
		/// <summary>
		/// Defaults to the empty string. The constructors that take a language can set it to null,
		/// which Equals handles through Object.Equals.
		/// </summary>
		private String language = "";
		private bool wellFormed = false;
		
		public LiteralImpl(long l) 
		{
			// Numbers are held only as their ToString text, in the invariant culture for float
			// and double, so the text reads the same on every machine.
			literal = l.ToString();
		}
		public LiteralImpl(char l) {
			literal = l.ToString();
		}
		public LiteralImpl(float l) {
			literal = l.ToString(CultureInfo.InvariantCulture);
		}
		public LiteralImpl(double l) {
			literal = l.ToString(CultureInfo.InvariantCulture);
		}
		public LiteralImpl(String s) {
			// A null string is stored as empty, so literals built by the string constructors never
			// return null from GetString or ToString.
			literal = (s == null) ? "" : s;
		}
		public LiteralImpl(String s, String l) {
			literal = (s == null) ? "" : s;
			language = l;
		}
		public LiteralImpl(String s, bool wellFormed) {
			literal = (s == null) ? "" : s;
			this.wellFormed = wellFormed;
		}
		public LiteralImpl(String s, String l, bool wellFormed) {
			literal = (s == null) ? "" : s;
			language = l;
			this.wellFormed = wellFormed;
		}
		public LiteralImpl(Object o) {
			literal = o.ToString();
		}
		public bool GetBoolean() 
		{
			// Boolean.Parse accepts "true" or "false" in any letter case, with surrounding
			// whitespace; any other text throws FormatException.
			return Boolean.Parse(literal);
		}
		public byte GetByte() 
		{
			return Byte.Parse(literal);
		}
		public short GetShort() 
		{
			return Int16.Parse(literal);
		}
		public int GetInteger() 
		{
			// For example, "42" gives 42, while "4.2" or a number outside the Int32 range throws.
			return Int32.Parse(literal);
		}
		public long GetLong() 
		{
			return Int64.Parse(literal);
		}
		public char GetChar() 
		{
			return Char.Parse(literal);
		}
		public float GetFloat() 
		{
			return Single.Parse(literal, CultureInfo.InvariantCulture);
		}
		public double GetDouble() 
		{
			return Double.Parse(literal, CultureInfo.InvariantCulture);
		}
		public String GetString() 
		{
			return literal;
		}
		public Object GetObject(ObjectF f)
		{
			try
			{
				return f.CreateObject(literal);
			}
			catch (Exception e)
			{
				throw e;
			}
		}
		
		public String GetLanguage() 
		{
			return language;
		}
		public bool IsWellFormed() 
		{
			return wellFormed;
		}
		
		public override bool Equals(Object o)
		{
			if (o == null) return false;
			if (o is Literal) 
			{
				// Two literals are equal when the other's ToString text, well-formed flag and
				// language all match; the other side is read through ToString, not GetString.
				return 
					literal.Equals(((Literal) o).ToString()) && wellFormed == ((Literal) o).IsWellFormed() && Object.Equals(language, ((Literal) o).GetLanguage());
			}
			else
				return false;
		}
		public override String ToString() 
		{
			return literal;
		}
		

		// from Object
		public override int GetHashCode() 
		{
			// The hash uses only the text, so equal literals, which must share their text, also
			// share a hash.
			return (literal == null) ? 0 : literal.GetHashCode();

		}
	}
		
	
}
