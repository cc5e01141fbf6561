/*
 * Pairs a shared SqlConnection with its key and a count of its current users; the count changes
 * only through AddReference and ReleaseReference.
 */
using System.Data.SqlClient;

namespace RalleTro.WELTERIX.Common.DALC
{
    /// <summary>
    /// Разделяемое подключение и число ссылок на него.
    /// </summary>
    internal class SharableConnectionInfo
    {
        /// <summary>
        /// The count starts at 0, not 1, so the first user needs its own AddReference call.
        /// </summary>
        public SharableConnectionInfo(SharableConnectionScopeKey key, SqlConnection connection)
        {
            Key = key;
            Connection = connection;
        }

        public SharableConnectionScopeKey Key { get; private set; }

        public SqlConnection Connection { get; private set; }

        public int ReferenceCount { get; private set; }

        public void AddReference()
        {
            ReferenceCount++;
        }

        public void ReleaseReference()
        {
            // Releasing at 0 leaves the count at 0, so it never goes negative.
            if (ReferenceCount > 0)
            {
                ReferenceCount--;
            }
        }
    }
}
