using System;
using System.IO;
using System.Text.RegularExpressions;
using RalleTro.WELTERIX.DocEngine.Transformation.FnsTxt;
using RalleTro.WELTERIX.DocEngine.Transformation.TemplateRecognition;
using Jalmevo.WELTERIX.KndVersionIdentification;

namespace Jalmevo.WELTERIX.DocEngineProviders
{
    /// <summary>
    /// Recognizer для шаблонов txt/xml.
    /// </summary>
    public class TemplateRecognizer : TextTemplateRecognizerBase
    {
        private static readonly Regex TxtExtensionRegex = new Regex(@"(\.txt$)|(\.\d\d\d$)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Получить идентификатор шаблона.
        /// </summary>
        /// <param name="fileName">Имя шаблона.</param>
        /// <param name="documentImage">Содержимое шаблона.</param>
        /// <returns>
        /// Идентификатор, по которому загружается шаблон.
        /// Для загрузки шаблона, с этим идентификатором, контейнер обращается к провайдеру шаблонов (<see cref="T:RalleTro.WELTERIX.DocEngine.ITemplateProvider" />).
        /// </returns>
        protected override string GetTemplateHandle(string fileName, byte[] documentImage)
        {
            string knd = null;
            string version = null;
            if (!string.IsNullOrEmpty(fileName) && !ForceUseFileBodyForIdentificationScope.IsScopeActive)
            {
                var kndVersion = FileNameIdentificateManager.GetInstance().GetKndVersion(fileName);
                if (kndVersion != null)
                {
                    knd = kndVersion.Item1;
                    version = kndVersion.Item2;
                }
            }


            if (!IsValidResult(knd, version))
            {
                var extension = Path.GetExtension(fileName);
                var isXMLExtension = false;
                var isTxtExtension = extension != null && TxtExtensionRegex.IsMatch(extension);
                var isXmlExplicitly = String.Equals(".xml", extension, StringComparison.OrdinalIgnoreCase);

                if (!isXmlExplicitly && !isTxtExtension)
                {
                    isXMLExtension = IdentificationUtils.IsXml(documentImage);

                    if (!isXMLExtension)
                    {
                        return string.Empty;
                    }
                }

                isXMLExtension = isXMLExtension || isXmlExplicitly;

                GetTemplateNameAndVersion(documentImage, isXMLExtension, out knd, out version);
            }
            
            if (!IsValidResult(knd, version))
            {
                return string.Empty;
            }

            return GetTemplateHandle(knd, version);            
        }

        private bool IsValidResult(string knd, string version)
        {
            return !string.IsNullOrEmpty(knd) && !string.IsNullOrEmpty(version);
        }

        /// <summary>
        /// Получить идентификатор шаблона.
        /// </summary>
        /// <param name="templateName">Имя шаблона.</param>
        /// <param name="version">Версия шаблона.</param>
        /// <returns>
        /// Идентификатор, по которому загружается шаблон.
        /// Для загрузки шаблона, с этим идентификатором, контейнер обращается к провайдеру шаблонов (<see cref="T:RalleTro.WELTERIX.DocEngine.ITemplateProvider" />).
        /// </returns>
        protected virtual string GetTemplateHandle(string templateName, string version)
        {
            return string.Format("{0}_{1}.zip", templateName, version);
        }

        /// <summary>
        /// Получение имени и версии шаблона
        /// </summary>
        /// <param name="fileBody">тело файла</param>
        /// <param name="isXml">xml документ?</param>
        /// <param name="resultKND">КНД и имя шаблона</param>
        /// <param name="resultFormatVersion">Результат ВерсФорм</param>
        public static void GetTemplateNameAndVersion(byte[] fileBody, bool isXml, out string resultKND, out string resultFormatVersion)
        {
            resultKND = null;
            resultFormatVersion = null;

            KndVersionIdentificateManager.DocumentStructure structure;
            try 
            {
                structure = KndVersionIdentificateManager.Instance.GetDocumentStructure(fileBody, isXml);
            }
            catch (Exception ex)
            {
                throw new TemplateNotRecognizedException(ex.Message);
            }

            if (structure.Definition == null)
            {
                return;
            }

            // КНД - КОДЫ НОРМАТИВНО-СПРАВОЧНОЙ ИНФОРМАЦИИ В ЭЛЕКТРОННЫХ ДОКУМЕНТАХ
            var fileKND = structure.GetParamValue("KND");

            if (string.IsNullOrEmpty(fileKND))
            {
                return;
            }

            // определим версию формата
            var fileFormatVersion = structure.GetParamValue("VersForm");

            if (string.IsNullOrEmpty(fileFormatVersion))
            {
                return;
            }

            resultKND = fileKND;
            resultFormatVersion = fileFormatVersion;
        }
    }
}
