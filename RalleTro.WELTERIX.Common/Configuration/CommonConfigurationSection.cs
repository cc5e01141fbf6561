/*
 * Base for configuration sections that carry their own default name, plus a variant whose
 * certificate element must appear in the XML or loading fails.
 */
using System.Configuration;

namespace RalleTro.WELTERIX.Common.Configuration
{
    public abstract class CommonConfigurationSection : ConfigurationSection
    {
        public abstract string DefaultSectionName { get; }
    }

    public abstract class CommonCertificateConfigurationSection : CommonConfigurationSection
    {
        [ConfigurationProperty("certificate", IsRequired = true)]
        public CertificateElement Certificate
        {
            get { return ((CertificateElement) this["certificate"]); }
            set { this["certificate"] = value; }
        }
    }
}
