using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Text;
using System.Text.RegularExpressions;

namespace Jalmevo.WELTERIX.KndVersionIdentification
{
    public class XmlDetectResult
    {
        /// <summary>
        /// Возвращает или задает кодировку, с которой считается документ перед детектированием.
        /// </summary>
        /// <value>Кодировка, с которой считается документ.</value>
        public Encoding SourceEncoding { get; set; }

        /// <summary>
        /// Возвращает или задает кодировку, определенную из XML-описателя документа.
        /// </summary>
        /// <value>Кодировка, определенная из XML-описателя документа.</value>
        public Encoding DocumentEncoding { get; set; }

        /// <summary>
        /// Возвращает или задает XML-признак документа.
        /// </summary>
        /// <value>XML-признак документа.</value>
        public bool IsXml { get; set; }
    }

    public class IdentificationUtils
    {
        private static readonly Regex XmlWhitespaces = new Regex("^[ \t\r\n]*<");

        /// <summary>
        /// Распознаёт XML-документ, возвращая признак XML-документа и используемую кодировку.
        /// </summary>
        /// <param name="documentImage">Массив байт, необходимый для детектирования документа.</param>
        /// <returns>Структура XmlDetectResult, описывающая детектированный документ.</returns>
        public static XmlDetectResult DetectXml(byte[] documentImage)
        {
            var result = new XmlDetectResult();

            try
            {
                Encoding sourceEncoding = GetEncoding(documentImage);
                string document;

                using (MemoryStream ms = new MemoryStream(documentImage))
                using (StreamReader reader = new StreamReader(ms, sourceEncoding, false))
                {
                    document = reader.ReadToEnd();
                }

                if (document.Length > 0)
                {
                    bool canBeXml = document[0] == '<' || (document.Trim().Length > 0 && document.Trim()[0] == '<') || XmlWhitespaces.Match(document).Success;

                    if (canBeXml)
                    {
                        XDocument xmlDocument = XDocument.Parse(document);
                        result.IsXml = true;
                        result.SourceEncoding = sourceEncoding;

                        string documentEncodingName = xmlDocument.Declaration != null ? xmlDocument.Declaration.Encoding : null;
                        if (!string.IsNullOrEmpty(documentEncodingName))
                            result.DocumentEncoding = Encoding.GetEncoding(documentEncodingName);

                        if (result.DocumentEncoding == null)
                            result.DocumentEncoding = result.SourceEncoding;
                    }
                }
            }
            catch (System.Xml.XmlException)
            { }
            catch (ArgumentException)
            { }

            return result;
        }

        /// <summary>
        /// Проверяет, является ли документ XML-документом.
        /// </summary>
        /// <param name="documentImage">Массив байт, необходимый для детектирования документа.</param>
        /// <returns><see langword="true" />, если документ можно считать XML-документом, <see langword="false" /> – если нет.</returns>
        public static bool IsXml(byte[] documentImage)
        {
            return DetectXml(documentImage).IsXml;
        }

        /// <summary>
        /// Выполняет детектирование кодировки документа.
        /// </summary>
        /// <param name="documentImage">Массив байт, необходимый для детектирования кодировки документа.</param>
        /// <returns>Определённая кодировка документа.</returns>
        public static Encoding GetEncoding(byte[] documentImage)
        {
            if (!CanBeUtf8(documentImage))
                return Encoding.GetEncoding(1251);
            return Encoding.UTF8;
        }

        /// <summary>
        /// Проверяет, можно ли документ считать Utf-8 документом.
        /// </summary>
        /// <param name="bytes">Проверяемый набор байт.</param>
        /// <returns><see langword="true" />, если набор байтов может принадлежать Utf-8 документу, <see langword="false" /> – если нет.</returns>
        public static bool CanBeUtf8(byte[] bytes)
        {
            for (int i = 0; i + 1 < bytes.Length; i++)
            {
                bool thisByteHasTwoHighBits = (bytes[i] & 0xC0) == 0xC0;
                bool nextByteHasTwoHighBits = (bytes[i + 1] & 0xC0) == 0xC0;

                if (thisByteHasTwoHighBits && nextByteHasTwoHighBits)
                    return false;
            }

            return true;
        }
    }
}
