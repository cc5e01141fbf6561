using System;
using System.Runtime.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Exceptions
{
    /// <summary>
    /// Исключение, сообщающее о том, что контролирующий орган с таким идентификатором уже существует.
    /// </summary>
    [Serializable]
    public class ControllingUnitAlreadyExistsException : CRMException
    {
        /// <summary>
        /// Инициализация класса ControllingUnitAlreadyExistsException
        /// </summary>
        public ControllingUnitAlreadyExistsException() { }

        /// <summary>
        /// Инициализация класса ControllingUnitAlreadyExistsException
        /// </summary>
        /// <param name="message">Описание ошибки.</param>
        public ControllingUnitAlreadyExistsException(string message) : base(message) { }

        /// <summary>
        /// Инициализация класса ControllingUnitAlreadyExistsException
        /// </summary>
        /// <param name="message">Описание ошибки.</param>
        /// <param name="inner">Внутреннее исключение, вызвавшее текущее исключение.</param>
        public ControllingUnitAlreadyExistsException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Инициализация класса ControllingUnitAlreadyExistsException
        /// </summary>
        /// <param name="info">Объект SerializationInfo, в котором хранятся сериализованные данные объекта.</param>
        /// <param name="context">Объект StreamingContext, который содержит поток, связанный с объектом.</param>
        protected ControllingUnitAlreadyExistsException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
