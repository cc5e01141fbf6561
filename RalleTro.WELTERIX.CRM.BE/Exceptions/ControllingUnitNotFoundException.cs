using System;
using System.Runtime.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Exceptions
{
    /// <summary>
    /// Исключение, сообщающее о том, что контролирующий орган с заданным иденификатором не найден.
    /// </summary>
    [Serializable]
    public class ControllingUnitNotFoundException : CRMException
    {
        /// <summary>
        /// Инициализация класса ControllingUnitNotFoundException
        /// </summary>
        public ControllingUnitNotFoundException() { }

        /// <summary>
        /// Инициализация класса ControllingUnitNotFoundException
        /// </summary>
        /// <param name="message">Описание ошибки.</param>
        public ControllingUnitNotFoundException(string message) : base(message) { }

        /// <summary>
        /// Инициализация класса ControllingUnitNotFoundException 
        /// </summary>
        /// <param name="message">Описание ошибки.</param>
        /// <param name="inner">Внутреннее исключение, вызвавшее текущее исключение.</param>
        public ControllingUnitNotFoundException(string message, Exception inner) : base(message, inner) { }
 
        /// <summary>
        /// Инициализация класса ControllingUnitNotFoundException 
        /// </summary>
        /// <param name="info">Объект SerializationInfo, в котором хранятся сериализованные данные объекта.</param>
        /// <param name="context">Объект StreamingContext, который содержит поток, связанный с объектом.</param>
        protected ControllingUnitNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
