// Stand-in for MSXML2, the Windows COM XML library, which cannot be had here. It holds only the
// types and members that RdfModel.CleanLoad and CleanLoadFromString use, and does the XSLT
// transform for real through System.Xml.Xsl.XslCompiledTransform.
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace MSXML2 {
	public interface IXMLDOMNode {
	}

	public interface DOMDocument {
		bool async { get; set; }
		bool validateOnParse { get; set; }
		bool loadXML(string xml);
		IXMLDOMNode documentElement { get; }
	}

	public interface FreeThreadedDOMDocument : DOMDocument {
	}

	public interface IXSLProcessor {
		/// <summary>
		/// A file path or URL string, or a DOMDocument.
		/// </summary>
		object input { get; set; }
		bool transform();
		/// <summary>
		/// The text of the last transform's result.
		/// </summary>
		object output { get; }
	}

	public interface XSLTemplate {
		IXMLDOMNode stylesheet { get; set; }
		IXSLProcessor createProcessor();
	}

	/// <summary>
	/// Loading is always synchronous and never validates, whatever async and validateOnParse say.
	/// </summary>
	public class DOMDocumentClass : DOMDocument {
		internal XmlDocument document = new XmlDocument();

		public bool async { get; set; }
		public bool validateOnParse { get; set; }

		public bool loadXML(string xml) {
			document.LoadXml(xml);
			return true;
		}

		public IXMLDOMNode documentElement {
			get { return new DOMNode(document.DocumentElement); }
		}
	}

	public class FreeThreadedDOMDocumentClass : DOMDocumentClass, FreeThreadedDOMDocument {
	}

	internal class DOMNode : IXMLDOMNode {
		internal XmlNode node;

		internal DOMNode(XmlNode node) {
			this.node = node;
		}
	}

	public class XSLTemplateClass : XSLTemplate {
		private IXMLDOMNode stylesheetNode;

		public IXMLDOMNode stylesheet {
			get { return stylesheetNode; }
			set { stylesheetNode = value; }
		}

		public IXSLProcessor createProcessor() {
			XslCompiledTransform xslt = new XslCompiledTransform();
			xslt.Load(((DOMNode) stylesheetNode).node);
			return new XSLProcessor(xslt);
		}
	}

	internal class XSLProcessor : IXSLProcessor {
		private XslCompiledTransform xslt;
		private string result;

		internal XSLProcessor(XslCompiledTransform xslt) {
			this.xslt = xslt;
		}

		public object input { get; set; }

		public bool transform() {
			StringWriter writer = new StringWriter();
			if (input is DOMDocumentClass)
				xslt.Transform(((DOMDocumentClass) input).document, null, writer);
			else
				xslt.Transform((string) input, null, writer);
			result = writer.ToString();
			return true;
		}

		public object output {
			get { return result; }
		}
	}
}
