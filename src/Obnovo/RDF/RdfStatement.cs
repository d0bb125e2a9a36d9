/*
 * Holds one RDF triple as the XML reader produces it, together with its member index, language,
 * identifier and source document. When no identifier is given, construction makes a random one by
 * turning a fresh GUID's hex digits into a compact text form through HexToBase64. The two public
 * hex-to-base helpers use the same method. Each hex digit becomes four bits, the bit string is
 * left-padded, and fixed-width groups are read from the left. Subject and object stay writable
 * after construction, while the other parts are read-only.
 */
using System;

namespace Obnovo.RDF {

	public class RdfStatement {

		private RdfSubjectType subjectType;
		private string subject;
		private string predicate;
		private int index;
		private RdfObjectType objectType;
		private string @object;
		private string xmlLang;
		private string id;
		private string source;

		public RdfStatement(RdfSubjectType subjectType, string subject, string predicate,
				int index, RdfObjectType objectType, string @object,
				string xmlLang, string id, string source) {
			this.subjectType = subjectType;
			this.subject = subject;
			this.predicate = predicate;
			this.index = index;
			this.objectType = objectType;
			this.@object = @object;
			this.xmlLang = xmlLang;
			// A null or empty id gets a generated one, so Id is never empty after construction.
			if(id == null || id.Length < 1)
				this.id = GetStatementID();
			else
				this.id = id;
			this.source = source;
		}

		public RdfStatement(RdfSubjectType subjectType, string subject, string predicate,
				int index, RdfObjectType objectType, string @object,
				string xmlLang) {
			this.subjectType = subjectType;
			this.subject = subject;
			this.predicate = predicate;
			this.index = index;
			this.objectType = objectType;
			this.@object = @object;
			this.xmlLang = xmlLang;
			this.id = GetStatementID();
			this.source = null;
		}

		/// <summary>
		/// Compares subject, predicate, object and both type fields. Index, language, id and source
		/// are ignored, so two statements with different ids can still match.
		/// </summary>
		public bool SameAs(RdfStatement stmt) {
			return this.Subject.Equals(stmt.Subject) &&
				this.SubjectType.Equals(stmt.SubjectType) &&
				this.ObjectType.Equals(stmt.ObjectType) &&
				this.Object.Equals(stmt.Object) &&
				this.Predicate.Equals(stmt.Predicate);
		}

		/// <summary>
		/// Characters that are neither digits nor letters are skipped, so a dashed GUID string
		/// works. Values 0-9 print as digits and 10-31 as A-V. Example: "FF" gives bits 11111111,
		/// padded to 0011111111, with groups 00111=7 and 11111=31, giving "7V".
		/// </summary>
		public static string HexToBase32(string sHex) {
			sHex = sHex.ToUpper();
			string sBinary = "";
			string sTemp;
			foreach(char c in sHex) {
				if(c >= '0' && c <= '9')
					sTemp = Convert.ToString(c - '0', 2);
				else if (c >= 'A' && c <= 'Z')
					sTemp = Convert.ToString(c - 'A' + 10, 2);
				else
					continue;
				while(sTemp.Length < 4)
					sTemp = "0" + sTemp;
				sBinary += sTemp;
			}
			// make sure our binary string can be expressed in 5-bit blocks
			while (sBinary.Length % 5 != 0)
				sBinary = "0" + sBinary;
			// 0-31 is what we're trying to carve up to get this string
			string sMark, sResult;
			int nTemp;
			sResult = "";
			while (sBinary.Length > 0) {
				sMark = sBinary.Substring(0, 5);
				sBinary = sBinary.Substring(5, sBinary.Length - 5);
				nTemp = 0;
				if (sMark[0] == '1')
					nTemp += 16;
				if (sMark[1] == '1')
					nTemp += 8;
				if (sMark[2] == '1')
					nTemp += 4;
				if (sMark[3] == '1')
					nTemp += 2;
				if (sMark[4] == '1')
					nTemp++;
				if (nTemp < 10)
					sResult += (char)(nTemp + '0');
				else
					sResult += (char)(nTemp + 'A' - 10);
			}
			return sResult;
		}

