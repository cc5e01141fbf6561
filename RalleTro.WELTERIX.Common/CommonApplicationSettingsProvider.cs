/*
 * Reads a key from the application's appSettings and converts the string to T through
 * StringConvertationHelper, passing defaultValue along.
 */
namespace RalleTro.WELTERIX.Common
{
    using System.Configuration;
    using Interfaces;

    public class CommonApplicationSettingsProvider : ICommonApplicationSettingsProvider
    {
        public T GetSettingByKey<T>(string settingKey, T defaultValue = default(T))
        {
            return StringConvertationHelper.Convert(ConfigurationManager.AppSettings[settingKey], defaultValue);
        }
    }
}
