namespace RalleTro.WELTERIX.CRM.BE.Partners
{
    /// <summary>
    /// Информация о предпочтениях партнёра при создании
    /// новой записи в регистрационной форме
    /// </summary>
    public class PartnerPreferences
    {
        /// <summary>
        /// Признак необходимости автоматического добавления новых записей
        /// в список контактов партнёра
        /// </summary>
        public bool AutoAddToContacts { get; set; }

        /// <summary>
        /// Признак необходимости отображения галочки "Лицензия"
        /// в регистрационной форме
        /// </summary>
        public bool ShowLicense { get; set; }

        /// <summary>
        /// Код тарифа по-умолчанию
        /// </summary>
        public string TariffCodeByDefault { get; set; }

        /// <summary>
        /// Лимит по тарифу по-умолчанию
        /// </summary>
        public long TariffDefaultLimit { get; set; }

        /// <summary>
        /// Признак необходимости отправки данных о регистрации на Email
        /// </summary>
        public bool SendCredentialsViaEmail { get; set; }

        /// <summary>
        /// Признак необходимости подтверждения нового черновика на Email.
        /// </summary>
        public bool ConfirmDraftByEmail { get; set; }

        /// <summary>
        /// Признак необходимости отправки на Email уведомления о новой заявке
        /// от клиента партнера.
        /// </summary>
        public bool SendNewRequestNotification { get; set; }

        /// <summary>
        /// Признак необходимости присваивания тарифа по-умолчанию
        /// </summary>
        public bool AssignDefaultTariff { get; set; }

        /// <summary>
        /// Признак необходимости отображения ссылки
        /// "получить сертификат с сайта ИФНС" в регистрационной форме.
        /// </summary>
        public bool ShowGetCertificateLink { get; set; }

        /// <summary>
        /// Email, на который будет отправляться уведомление
        /// о новой заявке от клиента партнера.
        /// </summary>
        public string NewRequestNotificationEmail { get; set; }

        /// <summary>
        /// Email, для приема рекомендаций и отзывов от пользователей.
        /// </summary>
        public string FeedbackEmail { get; set; }
    }
}
