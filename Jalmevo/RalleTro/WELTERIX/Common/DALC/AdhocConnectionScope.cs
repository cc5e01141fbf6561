/*
 * Wraps a connection the caller already opened so it can be used wherever an IConnectionScope is
 * expected, without this scope taking ownership of it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Jalmevo.Shared.QueryObjects.Interfaces;

namespace RalleTro.WELTERIX.Common.DALC
{
    /// <summary>
    /// Подключение, внешнее по отношению к scope, передаётся как есть.
    /// </summary>
    /// <remarks>Соблюдать конвенцию: вызывающий код должен закрыть подклчюение вручную</remarks>
    public class AdhocConnectionScope : IConnectionScope
    {
        private SqlConnection _sqlConnection;

        public AdhocConnectionScope(SqlConnection connection)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Only an Open connection is accepted; Closed, Connecting or Broken state raises
            // ArgumentOutOfRangeException naming that state.
            if (connection.State != ConnectionState.Open)
            {
                throw new ArgumentOutOfRangeException("connection", string.Format("Недопустимое состояние подключения: {0}", connection.State));
            }

            _sqlConnection = connection;
        }

        public SqlConnection Connection
        {
            get { return _sqlConnection; }
        }

        /// <summary>
        /// Only drops the reference, so Connection returns null afterwards while the connection
        /// itself stays open.
        /// </summary>
        public void Dispose()
        {
            _sqlConnection = null;
        }
    }
}
