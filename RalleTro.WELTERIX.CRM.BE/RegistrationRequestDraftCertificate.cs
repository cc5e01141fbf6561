using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Информация о сертификате черновика заявки на регистрацию
    /// </summary>
    public class RegistrationRequestDraftCertificate
    {
        /// <summary>
        /// Идентификатор сертификата черновика заявки на регистрацию
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Идентификатор черновика заявки на регистрацию
        /// </summary>
        public Guid RequestDraftId { get; set; }

        /// <summary>
        /// Бинарное содержимое сертификата
        /// </summary>
        public Byte[] CertificateData { get; set; }

        /// <summary>
        /// Описание сертификата
        /// </summary>
        public RalleTro.WELTERIX.Common.CertificateDetails Details { get; set; }

        /// <summary>
        /// Статус сертификата
        /// </summary>
        public string CertificateStatusMessage { get; set; }

        /// <summary>
        /// Информация о сертификате представленная в баслковых флагах.
        /// </summary>
        public CertificateFilterFlag CertificateStatusFlag { get; set; }
    }
}
