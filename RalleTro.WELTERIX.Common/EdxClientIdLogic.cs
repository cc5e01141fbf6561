using System;
using System.Globalization;
using System.Text.RegularExpressions;
using RalleTro.WELTERIX.Common.Interfaces;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Логика присвоения и проверки Ид участников электронного документооборота
    /// </summary>
    public class EdxClientIdLogic : IEdxClientIdLogic
    {
        //первые 3 - префикс оператора
        private const string EdxclientIdTemplate = @"^[a-zA-Z0-9@.-]{3}[a-zA-Z0-9@.-]{1,43}$";

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="applicationSettingsProvider"></param>
        public EdxClientIdLogic(ICommonApplicationSettingsProvider applicationSettingsProvider)
        {
            ApplicationSettingsProvider = applicationSettingsProvider;
        }

        private string _jalmevoEdxOperatorId;
        private ICommonApplicationSettingsProvider ApplicationSettingsProvider { get; set; }
        /// <summary>
        /// Префикс оператора-Таксома в edxClientId клиентов в нашей базе
        /// </summary>
        public string JalmevoEdxOperatorId
        {
            get
            {
                // Read once per instance and cached. Falls back to "2AL" when the setting is
                // absent.
                return _jalmevoEdxOperatorId ??
                    (_jalmevoEdxOperatorId = ApplicationSettingsProvider.GetSettingByKey<string>("JalmevoEdxOperatorId", "2AL"));
            }
        }

        /// <summary>
        /// Получить ID участника электронного документооборота для специального оператора
        /// </summary>
        /// <returns></returns>
        public string GetSpecOperatorEdxClientId()
        {
            const string operatorIdTemplate = @"{0}-{1}-00000";
            // Fixed template, not the EdxIdTemplate setting. With "2AL" this gives
            // "2AL-00000000-0000-0000-0000-000000000000-00000", 46 characters, exactly the maximum
            // allowed by EdxclientIdTemplate. A longer operator id from settings would fail
            // CheckEdxClientIdFormat.
            return string.Format(operatorIdTemplate, JalmevoEdxOperatorId, Guid.Empty.ToString("D", CultureInfo.InvariantCulture).ToUpper());
        }

        /// <summary>
        /// Сгенерировать ID участника документооборота по ID Абонента
        /// </summary>
        /// <param name="abonentId"></param>
        /// <returns></returns>
        public string GenerateEdxClientIdByAbonentId(Guid abonentId)
        {
            // The template from settings may use only placeholders {0} and {1}. A higher index
            // throws FormatException.
            var operatorIdTemplate = ApplicationSettingsProvider.GetSettingByKey<string>("EdxIdTemplate", @"{0}-{1}-00000");
            return string.Format(operatorIdTemplate, JalmevoEdxOperatorId, abonentId.ToString("D", CultureInfo.InvariantCulture).ToUpper());
        }

        /// <summary>
        /// Проверить корректность формата ID участника документооборота
        /// </summary>
        /// <param name="edxClientId"></param>
        /// <returns></returns>
        public bool CheckEdxClientIdFormat(string edxClientId)
        {
            // Rejected before Regex.Match, which throws on null.
            if (String.IsNullOrWhiteSpace(edxClientId))
                return false;

            // Only letters, digits, '@', '.' and '-' are allowed, 4 to 46 characters in all.
            var result = Regex.Match(edxClientId, EdxclientIdTemplate);
            return result.Success;
        }

        /// <summary>
        /// Получить ID оператора по ID участника документооборота
        /// </summary>
        /// <param name="edxClientId"></param>
        /// <returns></returns>
        public string GetOperatorId(string edxClientId)
        {
            if(!CheckEdxClientIdFormat(edxClientId))
                throw new ArgumentException("ИД участника документооборота не соответствует формату", "edxClientId");

            // The format check guarantees at least four characters. The first three are always
            // taken as the operator id, whatever the configured JalmevoEdxOperatorId length.
            return edxClientId.Substring(0, 3);
        }
    }
}
