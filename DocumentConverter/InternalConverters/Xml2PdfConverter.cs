/*
 * Converts source files to one PDF in three steps that share state through two lists. Recognize
 * chooses a template importer for each file, after adding a UTF-8 BOM where it is missing. Import
 * turns each importer into an XML representation. Export writes all of those representations into
 * a single PDF. Import reads what Recognize collected, and Export reads what Import produced, so
 * the steps must run in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RalleTro.WELTERIX.DocEngine;
using Jalmevo.WELTERIX.DocEngine.Interaction;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;
using RalleTro.WELTERIX.DocEngine.Transformation;
using RalleTro.WELTERIX.DocEngine.Transformation.PDF;
using RalleTro.WELTERIX.DocEngine.Transformation.TemplateRecognition;
using Jalmevo.WELTERIX.KndVersionIdentification;
using XmlRepresentation = RalleTro.WELTERIX.DocEngine.XmlRepresentation;
using XmlDocumentRepresentation = RalleTro.WELTERIX.DocEngine.XmlDocumentRepresentation;

namespace DocEngineIntegration.InternalConverters
{
	internal class Xml2PdfConverter : BaseConverter
	{
		public Xml2PdfConverter()
		{
			// Replaces a static factory, so every later use of XmlDocumentRepresentation builds
			// object-tree documents, not only this converter's.
			XmlDocumentRepresentation.BuildXmlRepresentationDocumentMethod = BuildXmlRepresentationDocument;
		}

		private static IXmlRepresentationDocument BuildXmlRepresentationDocument()
		{
			return new ObjectTreeRepresentationDocument();
		}

		protected override string EmittedFilesExtension => "pdf";

		protected override void Recognize(IEnumerable<KeyValuePair<string, FileContents>> contents, IProcessProgress processProgress)
		{
			// Materializes the sequence so Count and the loop do not enumerate it twice.
			contents = contents as IList<KeyValuePair<string, FileContents>> ?? contents.ToList();
			// Splits the caller's progress into one equal part per file.
			var progress = new EqualProcessProgressAggregator(processProgress, contents.Count());

			foreach (var content in contents)
			{
				var body = AddBomForUtf8ContentWithoutBom(content.Value.Body);

				var recognizer = TemplateRecognizerFactory.Instance.GetProvider();
				try
				{
					using (new ForceUseFileBodyForIdentificationScope())
					{
						var importers = recognizer.RecognizeMulti(content.Key, body, progress.CreateProgressPart());

						// A null or empty candidate list fails with the file's name in the
						// message.
						if (importers == null || !importers.Any())
							throw new Exception("Не удалось распознать формат файла " + content.Key);

						// When several templates match, only the first candidate is used.
						var importer = importers.First();
						importer.SetAdditionalImportValues(content.Value.AdditionalValues.ToList());

						_importers.Add(importer);
					}
				}
				catch (TemplateException e)
				{
					// Rethrows as a plain Exception that carries only the message.
					throw new Exception(e.Message);
				}
				catch (IncorrectMetaInfoException e)
				{
					throw new Exception(e.Message);
				}
			}
		}

		protected override void Import(IProcessProgress processProgress)
		{
			var progress = new EqualProcessProgressAggregator(processProgress, _importers.Count());

			var protocol = new TransformationProtocol();

			foreach (FileImporterBase importer in _importers)
			{
				// A single protocol is shared by every importer. Checking it after each import
				// stops the run at the first file whose import ends in Error.
				_xmlRepresentations.Add(importer.Import(ref protocol, progress.CreateProgressPart()));
				ThrowProtocolException(protocol);
			}
		}

		protected override void Export(string resultFileName, IProcessProgress processProgress)
		{
			// Without representations, no output file is created at all.
			if (!_xmlRepresentations.Any())
				return;

			using (var file = File.Create(resultFileName))
			{
				var protocol = new TransformationProtocol();
				new PdfExporter(true).Export(_xmlRepresentations, file, protocol, processProgress);
				ThrowProtocolException(protocol);
			}
		}

		private static void ThrowProtocolException(TransformationProtocol protocol)
		{
			// Only an Error status throws. Any other status lets conversion continue.
			if(protocol.Status != TransformationStatus.Error)
				return;

			var sb = new StringBuilder();

			foreach (var error in protocol.Errors)
				sb.AppendLine(error.MessageText);

			// Every error message goes on its own line in one exception.
			throw new Exception(sb.ToString());
		}

		readonly List<FileImporterBase> _importers = new List<FileImporterBase>();
		readonly List<XmlRepresentation> _xmlRepresentations = new List<XmlRepresentation>();

		private static byte[] AddBomForUtf8ContentWithoutBom(byte[] sourceContent)
		{
			var isUtf8Content = IdentificationUtils.CanBeUtf8(sourceContent);
			if (!isUtf8Content)
				return sourceContent;

			// These bytes are the UTF-8 byte order mark, EF BB BF.
			var isUtf8WithBom = sourceContent.Length >= 3 &&
			                    sourceContent[0] == 239 &&
			                    sourceContent[1] == 187 &&
			                    sourceContent[2] == 191;

			if (isUtf8WithBom)
				return sourceContent;

			// Prepends the 3-byte preamble, so a 10-byte body becomes 13 bytes.
			return Encoding.UTF8.GetPreamble().Concat(sourceContent).ToArray();
		}
	}
}
