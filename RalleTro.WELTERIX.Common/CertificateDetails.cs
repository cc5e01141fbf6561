/*
 * A data holder with public settable properties and no logic. Nothing is validated or derived, so
 * every string stays null and Id stays Guid.Empty until a caller fills them in.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Сведения, извлечённые из сертификата или из строки его субъекта.
    /// </summary>
    [Serializable]
    public class CertificateDetails
    {
        public Guid Id { get; set; }

        /// <summary>
        /// No property is computed from this certificate, so it can be null, or disagree with the
        /// string fields, depending on what the caller set.
        /// </summary>
        public X509Certificate2 Certificate { get; set; }

        /// <summary>
        /// Nullable, so an unknown issue date can be stored as null.
        /// </summary>
        public DateTime? IssueDate { get; set; }

        public string Issuer { get; set; }

        public string CommonName { get; set; }

        public string SurName { get; set; }

        public string GivenName { get; set; }

        public string CountryName { get; set; }

        public string LocalityName { get; set; }

        public string StreetAddress { get; set; }

        public string StateOrProvinceName { get; set; }

        public string OrganizationUnitName { get; set; }

        public string OrganizationName { get; set; }

        public string Title { get; set; }

        public string Inn { get; set; }

        public string Ogrn { get; set; }

        public string Snils { get; set; }

        public string RnsFss { get; set; }

        public string KpFss { get; set; }

        public string Email { get; set; }
    }
}
