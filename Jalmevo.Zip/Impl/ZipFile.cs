/*
 * Adapts an Ionic.Zip archive to IZipFile, opening one from a path, stream or byte array or
 * starting empty, with entry names decoded by code page 866 unless an encoding is given. Name
 * lookups try the exact name, then a copy round-tripped through that code page. Extraction checks
 * every entry path against the target folder first, and Dispose releases the archive and any
 * memory stream it made.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Jalmevo.Zip.Interfaces;

namespace Jalmevo.Zip.Impl
{
    class ZipFile : IZipFile
    {
        private const Int32 DefaultEncodingCodePage = 866;
        
        private Ionic.Zip.ZipFile _zip;
        /// <summary>
        /// Only the byte-array constructor sets this; it lives until Dispose.
        /// </summary>
        private MemoryStream _memoryStream;

        #region Constructors
        public ZipFile(Encoding encoding)
        {
            // A threshold of -1 turns off Ionic.Zip's parallel deflate; every constructor sets it
            // the same way.
            _zip = new Ionic.Zip.ZipFile(encoding)
                       {
                           ParallelDeflateThreshold = -1
                       };
        }

        public ZipFile(string fileName, Encoding encoding)
        {
            _zip = Ionic.Zip.ZipFile.Read(fileName, new Ionic.Zip.ReadOptions { Encoding = encoding });
            _zip.ParallelDeflateThreshold = -1;
        }

        public ZipFile(Stream stream, Encoding encoding)
        {
            _zip = Ionic.Zip.ZipFile.Read(stream, new Ionic.Zip.ReadOptions { Encoding = encoding });
            _zip.ParallelDeflateThreshold = -1;
        }

        public ZipFile(byte[] fileContent, Encoding encoding)
        {
            _memoryStream = new MemoryStream(fileContent);
            _zip = Ionic.Zip.ZipFile.Read(_memoryStream, new Ionic.Zip.ReadOptions { Encoding = encoding });
            _zip.ParallelDeflateThreshold = -1;
        }

        public ZipFile()
            : this(Encoding.GetEncoding(DefaultEncodingCodePage))
        {
        }

        public ZipFile(byte[] fileContent)
            : this(fileContent, Encoding.GetEncoding(DefaultEncodingCodePage))
        {
        }

        public ZipFile(Stream stream)
            : this(stream, Encoding.GetEncoding(DefaultEncodingCodePage))
        {
        }

        #endregion

        #region IZipFile Members

        public CompressionLevel CompressionLevel
        {
            set
            {
                // The cast is by number, so None, BestSpeed and BestCompression become Ionic
                // levels 0, 1 and 9.
                _zip.CompressionLevel = (Ionic.Zlib.CompressionLevel)value;
            }
        }

        public bool ContainsItem(string fileName)
        {
            fileName = UpdateFileName(fileName);
            return _zip.EntryFileNames.Contains(fileName);
        }

        public ICollection<string> GetEntryFileNames()
        {
            return _zip.EntryFileNames;
        }

        public void AddFile(string fileName, Stream stream)
        {
            // Names are stored as given here; only lookups apply the code-page fallback.
            _zip.AddEntry(fileName, stream);
        }

        public void AddFile(string fileName, string content)
        {
            _zip.AddEntry(fileName, content);
        }

        public void AddFile(string fileName, byte[] byteContent)
        {
            _zip.AddEntry(fileName, byteContent);
        }

        public void RemoveFile(string fileName)
        {
            fileName = UpdateFileName(fileName);
            _zip.RemoveEntry(fileName);
        }

        public void Save(Stream stream)
        {
            _zip.Save(stream);
        }

        /// <summary>
        /// Сохраняет содержимое файла в массив байтов
        /// </summary>
        /// <returns>Содержимое файла</returns>
        public byte[] SaveToBytes()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Save(stream);
                return stream.ToArray();
            }
        }

        public void ExtractTo(string path)
        {
            // A null or empty path means the current directory; GetFullPath normalises the base
            // for the prefix checks.
            string baseDirectory = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path);
            string separator = Path.DirectorySeparatorChar.ToString();
            // The trailing separator stops a sibling such as /out2 from matching base /out by
            // plain prefix.
            string basePrefix = baseDirectory.EndsWith(separator) ? baseDirectory : baseDirectory + separator;

            // Every entry is checked before ExtractAll runs, so one bad name throws before any
            // file is written.
            foreach (var entry in _zip.Entries)
            {
                // Trimming leading separators keeps a name like /etc/x relative, so Path.Combine
                // cannot replace the base.
                string entryName = entry.FileName
                    .Replace('/', Path.DirectorySeparatorChar)
                    .TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                // GetFullPath resolves .. segments; for base /tmp/out, entry ../x gives /tmp/x,
                // which lacks the /tmp/out/ prefix and is rejected.
                string targetPath = Path.GetFullPath(Path.Combine(baseDirectory, entryName));

                // The base itself is allowed too; comparison ignores case.
                if (!targetPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(targetPath, baseDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    throw new InvalidOperationException(
                        "Элемент архива указывает за пределы папки извлечения: " + entry.FileName);
                }
            }

            // Existing files at target paths are overwritten without prompting.
            _zip.ExtractAll(path, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
        }

        #endregion

        #region IDisposable members

        public void Dispose()
        {
            // A second call finds _zip null and returns, so Dispose can be called repeatedly.
            if(_zip == null)
            {
                return;
            }
            _zip.Dispose();
            _zip = null;

            if(_memoryStream != null)
            {
                _memoryStream.Dispose();
                _memoryStream = null;
            }

            GC.SuppressFinalize(this);
        }
        #endregion

        public IZipItem this[string fileName]
        {
            get
            {
                fileName = UpdateFileName(fileName);
                // A name still absent after UpdateFileName gives null; each call wraps the entry
                // in a new ZipItem.
                var entry = _zip[fileName];
                return entry != null ? new ZipItem(entry) : null;
            }
        }

        #region IEnumerable members
        public int Count
        {
            get
            {
                return _zip.Count;
            }
        }

        public IEnumerator<IZipItem> GetEnumerator()
        {
            return new ZipItemEnumerator(_zip.GetEnumerator());
        }

        private string UpdateFileName(string fileName)
        {
            // Conversion runs only when the exact name is absent; a character code page 866 cannot
            // encode then becomes the encoder's fallback text before lookup.
            return _zip.EntryFileNames.Contains(fileName) == false
                       ? ConvertStringToDefaultEncodingCodePage(fileName)
                       : fileName;
        }
        #endregion

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private static string ConvertStringToDefaultEncodingCodePage(string str)
        {
            // Characters the code page holds survive the round trip unchanged.
            var encoder = Encoding.GetEncoding(DefaultEncodingCodePage);
            var bytes = encoder.GetBytes(str);
            return encoder.GetString(bytes);
        }
    }
}
