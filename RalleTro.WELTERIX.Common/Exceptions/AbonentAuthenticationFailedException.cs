using System;
using System.Runtime.Serialization;

using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    /// <summary>
    /// Исключение, генерируемое, когда аутентификация абонента на сервере оказывается неудачной.
    /// </summary>
    [Serializable]
    public class AbonentAuthenticationFailedException : WelterixException
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="AbonentAuthenticationFailedException"/>.
        /// </summary>
        public AbonentAuthenticationFailedException()
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="AbonentAuthenticationFailedException"/> с заданным сообщением.
        /// </summary>
        /// <param name="message">Сообщение, которое описывает исключение.</param>
        public AbonentAuthenticationFailedException(string message)
            : this(message, AuthenticationFailReason.Generic)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="AbonentAuthenticationFailedException"/> с заданной причиной исключения.
        /// </summary>
        /// <param name="reason">Причина ошибки аутентификации.</param>
        public AbonentAuthenticationFailedException(AuthenticationFailReason reason)
        {
            // No message is passed to the base here, so the cause is carried only by FailReason.
            // CertificateData stays null unless the caller assigns it after construction.
            this.FailReason = reason;
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="AbonentAuthenticationFailedException"/> с заданным сообщением и причиной ошибки.
        /// </summary>
        /// <param name="message">Сообщение, которое описывает исключение.</param>
        /// <param name="reason">Причина ошибки аутентификации.</param>
        public AbonentAuthenticationFailedException(string message, AuthenticationFailReason reason)
            : base(message)
        {
            // The message-only constructor also ends here, with Generic as the reason. So any
            // exception built with a message has an explicit FailReason rather than the enum's
            // default. Only the parameterless and serialization constructors leave FailReason
            // unassigned.
            this.FailReason = reason;
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="AbonentAuthenticationFailedException"/> с заданным сообщением и ссылкой на внутреннее исключение, которое является причиной этого исключения.
        /// </summary>
        /// <param name="message">Сообщение, которое описывает исключение.</param>
        /// <param name="inner">Исключение, являющееся причиной текущего исключения.</param>
        public AbonentAuthenticationFailedException(string message, Exception inner)
            : this(message, AuthenticationFailReason.Generic, inner)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="AbonentAuthenticationFailedException" /> с заданным сообщением, причиной ошибки
        /// и ссылкой на внутреннее исключение, которое является причиной этого исключения.
        /// </summary>
        /// <param name="message">Сообщение, которое описывает исключение.</param>
        /// <param name="reason">Причина ошибки аутентификации.</param>
        /// <param name="inner">Исключение, являющееся причиной текущего исключения.</param>
        public AbonentAuthenticationFailedException(string message, AuthenticationFailReason reason, Exception inner) : base(message, inner)
        {
            // The message-and-inner constructor also ends here, with Generic as the reason. No
            // constructor sets CertificateData. Code that rejects a certificate must assign its
            // Base64 data to the property after creating the exception, or the data is lost.
            this.FailReason = reason;
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="AbonentAuthenticationFailedException"/> с параметрами сериализации.
        /// </summary>
        /// <param name="info">Объект, который содержит сериализованные свойства объекта.</param>
        /// <param name="context">Контекст, в котором производится сериализация.</param>
        protected AbonentAuthenticationFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Возвращает или задает причину ошибки аутентификации.
        /// </summary>
        public AuthenticationFailReason FailReason { get; set; }

        /// <summary>
        /// Возвращает или задает представление в Base64 сертификата, если аутентификация на сервере не прошла в связи с предъявлением недействительного сертификата.
        /// </summary>
        public string CertificateData { get; set; }
    }
}
