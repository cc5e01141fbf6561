namespace RalleTro.WELTERIX.Common.Configuration
{
    /// <summary>
    /// Как проверяется цепочка доверия сертификата.
    /// </summary>
    public enum TrustChainValidationMode
    {
        TrustedRootCertificates
    }
}
