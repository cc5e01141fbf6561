/*
 * Extracts HTML embedded as CDATA in reject-notification XML files and writes all of it into one
 * UTF-8 file. Recognize collects one HTML string per source into a shared list. Import only marks
 * progress, and Export writes the strings in source order after re-decoding each one by its
 * declared charset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;

namespace DocEngineIntegration.InternalConverters
{
	/// <summary>
	/// Конвертор где заходным фалом является - reject_notification
	/// </summary>
	internal class RejectNotificationConverter : BaseConverter
	{
		private readonly List<string> _htmls = new List<string>();

		protected override string EmittedFilesExtension
		{
			get { return "html"; }
		}

		protected override void Recognize(IEnumerable<KeyValuePair<string, FileContents>> contents, IProcessProgress processProgress)
		{
			contents = contents as IList<KeyValuePair<string, FileContents>> ?? contents.ToList();
			processProgress.StepCount = contents.Count();
			processProgress.CompletedSteps = 0;
			foreach (var content in contents)
			{
				string html = null;

				using (var memoryStream = new MemoryStream(content.Value.Body))
				using (var reader = new XmlTextReader(memoryStream))
				{
					reader.XmlResolver = null;
					while (reader.Read())
					{
						// A text node holding the literal word CDATA and angle brackets is treated
						// as an escaped CDATA section: it is wrapped in a dummy root and parsed
						// again to recover the first real CDATA value.
						if (reader.NodeType == XmlNodeType.Text && reader.HasValue)
						{
							if (reader.Value.Contains("CDATA") && reader.Value.Contains("<") && reader.Value.Contains(">"))
							{
								// Text that is not well-formed inside the wrapper makes
								// XDocument.Parse throw, and the exception propagates out of
								// Recognize.
								var document = XDocument.Parse(string.Format("<element>{0}</element>", reader.Value));
								var cdata = document.DescendantNodes().OfType<XCData>().FirstOrDefault();
								html = cdata == null ? string.Empty : cdata.Value;
								break;
							}
						}
						else if (reader.NodeType == XmlNodeType.CDATA)
						{
							html = reader.Value;
							break;
						}
					}
				}
				// A source with no CDATA, or with only whitespace, adds nothing but still counts
				// as a completed step.
				if (!string.IsNullOrWhiteSpace(html))
					_htmls.Add(html);
				processProgress.CompletedSteps += 1;
			}
		}

		protected override void Import(IProcessProgress processProgress)
		{
			processProgress.StepCount = 1;
			processProgress.CompletedSteps = 1;
		}

		protected override void Export(string resultFileName, IProcessProgress processProgress)
		{
			processProgress.StepCount = _htmls.Count;
			processProgress.CompletedSteps = 0;
			using (var writer = new StreamWriter(resultFileName, false, Encoding.UTF8))
			{
				foreach (var html in _htmls)
				{
					// Each string is turned into bytes as code page 1251, and those bytes are read
					// back with the charset declared in the HTML, or with the system default when
					// none is found.
					writer.Write(ConvertStringEncoding(Encoding.GetEncoding(1251), RecognizeHtmlEncoding(html), html));
					processProgress.CompletedSteps += 1;
				}
			}
		}

		private static string ConvertStringEncoding(Encoding src, Encoding dst, string value)
		{
			var bytes = src.GetBytes(value);
			return dst.GetString(bytes);
		}

		private static Encoding RecognizeHtmlEncoding(string html)
		{
			if (html.IndexOf("charset=UTF-8", StringComparison.OrdinalIgnoreCase) > 0)
				return Encoding.UTF8;
			if (html.IndexOf("charset=windows-1251", StringComparison.OrdinalIgnoreCase) > 0)
				return Encoding.GetEncoding(1251);
			return Encoding.Default;
		}
	}
}
