using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Результат успешной отправки контакта на e-mail.
    /// </summary>
    public class SendContactResult
    {
        /// <summary>
        /// Тип результата успешной отправки контакта на e-mail.
        /// </summary>
        public SendContactResultType Type { get; set; }

        /// <summary>
        /// Идентификатор пары контактов симметричных прав доступа.
        /// </summary>
        public Guid ContactPairId { get; set; }
    }
}
