/*
 * Runs external programs and reads their standard output, and uses this to read text out of PDF
 * files; page counts come from opening the file directly. The exit code can be returned through an
 * out parameter.
 */
using System.Diagnostics;
using PdfSharp.Pdf.IO;

namespace Welterix.Tests
{
    /// <summary>Reads back the PDFs the code writes: page count by PDFsharp, text by pdftotext (poppler-utils).</summary>
    internal static class PdfFiles
    {
        public static int PageCount(string file)
        {
            // Import mode is enough to read the page count.
            using (var document = PdfReader.Open(file, PdfDocumentOpenMode.Import))
                return document.PageCount;
        }

        public static string Text(string file)
        {
            // The "-" argument makes pdftotext write the text to standard output, which Run
            // captures.
            return Run("pdftotext", "\"" + file + "\" -");
        }

        /// <summary>
        /// Same as the overload below but drops the exit code; a null encoding means UTF-8.
        /// </summary>
        public static string Run(string program, string arguments, System.Text.Encoding encoding = null)
        {
            int exitCode;
            return Run(program, arguments, encoding, out exitCode);
        }

        public static string Run(string program, string arguments, System.Text.Encoding encoding, out int exitCode)
        {
            // UseShellExecute must be false for standard output to be redirected.
            var start = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = encoding ?? System.Text.Encoding.UTF8
            };
            // MONO_IOMAP=all makes Mono tolerate differences in case and path separators in file
            // paths inside the started program.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(start))
            {
                // Output is read to the end before WaitForExit; otherwise a child that fills the
                // pipe buffer would block and never exit.
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                exitCode = process.ExitCode;
                return output;
            }
        }
    }
}
