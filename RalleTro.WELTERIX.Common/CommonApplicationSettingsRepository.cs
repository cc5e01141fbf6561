/*
 * Exposes named application settings as typed read-only properties. Every getter calls the
 * injected provider with a fixed configuration key and, for some keys, a default value, so each
 * read goes back to the configuration; nothing is cached.
 */
namespace RalleTro.WELTERIX.Common
{
    using System;
    using Interfaces;

    using Jalmevo.Client.WELTERIX.WELTERIXService.Contracts;

	/// <summary>
    /// Извлекает настройки общего сервиса из конфигурационных
    /// файлов .config 
    /// </summary>
    public sealed class CommonApplicationSettingsRepository : ICommonApplicationSettingsRepository
    {
        /// <summary>
        /// A null provider raises ArgumentNullException, so SettingsProvider is never null inside
        /// the getters.
        /// </summary>
        public CommonApplicationSettingsRepository(ICommonApplicationSettingsProvider settingsProvider)
        {
            if (settingsProvider == null)
            {
                throw new ArgumentNullException("settingsProvider");
            }

            SettingsProvider = settingsProvider;
        }

        #region ICommonSettingsRepository Members

        /// <summary>
        /// Максимальное кол-во результатов поиска
        /// </summary>
        public int? SearchQueryDefinitionMaxRowCount
        {
            get
            {
                // No default is given, so the provider receives default(int?), which is null.
                return SettingsProvider.GetSettingByKey<int?>("WELTERIX.Search.QueryDefinition.MaxRowCount");
            }
        }

        public string SmtpServer 
        { 
            get { return this.SettingsProvider.GetSettingByKey<string>("smtpServer"); }
        }

        public string ServerMailAddress 
        {
            get { return SettingsProvider.GetSettingByKey<string>("serverMailAddress"); }
        }

		public string DefaultLinkToPartnerSystem
        {
            get { return SettingsProvider.GetSettingByKey<string>("WELTERIX.Jalmevo.DefaultLink.To.PartnerSystem"); }
        }

        /// <summary>
        /// Gets the egrul webservice url.
        /// </summary>
        public string EgrulServiceUrl
        {
            get
            {
                // The built-in service address is passed as the default value for this key.
                return SettingsProvider.GetSettingByKey("Jalmevo.WELTERIX.Egrul.EgrulServiceUrl", "http://egrul-host.example/EgrulService/EgrulService.asmx");
            }
        }

        /// <summary>
        /// Gets the invitation letter subject.
        /// </summary>
        public string InvitationLetterSubject
        {
            get
            {
                // Passes an empty string as the default value, where WebAppUrl passes null.
                return SettingsProvider.GetSettingByKey<string>("InvitationLetterSubject", String.Empty);
            }
        }

        public string LoginPageUrl
        {
            get
            {
                // A relative path is passed as the default value, so the result can be relative.
                return SettingsProvider.GetSettingByKey<string>("LoginPageUrl", "/Account/LogOn");
            }
        }

        /// <summary>
        /// Gets the web app contacts URL.
        /// </summary>
        public string WebAppContactsUrl
        {
            get
            {
                return SettingsProvider.GetSettingByKey<string>("WebAppContactsUrl", "/Contacts/ContactList.aspx?anchor=requestsTab");
            }
        }

        /// <summary>
        /// Gets the web app URL.
        /// </summary>
        public string WebAppUrl
        {
            get
            {
                return SettingsProvider.GetSettingByKey<string>("WebAppUrl", null);
            }
        }

        #endregion

        /// <summary>
        /// Set once by the constructor and read by every getter.
        /// </summary>
        private ICommonApplicationSettingsProvider SettingsProvider { get; set; }
    }
}
