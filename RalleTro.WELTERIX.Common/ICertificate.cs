using System.Security.Cryptography.X509Certificates;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Сертификат: то, по чему его ищут и сравнивают.
    /// </summary>
    public interface ICertificate
    {
        X509Certificate2 X509Certificate2 { get; }

        string CertificateThumbprintString { get; set; }

        string CertificateSerialNumberString { get; set; }

        string CertificateSubject { get; set; }
    }
}
