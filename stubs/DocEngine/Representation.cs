// Stand-in for the document engine: a document's data as the engine passes it from
// importers to exporters.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RalleTro.WELTERIX.DocEngine
{
    public interface IXmlRepresentationDocument
    {
        XElement Root { get; set; }
    }

    public class ObjectTreeRepresentationDocument : IXmlRepresentationDocument
    {
        public XElement Root { get; set; }
    }

    public static class XmlDocumentRepresentation
    {
        public static Func<IXmlRepresentationDocument> BuildXmlRepresentationDocumentMethod { get; set; }

        internal static IXmlRepresentationDocument Create(XElement root)
        {
            var document = BuildXmlRepresentationDocumentMethod != null
                ? BuildXmlRepresentationDocumentMethod()
                : new ObjectTreeRepresentationDocument();
            document.Root = root;
            return document;
        }
    }

    public class XmlRepresentation
    {
        public XmlRepresentation(string templateHandle, XElement root)
        {
            TemplateHandle = templateHandle;
            Document = XmlDocumentRepresentation.Create(root);
        }

        /// <summary>The form template (its zip name); null for data without one.</summary>
        public string TemplateHandle { get; private set; }

        public IXmlRepresentationDocument Document { get; private set; }

        /// <summary>Each attribute and each leaf element as "path: value", the path from the root down.</summary>
        public IEnumerable<string> GetValueLines()
        {
            return Lines(Document.Root, string.Empty);
        }

        private static IEnumerable<string> Lines(XElement element, string path)
        {
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
                yield return string.Format("{0}@{1}: {2}", path, attribute.Name.LocalName, attribute.Value);
            if (!element.HasElements && !string.IsNullOrWhiteSpace(element.Value))
                yield return string.Format("{0}: {1}", path.TrimEnd('/'), element.Value.Trim());
            foreach (var child in element.Elements())
                foreach (var line in Lines(child, path + child.Name.LocalName + "/"))
                    yield return line;
        }
    }
}
