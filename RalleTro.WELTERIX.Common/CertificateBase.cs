/*
 * Abstract certificate description made of virtual auto-properties: raw data, hex strings, subject
 * fields, dates and flags. Subclasses such as Certificate override these with computed getters.
 * Equality goes through CertificateComparer, so two instances of any concrete types are equal when
 * their thumbprint and serial-number strings match.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Базовый класс, описывающий сертификат
    /// </summary>
    [Serializable]
    public abstract class CertificateBase : ICertificate
    {
        /// <summary>
        /// The private setter is never called in this class, so the value stays null unless a
        /// subclass overrides the property.
        /// </summary>
        public virtual X509Certificate2 X509Certificate2 { get; private set; }

        public virtual byte[] CertificateData { get; set; }

        public virtual string CertificateThumbprintString { get; set; }

        public virtual string CertificateSerialNumberString { get; set; }

        public virtual string CertificatePublicKeyString { get; private set; }

        public virtual string CertificateSubject { get; set; }

        public virtual string CertificateIssuer { get; set; }

        public virtual string BeforeDate { get; set; }

        public virtual string ExpireDate { get; set; }

        public virtual bool IsFl63 { get; set; }

        public virtual bool IsCloud { get; set; }

        public virtual bool PinRequired { get; set; }

        public virtual string CertificateOwner { get; set; }

        public virtual string CertificateSurName { get; set; }

        public virtual string CertificateGivenName { get; set; }

        public virtual string CertificateCountryName { get; set; }

        public virtual string CertificateLocalityName { get; set; }

        public virtual string CertificateStreetAddress { get; set; }

        public virtual string CertificateStateOrProvinceName { get; set; }

        public virtual string CertificateInn { get; set; }

        public virtual string CertificateOgrn { get; set; }

        public virtual string Snils { get; set; }

        public virtual bool IsTis { get; set; }

        /// <summary>
        /// Anything that is not a CertificateBase, including null, is unequal. Otherwise a new
        /// comparer checks the two hex-string properties as the subclass computes them.
        /// </summary>
        public override bool Equals(object obj)
        {
            var cert = obj as CertificateBase;

            if (cert == null)
                return false;

            var certComparer = new CertificateComparer();
            return certComparer.Equals(this, cert);
        }
    }
}
