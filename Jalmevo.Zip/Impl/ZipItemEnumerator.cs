/*
 * Adapts Ionic.Zip's entry enumerator to IZipItem, forwarding MoveNext, Reset and Dispose
 * unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using Ionic.Zip;
using Jalmevo.Zip.Interfaces;

namespace Jalmevo.Zip.Impl
{
    class ZipItemEnumerator : IEnumerator<IZipItem>
    {
        private readonly IEnumerator<ZipEntry> _original;

        internal ZipItemEnumerator(IEnumerator<ZipEntry> original)
        {
            _original = original;
        }

        #region IEnumerator Members

        public void Dispose()
        {
            _original.Dispose();
        }

        public bool MoveNext()
        {
            return _original.MoveNext();
        }

        public void Reset()
        {
            _original.Reset();
        }

        public IZipItem Current
        {
            get
            {
                // Each read of Current builds a new ZipItem, so two reads give distinct wrappers
                // over the same entry.
                return new ZipItem(_original.Current);
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }

        #endregion
    }
}
