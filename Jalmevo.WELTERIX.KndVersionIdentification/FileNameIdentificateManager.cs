/*
 * Maps a file name to a (knd, version) pair by testing it against prefix or regex rules
 * deserialized from filename_identificate.xml in the assembly's directory. Callers reach one
 * shared instance through GetInstance. The rule set loads on the first read of Descriptor.
 * GetKndVersion walks document entries and their filename entries in file order and returns the
 * first hit.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace Jalmevo.WELTERIX.KndVersionIdentification
{
    /// <summary>
    /// Определяет форму отчётности относительно маски имени файла
    /// </summary>
    public class FileNameIdentificateManager
    {
        private const string ConfigurationFileName = "filename_identificate.xml";

        private static FileNameIdentificateManager _instance;

        #region Singleton

        protected FileNameIdentificateManager()
        { }
         
        /// <summary>
        /// Получить экземпляр FileNameIdentificateManager
        /// </summary>
        /// <returns></returns>
        public static FileNameIdentificateManager GetInstance()
        {
            // Created on the first call and reused by every later call.
            return _instance ?? (_instance = new FileNameIdentificateManager());
        }
        #endregion

        private documents _descriptor;
        private documents Descriptor
        {
            // A null result, from a missing file, is not cached, so each later access tries to
            // load the file again.
            get { return _descriptor ?? (_descriptor = GetFilenameIdentificateDescriptor()); }
        }

        public Tuple<string, string> GetKndVersion(string fileName)
        {
            if (Descriptor == null)
                return null;

            foreach (documentsDocument document in Descriptor.document)
            {
                foreach (documentsDocumentFilename filename in document.filename)
                {
                    if (filename.type == documentsDocumentFilenameType.prefix)
                    {
                        if (fileName.StartsWith(filename.Value))
                            return new Tuple<string, string>(document.knd, document.version);
                    }
                    else if (filename.type == documentsDocumentFilenameType.regex)
                    {
                        // The pattern is built anew for every test. IsMatch accepts a match
                        // anywhere in the name unless the pattern itself is anchored.
                        Regex regex = new Regex(filename.Value);
                        if (regex.IsMatch(fileName))
                            return new Tuple<string, string>(document.knd, document.version);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Virtual, so a subclass can supply rules from another source. It returns null instead of
        /// throwing when the file is absent.
        /// </summary>
        protected virtual documents GetFilenameIdentificateDescriptor()
        {
            string configurationFilePath = ResourceGetter.Get(ConfigurationFileName);
            if (!File.Exists(configurationFilePath))
                return null;

            // Read the XML document
            using (Stream xmlStream = new FileStream(configurationFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Deserialize the XML document into the documents type:
                XmlSerializer serializer = new XmlSerializer(typeof(documents));

                return (documents)serializer.Deserialize(xmlStream);
            }
        }
    }
}
