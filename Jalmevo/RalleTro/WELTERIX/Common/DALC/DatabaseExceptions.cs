using System;
using System.Runtime.Serialization;
using System.Data.SqlClient;
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.DALC
{
    /// <summary>
    /// Базовый класс для исключений, связанных с доступом к базе данных.
    /// </summary>
    [Serializable]
    public class DatabaseException : Exception
    {
        private const string DefaultMessage = "Произошла ошибка при подключении к базе данных";

        /// <summary>
        /// Создаёт экземпляр исключения типа DatabaseException с сообщением Message по умолчанию.
        /// </summary>
        public DatabaseException()
            : base(DefaultMessage)
        {
        }

        /// <summary>
        /// Создаёт экземпляр исключения типа DatabaseException с указанным сообщением Message.
        /// </summary>
        /// <param name="message">Сообщение об ошибке.</param>
        public DatabaseException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Создаёт экземпляр исключения типа DatabaseException с указанным сообщением Message и
        /// внутренним исключением Inner.
        /// </summary>
        /// <param name="message">Сообщение об ошибке.</param>
        /// <param name="inner">Внутреннее исключение.</param>
        public DatabaseException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected DatabaseException(
            SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Не найдена строка подключения к базе данных в конфигурации.
    /// </summary>
    [Serializable]
    public class ConnectionStringNotFoundException : DatabaseException
    {
        private const string DefaultMessageWith1Param = "Строка подключения к базе данных (параметр {0}) не найдена. Проверьте настройки подключения к базе данных.";

        /// <summary>
        /// Создаёт экземпляр исключения с установленным свойством Message по умолчанию.
        /// </summary>
        public ConnectionStringNotFoundException()
            : base(string.Format(DefaultMessageWith1Param, "CS"))
        {
        }

        /// <summary>
        /// Создаёт экземпляр исключения с указанным сообщением об ошибке.
        /// </summary>
        /// <param name="message">Сообщение об ошибке.</param>
        public ConnectionStringNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Создаёт экземпляр исключения с указанным сообщением об ошибке и внутренним исключением.
        /// </summary>
        /// <param name="message">Сообщение об ошибке.</param>
        /// <param name="inner">Внутреннее исключение.</param>
        public ConnectionStringNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected ConnectionStringNotFoundException(
            SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public static ConnectionStringNotFoundException Create(string connectionStringName)
        {
            if(string.IsNullOrEmpty(connectionStringName))
            {
                throw new ArgumentNullException("connectionStringName");
            }

            return new ConnectionStringNotFoundException(
                string.Format(DefaultMessageWith1Param, connectionStringName)
                );
        }
    }

    /// <summary>
    /// Нет прав на подключение к базе данных.
    /// </summary>
    [Serializable]
    public class DatabaseLoginFailedNotFoundException : DatabaseException
    {
        /// <summary>
        /// Номер ошибки Database Engine, возникающей при попытке подключения к базе данных под логином,
        /// не прописанном в UserMaping временной.
        /// </summary>
        public const int DatabaseLoginFailedErrorNumber = 4060;

        private const string DefaultMessage = "У вас нет прав на подключение к указанной базе данных. " +
            "Возможные решения: 1) проверьте настройки сервера баз данных 2) проверьте настройки подключения к базе данных";

        /// <summary>
        /// Создаёт экземпляр исключения с установленным свойством Message по умолчанию.
        /// </summary>
        public DatabaseLoginFailedNotFoundException()
            : base(DefaultMessage)
        {
        }

        /// <summary>
        /// Создаёт экземпляр исключения с указанным сообщением об ошибке.
        /// </summary>
        /// <param name="message">Сообщение об ошибке.</param>
        public DatabaseLoginFailedNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Создаёт экземпляр исключения с указанным сообщением об ошибке и внутренним исключением.
        /// </summary>
        /// <param name="message">Сообщение об ошибке.</param>
        /// <param name="inner">Внутреннее исключение.</param>
        public DatabaseLoginFailedNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected DatabaseLoginFailedNotFoundException(
            SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Произошла неизвестная ошибка при обращении к базе данных. 
    /// Смотрите внутреннее исключение InnerException с подробностями.
    /// </summary>
    [Serializable]
    public class UnspecifiedDatabaseException : DatabaseException
    {
        private const string DefaultMessageWith1Params = "Произошла ошибка при попытке обратиться к базе данных. Подробности: {0}";

        /// <summary>
        /// Создаёт экземпляр исключения с установленным свойством Message по умолчанию.
        /// </summary>
        public UnspecifiedDatabaseException()
        {
        }

        /// <summary>
        /// Создаёт экземпляр исключения с сообщением, взятым из исключения SQL Server, и этим исключением как внутренним.
        /// </summary>
        public UnspecifiedDatabaseException(SqlException innerSqlException)
            : base(
                string.Format(DefaultMessageWith1Params, innerSqlException.Message),
                innerSqlException
                )
        {
        }

        /// <summary>
        /// Создаёт экземпляр исключения с указанным сообщением об ошибке.
        /// </summary>
        /// <param name="message">Сообщение об ошибке.</param>
        public UnspecifiedDatabaseException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Создаёт экземпляр исключения с указанным сообщением об ошибке и внутренним исключением.
        /// </summary>
        /// <param name="message">Сообщение об ошибке.</param>
        /// <param name="inner">Внутреннее исключение.</param>
        public UnspecifiedDatabaseException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected UnspecifiedDatabaseException(
            SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
