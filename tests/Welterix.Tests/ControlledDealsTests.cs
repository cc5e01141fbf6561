/*
 * Runs XmlToPdfControlledDeals.exe under mono on a sample notification and checks the PDF files it
 * leaves: their names, page counts and text. It also checks how the program reports a missing
 * input. Each test writes into its own new temporary folder, so the folder listings see only that
 * run's files.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Welterix.Tests
{
    public class ControlledDealsTests
    {
        private static readonly string Input = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "UT_UVKNRSD_deals.xml");

        /// <summary>
        /// Convenience overload for tests that do not check the exit code.
        /// </summary>
        private static string Convert(string input, string output, string blockSize)
        {
            int exitCode;
            return Convert(input, output, blockSize, out exitCode);
        }

        private static string Convert(string input, string output, string blockSize, out int exitCode)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XmlToPdfControlledDeals.exe");
            // The paths are quoted so spaces survive, while blockSize is passed as plain text. The
            // program's output is decoded as Windows-1251 so its Russian messages can be matched.
            return PdfFiles.Run("mono", string.Format("\"{0}\" \"{1}\" \"{2}\" {3}", exe, input, output, blockSize), Encoding.GetEncoding(1251), out exitCode);
        }

        private static string NewFolder()
        {
            // A Guid folder name keeps runs and tests from sharing output.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        [Fact]
        public void SplitsNotificationIntoFilesOfBlockSizePages()
        {
            var folder = NewFolder();
            Convert(Input, Path.Combine(folder, "deals.pdf"), "2");

            var files = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            // The sample lays out as 5 pages: the header, then 4 deals. With 2 pages per file that
            // makes ceil(5/2) = 3 files, each named with a three-digit file number and its page
            // range, so the last file holds page 5 alone.
            Assert.Equal(new[] { "deals_001_1-2.pdf", "deals_002_3-4.pdf", "deals_003_5-5.pdf" }, files);
            Assert.Equal(new[] { 2, 2, 1 }, files.Select(f => PdfFiles.PageCount(Path.Combine(folder, f))));

            // The first file holds the header page and the first deal's page.
            var first = PdfFiles.Text(Path.Combine(folder, files[0]));
            Assert.Contains("НПЮЛ.НаимОрг: ООО Ромашка", first);
            Assert.Contains("Сделка 1 из 4", first);
            Assert.Contains("Контрагент.НаимОрг: ООО Лютик", first);
            // The fifth page, in the third file, holds the last deal.
            Assert.Contains("СвКонтрСд.ПредмСд: Перевозка грузов", PdfFiles.Text(Path.Combine(folder, files[2])));
        }

        [Fact]
        public void WritesOneFileWhenItFits()
        {
            var folder = NewFolder();
            // With a block of 1000 pages, all 5 pages fit in one file, which keeps the given name
            // with no number or range added.
            Convert(Input, Path.Combine(folder, "output.pdf"), "1000");

            Assert.Equal(new[] { "output.pdf" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            Assert.Equal(5, PdfFiles.PageCount(Path.Combine(folder, "output.pdf")));
        }

        [Fact]
        public void ReportsMissingInput()
        {
            var folder = NewFolder();
            int exitCode;
            var output = Convert(Path.Combine(folder, "missing.xml"), Path.Combine(folder, "output.pdf"), "2", out exitCode);

            // The error text must name the missing file, the exit code must be nonzero, and no PDF
            // may be left in the folder.
            Assert.Contains("При обработке файла произошла ошибка", output);
            Assert.Contains("missing.xml", output);
            Assert.NotEqual(0, exitCode);
            Assert.Empty(Directory.GetFiles(folder));
        }
    }
}
