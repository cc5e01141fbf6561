using System;
using System.Runtime.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Exceptions
{
    /// <summary>
    /// Исключение, сообщающее об ошибке удаления оператора ЭДО.
    /// </summary>
    [Serializable]
    public class CRMOperatorRemovingException : CRMException
    {
        /// <summary>
        /// Инициализация класса CRMOperatorRemovingException
        /// </summary>
        public CRMOperatorRemovingException() { }

        /// <summary>
        /// Инициализация класса CRMOperatorRemovingException 
        /// </summary>
        /// <param name="message">Описание ошибки.</param>
        public CRMOperatorRemovingException(string message) : base(message) { }

        /// <summary>
        /// Инициализация класса CRMOperatorRemovingException 
        /// </summary>
        /// <param name="message">Описание ошибки.</param>
        /// <param name="inner">Внутреннее исключение, вызвавшее текущее исключение.</param>
        public CRMOperatorRemovingException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Инициализация класса CRMOperatorRemovingException
        /// </summary>
        /// <param name="info">Объект SerializationInfo, в котором хранятся сериализованные данные объекта.</param>
        /// <param name="context">Объект StreamingContext, который содержит поток, связанный с объектом.</param>
        protected CRMOperatorRemovingException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
