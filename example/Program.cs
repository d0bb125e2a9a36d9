using System;
using System.IO;

using BELBEREL.RDF;
using BELBEREL.RDF.Mem;

namespace Example {
	/// <summary>
	/// Reads the RDF/XML file named on the command line into a ModelMem, prints each statement on a
	/// line, then writes the model as RDF/XML to standard output.
	/// </summary>
	public class Program {
		public static void Main(string[] args) {
			ModelMem model = new ModelMem();
			model.Read(args[0], new Uri(Path.GetFullPath(args[0])).ToString());

			StmtEnumerator statements = model.ListStatements();
			while (statements.MoveNext()) {
				Statement s = statements.Current;
				string o = s.GetObject() is Literal ? "\"" + s.GetObject() + "\"" : s.GetObject().ToString();
				Console.WriteLine(s.GetSubject() + " " + s.GetPredicate() + " " + o);
			}

			model.Write(Console.Out);
			Console.Out.Flush();
		}
	}
}
