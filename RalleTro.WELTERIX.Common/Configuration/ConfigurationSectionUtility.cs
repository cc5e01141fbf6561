/*
 * Loads a typed section by explicit name, or by the default name of a CommonConfigurationSection;
 * a missing or differently typed section yields null through the as cast.
 */
using System.Configuration;

namespace RalleTro.WELTERIX.Common.Configuration
{
    public static class ConfigurationSectionUtility
    {
        public static T GetSection<T>()
            where T : CommonConfigurationSection, new()
        {
            var t = new T();
            return GetSection<T>(t.DefaultSectionName);
        }

        public static T GetSection<T>(string sectionName)
            where T : ConfigurationSection
        {
            return ConfigurationManager.GetSection(sectionName) as T;
        }
    }
}