		/// <summary>
		/// Uses the same bit method with 6-bit groups: values 0-9 print as digits, 10-35 as A-Z,
		/// 36-61 as a-z, 62 as '.' and 63 as '-'. Example: "FF" pads to 000011111111, with groups 3
		/// and 63, giving "3-".
		/// </summary>
		public static string HexToBase64(string sHex) {
			sHex = sHex.ToUpper();
			string sBinary = "";
			string sTemp;
			foreach(char c in sHex) {
				if(c >= '0' && c <= '9')
					sTemp = Convert.ToString(c - '0', 2);
				else if (c >= 'A' && c <= 'Z')
					sTemp = Convert.ToString(c - 'A' + 10, 2);
				else
					continue;
				while(sTemp.Length < 4)
					sTemp = "0" + sTemp;
				sBinary += sTemp;
			}
			while (sBinary.Length % 6 != 0)
				sBinary = "0" + sBinary;
			// 0-63 is what we're trying to carve up to get this string
			string sMark, sResult;
			int nTemp;
			sResult = "";
			while (sBinary.Length > 0) {
				sMark = sBinary.Substring(0, 6);
				sBinary = sBinary.Substring(6, sBinary.Length - 6);
				nTemp = 0;
				if (sMark[0] == '1')
					nTemp += 32;
				if (sMark[1] == '1')
					nTemp += 16;
				if (sMark[2] == '1')
					nTemp += 8;
				if (sMark[3] == '1')
					nTemp += 4;
				if (sMark[4] == '1')
					nTemp += 2;
				if (sMark[5] == '1')
					nTemp++;
				if (nTemp < 10)
					sResult += (char)(nTemp + '0');
				else if (nTemp < 36)
					sResult += (char)(nTemp + 'A' - 10);
				else if (nTemp < 62)
					sResult += (char)(nTemp + 'a' - 36);
				else if (nTemp == 62)
					sResult += '.';
				else 
					sResult += '-';
			}
			return sResult;
		}

		/// <summary>
		/// The "N" format gives 32 hex digits, which is 128 bits, padded to 132 bits and cut into
		/// 22 characters. Each generated id is therefore 23 characters long and starts with 's'.
		/// </summary>
		private string GetStatementID() {
			Guid statementGuid = Guid.NewGuid();
			return "s" + HexToBase64(statementGuid.ToString("N"));
		}

		/// <summary>
		/// Formats as "[subject], [predicate], " and then the object: in brackets for a URI, in
		/// quotes for a literal, or the word XML. Other object types leave the trailing separator.
		/// </summary>
		public override string ToString () {
			string stmt = string.Format("[{0}], [{1}], ", subject, predicate);
			switch (objectType) {
				case RdfObjectType.URI :
					stmt += string.Format("[{0}]",@object);
					break;
				case RdfObjectType.Literal :
					stmt += string.Format("\"{0}\"", @object);
					break;
				case RdfObjectType.XML :
					stmt += "XML";
					break;
			}

			return stmt;
		}

		public RdfSubjectType SubjectType { get { return subjectType; } }
		public string Subject { get { return subject; } set { subject = value; } }
		public string Predicate { get { return predicate; } }
		public int Index { get { return index; } }
		public RdfObjectType ObjectType { get { return objectType; } }
		public string Object { get { return @object; } set { @object = value; } }
		public string XmlLang { get { return xmlLang; } }
		public string Id { get { return id; } }
		public string Source { get { return source; } }
		/// <summary>
		/// Both properties split at the last '#': for "a#b" the namespace is "a#" and the local
		/// name is "b". Without a '#', LastIndexOf gives -1, so the namespace is empty and the
		/// local name is the whole predicate.
		/// </summary>
		public string PredicateNameSpace {
			get {
				int ind = predicate.LastIndexOf('#');
				return predicate.Substring(0, ind + 1);
			}
		}
		public string PredicateLocalName {
			get {
				int ind = predicate.LastIndexOf('#');
				return predicate.Substring(ind + 1);
			}
		}
	}
}
