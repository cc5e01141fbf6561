using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Информация о контакте черновика заявки.
    /// </summary>
    public class RegistrationRequestDraftContact
    {
        /// <summary>
        /// Идентификатор черновика заявки на регистрацию
        /// </summary>
        public Guid RequestDraftId { get; set; }

        /// <summary>
        /// Идентификатор оператора ЭДО в ИС ТТК КРИПТО.
        /// </summary>
        public string EdxClientId { get; set; }

        /// <summary>
        /// Тип операции с контактом
        /// </summary>
        public RegistrationRequestDraftContactOperation OperationType { get; set; }
    }
}
