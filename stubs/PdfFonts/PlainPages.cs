// Stand-in helper shared by the stand-ins in stubs/: lays lines of text out plainly on
// PDF pages in DejaVu Sans, cutting long lines and going on to a new page as needed.
using System;
using System.Collections.Generic;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace PdfFonts
{
    internal static class PlainPages
    {
        private const int LinesPerPage = 50;
        private const int CharsPerLine = 95;

        /// <summary>The lines, each cut to the page's width, grouped into pages.</summary>
        public static IEnumerable<List<string>> Split(IEnumerable<string> lines)
        {
            var wrapped = lines.SelectMany(l => Enumerable.Range(0, Math.Max(1, (l.Length + CharsPerLine - 1) / CharsPerLine))
                .Select(i => l.Substring(i * CharsPerLine, Math.Min(CharsPerLine, l.Length - i * CharsPerLine)))).ToList();
            for (var i = 0; i < wrapped.Count; i += LinesPerPage)
                yield return wrapped.Skip(i).Take(LinesPerPage).ToList();
        }

        /// <summary>Adds a page to the document with the lines written top down.</summary>
        public static void AddPage(PdfDocument document, IEnumerable<string> lines)
        {
            DejaVuFontResolver.Register();
            var font = new XFont(DejaVuFontResolver.FamilyName, 10);
            using (var graphics = XGraphics.FromPdfPage(document.AddPage()))
            {
                var y = 50;
                foreach (var line in lines)
                {
                    graphics.DrawString(line, font, XBrushes.Black, 40, y);
                    y += 14;
                }
            }
        }
    }
}
