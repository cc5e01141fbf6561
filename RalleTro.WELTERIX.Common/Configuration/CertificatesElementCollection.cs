/*
 * Configuration collection of CertificateElement entries. Each entry is keyed by the hash code of
 * its serial number concatenated with its thumbprint, so entries that repeat both values share a
 * key.
 */
namespace RalleTro.WELTERIX.Common.Configuration
{
    using System.Configuration;

    public class CertificatesElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new CertificateElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            CertificateElement e = (CertificateElement)element;
            return (e.SerialNumber + e.Thumbprint).GetHashCode();
        }
    }
}
