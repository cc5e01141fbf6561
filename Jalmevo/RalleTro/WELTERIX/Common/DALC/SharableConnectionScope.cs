using System.Configuration;
using System.Data.SqlClient;

namespace RalleTro.WELTERIX.Common.DALC
{
    /// <summary>
    /// Область действия подключения, разделяемого всеми вложенными областями с одним ключом.
    /// </summary>
    /// <remarks>Подключение не открывается; последняя освобождённая область ключа закрывает его.</remarks>
    public class SharableConnectionScope : ConnectionScopeBase
    {
        private readonly SharableConnectionScopeKey _key;
        private readonly SqlConnection _sqlConnection;

        /// <summary>
        /// Берёт подключение ключа из пула либо создаёт его по строке подключения с именем key.Name.
        /// </summary>
        /// <param name="key">Ключ разделяемого подключения.</param>
        public SharableConnectionScope(SharableConnectionScopeKey key)
            : this(key, ReserveConnection(key))
        {
        }

        // Подключение берётся до конструктора базового класса, чтобы неудачная область не попала в стек.
        private SharableConnectionScope(SharableConnectionScopeKey key, SqlConnection connection)
        {
            _key = key;
            _sqlConnection = connection;
        }

        private static SqlConnection ReserveConnection(SharableConnectionScopeKey key)
        {
            if (ConnectionSharingManager.DoesPoolContainKey(key))
            {
                return ConnectionSharingManager.Reserve(key);
            }

            var settings = ConfigurationManager.ConnectionStrings[key.Name];
            if (settings == null)
            {
                throw ConnectionStringNotFoundException.Create(key.Name);
            }

            var connection = new SqlConnection(settings.ConnectionString);
            ConnectionSharingManager.PutToPool(key, connection);
            return connection;
        }

        public override SqlConnection Connection
        {
            get { return _sqlConnection; }
        }

        public override void Dispose()
        {
            ConnectionSharingManager.Release(_key);
            base.Dispose();
        }
    }
}
