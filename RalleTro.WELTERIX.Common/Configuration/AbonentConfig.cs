/*
 * Maps repeated abonent entries of a configuration file onto typed elements, each with optional
 * login, inn and kpp attributes. The collection builds each entry through CreateNewElement and
 * keys it by a hash of the three values joined together.
 */
using System.Configuration;
using Microsoft.Practices.ServiceLocation;

namespace RalleTro.WELTERIX.Common.Configuration
{
    public class AbonentElement : ConfigurationElement
    {
        [ConfigurationProperty("login", IsRequired = false)]
        public string Login
        {
            get { return ((string) this["login"]); }
            set { this["login"] = value; }
        }

        [ConfigurationProperty("inn", IsRequired = false)]
        public string Inn
        {
            get { return ((string) this["inn"]); }
            set { this["inn"] = value; }
        }

        [ConfigurationProperty("kpp", IsRequired = false)]
        public string Kpp
        {
            get { return ((string) this["kpp"]); }
            set { this["kpp"] = value; }
        }
    }

    public class AbonentElementsCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new AbonentElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            var abonentElement = (AbonentElement) element;
            // Null attributes join as empty text, so login "ab" with inn "c" and login "a" with
            // inn "bc" give the same string, and so the same key.
            return (abonentElement.Login + abonentElement.Inn + abonentElement.Kpp).GetHashCode();
        }
    }
}
