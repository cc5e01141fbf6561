/*
 * Turns a single Excel workbook into an XML file. Recognition picks an ExcelImporter, import
 * produces an XML representation, and export writes it with FnsXmlExporter. Importers and
 * representations are held in instance lists between the steps. When UseNativeResultFileName is
 * set, the written file is renamed to the name reported by the exporter, and
 * BuildRealResultFilePath reports the new path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;
using RalleTro.WELTERIX.DocEngine;
using RalleTro.WELTERIX.DocEngine.Transformation;
using RalleTro.WELTERIX.DocEngine.Transformation.Excel;
using RalleTro.WELTERIX.DocEngine.Transformation.FnsXml;
using RalleTro.WELTERIX.DocEngine.Transformation.TemplateRecognition;

namespace DocEngineIntegration.InternalConverters
{
	internal class Excel2XmlConverter : BaseConverter
	{
		public Excel2XmlConverter()
		{
			// Replaces a static hook shared by the whole process, so XML representations are built
			// as ObjectTreeRepresentationDocument.
			XmlDocumentRepresentation.BuildXmlRepresentationDocumentMethod = BuildXmlRepresentationDocument;
		}

		private static IXmlRepresentationDocument BuildXmlRepresentationDocument()
		{
			return new ObjectTreeRepresentationDocument();
		}


		private string realResultFileName;

		public int? MaxRowAllowed { get; set; }
		public bool UseNativeResultFileName { get; set; }

		private readonly IList<FileImporterBase> _importers = new List<FileImporterBase>();
		private readonly IList<XmlRepresentation> _xmlRepresentation = new List<XmlRepresentation>();

		/// <summary>
		/// Расширение для промежуточных выходных файлов
		/// </summary>
		protected override string EmittedFilesExtension
		{
			get
			{
				return "xml";
			}
		}

		protected override void Recognize(IEnumerable<KeyValuePair<string, FileContents>> contents, IProcessProgress processProgress)
		{
			contents = contents as IList<KeyValuePair<string, FileContents>> ?? contents.ToList();
			// Groups are rejected; an empty list passes but leaves no importers, so export writes
			// no file.
			if (contents.Count() > 1)
				throw new NotSupportedException("Excel2XmlConverter не может конвертировать группу файлов");

			var progress = new EqualProcessProgressAggregator(processProgress, contents.Count());

			foreach (var content in contents)
			{
				var recognizer = TemplateRecognizerFactory.Instance.GetProvider("ExcelTemplateRecognizer");
				var importers = recognizer.RecognizeMulti(content.Key, content.Value.Body, progress.CreateProgressPart());
				ExcelImporter importer = null;
				if (importers != null)
				{
					// Only the first result that is an ExcelImporter is used; a null result or one
					// with no Excel importer raises the recognition error.
					importer = importers.Select(i => i as ExcelImporter).FirstOrDefault(i => i != null);
				}

				if (importer == null)
					throw new Exception(string.Format("Не удалось распознать формат файла {0}", content.Key));
				// Copies the row limit taken from DocumentConverter settings.
				importer.MaxRowCount = MaxRowAllowed;
				_importers.Add(importer);

			}
		}

		protected override void Import(IProcessProgress processProgress)
		{
			try
			{
				var progress = new EqualProcessProgressAggregator(processProgress, _importers.Count());
				TransformationProtocol protocol;
				foreach (var importer in _importers)
				{
					_xmlRepresentation.Add(importer.Import(out protocol, progress.CreateProgressPart()));
					// The protocol is checked after each import, so the first failing workbook
					// stops the loop with its errors.
					ThrowProtocolException(protocol);
				}
			}
			catch (TemplateException ex)
			{
				// The exception is re-raised as a plain Exception carrying only the message, so
				// callers see one exception type for template and meta-info failures.
				throw new Exception(ex.Message);
			}
			catch (IncorrectMetaInfoException ex)
			{
				throw new Exception(ex.Message);
			}
		}

		protected override void Export(string resultFileName, IProcessProgress processProgress)
		{
			processProgress.StepCount = 1;
			processProgress.CompletedSteps = 0;

			var xmlRepresentation = _xmlRepresentation.FirstOrDefault();
			// Without a representation no file is created, and BaseConverter then reports false.
			if (xmlRepresentation == null)
				return;
			string actualFilename;
			using (var stream = File.Create(resultFileName))
			{
				Encoding encoding;
				new FnsXmlExporter().Export(xmlRepresentation, stream, out actualFilename, out encoding);
			}

			if (UseNativeResultFileName)
			{
				// The exporter's file name replaces the temporary one in the same directory;
				// File.Move throws if that name already exists there.
				realResultFileName = Path.Combine(Path.GetDirectoryName(resultFileName), actualFilename);
				File.Move(resultFileName, realResultFileName);
			}
			processProgress.CompletedSteps = 1;
		}

		protected override string BuildRealResultFilePath(string tmpResultFilePath)
		{
			// The field stays null until export renames the file, so the temporary path is
			// returned before that.
			if (UseNativeResultFileName && realResultFileName != null) return realResultFileName;
			return base.BuildRealResultFilePath(tmpResultFilePath);
		}

		private static void ThrowProtocolException(TransformationProtocol protocol)
		{
			// Only Error status throws, with every protocol error text joined one per line.
			if (protocol.Status != TransformationStatus.Error) 
				return;
			
			var message = new StringBuilder();
			foreach (var error in protocol.Errors)
				message.AppendLine(error.MessageText);
			throw new Exception(message.ToString());
		}
	}
}
