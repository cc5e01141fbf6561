// Stand-in for the document engine: prints representations to one PDF with PDFsharp.
// Each representation starts a new page with its form's title (the Name of the root of
// the template's "Description" metainfo) and goes on with its values, over as many pages
// as they need. The constructor's flag has no meaning that the callers show: it is unused.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;
using PdfFonts;
using PdfSharp.Pdf;

namespace RalleTro.WELTERIX.DocEngine.Transformation.PDF
{
    public class PdfExporter
    {
        public const string DescriptionMetaInfo = "Description";

        public PdfExporter(bool flag)
        {
        }

        public void Export(IEnumerable<XmlRepresentation> representations, Stream stream, TransformationProtocol protocol, IProcessProgress progress)
        {
            var list = representations.ToList();
            progress.StepCount = list.Count;
            var metaInfo = DocEngineConfiguration.MetaInfoProvider;

            using (var document = new PdfDocument())
            {
                for (var i = 0; i < list.Count; i++)
                {
                    var lines = new List<string> { Title(metaInfo, list[i]) };
                    lines.AddRange(list[i].GetValueLines());
                    foreach (var page in PlainPages.Split(lines))
                        PlainPages.AddPage(document, page);
                    progress.CompletedSteps = i + 1;
                }
                document.Save(stream, false);
            }
        }

        private static string Title(IMetaInfoProvider metaInfo, XmlRepresentation representation)
        {
            if (representation.TemplateHandle == null)
                return string.Empty;
            var description = metaInfo.GetDocumentMetaInfo(representation.TemplateHandle, DescriptionMetaInfo);
            return string.IsNullOrEmpty(description) ? representation.TemplateHandle : (string)XElement.Parse(description).Attribute("Name");
        }
    }
}
