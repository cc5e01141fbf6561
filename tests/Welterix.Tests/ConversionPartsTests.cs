/*
 * Checks the helper pieces around document conversion against sample files in the test Data folder
 * and templates in the Forms folder. Template type and version are recognized from a file body or
 * a file name, and template archives are read for their meta info. Also checked are an in-memory
 * attachment store, abonent property lookup by name, and how progress aggregators split one total
 * progress into weighted parts.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Jalmevo.WELTERIX.DocEngine;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;
using Jalmevo.WELTERIX.DocEngineProviders;
using Jalmevo.WELTERIX.KndVersionIdentification;
using Jalmevo.Zip;
using RalleTro.WELTERIX.Common.BE;
using RalleTro.WELTERIX.CRM.BE;
using RalleTro.WELTERIX.DocEngine;
using Xunit;

namespace Welterix.Tests
{
    public class ConversionPartsTests
    {
        /// <summary>
        /// Reads a sample file through the same Data folder path that DocConversionTests uses.
        /// </summary>
        private static byte[] Body(string name)
        {
            return File.ReadAllBytes(DocConversionTests.Data(name));
        }

        [Fact]
        public void IdentifiesKndAndVersionByBodyAndFileName()
        {
            string knd, version;
            // The second argument is true for the XML sample and false for the text one, matching
            // whether each body is XML.
            TemplateRecognizer.GetTemplateNameAndVersion(Body("NO_NDS_7701_report.xml"), true, out knd, out version);
            Assert.Equal("1151001_5.04", knd + "_" + version);
            TemplateRecognizer.GetTemplateNameAndVersion(Body("SVED_1.txt"), false, out knd, out version);
            Assert.Equal("1110018_1.00", knd + "_" + version);
            // An unrecognized body gives a null template name through the out parameter rather
            // than an exception.
            TemplateRecognizer.GetTemplateNameAndVersion(Body("unknown.xml"), true, out knd, out version);
            Assert.Null(knd);

            var structure = KndVersionIdentificateManager.Instance.GetDocumentStructure(Body("NO_NDS_7701_report.xml"), true);
            Assert.Equal("1151001", structure.GetParamValue("KND"));
            // xUnit's Assert.Throws matches the exact type, so this lambda must throw plain
            // System.Exception, not a subclass.
            Assert.Throws<Exception>(() => KndVersionIdentificateManager.Instance.GetDocumentStructure(Body("unknown.xml"), true).GetParamValue("KND"));

            // Recognition by name alone maps the "NO_NDS_7701_" prefix and the "SVED_" prefix with
            // a .txt extension to the same pairs as body recognition; "SVED_1.xml" gets null, so
            // the extension matters.
            Assert.Equal(Tuple.Create("1151001", "5.04"), FileNameIdentificateManager.GetInstance().GetKndVersion("NO_NDS_7701_x.xml"));
            Assert.Equal(Tuple.Create("1110018", "1.00"), FileNameIdentificateManager.GetInstance().GetKndVersion("SVED_12.txt"));
            Assert.Null(FileNameIdentificateManager.GetInstance().GetKndVersion("SVED_1.xml"));

            // Leading whitespace before the first tag still counts as XML.
            Assert.True(IdentificationUtils.IsXml(Encoding.UTF8.GetBytes("  <a/>")));
            Assert.False(IdentificationUtils.IsXml(Body("SVED_1.txt")));
            // Bytes written in code page 1251 are detected as that code page.
            Assert.Equal(1251, IdentificationUtils.GetEncoding(Encoding.GetEncoding(1251).GetBytes("Отчёт")).CodePage);
        }

        [Fact]
        public void TemplateImageReadsMetaInfoAndRefusesZipWithoutCatalog()
        {
            // Opens a real template archive from the Forms folder beside the tests.
            var image = TemplateImage.Create(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Forms", "1110018_1.00.zip")));
            Assert.Contains("Сведения о среднесписочной численности работников", image.ContentList["Description"]);

            // Builds an archive that holds only a description, so TemplateImage.Create must reject
            // it for lacking the catalog entry.
            using (var zip = ZipWrapper.F.Create())
            {
                zip.AddFile("description.xml", "<Description />");
                var e = Assert.Throws<TemplateException>(() => TemplateImage.Create(zip.SaveToBytes()));
                Assert.Equal("Архив не содержит файл MetaInfoCatalog.xml", e.Message);
            }

            // AppRootPath is static, so it is set before the provider is built and stays set for
            // the rest of the test run.
            WebMetaInfoProvider.AppRootPath = AppDomain.CurrentDomain.BaseDirectory;
            var provider = new WebMetaInfoProvider();
            Assert.Equal(new[] { "Description" }, provider.GetTemplateMetaInfoTypeHandles("1151001_5.04.zip"));
            // An unknown meta info handle gives an empty string, while an archive that does not
            // exist throws.
            Assert.Equal(string.Empty, provider.GetDocumentMetaInfo("1151001_5.04.zip", "Other"));
            Assert.Throws<TemplateException>(() => provider.GetDocumentMetaInfo("0000000_1.00.zip", "Description"));
        }

        [Fact]
        public void InMemoryAttachmentProviderKeepsAttachments()
        {
            var provider = new InMemoryAttachmentProvider();
            // Volume is the body length: three bytes give 3.
            var info = provider.SaveAttachment("a.txt", new byte[] { 1, 2, 3 }, null);
            Assert.Equal(3, info.Volume);
            Assert.Equal("a.txt", provider.GetAttachmentInfo(info.AttachmentIdentifier).FileName);
            Assert.Equal(new byte[] { 1, 2, 3 }, provider.GetAttachmentBody(info.AttachmentIdentifier));
            provider.DeleteAttachment(info.AttachmentIdentifier);
            // After deletion the body reads back as null instead of throwing.
            Assert.Null(provider.GetAttachmentBody(info.AttachmentIdentifier));
        }

        [Fact]
        public void NsiAbonentResolvesProperties()
        {
            // Boolean properties come back as "True" or "False" text, and unknown names as an
            // empty string.
            var abonent = new Abonent { Name = "ООО Ромашка", Inn = "7701234567", TaxationType = AbonentTaxationTypes.CommonTaxation };
            ((ILightAbonent)abonent).LegalFormType = AbonentLegalFormTypes.Ul;

            // "UsedULLegalForm" is read from LegalFormType, which the line above sets through the
            // ILightAbonent interface.
            Assert.Equal("True", NsiAbonent.Resolve(abonent, "UsedULLegalForm"));
            Assert.Equal("True", NsiAbonent.Resolve(abonent, "UsedCommonTaxation"));
            Assert.Equal("7701234567", NsiAbonent.Resolve(abonent, "INN"));
            Assert.Equal("ООО Ромашка", NsiAbonent.Resolve(abonent, "Name"));
            Assert.Equal(string.Empty, NsiAbonent.Resolve(abonent, "NoSuchProperty"));
            // Switching the taxation type flips the same lookup from "True" to "False".
            abonent.TaxationType = AbonentTaxationTypes.SimplifiedTaxation;
            Assert.Equal("False", NsiAbonent.Resolve(abonent, "UsedCommonTaxation"));
        }

        [Fact]
        public void ProgressAggregatorsShareOutSteps()
        {
            var total = new NullProcessProgress();
            // The aggregator hands out weighted parts of the one total progress.
            var aggregator = new ProcessProgressAggregator(total);
            var first = aggregator.CreateProgressPart(0.5);
            var equal = new EqualProcessProgressAggregator(aggregator.CreateProgressPart(0.5), 2);
            // The two 0.5 parts already use up the whole weight of 1.0, so another 0.1 is out of
            // range.
            Assert.Throws<ArgumentOutOfRangeException>(() => aggregator.CreateProgressPart(0.1));

            first.StepCount = 4;
            // Finishing all 4 of 4 steps in a 0.5 part moves the total to 5000.
            first.CompletedSteps = 4;
            Assert.Equal(5000, total.CompletedSteps);
            // Once steps are counted, the step count of a part can no longer be changed.
            Assert.Throws<InvalidOperationException>(() => first.StepCount = 2);

            // The equal aggregator splits its 0.5 into 2 parts of 0.25, so one finished part adds
            // 2500 and the total reaches 7500.
            var part = equal.CreateProgressPart();
            part.StepCount = 1;
            part.CompletedSteps = 1;
            Assert.Equal(7500, total.CompletedSteps);
            equal.CreateProgressPart();
            // Only 2 parts were declared, so a third request throws.
            Assert.Throws<InvalidOperationException>(() => equal.CreateProgressPart());
            // A part whose StepCount was never set refuses progress.
            Assert.Throws<InvalidOperationException>(() => new PartialProcessProgress(total, 1).CompletedSteps = 1);
        }
    }
}
