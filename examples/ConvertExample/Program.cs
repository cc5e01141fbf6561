// Example caller of the document converter: converts the file named on the command line
// through DocConverterLoader into a folder (the file's own, or the second argument) and
// prints the path of the result; a second argument ending in .pdf names the PDF to write.
using System;
using System.IO;
using System.Text;
using DCLoader;

namespace ConvertExample
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("ConvertExample <file> [result folder | result.pdf]");
                return 2;
            }

            Console.OutputEncoding = Encoding.UTF8;
            var source = Path.GetFullPath(args[0]);
            var target = args.Length > 1 ? args[1] : Path.GetDirectoryName(source);
            try
            {
                using (var loader = new DocConverterLoader())
                {
                    if (target.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                    {
                        var converted = loader.ConvertXmlToPdf(source, Path.GetFileName(source), target, null);
                        Console.WriteLine(converted ? target : "Файл не преобразован");
                        return converted ? 0 : 1;
                    }

                    var result = loader.ConvertToDirectory(source, Path.GetFileName(source), target, null);
                    Console.WriteLine(result.Result ? result.FilePath : "Файл не преобразован");
                    return result.Result ? 0 : 1;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
