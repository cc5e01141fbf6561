/*
 * Layers per-property overrides over another ICertificateValidationRulesSettings. Each property
 * keeps a nullable field that stays null until set. A read returns the field when it is set and
 * otherwise asks the base object anew, so base changes show through for unset properties. The
 * reglament prefix list cannot be overridden and always comes from the base.
 */
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Configuration
{
    public class OverridableCertificateValidationRulesSettings : ICertificateValidationRulesSettings
    {
        private readonly ICertificateValidationRulesSettings _baseSettings;

        /// <summary>
        /// Once a property is set, its field cannot return to null, since setters take non-nullable
        /// values; the override then lasts for this object's lifetime.
        /// </summary>
        private bool? _ownTrustChainValidationDisabled;
        private TrustChainValidationMode? _ownTrustChainValidationMode;
        private bool? _ownRevocationListValidationDisabled;
        private bool? _ownRevocationListAvailableValidation;
        private bool? _ownAllTrustValidationDisabled;
        private bool? _ownFL63ValidationDisabled;
        private bool? _ownInnMismatchValidationDisabled;
        private bool? _ownCertificateBelongsToAnotherAbonentValidationDisabled;

        public OverridableCertificateValidationRulesSettings(ICertificateValidationRulesSettings baseSettings)
        {
            // No null check: a null base is stored and only fails, with NullReferenceException,
            // when a property without its own value is read.
            _baseSettings = baseSettings;
        }

        public bool TrustChainValidationDisabled
        {
            // Example: the base reports true. Before any set this returns true; after setting
            // false it returns false, whatever the base later reports.
            get { return _ownTrustChainValidationDisabled ?? _baseSettings.TrustChainValidationDisabled; }
            set { _ownTrustChainValidationDisabled = value; }
        }

        public TrustChainValidationMode TrustChainValidationMode
        {
            get { return _ownTrustChainValidationMode ?? _baseSettings.TrustChainValidationMode; }
            set { _ownTrustChainValidationMode = value; }
        }

        public bool RevocationListValidationDisabled
        {
            get { return _ownRevocationListValidationDisabled ?? _baseSettings.RevocationListValidationDisabled; }
            set { _ownRevocationListValidationDisabled = value; }
        }

        public bool RevocationListAvailableValidation
        {
            get { return _ownRevocationListAvailableValidation ?? _baseSettings.RevocationListAvailableValidation; }
            set { _ownRevocationListAvailableValidation = value; }
        }

        public bool AllTrustValidationDisabled
        {
            get { return _ownAllTrustValidationDisabled ?? _baseSettings.AllTrustValidationDisabled; }
            set { _ownAllTrustValidationDisabled = value; }
        }
        
        public bool FL63ValidationDisabled
        {
            get{ return _ownFL63ValidationDisabled ?? _baseSettings.FL63ValidationDisabled; }
            set { _ownFL63ValidationDisabled = value; }
        }            

        public bool InnMismatchValidationDisabled
        {
            get { return _ownInnMismatchValidationDisabled ?? _baseSettings.InnMismatchValidationDisabled; }
            set { _ownInnMismatchValidationDisabled = value; }
        }            

        public bool CertificateBelongsToAnotherAbonentValidationDisabled
        {
            get { return _ownCertificateBelongsToAnotherAbonentValidationDisabled ?? _baseSettings.CertificateBelongsToAnotherAbonentValidationDisabled; }
            set { _ownCertificateBelongsToAnotherAbonentValidationDisabled = value; }
        }

        public IEnumerable<string> GetFL63ValidationDisableReglaments()
        {
            // Forwarded unchanged; IsFL63CheckNeededForReglament on this object uses the
            // overridden FL63ValidationDisabled together with these base prefixes.
            return _baseSettings.GetFL63ValidationDisableReglaments();
        }
    }
}
