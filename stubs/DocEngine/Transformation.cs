// Stand-in for the document engine: transformation protocol, importers and template
// recognition. A recognizer finds the form template of a file; its importer reads the
// file (an XML report as it is, a TXT report's "Key:Value" lines as fields) into an
// XmlRepresentation, with the caller's additional values placed by their paths.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;

namespace RalleTro.WELTERIX.DocEngine.Transformation
{
    public enum TransformationStatus
    {
        Success,
        Error
    }

    public class TransformationError
    {
        public string MessageText { get; set; }
    }

    public class TransformationProtocol
    {
        private readonly List<TransformationError> _errors = new List<TransformationError>();

        public TransformationStatus Status { get; set; }

        public TransformationError[] Errors
        {
            get { return _errors.ToArray(); }
        }

        public void AddError(string messageText)
        {
            _errors.Add(new TransformationError { MessageText = messageText });
            Status = TransformationStatus.Error;
        }
    }

    public abstract class FileImporterBase
    {
        protected IList<KeyValuePair<string, string>> AdditionalValues { get; private set; }

        public void SetAdditionalImportValues(IEnumerable<KeyValuePair<string, string>> values)
        {
            AdditionalValues = values.ToList();
        }

        public XmlRepresentation Import(ref TransformationProtocol protocol, IProcessProgress progress)
        {
            progress.StepCount = 1;
            var root = Read(protocol);
            foreach (var value in AdditionalValues ?? new List<KeyValuePair<string, string>>())
            {
                var element = root;
                foreach (var name in value.Key.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var child = element.Element(name);
                    if (child == null)
                        element.Add(child = new XElement(name));
                    element = child;
                }
                element.Value = value.Value ?? string.Empty;
            }
            progress.CompletedSteps = 1;
            return new XmlRepresentation(TemplateHandle, root);
        }

        protected virtual string TemplateHandle
        {
            get { return null; }
        }

        /// <summary>Reads the file's data; errors go into the protocol.</summary>
        protected abstract XElement Read(TransformationProtocol protocol);
    }

    public static class FileImporterExtensions
    {
        public static XmlRepresentation Import(this FileImporterBase importer, out TransformationProtocol protocol, IProcessProgress progress)
        {
            protocol = new TransformationProtocol();
            return importer.Import(ref protocol, progress);
        }
    }
}

namespace RalleTro.WELTERIX.DocEngine.Transformation.TemplateRecognition
{
    public abstract class TemplateRecognizerBase
    {
        public abstract IList<FileImporterBase> RecognizeMulti(string fileName, byte[] body, IProcessProgress progress);
    }

    public class TemplateRecognizerFactory
    {
        private static readonly TemplateRecognizerFactory TheInstance = new TemplateRecognizerFactory();

        public static TemplateRecognizerFactory Instance
        {
            get { return TheInstance; }
        }

        public TemplateRecognizerBase GetProvider()
        {
            return DocEngineConfiguration.Create<TemplateRecognizerBase>("TemplateRecognizer");
        }

        public TemplateRecognizerBase GetProvider(string name)
        {
            return DocEngineConfiguration.Create<TemplateRecognizerBase>("TemplateRecognizer." + name);
        }
    }

    [Serializable]
    public class TemplateNotRecognizedException : TemplateException
    {
        public TemplateNotRecognizedException(string message) : base(message) { }
    }
}

namespace RalleTro.WELTERIX.DocEngine.Transformation.FnsTxt
{
    using RalleTro.WELTERIX.DocEngine.Transformation.TemplateRecognition;

    public abstract class TextTemplateRecognizerBase : TemplateRecognizerBase
    {
        /// <summary>The file name of the form template, or empty when the file is not recognized.</summary>
        protected abstract string GetTemplateHandle(string fileName, byte[] documentImage);

        public override IList<FileImporterBase> RecognizeMulti(string fileName, byte[] body, IProcessProgress progress)
        {
            progress.StepCount = 1;
            var result = new List<FileImporterBase>();
            var handle = GetTemplateHandle(fileName, body);
            if (!string.IsNullOrEmpty(handle))
            {
                DocEngineConfiguration.MetaInfoProvider.GetTemplateMetaInfoTypeHandles(handle);
                result.Add(new ReportImporter(handle, body));
            }
            progress.CompletedSteps = 1;
            return result;
        }

        private class ReportImporter : FileImporterBase
        {
            private readonly string _templateHandle;
            private readonly byte[] _body;

            public ReportImporter(string templateHandle, byte[] body)
            {
                _templateHandle = templateHandle;
                _body = body;
            }

            protected override string TemplateHandle
            {
                get { return _templateHandle; }
            }

            protected override XElement Read(TransformationProtocol protocol)
            {
                var bom = _body.Length >= 3 && _body[0] == 0xEF && _body[1] == 0xBB && _body[2] == 0xBF ? 3 : 0;
                if (_body.Skip(bom).FirstOrDefault(b => !char.IsWhiteSpace((char)b)) != '<')
                {
                    return new XElement("Файл", Encoding.GetEncoding(866).GetString(_body).Split('\n')
                        .Select(line => line.Split(new[] { ':' }, 2))
                        .Where(pair => pair.Length == 2 && pair[0].Trim().Length > 0)
                        .Select(pair => new XElement(XmlConvert.EncodeLocalName(pair[0].Trim()), pair[1].Trim())));
                }

                try
                {
                    using (var stream = new MemoryStream(_body))
                        return XDocument.Load(stream).Root;
                }
                catch (XmlException e)
                {
                    protocol.AddError("Документ не является корректным XML: " + e.Message);
                    return new XElement("Файл");
                }
            }
        }
    }
}
