/*
 * Bit flags with one bit per usage, combined with |; for example DirectorSignature | Exchange is
 * 17.
 */
using System;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Назначения сертификата.
    /// </summary>
    [Flags]
    public enum CertificateUsageFlags
    {
        /// <summary>
        /// Because Any is 0, it cannot be tested with &amp; or HasFlag; compare with == instead.
        /// </summary>
        Any = 0,
        DirectorSignature = 1,
        AccountantSignature = 2,
        PfrDirectorSignature = 4,
        PfrAccountantSignature = 8,
        Exchange = 16,
        FssSignatureAndFssExchange = 32,
        PfrExchange = 64,
        TogsSignatureAndExchange = 128,
        Authentication = 256
    }
}
