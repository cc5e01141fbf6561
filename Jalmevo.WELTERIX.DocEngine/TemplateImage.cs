/*
 * Turns a zipped template archive into a map from metainfo name to XML text. Create reads every
 * zip entry into memory as text, then finds and deserializes MetaInfoCatalog.xml. For each catalog
 * record it loads the named file, checks that it parses as XML, and stores its trimmed text under
 * the record's MetaInfoName. A missing catalog or listed file, an undeserializable catalog, or a
 * malformed metainfo file raises TemplateException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

using RalleTro.WELTERIX.DocEngine;

using Ionic.Zip;
using Jalmevo.WELTERIX.DocEngine.Model;

namespace Jalmevo.WELTERIX.DocEngine
{
    public class TemplateImage
    {
        #region Константы

        private const string _catalogFileName = "MetaInfoCatalog.xml";

        #endregion

        #region Свойства

        /// <summary>
        /// Содержимое архива
        /// </summary>
        public Dictionary<string, string> ContentList { get; set; }

        #endregion

        #region Методы

        /// <summary>
        /// Конструктор по изображению архива
        /// </summary>
        /// <param name="image">Содержимое архива в бинарном виде</param>
        public static TemplateImage Create(byte[] image)
        {
            var result = new TemplateImage();
            // The private constructor forces use of Create, which loads before returning, so
            // callers never receive an instance whose ContentList is unset.
            result.Load(image);
            return result;
        }

        private TemplateImage()
        { }

        private void Load(byte[] image)
        {
            // Keys are the archive's entry names, compared case-sensitively, so catalog FileName
            // values must match the archive paths exactly.
            Dictionary<string, string> content = ExtractArchiveToDictionary(image);

            // проверки на наличие в архиве mic и mif, а так же их чтение и deserialize
            if (!content.ContainsKey(_catalogFileName))
            {
                throw new TemplateException("Архив не содержит файл " + _catalogFileName);
            }

            MetaInfoCatalog catalog;
            try
            {
                catalog = DeserializeMetaInfoCatalog(content[_catalogFileName]);
            }
            catch (Exception ex)
            {
                throw new TemplateException("Ошибка при десериализации файла каталога", ex);
            }

            ContentList = new Dictionary<string, string>();

            foreach (MetaInfo metaInfo in catalog.MetaInfo)
            {
                if (!content.ContainsKey(metaInfo.FileName))
                {
                    throw new TemplateException("Архив не содержит файл " + metaInfo.FileName);
                }

                // Trimming first lets LoadXml accept files that have whitespace before an XML
                // declaration; the trimmed text is what gets stored.
                string contentOfMetainfo = content[metaInfo.FileName].Trim();

                var xmlDocument = new XmlDocument();
                try
                {
                    // The parsed document only checks well-formedness and is then discarded.
                    xmlDocument.LoadXml(contentOfMetainfo);
                }
                catch (XmlException exc)
                {
                    throw new TemplateException("Архив содержит невалидный файл " + metaInfo.FileName, exc);
                }

                // Two records with the same MetaInfoName make Add throw ArgumentException, not
                // TemplateException.
                ContentList.Add(metaInfo.MetaInfoName, contentOfMetainfo);
            }

        }

        private Dictionary<string, string> ExtractArchiveToDictionary(byte[] image)
        {
            var encoding = Encoding.UTF8;
            var result = new Dictionary<string, string>();

            using (var stream = new MemoryStream(image))
            using (var zip = ZipFile.Read(stream, new ReadOptions { Encoding = Encoding.GetEncoding(866) }))
            {
                foreach (ZipEntry entry in zip)
                {
                    using (var memStream = new MemoryStream())
                    {
                        entry.Extract(memStream);
                        // Extract leaves the position at the end, so without rewinding the reader
                        // would return an empty string.
                        memStream.Position = 0;
                        using (var reader = new StreamReader(memStream, encoding))
                        {
                            string content = reader.ReadToEnd();
                            result.Add(entry.FileName, content);
                        }
                    }
                }
            }
            return result;
        }

        private static MetaInfoCatalog DeserializeMetaInfoCatalog(string catalogAsXml)
        {
            var serializer = new XmlSerializer(typeof(MetaInfoCatalog));

            using (TextReader reader = new StringReader(catalogAsXml))
				return serializer.Deserialize(reader) as MetaInfoCatalog;
        }

        #endregion

    }
}
