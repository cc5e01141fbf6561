/*
 * Configuration element for one certificate reference. The sn and thumbprint attributes are
 * required and the store name and location are optional. All four are kept as plain strings in the
 * base element's property bag, so any parsing of the store values is left to the caller.
 */
namespace RalleTro.WELTERIX.Common.Configuration
{
    using System.Configuration;

    public class CertificateElement : ConfigurationElement
    {
        /// <summary>
        /// A missing sn attribute makes the configuration system reject the element when it loads.
        /// </summary>
        [ConfigurationProperty("sn", IsRequired = true)]
        public string SerialNumber
        {
            get
            {
                return (string)this["sn"];
            }
            set
            {
                this["sn"] = value;
            }
        }

        [ConfigurationProperty("thumbprint", IsRequired = true)]
        public string Thumbprint
        {
            get
            {
                return (string)this["thumbprint"];
            }
            set
            {
                this["thumbprint"] = value;
            }
        }

        /// <summary>
        /// Optional, so the property returns the default for a string property when the attribute
        /// is absent.
        /// </summary>
        [ConfigurationProperty("storename", IsRequired = false)]
        public string StoreName
        {
            get
            {
                return (string)this["storename"];
            }
            set
            {
                this["storename"] = value;
            }
        }

        [ConfigurationProperty("storelocation", IsRequired = false)]
        public string StoreLocation
        {
            get
            {
                return (string)this["storelocation"];
            }
            set
            {
                this["storelocation"] = value;
            }
        }
    }

}
