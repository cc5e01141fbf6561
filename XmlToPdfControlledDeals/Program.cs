/*
 * A console tool that converts one XML file to PDF through the ControlledDeals converter. It reads
 * the input path, output path, block size and a PDF flag from the command line and prints
 * progress. When the output is split, each file name is built by the callback below. Any error
 * sets exit code 1.
 */
using System;
using System.Text;
using XmlToPdf;
using Delimon.Win32.IO;

namespace XmlToPdfControlledDeals
{
    class Program
    {
        static void Main(string[] args)
        {
            // Code page 1251 lets the Cyrillic messages below display correctly in the console.
            Console.OutputEncoding = Encoding.GetEncoding(1251);

            try
            {
                string inputFile = args.Length < 2
                    ? @"D:\UT_UVKNRSD_5003_5003_5003148798500301001_20130716_15734302-9003-468A-ACC8-E9B171D5ACD2\UT_UVKNRSD_5003_5003_5003148798500301001_20130716_15734302-9003-468A-ACC8-E9B171D5ACD2\UT_UVKNRSD_5003_5003_5003148798500301001_20130716_15734302-9003-468A-A\UT_UVKNRSD_9901_9901_6009125478600901001_20120911_866C62AF-21BC-874F-9909-020F024C9756.xml"
                    : args[0];
                string outputFile = args.Length < 2
                    ? @"D:\UT_UVKNRSD_5003_5003_5003148798500301001_20130716_15734302-9003-468A-ACC8-E9B171D5ACD2\UT_UVKNRSD_5003_5003_5003148798500301001_20130716_15734302-9003-468A-ACC8-E9B171D5ACD2\UT_UVKNRSD_5003_5003_5003148798500301001_20130716_15734302-9003-468A-A\UT_UVKNRSD_9901_9901_6009125478600901001_20120911_866C62AF-21BC-874F-9909-020F024C9756.pdf"
                    : args[1];

                // The third argument is the block size, 1000 by default. A non-number makes
                // ToInt32 throw, and the catch then sets exit code 1.
                int blockSize = args.Length < 3 ? 1000 : Convert.ToInt32(args[2]);

                // The fourth argument accepts true/false or an integer, where non-zero means true:
                // "0" gives false and "2" gives true. Without it, the flag is true.
                bool pdfCreateType = true;
                if (args.Length >= 4 && !bool.TryParse(args[3], out pdfCreateType))
                {
                    pdfCreateType = Convert.ToBoolean(Convert.ToInt32(args[3]));
                }


                // With fewer than two arguments the run ends here after parsing, with no
                // conversion and exit code 0.
                if (args.Length < 2)
                {
                    return;
                }

                UpdateProgress progress = (step, steps) => { Console.WriteLine(String.Format("{0}/{1}", step, steps)); };

                UpdateProgressFiles filesProgress = (step, steps) => { Console.WriteLine(String.Format("Сохранение файла {0} из {1}...", step, steps)); };

                // A single output file keeps the output path as given. For several files, the file
                // number, first item and page-1 are added to the name: report.pdf with fileNumber
                // 2, limit 1000 and page 2001 becomes report_002_1001-2000.pdf in the same folder.
                GetNextOutputFilename nextOutputFilename = (page, limit, fileNumber, totalFiles) =>
                {
                    if (totalFiles == 1)
                        return Path.GetFullPath(outputFile);
                    else
                        return String.Format("{0}\\{1}_{2:000}_{3}-{4}{5}",
                            Path.GetDirectoryName(Path.GetFullPath(outputFile)),
                            Path.GetFileNameWithoutExtension(outputFile), fileNumber,
                            (((fileNumber - 1)*limit) + 1), page - 1, Path.GetExtension(outputFile));
                };

                IXmlToPdf converter = new ControlledDeals();
                converter.Convert(inputFile, outputFile, progress, nextOutputFilename, blockSize, filesProgress, pdfCreateType);
            }
            catch (Exception ex)
            {
                // Any failure, including bad arguments, prints the message and sets exit code 1
                // instead of ending with an unhandled exception.
                Console.WriteLine("При обработке файла произошла ошибка");
                Console.WriteLine(ex.Message);
                Environment.ExitCode = 1;
            }
        }
    }
}
