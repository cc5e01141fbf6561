// Stand-in for the document engine: Excel workbooks to FNS XML. The recognizer reads the
// first sheet with ExcelDataReader and matches it against the rules of the stream that
// GetIdentificateStream() gives, in this plain format:
//   <documents>
//     <document knd="..." version="..." cell="A1" text="..." header="2" element="..." />
//   </documents>
// A rule matches when the cell holds the text; the row "header" (from 1) names the
// columns, each later non-empty row becomes one element of that name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using ExcelDataReader;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;
using RalleTro.WELTERIX.DocEngine.Transformation.TemplateRecognition;

namespace RalleTro.WELTERIX.DocEngine.Transformation.Excel
{
    public class ExcelImporter : FileImporterBase
    {
        private readonly XElement _rule;
        private readonly List<string[]> _rows;

        internal ExcelImporter(XElement rule, List<string[]> rows)
        {
            _rule = rule;
            _rows = rows;
        }

        public int? MaxRowCount { get; set; }

        protected override XElement Read(TransformationProtocol protocol)
        {
            var headerRow = (int)_rule.Attribute("header");
            var header = _rows.Count >= headerRow ? _rows[headerRow - 1] : new string[0];
            var dataRows = _rows.Skip(headerRow).Where(r => r.Any(c => c.Length > 0)).ToList();
            if (MaxRowCount.HasValue && dataRows.Count > MaxRowCount.Value)
                protocol.AddError(string.Format("Количество строк в файле ({0}) превышает допустимое ({1})", dataRows.Count, MaxRowCount.Value));

            var knd = (string)_rule.Attribute("knd");
            return new XElement("Файл",
                new XAttribute("ИдФайл", string.Format("{0}_{1:yyyyMMdd}_{2:N}", knd, DateTime.Today, Guid.NewGuid()).ToUpperInvariant()),
                new XAttribute("ВерсФорм", (string)_rule.Attribute("version")),
                new XElement("Документ", new XAttribute("КНД", knd),
                    dataRows.Select(row => new XElement((string)_rule.Attribute("element"),
                        header.Select((name, i) => new { name, value = i < row.Length ? row[i] : string.Empty })
                            .Where(c => c.name.Length > 0 && c.value.Length > 0)
                            .Select(c => new XAttribute(XmlConvert.EncodeLocalName(c.name), c.value))))));
        }
    }
}

namespace RalleTro.WELTERIX.DocEngine.Transformation.Excel.Recognizer
{
    public abstract class ExcelTemplateRecognizer : TemplateRecognizerBase
    {
        public abstract Stream GetIdentificateStream();

        public override IList<FileImporterBase> RecognizeMulti(string fileName, byte[] body, IProcessProgress progress)
        {
            progress.StepCount = 1;
            var rows = new List<string[]>();
            using (var reader = ExcelReaderFactory.CreateReader(new MemoryStream(body)))
            {
                while (reader.Read())
                    rows.Add(Enumerable.Range(0, reader.FieldCount)
                        .Select(i => Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture) ?? string.Empty).ToArray());
            }

            XElement rules;
            using (var stream = GetIdentificateStream())
                rules = XElement.Load(stream);

            var result = rules.Elements("document")
                .Where(rule => CellText(rows, (string)rule.Attribute("cell")) == (string)rule.Attribute("text"))
                .Select(rule => (FileImporterBase)new ExcelImporter(rule, rows))
                .Take(1).ToList();
            progress.CompletedSteps = 1;
            return result;
        }

        /// <summary>The text of a cell named as "B3".</summary>
        private static string CellText(List<string[]> rows, string cell)
        {
            var column = cell.TakeWhile(char.IsLetter).Aggregate(0, (n, c) => n * 26 + char.ToUpperInvariant(c) - 'A' + 1) - 1;
            var row = int.Parse(new string(cell.SkipWhile(char.IsLetter).ToArray())) - 1;
            return row < rows.Count && column < rows[row].Length ? rows[row][column].Trim() : null;
        }
    }
}

namespace RalleTro.WELTERIX.DocEngine.Transformation.FnsXml
{
    public class FnsXmlExporter
    {
        /// <summary>Writes the representation as FNS XML in windows-1251; the file name is its ИдФайл + ".xml".</summary>
        public void Export(XmlRepresentation representation, Stream stream, out string fileName, out Encoding encoding)
        {
            var root = representation.Document.Root;
            encoding = Encoding.GetEncoding(1251);
            fileName = (string)root.Attribute("ИдФайл") + ".xml";
            using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = encoding, Indent = true, CloseOutput = false }))
                new XDocument(new XDeclaration("1.0", "windows-1251", null), root).Save(writer);
        }
    }
}
