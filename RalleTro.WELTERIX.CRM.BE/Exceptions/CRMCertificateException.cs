using System;
using System.Runtime.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Exceptions
{
    /// <summary>
    /// Исключение, сообщающее об ошибкe, возникшей в связи с сертификатом УКЭП.
    /// </summary>
    [Serializable]
    public class CRMCertificateException : CRMException
    {
        /// <summary>
        /// Инициализация класса CRMCertificateException
        /// </summary>
        public CRMCertificateException() { }

        /// <summary>
        /// Инициализация класса CRMCertificateException 
        /// </summary>
        /// <param name="message">Описание ошибки.</param>
        public CRMCertificateException(string message) : base(message) { }

        /// <summary>
        /// Инициализация класса CRMCertificateException 
        /// </summary>
        /// <param name="message">Описание ошибки.</param>
        /// <param name="inner">Внутреннее исключение, вызвавшее текущее исключение.</param>
        public CRMCertificateException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Инициализация класса CRMCertificateException
        /// </summary>
        /// <param name="info">Объект SerializationInfo, в котором хранятся сериализованные данные объекта.</param>
        /// <param name="context">Объект StreamingContext, который содержит поток, связанный с объектом.</param>
        protected CRMCertificateException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
