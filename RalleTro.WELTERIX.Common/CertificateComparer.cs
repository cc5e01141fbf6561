/*
 * Equality comparer that identifies certificates by thumbprint string plus serial-number string.
 * It accepts null arguments and null strings, and its hash combines both strings so that equal
 * pairs hash alike.
 */
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common
{
    public class CertificateComparer : IEqualityComparer<CertificateBase>
    {
        #region IEqualityComparer<Certificate> Members

        public bool Equals(CertificateBase x, CertificateBase y)
        {
            if (ReferenceEquals(x, y))
                return true;

            if (ReferenceEquals(x, null) || ReferenceEquals(y, null))
                return false;

            // Ordinal string equality, so a null string and an empty string count as different.
            return x.CertificateThumbprintString == y.CertificateThumbprintString && x.CertificateSerialNumberString == y.CertificateSerialNumberString;
        }

        public int GetHashCode(CertificateBase certificate)
        {
            if (ReferenceEquals(certificate, null)) 
                return 0;

            var thumbprintHash = certificate.CertificateThumbprintString == null ? 0 : certificate.CertificateThumbprintString.GetHashCode();
            var serialnumberHash = certificate.CertificateSerialNumberString == null ? 0 : certificate.CertificateSerialNumberString.GetHashCode();

            // The two hashes are combined with XOR; a null string contributes 0.
            return thumbprintHash ^ serialnumberHash;
        }

        #endregion
    }
}
