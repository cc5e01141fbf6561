using System;

namespace RalleTro.WELTERIX.CRM.BE.CriticalNotification
{
    /// <summary>
    /// Критичный алерт.
    /// </summary>
    public class CriticalNotification
    {
        /// <summary>
        /// Заголовок алерта.
        /// </summary>
        public String Title { get; set; }
        /// <summary>
        /// Дата актуальности алерта.
        /// </summary>
        public DateTime ExpirationDate { get; set; }
        /// <summary>
        /// Тип критичного алерта.
        /// </summary>
        public CriticalNotificationType Type { get; set; }
        /// <summary>
        /// URL ссылки на продление того документа, для которого формируется алерт.
        /// </summary>
        public string RenewUrl { get; set; }
    }
}
