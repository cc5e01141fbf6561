using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    [Serializable]
    public class Cabinet
    {
        /// <summary>
        /// Copietr constructor
        /// </summary>
        /// <param name="cabinet">Cabinet</param>
        public Cabinet(Cabinet cabinet)
        {
            Blocked = cabinet.Blocked;
            CreationDateTime = cabinet.CreationDateTime;
            EdxClientId = cabinet.EdxClientId;
            Id = cabinet.Id;
            Inn = cabinet.Inn;
            Kpp = cabinet.Kpp;
            Name = cabinet.Name;
            PartnerExternalId = cabinet.PartnerExternalId;
            CabinetCertificateStatus = cabinet.CabinetCertificateStatus;
        }

        public Cabinet()
        {
        }

        /// <summary>
        /// Идентификатор кабинета.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Наименование кабинета.
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// ИНН абонента.
        /// </summary>
        public String Inn { get; set; }

        /// <summary>
        /// КПП абонента.
        /// </summary>
        public String Kpp { get; set; }

        /// <summary>
        /// Признак блокировки кабинета.
        /// </summary>
        public bool Blocked { get; set; }

        /// <summary>
        /// Дата создания кабинета.
        /// </summary>
        public DateTime? CreationDateTime { get; set; }

        /// <summary>
        /// Идентификатор оператора ЭДО.
        /// </summary>
        public String EdxClientId { get; set; }

        /// <summary>
        /// Идентификатор кабинета в ИС партнера.
        /// </summary>
        public String PartnerExternalId { get; set; }

        /// <summary>
        /// Статус сертификата (комбинация битовых полей)
        /// </summary>
        public CertificateFilterFlag CabinetCertificateStatus { get; set; }
    }
}
