/*
 * Application settings backed by an injected provider. Each mode check reads one boolean key on
 * every call, passing false as the second argument.
 */
using RalleTro.WELTERIX.Common.Interfaces;

namespace RalleTro.WELTERIX.Common
{
    public class DefaultApplicationSettings : IApplicationSettings
    {
        public DefaultApplicationSettings(ICommonApplicationSettingsProvider commonApplicationSettingsProvider)
        {
            CommonApplicationSettingsProvider = commonApplicationSettingsProvider;
        }

        /// <summary>
        /// Assigned only by the constructor; the private setter keeps it fixed from outside.
        /// </summary>
        private ICommonApplicationSettingsProvider CommonApplicationSettingsProvider { get; set; }

        public bool IsJalmevoFilerModeOn()
        {
            return CommonApplicationSettingsProvider.GetSettingByKey("IsJalmevoFiler", false);
        }

        public bool IsFreeRegistrationModeOn()
        {
            return CommonApplicationSettingsProvider.GetSettingByKey("freeRegistrationMode", false);
        }
    }
}
