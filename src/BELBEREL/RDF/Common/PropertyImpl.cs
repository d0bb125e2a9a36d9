/*
 * Builds RDF properties from a full URI or a namespace plus local name, optionally bound to a
 * model. For names in the RDF namespace of the form underscore plus digits, it records a
 * container-membership ordinal. Port copies a property into another model, keeping its ordinal and
 * id.
 */
using System;
using BELBEREL.RDF;
using BELBEREL.RDF.Vocabulary;

namespace BELBEREL.RDF.Common {

    public class PropertyImpl : ResourceImpl, Property {
        protected int ordinal = 0;

        public PropertyImpl(string uri) : base(uri) {
	        // A URI whose local part is empty is rejected here, before CheckOrdinal reads its
	        // first character.
	        if (localName == null || localName.Equals(""))
		        throw new Exception("Invalid Property URI");
	        CheckOrdinal();
        }

        public PropertyImpl(string nameSpace, string localName) : base(nameSpace,  localName) {
	        CheckOrdinal();
        }

        public PropertyImpl(string uri, Model m) : base(uri, m) {
	        if (localName == null || localName.Equals(""))
		        throw new Exception("Invalid Property URI");
	        CheckOrdinal();
        }

        public PropertyImpl(string nameSpace, string localName, Model m) : base(nameSpace, localName, m) {
	        CheckOrdinal();
        }

        public PropertyImpl(string nameSpace, string localName, int ordinal, Model m) : base(nameSpace, localName, m) {
            this.ordinal = ordinal;
        }

        public string GetNameSpace() {
	        return nameSpace;
        }

        public int GetOrdinal() {
	        return ordinal;
        }

        protected void CheckOrdinal() {
	        // Example: in the RDF namespace, "_12" passes the digit loop and gives ordinal 12,
	        // while "_1a" returns at 'a' and leaves 0.
	        if (localName[0] == '_' && nameSpace.Equals(BELBEREL.RDF.Vocabulary.RDF.GetURI()) && localName.Length > 1) {
		        for(int i = 1; i < localName.Length; i++) {
			        char x = localName[i];
			        if (x < '0' || x > '9')
				        return;
		        }
		        // A digit run too long for Int32 fails to parse; the error is logged and the
		        // ordinal stays 0.
		        try {
			        ordinal = Int32.Parse(localName.Substring(1));
		        }
		        catch (Exception) {
			        Console.Error.WriteLine("Ordinal error in " + GetType().Name);
		        }
	        }
        }

        public override Resource Port(Model m) {
            if (model == m)
		        return this;
            else {
                PropertyImpl p = new PropertyImpl(nameSpace, localName, ordinal, m);
                p.id = id;
                return p;
	        }
        }
    }
}
