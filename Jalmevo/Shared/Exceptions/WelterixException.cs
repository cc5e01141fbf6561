using System;
using System.Runtime.Serialization;

namespace Jalmevo.Shared.Exceptions
{
    [Serializable]
    public class WelterixException : Exception
    {
        private string _id = Guid.NewGuid().ToString();

        public WelterixException()
        {
        }

        public WelterixException(string message)
            : base(message)
        {
        }

        public WelterixException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected WelterixException(
            SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Уникальный идентификатор
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Установите в true, если ошибка уже залоггирована
        /// </summary>
        public bool IsAlreadyLogged { get; set; }

        /// <summary>
        /// Кастомный текст сообщения, которое выводится в асинхронной обработке
        /// </summary>
        public string CustomMessageForAsyncOutput { get; set; }
    }
}
