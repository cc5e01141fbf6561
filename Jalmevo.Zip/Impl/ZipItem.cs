/*
 * Wraps one Ionic.Zip entry as IZipItem, passing name and attributes through and extracting either
 * into a caller's stream or into a new in-memory buffer.
 */
using System.IO;
using Ionic.Zip;
using Jalmevo.Zip.Interfaces;

namespace Jalmevo.Zip.Impl
{
    class ZipItem : IZipItem
    {
        private readonly ZipEntry _entry;

        #region Constructors
        internal ZipItem(ZipEntry entry)
        {
            _entry = entry;
        }
        #endregion

        #region IZipItem members
        public string FileName
        {
            get
            {
                return _entry.FileName;
            }
        }

        public byte[] ExtractToBytes()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                // The full decompressed entry is held in memory; ToArray copies it out after
                // Extract finishes.
                _entry.Extract(stream);
                return stream.ToArray();
            }
        }

        public void Extract(Stream stream)
        {
            _entry.Extract(stream);
        }

        public FileAttributes Attributes
        {
            get { return _entry.Attributes; }
        }

        #endregion
    }
}
