/*
 * Holds one certificate as raw stored values (encoded bytes, thumbprint, serial number, public
 * key) plus optional parsed CertificateDetails, and answers display questions about it.
 * X509Certificate2 is built lazily from CertificateData and feeds CertificateSubject, which in
 * turn feeds the subject-field getters. Most getters return a non-empty CertificateDetails value
 * first and only then parse the subject through CertificateUtil. Usage is a flag set exposed
 * through one boolean property per flag and summarised by UsageText. Date, e-mail, organization,
 * SNILS, FL63 and validity getters catch every exception and return a fixed placeholder text or
 * false.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using RalleTro.WELTERIX.Common.Configuration;
using RalleTro.WELTERIX.Common.Formatting;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Класс, содержащий информацию о сертификате
    /// </summary>
    [Serializable]
    public class Certificate : CertificateBase
    {
        /// <summary>
        /// Cache filled on the first read of X509Certificate2. Once set it is never rebuilt, so
        /// replacing CertificateData afterwards does not change the subject, issuer or dates read
        /// through it.
        /// </summary>
        private X509Certificate2 _x509Certificate2;

        /// <summary>
        /// Fallback subject, returned only while no X509Certificate2 can be built. It starts as an
        /// empty string, not null.
        /// </summary>
        private string _certificateSubject = string.Empty;

        /// <summary>
        /// Flags as last assigned. The Usage getter adds Any on every read and the boolean setters
        /// write that result back, so Any becomes stored once any of them runs.
        /// </summary>
        private CertificateUsageFlags usage;

        public override X509Certificate2 X509Certificate2
        {
            get
            {
                // Null or empty data leaves the cache null, so dependent getters fall back to
                // stored strings or placeholders. Bytes the constructor rejects make it throw on
                // every read, since nothing gets cached.
                if (_x509Certificate2 == null && CertificateData != null && CertificateData.Length > 0)
                {
                    _x509Certificate2 = new X509Certificate2(CertificateData);
                }

                return _x509Certificate2;
            }
        }

        /// <summary>
        /// Parsed fields that, when present and non-empty, take priority over the certificate and
        /// the subject string in the getters below.
        /// </summary>
        public CertificateDetails CertificateDetails { get; set; }

        /// <summary>
        /// Идентификатор сертификата в БД
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Идентификатор владельца сертификата в БД
        /// </summary>
        public Guid OwnerID { get; set; }

        /// <summary>
        /// Субъект
        /// </summary>
        public override string CertificateSubject
        {
            get
            {
                // Loaded certificate bytes win over any value assigned through the setter. The
                // setter only matters when CertificateData is null or empty.
                if (X509Certificate2 != null)
                    return X509Certificate2.Subject;
                else
                    return this._certificateSubject;
            }

            set
            {
                this._certificateSubject = value;
            }
        }

        /// <summary>
        /// Издатель
        /// </summary>
        public override string CertificateIssuer
        {
            get
            {
                // Issuer comes from details first, then from the certificate. There is no
                // subject-string fallback, so with neither the result is empty.
                if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.Issuer))
                    return CertificateDetails.Issuer;

                return X509Certificate2 == null ? string.Empty : X509Certificate2.Issuer;
            }
        }

        /// <summary>
        /// Отпечаток сертификата
        /// </summary>
        public byte[] CertificateThumbprint { get; set; }

        /// <summary>
        /// Серийный номер сертификата
        /// </summary>
        public byte[] CertificateSerialNumber { get; set; }

        /// <summary>
        /// Открытый ключ сертификата
        /// </summary>
        public byte[] CertificatePublicKey { get; set; }

        /// <summary>
        /// Encoded certificate bytes from which X509Certificate2 is built on first access.
        /// </summary>
        public override byte[] CertificateData { get; set; }

        /// <summary>
        /// Строковое представление отпечатка сертификата
        /// </summary>
        public override string CertificateThumbprintString
        {
            get
            {
                // A null thumbprint gives an empty string rather than null. CertificateComparer
                // therefore sees two certificates lacking both thumbprint and serial number as
                // equal.
                if (this.CertificateThumbprint != null)
                {
                    return HexUtil.BytesToHexString(this.CertificateThumbprint);
                }
                return string.Empty;
            }
            set
            {
                // Replaces the byte array with whatever HexUtil.HexStringToBytes returns for the
                // text; the getter formats those bytes back through HexUtil.
                CertificateThumbprint = HexUtil.HexStringToBytes(value);
            }
        }

        /// <summary>
        /// Строковое представление серийного номера сертификата
        /// </summary>
        public override string CertificateSerialNumberString
        {
            get
            {
                if (this.CertificateSerialNumber != null)
                {
                    return HexUtil.BytesToHexString(this.CertificateSerialNumber);
                }
                return string.Empty;
            }

            set
            {
                CertificateSerialNumber = HexUtil.HexStringToBytes(value);
            }
        }

        /// <summary>
        /// Строковое представление открытого ключа сертификата
        /// </summary>
        public override string CertificatePublicKeyString
        {
            get
            {
                if (this.CertificatePublicKey != null)
                {
                    return HexUtil.BytesToHexString(this.CertificatePublicKey);
                }
                return string.Empty;
            }
        }
        
        /// <summary>
        /// The getters from here through CertificateOgrn share one order: a non-empty
        /// CertificateDetails field first, else the matching CertificateUtil extractor applied to
        /// CertificateSubject, else an empty string when the subject is null or empty.
        /// </summary>
        public override string CertificateOwner
        {
            get
            {
                if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.CommonName))
                    return CertificateDetails.CommonName;

                return string.IsNullOrEmpty(CertificateSubject) ? 
                    string.Empty : CertificateUtil.ExtractCommonNameFromSubject(CertificateSubject);
            }
        }

        public override string CertificateSurName
        {
            get
            {
                if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.SurName))
                    return CertificateDetails.SurName;

                return string.IsNullOrEmpty(CertificateSubject) ? 
                    string.Empty : CertificateUtil.ExtractSurNameFromSubject(CertificateSubject);
            }
        }

        public override string CertificateGivenName
        {
            get
            {
                if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.GivenName))
                    return CertificateDetails.GivenName;

                return string.IsNullOrEmpty(CertificateSubject) ? 
                    string.Empty : CertificateUtil.ExtractGivenNameFromSubject(CertificateSubject);
            }
        }

        public override string CertificateCountryName
        {
            get
            {
                if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.CountryName))
                    return CertificateDetails.CountryName;

                return string.IsNullOrEmpty(CertificateSubject) ? 
                    string.Empty : CertificateUtil.ExtractCountryFromSubject(CertificateSubject);
            }
        }

        public override string CertificateLocalityName
        {
            get
            {
                if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.LocalityName))
                    return CertificateDetails.LocalityName;

                return string.IsNullOrEmpty(CertificateSubject) ? 
                    string.Empty : CertificateUtil.ExtractLocalityFromSubject(CertificateSubject);
            }
        }

        public override string CertificateStreetAddress
        {
            get
            {
                if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.StreetAddress))
                    return CertificateDetails.StreetAddress;

                return string.IsNullOrEmpty(CertificateSubject) ? 
                    string.Empty : CertificateUtil.ExtractStreetFromSubject(CertificateSubject);
            }
        }

        public override string CertificateStateOrProvinceName
        {
            get
            {
                if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.StateOrProvinceName))
                    return CertificateDetails.StateOrProvinceName;

                return string.IsNullOrEmpty(CertificateSubject) ? 
                    string.Empty : CertificateUtil.ExtractStateFromSubject(CertificateSubject);
            }
        }

        public override string CertificateInn
        {
            get
            {
                if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.Inn))
                    return CertificateDetails.Inn;

                return string.IsNullOrEmpty(CertificateSubject) ? 
                    string.Empty : CertificateUtil.ExtractInnFromSubject(CertificateSubject);
            }
        }

        public override string CertificateOgrn
        {
            get
            {
                if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.Ogrn))
                    return CertificateDetails.Ogrn;

                return string.IsNullOrEmpty(CertificateSubject) ? 
                    string.Empty : CertificateUtil.ExtractOgrnFromSubject(CertificateSubject);
            }
        }

        /// <summary>
        /// Reads always include Any, whatever value was assigned.
        /// </summary>
        public CertificateUsageFlags Usage
        {
            get
            {
                return usage | CertificateUsageFlags.Any;
            }

            set
            {
                usage = value;
            }
        }

        /// <summary>
        /// Lists enabled usages as comma-separated Russian phrases in a fixed order. Example: with
        /// Authentication and Exchange set, the builder holds "аутентификация, шифрование (для
        /// фнс), ". Cutting the last two characters and upper-casing the first letter gives
        /// "Аутентификация, шифрование (для фнс)".
        /// </summary>
        public string UsageText
        {
            get
            {
                var sb = new StringBuilder(256);

                if (UsingForAuthentication)
                    sb.Append("аутентификация, ");

                if (UsingForDirectorSignature)
                    sb.Append("подпись директора (для ФНС), ");

                if (UsingForAccountantSignature)
                    sb.Append("подпись бухгалтера (для ФНС), ");

                if (UsingForExchange)
                    sb.Append("шифрование (для фнс), ");

                if (UsingForDirectorSignaturePfr)
                    sb.Append("подпись директора (для ПФР), ");

                if (UsingForAccountantSignaturePfr)
                    sb.Append("подпись бухгалтера (для ПФР), ");

                if (UsingForExchangePfr)
                    sb.Append("шифрование (для ПФР), ");

                if (UsingForFss)
                    sb.Append("шифрование и подпись (для ФСС), ");

                if (UsingForTogs)
                    sb.Append("шифрование и подпись Росстат, ");

                // When no usage flag is set the result is null, not an empty string.
                if (sb.Length == 0)
                    return null;

                // Every fragment ends in ", ", so cutting two characters removes only the final
                // separator.
                sb.Length -= 2;
                sb[0] = Char.ToUpper(sb[0]);
                return sb.ToString();
            }
        }

        public string Comment { get; set; }

        /// <summary>
        /// True when any of the four director or accountant signature flags in sigType is also
        /// enabled here; other flags in sigType, such as FSS or exchange, are not looked at.
        /// Example: sigType with DirectorSignature and PfrAccountantSignature, on a certificate
        /// that has only PfrAccountantSignature, fails the first three checks and returns true at
        /// the fourth.
        /// </summary>
        public bool CheckUsingForSignature(CertificateUsageFlags sigType)
        {
            if (sigType.HasFlag(CertificateUsageFlags.DirectorSignature) && UsingForDirectorSignature)
                return true;

            if (sigType.HasFlag(CertificateUsageFlags.AccountantSignature) && UsingForAccountantSignature)
                return true;

            if (sigType.HasFlag(CertificateUsageFlags.PfrDirectorSignature) && UsingForDirectorSignaturePfr)
                return true;

            if (sigType.HasFlag(CertificateUsageFlags.PfrAccountantSignature) && UsingForAccountantSignaturePfr)
                return true;

            return false;
        }

        /// <summary>
        /// Unlike CheckUsingForSignature, this also counts the combined FSS flag as a signature
        /// use.
        /// </summary>
        public bool UsingForSignature
        {
            get
            {
                return UsingForDirectorSignature || UsingForAccountantSignature || UsingForDirectorSignaturePfr ||
                       UsingForAccountantSignaturePfr || UsingForFss;
            }
        }

        /// <summary>
        /// Each UsingFor property below reads or toggles one flag through Usage. Setting true ORs
        /// the flag in, setting false clears it with AND-NOT, and all other flags are kept.
        /// </summary>
        public bool UsingForDirectorSignature
        {
            get
            {
                return Usage.HasFlag(CertificateUsageFlags.DirectorSignature);
            }

            set
            {
                if (value)
                    Usage |= CertificateUsageFlags.DirectorSignature;
                else
                    Usage &= ~CertificateUsageFlags.DirectorSignature;
            }
        }

        public bool UsingForDirectorSignaturePfr
        {
            get
            {
                return Usage.HasFlag(CertificateUsageFlags.PfrDirectorSignature);
            }

            set
            {
                if (value)
                    Usage |= CertificateUsageFlags.PfrDirectorSignature;
                else
                    Usage &= ~CertificateUsageFlags.PfrDirectorSignature;
            }
        }

        public bool UsingForAccountantSignature
        {
            get
            {
                return Usage.HasFlag(CertificateUsageFlags.AccountantSignature);
            }

            set
            {
                if (value)
                    Usage |= CertificateUsageFlags.AccountantSignature;
                else
                    Usage &= ~CertificateUsageFlags.AccountantSignature;
            }
        }

        public bool UsingForAccountantSignaturePfr
        {
            get
            {
                return Usage.HasFlag(CertificateUsageFlags.PfrAccountantSignature);
            }

            set
            {
                if (value)
                    Usage |= CertificateUsageFlags.PfrAccountantSignature;
                else
                    Usage &= ~CertificateUsageFlags.PfrAccountantSignature;
            }
        }

        public bool UsingForExchange
        {
            get
            {
                return Usage.HasFlag(CertificateUsageFlags.Exchange);
            }

            set
            {
                if (value)
                    Usage |= CertificateUsageFlags.Exchange;
                else
                    Usage &= ~CertificateUsageFlags.Exchange;
            }
        }

        /// <summary>
        /// FSS signature and exchange share one flag, so they are set or cleared together.
        /// </summary>
        public bool UsingForFss
        {
            get
            {
                return Usage.HasFlag(CertificateUsageFlags.FssSignatureAndFssExchange);
            }

            set
            {
                if (value)
                    Usage |= CertificateUsageFlags.FssSignatureAndFssExchange;
                else
                    Usage &= ~CertificateUsageFlags.FssSignatureAndFssExchange;
            }
        }

        public bool UsingForExchangePfr
        {
            get
            {
                return Usage.HasFlag(CertificateUsageFlags.PfrExchange);
            }

            set
            {
                if (value)
                    Usage |= CertificateUsageFlags.PfrExchange;
                else
                    Usage &= ~CertificateUsageFlags.PfrExchange;
            }
        }

        public bool UsingForTogs
        {
            get
            {
                return Usage.HasFlag(CertificateUsageFlags.TogsSignatureAndExchange);
            }

            set
            {
                if (value)
                    Usage |= CertificateUsageFlags.TogsSignatureAndExchange;
                else
                    Usage &= ~CertificateUsageFlags.TogsSignatureAndExchange;
            }
        }

        public bool UsingForAuthentication
        {
            get
            {
                return Usage.HasFlag(CertificateUsageFlags.Authentication);
            }

            set
            {
                if (value)
                    Usage |= CertificateUsageFlags.Authentication;
                else
                    Usage &= ~CertificateUsageFlags.Authentication;
            }
        }
        
        /// <summary>
        /// Formats the issue date as dd.MM.yyyy, taken from CertificateDetails.IssueDate when
        /// present, else from the certificate's NotBefore. With no certificate, reading NotBefore
        /// throws and the placeholder is returned.
        /// </summary>
        public string IssueDate
        {
            get
            {
                var result = "Не удалось получить значение";
                
                try
                {
                    if (CertificateDetails != null && CertificateDetails.IssueDate != null)
                        result = DateTimeUtil.DateToString(CertificateDetails.IssueDate.Value, "dd.MM.yyyy");
                    else
                        result = DateTimeUtil.DateToString(X509Certificate2.NotBefore, "dd.MM.yyyy");
                }
                catch (Exception)
                {
                }

                return result;
            }
        }

        /// <summary>
        /// Reads only the certificate's NotAfter and never consults CertificateDetails, so without
        /// certificate bytes the placeholder comes back.
        /// </summary>
        public override string ExpireDate
        {
            get
            {
                var result = "Не удалось получить значение";

                try
                {
                    result = DateTimeUtil.DateToString(X509Certificate2.NotAfter, "dd.MM.yyyy");
                }
                catch(Exception)
                {
                }

                return result;
            }
        }

        /// <summary>
        /// A non-empty e-mail in details is returned directly. Otherwise the certificate's e-mail
        /// name is read, and any exception, including a missing certificate, leaves the
        /// placeholder.
        /// </summary>
        public string Email
        {
            get
            {
                var result = "Не удалось получить значение";

                try
                {
                    if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.Email))
                        return CertificateDetails.Email;

                    result = X509Certificate2.GetNameInfo(X509NameType.EmailName, false);
                }
                catch (Exception)
                {
                }

                return result;
            }
        }

        /// <summary>
        /// Falls back to parsing CertificateSubject, which is the stored string when no certificate
        /// bytes exist.
        /// </summary>
        public string Organization
        {
            get
            {
                var result = "Не удалось получить значение";

                try
                {
                    if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.OrganizationName))
                        return CertificateDetails.OrganizationName;

                    result = CertificateUtil.ExtractOrganizatonNameFromSubject(CertificateSubject);
                }
                catch (Exception)
                {
                }

                return result;
            }
        }

        public override string Snils
        {
            get
            {
                var result = "Не удалось получить значение";

                try
                {
                    if (CertificateDetails != null && !string.IsNullOrEmpty(CertificateDetails.Snils))
                        return CertificateDetails.Snils;

                    result = CertificateUtil.ExtractSnilsFromSubject(CertificateSubject);
                }
                catch (Exception)
                {
                }

                return result;
            }
        }

        /// <summary>
        /// With details present, a non-empty SNILS is enough; otherwise CertificateUtil.IsFl63
        /// checks the subject. Without details and with a null subject the result stays false, as
        /// it does when any call throws.
        /// </summary>
        public override bool IsFl63
        {
            get
            {
                bool result = false;
                try
                {
                    if (CertificateDetails != null)
                    {
                        result = !string.IsNullOrEmpty(CertificateDetails.Snils) || CertificateUtil.IsFl63(CertificateSubject);
                    }
                    else if (CertificateSubject != null)
                    {
                        result = CertificateUtil.IsFl63(CertificateSubject);
                    }
                }
                catch (Exception)
                {
                }

                return result;
            }
        }
        
        /// <summary>
        /// A global configuration switch returns true before any check. Otherwise the certificate
        /// is valid when the current local time lies between NotBefore and NotAfter, both ends
        /// inclusive. A missing certificate throws, the exception is swallowed, and the result is
        /// false.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (CertificateValidationRulesSettingsAppConfig.Instance.AllTrustValidationDisabled)
                    return true;

                bool result = false;
                try
                {
                    result = (DateTime.Now >= X509Certificate2.NotBefore && DateTime.Now <= X509Certificate2.NotAfter);
                }
                catch (Exception)
                {
                }

                return result;
            }
        }

        /// <summary>
        /// Plain stored flags that replace the base auto-properties without extra logic.
        /// </summary>
        public override bool IsCloud { get; set; }

        public override bool PinRequired { get; set; }

        public bool IsDefault { get; set; }
    }
}
