using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Контейнер заявки CRM.
    /// </summary>
    public class Request
    {
        /// <summary>
        /// Уникальный идентификатор заявки в CRM.
        /// </summary>
        public Guid RequestId { get; set; }

        /// <summary>
        /// Тип объекта заявки.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Уникальный идентификатор заявки в системе-источнике.
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// Дата добавления заявки.
        /// </summary>
        public string AddedDate { get; set; }

        /// <summary>
        /// Дата изменения заявки.
        /// </summary>
        public string ChangedDate { get; set; }

        /// <summary>
        /// Описание статуса объекта сервиса CRM.
        /// </summary>
        public string StatusDescription { get; set; }

        /// <summary>
        /// Код ошибки объекта сервиса CRM.
        /// </summary>
        public int? ErrorCode { get; set; }

        /// <summary>
        /// Идентификатор статуса заявки.
        /// </summary>
        public int StatusId { get; set; }

        /// <summary>
        /// Тело запроса.
        /// </summary>
        public string RequestBody { get; set; }
    }
}
