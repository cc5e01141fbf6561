/*
 * Lets several scopes on one thread share one SqlConnection per key by reference counting.
 * PutToPool registers a connection and takes a reference, Reserve adds a reference and returns the
 * connection, and Release drops one and, at zero, removes the entry and closes the connection. The
 * pool is thread-static, so a connection put on one thread cannot be reserved from another.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace RalleTro.WELTERIX.Common.DALC
{
    internal static class ConnectionSharingManager
    {
        [ThreadStatic]
        private static SharableConnectionPool _theSharingPool;

        private static SharableConnectionPool SharingPool
        {
            get
            {
                return (_theSharingPool) ?? (_theSharingPool = new SharableConnectionPool());
            }
        }

        public static bool DoesPoolContainKey(SharableConnectionScopeKey key)
        {
            return SharingPool.ContainsKey(key);
        }

        public static void PutToPool(SharableConnectionScopeKey key, SqlConnection connection)
        {
            // Overwrites any entry already stored under the key, then takes a reference on the new
            // entry.
            SharingPool[key] = new SharableConnectionInfo(key, connection);
            SharingPool[key].AddReference();
        }

        public static SqlConnection Reserve(SharableConnectionScopeKey key)
        {
            SharableConnectionInfo sci;

            if (SharingPool.TryGetValue(key, out sci))
            {
                sci.AddReference();
                return sci.Connection;
            }
            else
            {
                throw new ArgumentOutOfRangeException("key", string.Format("Key {0} not found in the internal pool", key));
            }
        }

        /// <summary>
        /// Each Release undoes one AddReference from PutToPool or Reserve; at zero the entry is
        /// removed before closing, so a later Reserve on that key throws. An unknown key is
        /// ignored.
        /// </summary>
        public static void Release(SharableConnectionScopeKey key)
        {
            SharableConnectionInfo sci;
            if (SharingPool.TryGetValue(key, out sci))
            {
                sci.ReleaseReference();
                if (sci.ReferenceCount == 0)
                {
                    SharingPool.Remove(key);
                    CloseConnectionSilently(sci.Connection);
                }
            }
        }

        private static void CloseConnectionSilently(IDbConnection connection)
        {
            try
            {
                if (connection != null)
                {
                    if (connection.State != ConnectionState.Closed)
                    {
                        connection.Close();
                    }
                    connection.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
