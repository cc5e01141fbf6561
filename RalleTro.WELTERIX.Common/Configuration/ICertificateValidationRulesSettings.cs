/*
 * A read-only contract for switches that turn certificate checks off, the trust chain mode and the
 * list from GetFL63ValidationDisableReglaments. Nothing here sets values, so implementations
 * decide where they come from.
 */
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Configuration
{
    public interface ICertificateValidationRulesSettings
    {
        bool TrustChainValidationDisabled { get; }

        TrustChainValidationMode TrustChainValidationMode { get; }

        bool RevocationListValidationDisabled { get; }

        bool RevocationListAvailableValidation { get; }

        bool AllTrustValidationDisabled { get; }

        bool FL63ValidationDisabled { get; }

        bool InnMismatchValidationDisabled { get; }

        bool CertificateBelongsToAnotherAbonentValidationDisabled { get; }

        IEnumerable<string> GetFL63ValidationDisableReglaments();
    }
}
