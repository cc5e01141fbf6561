/*
 * Reads certificate validation switches from an app.config section and exposes them through
 * ICertificateValidationRulesSettings. The nested elements mirror the XML tree. TrustValidation
 * holds the chain, revocation list and list-availability children, FL63Validation holds a list of
 * reglament prefixes, and two more elements each carry a single flag.
 * CertificateValidationRulesSettingsAppConfig loads the section once by name, falls back to an
 * empty section, and flattens the tree into flags. The static members on the section class forward
 * to its shared Instance. The extension method combines those flags and prefixes to decide whether
 * the FL63 check runs for a given reglament name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Collections;

namespace RalleTro.WELTERIX.Common.Configuration
{
    /// <summary>
    /// Element-typed properties of a section are created on demand, so on a section loaded from an
    /// empty tag or built with new, every child element exists and every disabled flag reads false.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1010:CollectionsShouldImplementGenericInterface", Justification = "Данный класс просто обертка для ConfigurationSection, он должен только выдавать значения настроек")]
    public class CertificateValidationRulesSettings : ConfigurationSection
    {
        public static CertificateValidationRulesSettings GetSection(string sectionName)
        {
            // ConfigurationManager returns null for a section name not declared in the
            // configuration, and the cast passes that null through; a section declared with a
            // different handler type makes the cast throw InvalidCastException.
            return (CertificateValidationRulesSettings)ConfigurationManager.GetSection(sectionName);
        }

        public static CertificateValidationRulesSettings GetSection()
        {
            return GetSection(DefaultSectionName);
        }

        /// <summary>
        /// Name used when no section name is given, both here and by
        /// CertificateValidationRulesSettingsAppConfig.
        /// </summary>
        public static readonly string DefaultSectionName = "WELTERIX.Certificate.ValidationRules";

        [ConfigurationProperty("TrustValidation")]
        public TrustValidation TrustValidationItem
        {
            get { return ((TrustValidation) this["TrustValidation"]); }
            set { this["TrustValidation"] = value; }
        }	

        [ConfigurationProperty("FL63Validation")]
        public FL63Validation FL63ValidationItem
        {
            get { return ((FL63Validation) this["FL63Validation"]); }
            set { this["FL63Validation"] = value; }
        }	

        [ConfigurationProperty("InnMismatchValidation")]
        public DisableConfigurationElement InnMismatchValidationItem
        {
            get { return ((DisableConfigurationElement)this["InnMismatchValidation"]); }
            set { this["InnMismatchValidation"] = value; }
        }	

        [ConfigurationProperty("CertificateBelongsToAnotherAbonentValidation")]
        public DisableConfigurationElement CertificateBelongsToAnotherAbonentValidationItem
        {
            get { return ((DisableConfigurationElement)this["CertificateBelongsToAnotherAbonentValidation"]); }
            set { this["CertificateBelongsToAnotherAbonentValidation"] = value; }
        }	

        /// <summary>
        /// The obsolete static members below hold no state of their own; each reads the shared
        /// CertificateValidationRulesSettingsAppConfig.Instance, so they see the section as it was
        /// loaded when that type was first used.
        /// </summary>
        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.TrustChainValidationDisabled instead")]
        public static bool TrustChainValidationDisabled
        {
            get { return CertificateValidationRulesSettingsAppConfig.Instance.TrustChainValidationDisabled; }
        }

        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.RevocationListValidationDisabled instead")]
        public static bool RevocationListValidationDisabled
        {
            get { return CertificateValidationRulesSettingsAppConfig.Instance.RevocationListValidationDisabled; }
        }

        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.RevocationListAvailableValidation instead")]
        public static bool RevocationListAvailableValidation
        {
            get { return CertificateValidationRulesSettingsAppConfig.Instance.RevocationListAvailableValidation; }
        }

        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.AllTrustValidationDisabled instead")]
        public static bool AllTrustValidationDisabled
        {
            get { return CertificateValidationRulesSettingsAppConfig.Instance.AllTrustValidationDisabled; }
        }

        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.FL63ValidationDisabled instead")]
        public static bool FL63ValidationDisabled
        {
            get { return CertificateValidationRulesSettingsAppConfig.Instance.FL63ValidationDisabled; }
        }

        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.InnMismatchValidationDisabled instead")]
        public static bool InnMismatchValidationDisabled
        {
            get { return CertificateValidationRulesSettingsAppConfig.Instance.InnMismatchValidationDisabled; }
        }

        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.CertificateBelongsToAnotherAbonentValidationDisabled instead")]
        public static bool CertificateBelongsToAnotherAbonentValidationDisabled
        {
            get { return CertificateValidationRulesSettingsAppConfig.Instance.CertificateBelongsToAnotherAbonentValidationDisabled; }
        }

        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.IsFL63CheckNeededForReglament instead")]
        public static bool IsFL63CheckNeededForReglament(string reglamentName)
        {
            return CertificateValidationRulesSettingsAppConfig.Instance.IsFL63CheckNeededForReglament(reglamentName);
        }

        [Obsolete("Use CertificateValidationRulesSettingsAppConfig.Instance.GetFL63ValidationDisableReglaments instead")]
        public static ISet<string> GetFL63ValidationDisableReglaments()
        {
            // Copies the lazily filtered prefixes into a new set on every call; lookups in this
            // set are exact and case-sensitive, unlike the prefix test in
            // IsFL63CheckNeededForReglament.
            return new HashSet<string>(CertificateValidationRulesSettingsAppConfig.Instance.GetFL63ValidationDisableReglaments());
        }

        public class DisableConfigurationElement : ConfigurationElement
        {
            /// <summary>
            /// No default value is set, so a missing disabled attribute reads false and the
            /// validation stays on.
            /// </summary>
            [ConfigurationProperty("disabled")]
            public bool Disabled
            {
                get { return ((bool) this["disabled"]); }
                set { this["disabled"] = value; }
            }
        } 

        public class TrustChainValidation : DisableConfigurationElement
        {
            /// <summary>
            /// A missing mode attribute yields TrustedRootCertificates; a given one goes through
            /// the case-insensitive converter, so mode="trustedrootcertificates" also parses.
            /// </summary>
            [ConfigurationProperty("mode", IsRequired = false, DefaultValue = TrustChainValidationMode.TrustedRootCertificates)]
            [TypeConverter(typeof(CaseInsensitiveEnumConfigConverter<TrustChainValidationMode>))]
            public TrustChainValidationMode Mode
            {
                get { return ((TrustChainValidationMode) this["mode"]); }
                set { this["mode"] = value; }
            }
        }

        public class CaseInsensitiveEnumConfigConverter<T> : ConfigurationConverterBase
        {
            public override object ConvertFrom(ITypeDescriptorContext ctx, CultureInfo ci, object data)
            {
                // data is the raw attribute text; Enum.Parse with ignoreCase true matches member
                // names in any letter case and throws ArgumentException for a name that is not a
                // member.
                return Enum.Parse(typeof (T), (string) data, true);
            }
        }

        public class TrustValidation : DisableConfigurationElement
        {
            [ConfigurationProperty("TrustChainValidation")]
            public TrustChainValidation TrustChainValidation
            {
                get { return ((TrustChainValidation) this["TrustChainValidation"]); }
                set { this["TrustChainValidation"] = value; }
            }

            [ConfigurationProperty("RevocationListValidation")]
            public DisableConfigurationElement RevocationListValidation
            {
                get { return ((DisableConfigurationElement) this["RevocationListValidation"]); }
                set { this["RevocationListValidation"] = value; }
            }

            [ConfigurationProperty("RevocationListAvailableValidation")]
            public DisableConfigurationElement RevocationListAvailableValidation
            {
                get { return ((DisableConfigurationElement)this["RevocationListAvailableValidation"]); }
                set { this["RevocationListAvailableValidation"] = value; }
            }
        }

        public class FL63Validation : DisableConfigurationElement
        {
            /// <summary>
            /// BasicMap means the XML lists entries directly as Reglament elements with prefix and
            /// disabled attributes, with no add, remove or clear tags.
            /// </summary>
            [ConfigurationProperty("SpecifiedReglamentRules", IsRequired = false),
             ConfigurationCollection(typeof(SpecifiedReglamentRules), CollectionType = ConfigurationElementCollectionType.BasicMap, AddItemName = "Reglament")]
            public SpecifiedReglamentRules SpecifiedReglamentRules
            {
                get { return ((SpecifiedReglamentRules)this["SpecifiedReglamentRules"]); }
                set { this["SpecifiedReglamentRules"] = value; }
            }
        }

        public class SpecifiedReglamentRules : ConfigurationElementCollection
        {
            protected override ConfigurationElement CreateNewElement()
            {
                return new SpecifiedReglamentRuleItem();
            }

            protected override object GetElementKey(ConfigurationElement element)
            {
                // Entries are keyed by prefix alone, so two Reglament entries with the same prefix
                // share one key.
                return ((SpecifiedReglamentRuleItem) element).Prefix;
            }            

           public new SpecifiedReglamentRuleItem this[int index]
           {
                get { return BaseGet(index) as SpecifiedReglamentRuleItem; }
           }

           new public SpecifiedReglamentRuleItem this[string key]
           {
                // BaseGet by key returns null when no entry has that prefix; the as cast keeps the
                // result null rather than throwing.
                get { return BaseGet(key) as SpecifiedReglamentRuleItem; }
           }
        }

        public class SpecifiedReglamentRuleItem : ConfigurationElement
        {
            [ConfigurationProperty("prefix", IsRequired = true, IsKey = true)]
            public string Prefix
            {
                get { return ((string)this["prefix"]); }
                set { this["prefix"] = value; }
            }

            /// <summary>
            /// Both attributes are required, so an entry without disabled fails to load; only
            /// entries with disabled="true" end up in the FL63 skip list.
            /// </summary>
            [ConfigurationProperty("disabled", IsRequired = true, IsKey = true)]
            public bool Disabled
            {
                get { return ((bool)this["disabled"]); }
                set { this["disabled"] = value; }
            }
        }
    }

    /// <summary>
    /// Adapts the section to ICertificateValidationRulesSettings. Each flag walks the loaded
    /// element tree on every read. Most members are explicit, so callers reach them only through
    /// the interface, for example via Instance.
    /// </summary>
    public class CertificateValidationRulesSettingsAppConfig : ICertificateValidationRulesSettings
    {
        private readonly CertificateValidationRulesSettings _section;
        /// <summary>
        /// Built in the type initializer with the default section name, so the configuration is
        /// read once, when the class is first used, and all callers of Instance share that one
        /// object.
        /// </summary>
        private static readonly ICertificateValidationRulesSettings instance = new CertificateValidationRulesSettingsAppConfig();

        public CertificateValidationRulesSettingsAppConfig() : this(null)
        {
        }

        public CertificateValidationRulesSettingsAppConfig(string sectionName)
        {
            // A null name means the default name. When no such section is declared, a fresh
            // section is used instead, so every flag reads false and the mode reads
            // TrustedRootCertificates rather than hitting a null reference.
            _section = CertificateValidationRulesSettings.GetSection(sectionName ?? CertificateValidationRulesSettings.DefaultSectionName) ??
                       new CertificateValidationRulesSettings();
        }
        
        public static ICertificateValidationRulesSettings Instance
        {
            get { return instance; }
        }

        public TrustChainValidationMode TrustChainValidationMode
        {
            // Public as well as satisfying the interface, so it is reachable on the concrete type,
            // unlike the explicit members below.
            get { return _section.TrustValidationItem.TrustChainValidation.Mode; }
        }

        bool ICertificateValidationRulesSettings.RevocationListValidationDisabled
        {
            get { return _section.TrustValidationItem.RevocationListValidation.Disabled; }
        }

        bool ICertificateValidationRulesSettings.RevocationListAvailableValidation
        {
            get { return _section.TrustValidationItem.RevocationListAvailableValidation.Disabled; }
        }

        bool ICertificateValidationRulesSettings.AllTrustValidationDisabled
        {
            get { return _section.TrustValidationItem.Disabled; }
        }

        bool ICertificateValidationRulesSettings.FL63ValidationDisabled
        {
            get { return _section.FL63ValidationItem.Disabled; }
        }

        bool ICertificateValidationRulesSettings.InnMismatchValidationDisabled
        {
            get { return _section.InnMismatchValidationItem.Disabled; }
        }

        bool ICertificateValidationRulesSettings.CertificateBelongsToAnotherAbonentValidationDisabled
        {
            get { return _section.CertificateBelongsToAnotherAbonentValidationItem.Disabled; }
        }

        bool ICertificateValidationRulesSettings.TrustChainValidationDisabled
        {
            get { return _section.TrustValidationItem.TrustChainValidation.Disabled; }
        }

        IEnumerable<string> ICertificateValidationRulesSettings.GetFL63ValidationDisableReglaments()
        {
            // The query is lazy: it runs against the section each time it is enumerated and yields
            // the prefix of every entry marked disabled; for entries ABC disabled and XYZ enabled
            // it yields only ABC.
            return _section.FL63ValidationItem.SpecifiedReglamentRules.Cast<CertificateValidationRulesSettings.SpecifiedReglamentRuleItem>().
                Where(a => a.Disabled).
                Select(a => a.Prefix);
        }
    }

    public static class CertificateValidationRulesSettingsExtensions
    {
        /// <summary>
        /// Works on any ICertificateValidationRulesSettings, so an overridden global FL63 switch
        /// combines with the base prefix rules.
        /// </summary>
        public static bool IsFL63CheckNeededForReglament(this ICertificateValidationRulesSettings @this, string reglamentName)
        {
            // The global switch wins: when FL63 validation is off, no reglament needs the check,
            // whatever prefixes are listed.
            if (@this.FL63ValidationDisabled)
            {
                return false;
            }

            // Each rule is a prefix of the reglament name, compared ignoring case: with "ABC"
            // disabled, "abc" and "ABC-1" skip the check. A null name matches nothing, so the
            // check is needed.
            return !@this.GetFL63ValidationDisableReglaments().Any(r => reglamentName != null && reglamentName.StartsWith(r, StringComparison.OrdinalIgnoreCase));
        }
    }
}
