/*
 * Chooses an internal converter for one or more source files and hands the whole call to it. It
 * runs as a remotable object whose lease survives between calls. Every public conversion overload
 * ends in a GetDocumentConverter call, followed by the same method on the converter it returns.
 * Selection goes by file count, then file existence, then the format name's extension, and finally
 * a scan of the XML for a reject-notification element, with Xml2PdfConverter as the fallback.
 * Settings from SetAdditionalParameter are copied into an Excel converter when it is created, so
 * they must be set before the conversion call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using DocEngineIntegration.InternalConverters;
using DocEngineIntegration.Interfaces;
using Jalmevo.WELTERIX.DocEngine.Interaction;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;
using RalleTro.WELTERIX.DocEngine;

namespace DocEngineIntegration
{
	/// <summary>
	/// Фасад для конвертирования xml файла в PDF набор исходящих файлов
	/// </summary>
	public class DocumentConverter : MarshalByRefObject, IDocumentConverter
	{
		public override object InitializeLifetimeService()
		{
			// Lease timings can only be changed while the lease is still in its Initial state;
			// after that the lease is returned unchanged. An idle instance is kept for 20 minutes,
			// and each call extends its lifetime to at least 3 minutes.
			var lease = base.InitializeLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
			if (lease != null && lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
			{
				lease.InitialLeaseTime = TimeSpan.FromMinutes(20);
				lease.RenewOnCallTime = TimeSpan.FromMinutes(3);
			}
			return lease;
		}

		private readonly IEnumerable<string> _excelExtensions = new List<string> { ".xls", ".xlsx" };
		/// <summary>
		/// Null means no row limit is passed on; it is set through the parameter named
		/// ExcelMaxRowsAllowed.
		/// </summary>
		private int? ExcelMaxRowAllowed { get; set; }
		public bool ExcelUseNativeResultFileName { get; set; }

		#region Решение какой конвертер необходимо создавать

		private IInternalConverter GetDocumentConverter(ISourceFile sourceFile)
		{
			return GetDocumentConverter(new List<ISourceFile> { sourceFile });
		}
		private IInternalConverter GetDocumentConverter(IEnumerable<ISourceFile> sourcesFile)
		{
			// Materializing once lets the count checks and First walk the same items without
			// re-running a lazy sequence.
			sourcesFile = sourcesFile as IList<ISourceFile> ?? sourcesFile.ToList();
			// Groups and empty input always go to the XML-to-PDF converter; only a single file is
			// inspected further.
			if (!sourcesFile.Any() || sourcesFile.Count() > 1)
			{
				return new Xml2PdfConverter();
			}
			// The Excel check below tests FileFormatName, not the path, so a format name such as
			// "report.XLSX" selects Excel before any content is read.
			var sourceFile = sourcesFile.First();
			// A missing file is not reported here; the chosen converter's Convert returns false
			// when it finds the file absent.
			if (!File.Exists(sourceFile.FilePath)) 
				return new Xml2PdfConverter();

			// Инициализация конвертера excel
			if (_excelExtensions.Any(e => sourceFile.FileFormatName.EndsWith(e, StringComparison.OrdinalIgnoreCase)))
				return new Excel2XmlConverter { MaxRowAllowed = ExcelMaxRowAllowed, UseNativeResultFileName = ExcelUseNativeResultFileName };

			var contents = File.ReadAllBytes(sourceFile.FilePath);

			// Инициализация конвертера для формата - 'reject_notification'
			try
			{
				using (var memoryStream = new MemoryStream(contents))
				using (var reader = new XmlTextReader(memoryStream))
				{
					// A null resolver stops the reader from fetching external DTDs or entities
					// during the scan.
					reader.XmlResolver = null;
					// Malformed XML raises XmlException, which is swallowed so the file falls back
					// to Xml2PdfConverter; a matching tag met before the malformed part still
					// wins.
					while (reader.Read())
					{
						// Names are lowercased before comparison, so any letter case of the tag
						// matches, and the first match ends the scan.
						if (reader.NodeType == XmlNodeType.Element && reader.Name.ToLower() == "уведомлениеоботказе")
						{
							return new RejectNotificationConverter();
						}
					}
				}
			}
			catch (XmlException)
			{
			}
			
			// Инициализация конвертера xml2pdf (по умолчанию)
			return new Xml2PdfConverter();
		}

		#endregion

		#region Implementation of IDocumentConverter

		public void SetAdditionalParameter(string parameterName, string parameterValue)
		{
			// Unrecognized names throw NotImplementedException, and a null name throws before any
			// comparison.
			if (parameterName.Equals("ExcelMaxRowsAllowed", StringComparison.OrdinalIgnoreCase))
			{
				int result;
				// A value that is not an integer, for example "abc", clears the limit to null
				// instead of failing.
				ExcelMaxRowAllowed = int.TryParse(parameterValue, out result) ? result : (int?)null;
			}
			else if (parameterName.Equals("ExcelUseNativeResultFileName", StringComparison.OrdinalIgnoreCase))
			{
				bool result;
				// Anything other than a parsable "true" in any letter case yields false.
				ExcelUseNativeResultFileName = bool.TryParse(parameterValue, out result) && result;
			}
			else
			{
				throw new NotImplementedException();
			}
		}

		public bool Convert(IEnumerable<ISourceFile> sourcesFilePath, string resultFilePath, IProcessProgress processProgress)
		{
			return Convert(sourcesFilePath, resultFilePath, processProgress, null);
		}

		public bool Convert(ISourceFile sourceFile, string resultFilePath, IProcessProgress processProgress, IPerformanceCounter performanceCounter)
		{
			var converter = GetDocumentConverter(sourceFile);
			return converter.Convert(sourceFile, resultFilePath, processProgress, performanceCounter);
		}

		public IDocumentConverterResult ConvertToDirectory(ISourceFile sourceFile, string resultDirectoryPath,
			IProcessProgress processProgress, IPerformanceCounter performanceCounter)
		{
			var converter = GetDocumentConverter(sourceFile);
			return converter.ConvertToDirectory(sourceFile, resultDirectoryPath, processProgress, performanceCounter);
		}

		public bool Convert(string sourceFilePath, string resultFilePath, string formatFileName, IProcessProgress processProgress)
		{
			return Convert(new SourceFile(sourceFilePath, formatFileName), resultFilePath, processProgress, null);
		}

		public IDocumentConverterResult ConvertToDirectory(string sourceFilePath, string resultDirectoryPath, string formatFileName,
		IProcessProgress processProgress)
		{
			return ConvertToDirectory(new SourceFile(sourceFilePath, formatFileName), resultDirectoryPath, processProgress, null);
		}

		public IDocumentConverterResult ConvertToDirectory(IEnumerable<ISourceFile> sourcesFilePath, string resultDirectoryPath,
			IProcessProgress processProgress)
		{
			return ConvertToDirectory(sourcesFilePath, resultDirectoryPath, processProgress, null);
		}
		
		public IDocumentConverterResult ConvertToDirectory(IEnumerable<ISourceFile> sourcesFile, string resultDirectoryPath,
			IProcessProgress processProgress, IPerformanceCounter performanceCounter)
		{
			sourcesFile = sourcesFile as IList<ISourceFile> ?? sourcesFile.ToList();
			var converter = GetDocumentConverter(sourcesFile);
			return converter.ConvertToDirectory(sourcesFile, resultDirectoryPath, processProgress, performanceCounter);
		}

		public bool Convert(IEnumerable<ISourceFile> sourcesFile, string resultFilePath,
			IProcessProgress processProgress, IPerformanceCounter performanceCounter)
		{
			sourcesFile = sourcesFile as IList<ISourceFile> ?? sourcesFile.ToList();
			var converter = GetDocumentConverter(sourcesFile);
			return converter.Convert(sourcesFile, resultFilePath, processProgress, performanceCounter);
		}

		#endregion
	}
}
