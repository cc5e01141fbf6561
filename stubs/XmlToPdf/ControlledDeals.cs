// Stand-in for the XmlToPdf library that XmlToPdfControlledDeals calls: lays a
// notification of controlled deals out plainly (its header data on the first page,
// then each deal record, a СвКонтрСд element, on a page of its own, long ones going on
// over more pages) and writes the pages with PDFsharp, blockSize pages to a file.
// pdfCreateType's meaning can't be seen from the caller: it is left unused here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PdfFonts;
using PdfSharp.Pdf;

namespace XmlToPdf
{
    public delegate void UpdateProgress(int step, int steps);

    public delegate void UpdateProgressFiles(int step, int steps);

    public delegate string GetNextOutputFilename(int page, int limit, int fileNumber, int totalFiles);

    public interface IXmlToPdf
    {
        void Convert(string inputFile, string outputFile, UpdateProgress progress, GetNextOutputFilename nextOutputFilename,
            int blockSize, UpdateProgressFiles filesProgress, bool pdfCreateType);
    }

    public class ControlledDeals : IXmlToPdf
    {
        public const string DealElementName = "СвКонтрСд";

        public void Convert(string inputFile, string outputFile, UpdateProgress progress, GetNextOutputFilename nextOutputFilename,
            int blockSize, UpdateProgressFiles filesProgress, bool pdfCreateType)
        {
            if (blockSize < 1)
                throw new ArgumentOutOfRangeException("blockSize");

            var pages = LayOut(XDocument.Load(inputFile).Root);
            var totalFiles = (pages.Count + blockSize - 1) / blockSize;

            for (var fileNumber = 1; fileNumber <= totalFiles; fileNumber++)
            {
                var first = (fileNumber - 1) * blockSize;
                var last = Math.Min(first + blockSize, pages.Count);
                using (var document = new PdfDocument())
                {
                    for (var page = first; page < last; page++)
                    {
                        PlainPages.AddPage(document, pages[page]);
                        if (progress != null)
                            progress(page + 1, pages.Count);
                    }
                    document.Save(nextOutputFilename(last + 1, blockSize, fileNumber, totalFiles));
                }
                if (filesProgress != null)
                    filesProgress(fileNumber, totalFiles);
            }
        }

        private static List<List<string>> LayOut(XElement file)
        {
            var deals = file.Descendants(DealElementName).Where(d => !d.Ancestors(DealElementName).Any()).ToList();
            var header = new List<string> { "Уведомление о контролируемых сделках" };
            header.AddRange(Lines(file, deals));

            var pages = PlainPages.Split(header).ToList();
            for (var i = 0; i < deals.Count; i++)
            {
                var lines = new List<string> { string.Format("Сделка {0} из {1}", i + 1, deals.Count) };
                lines.AddRange(Lines(deals[i], new List<XElement>()));
                pages.AddRange(PlainPages.Split(lines));
            }
            return pages;
        }

        private static IEnumerable<string> Lines(XElement element, List<XElement> skipped)
        {
            if (skipped.Contains(element))
                yield break;
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
                yield return string.Format("{0}.{1}: {2}", element.Name.LocalName, attribute.Name.LocalName, attribute.Value);
            if (!element.HasElements && !string.IsNullOrWhiteSpace(element.Value))
                yield return string.Format("{0}: {1}", element.Name.LocalName, element.Value.Trim());
            foreach (var line in element.Elements().SelectMany(child => Lines(child, skipped)))
                yield return line;
        }
    }
}
