/*
 * Runs whole conversions end to end on sample files and checks the outputs. Some tests start the
 * example program under mono in a child process and read the one line it prints: an output path or
 * an error message. Others load the converter into a separate AppDomain with a rewritten copy of
 * its config, so the forms folder resolves from the test host's startup folder. PDF results are
 * read back through PdfFiles, and XML results through LINQ to XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Jalmevo.WELTERIX.DocEngine.Interaction;
using Jalmevo.WELTERIX.DocEngine.Interaction.Helpers;
using Xunit;

namespace Welterix.Tests
{
    public class DocConversionTests
    {
        /// <summary>
        /// Every sample, template and assembly path is built from the test output folder.
        /// </summary>
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        internal static string Data(string name)
        {
            return Path.Combine(Bin, "Data", name);
        }

        /// <summary>
        /// Each call creates a new empty folder under a new Guid name, so tests never share output.
        /// </summary>
        internal static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        /// <summary>Runs the example program, the converter's caller, and returns the line it prints.</summary>
        private static string RunExample(string file, string target)
        {
            // Each path is quoted so spaces survive; Trim removes the newline after the printed
            // line.
            return PdfFiles.Run("mono", string.Format("\"{0}\" \"{1}\" \"{2}\"", Path.Combine(Bin, "ConvertExample.exe"), Data(file), target)).Trim();
        }

        /// <summary>
        /// A DocumentConverter in its own AppDomain, as DocConverterLoader makes it, with a copy of its config whose
        /// forms folder leads from this process's startup folder (the test host's) to the forms beside the tests.
        /// </summary>
        private static IDocumentConverter NewConverter()
        {
            // The trailing slash makes MakeRelativeUri treat the startup path as a folder; without
            // it the last segment would be dropped.
            var startup = new Uri(System.Windows.Forms.Application.StartupPath.TrimEnd('/') + "/");
            // Example: from startup /usr/lib/xunit/ to /home/t/bin/Forms the relative URI is
            // ../../../home/t/bin/Forms, which becomes "/../../../home/t/bin/Forms".
            var forms = "/" + Uri.UnescapeDataString(startup.MakeRelativeUri(new Uri(Path.Combine(Bin, "Forms"))).ToString());
            var config = Path.Combine(Bin, "Tests.DocumentConverter.dll.config");
            // Only the forms value in a copy of the config is replaced; the shipped config file is
            // left untouched.
            File.WriteAllText(config, File.ReadAllText(Path.Combine(Bin, "DocumentConverter.dll.config")).Replace("value=\"\\Forms\"", "value=\"" + forms + "\""));
            var domain = AppDomain.CreateDomain("DocumentConverter.dll", null, new AppDomainSetup { ApplicationBase = Bin, ConfigurationFile = config });
            // The object lives in the other AppDomain, so the caller receives a proxy cast to the
            // interface.
            return (IDocumentConverter)domain.CreateInstanceFromAndUnwrap(Path.Combine(Bin, "DocumentConverter.dll"), "DocEngineIntegration.DocumentConverter");
        }

        [Fact]
        public void XmlReportToPdf()
        {
            var folder = NewFolder();
            var pdf = Path.Combine(folder, "report.pdf");
            // A target ending in a file name is used as is, and the program prints it back.
            Assert.Equal(pdf, RunExample("NO_NDS_7701_report.xml", pdf));
            // A folder target makes the converter pick a new .pdf name, which must differ from
            // report.pdf written there just before.
            var result = RunExample("NO_NDS_7701_report.xml", folder);
            Assert.Equal(".pdf", Path.GetExtension(result));
            Assert.True(File.Exists(result));
            Assert.NotEqual(pdf, result);

            var text = PdfFiles.Text(pdf);
            Assert.Contains("Налоговая декларация по налогу на добавленную стоимость", text);
            Assert.Contains("Документ/СвНП/НПЮЛ/@ИННЮЛ: 7701234567", text);
        }

        [Fact]
        public void TxtReportToPdf()
        {
            var text = PdfFiles.Text(RunExample("SVED_1.txt", NewFolder()));
            Assert.Contains("Сведения о среднесписочной численности работников", text);
            Assert.Contains("Численность: 42", text);
        }

        [Fact]
        public void SeveralFilesToOnePdfWithAdditionalValues()
        {
            var xml = new SourceFile(Data("NO_NDS_7701_report.xml"), "NO_NDS_7701_report.xml");
            // Additional values are per source file, and each shows up only in the PDF text of its
            // own file.
            xml.AdditionalValues[AdditionalValueNames.PackageId] = "PKG-42";
            var txt = new SourceFile(Data("SVED_1.txt"), "SVED_1.txt");
            txt.AdditionalValues[AdditionalValueNames.SignatureOwnerName] = "Иванов И.И.";
            var pdf = Path.Combine(NewFolder(), "all.pdf");

            Assert.True(NewConverter().Convert(new ISourceFile[] { xml, txt }, pdf, null));

            // Two sources give two pages in the one output PDF.
            Assert.Equal(2, PdfFiles.PageCount(pdf));
            var text = PdfFiles.Text(pdf);
            Assert.Contains("СлужебныйРаздел/ИдентификаторПакета: PKG-42", text);
            Assert.Contains("СлужебныйРаздел/ДанныеПодписи/Подписант/ФИО: Иванов И.И.", text);
            Assert.Contains("Численность: 42", text);
        }

        [Fact]
        public void ExcelToFnsXml()
        {
            var converter = NewConverter();
            var result = converter.ConvertToDirectory(Data("registry.xlsx"), NewFolder(), "registry.xlsx", null);
            var xml = XDocument.Load(result.FilePath);
            Assert.Equal("2000001", (string)xml.Root.Element("Документ").Attribute("КНД"));
            Assert.Equal(new[] { "СФ-1", "СФ-2", "СФ-3" }, xml.Descendants("СчФ").Select(e => (string)e.Attribute("Номер")));
            // The file is read as code page 1251 so the declaration is read back correctly.
            Assert.Contains("encoding=\"windows-1251\"", File.ReadAllText(result.FilePath, Encoding.GetEncoding(1251)));

            // Parameters persist on the converter instance, so this setting also holds for the row
            // limit check below.
            converter.SetAdditionalParameter("ExcelUseNativeResultFileName", "true");
            result = converter.ConvertToDirectory(Data("registry.xlsx"), NewFolder(), "registry.xlsx", null);
            Assert.Equal((string)XDocument.Load(result.FilePath).Root.Attribute("ИдФайл") + ".xml", Path.GetFileName(result.FilePath));

            converter.SetAdditionalParameter("ExcelMaxRowsAllowed", "2");
            // ThrowsAny accepts any exception type, and only the message is checked: 3 rows
            // against a limit of 2.
            var e1 = Assert.ThrowsAny<Exception>(() => converter.ConvertToDirectory(Data("registry.xlsx"), NewFolder(), "registry.xlsx", null));
            Assert.Contains("Количество строк в файле (3) превышает допустимое (2)", e1.Message);
            // Parameter names the converter does not know throw NotImplementedException.
            Assert.Throws<NotImplementedException>(() => converter.SetAdditionalParameter("Unknown", "1"));
        }

        [Fact]
        public void RejectNotificationToHtml()
        {
            var html = RunExample("reject.xml", NewFolder());
            Assert.Equal(".html", Path.GetExtension(html));
            // A reject notification becomes HTML rather than PDF.
            Assert.Contains("<body>Отказ в приёме: неверный ИНН</body>", File.ReadAllText(html));
        }

        [Fact]
        public void UnrecognizedFileAndMissingTemplateFail()
        {
            // Failures come back as the printed message line, not as an exception in this process.
            Assert.Equal("Не удалось распознать формат файла unknown.xml", RunExample("unknown.xml", NewFolder()));
            Assert.Equal("Не найден файл шаблона: 9999999_5.04.zip", RunExample("no_template.xml", NewFolder()));
        }
    }
}
