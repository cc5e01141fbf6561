using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Пресет фильтра черновиков заявок на регистрацию
    /// </summary>
    [Serializable]
    public class RegistrationRequestDraftFilterPreset
    {
        /// <summary>
        /// .ctor
        /// </summary>
        public RegistrationRequestDraftFilterPreset()
        {
            IsCreate = true;
            IsUpdate = true;
            CreatedByAbonent = true;
            CreatedByPartner = true;
        }

        /// <summary>
        /// ИНН
        /// </summary>
        public string Inn { get; set; }

        /// <summary>
        /// КПП
        /// </summary>
        public string Kpp { get; set; }

        /// <summary>
        /// Jalmevo ID
        /// </summary>
        public string JalmevoId { get; set; }

        /// <summary>
        /// Дата создания с
        /// </summary>
        public DateTime? CreationDateSince { get; set; }

        /// <summary>
        /// Дата создания по
        /// </summary>
        public DateTime? CreationDateUntil { get; set; }

        /// <summary>
        /// Признак "Создание"
        /// </summary>
        public bool IsCreate { get; set; }

        /// <summary>
        /// Признак "Изменение"
        /// </summary>
        public bool IsUpdate { get; set; }

        /// <summary>
        /// Признак того, что черновик создан абонентом
        /// </summary>
        public bool CreatedByAbonent { get; set; }

        public bool CreatedByPartner { get; set; }
    }
}
