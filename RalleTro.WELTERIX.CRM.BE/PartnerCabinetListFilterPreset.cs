/*
 * Carries a partner's filter settings for the abonent cabinet list and turns the non-default ones
 * into short Russian description lines. Text filters appear when non-empty, while the block-state
 * pair, the tariff preset and the certificate preset appear only when they narrow the list. The
 * constructor sets both block flags to true and the operand to And, so a fresh preset yields no
 * description lines at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Пресет описывающий параметры фильтрации для списка абонентских кабинетов партнера
    /// </summary>
    [Serializable]
    public class PartnerCabinetListFilterPreset
    {
        public PartnerCabinetListFilterPreset()
        {
            // Both block-state flags start true, which is the state in which
            // GetFilterPresetDescriptions adds no Блокировка line.
            GetActive = true;
            GetBlocked = true;
            Operand = PartnerCabinetListFilterPresetOperand.And;
        }

        /// <summary>
        /// Фильтр по наименованию Кабинета.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Фильтр по ИНН.
        /// </summary>
        public string Inn { get; set; }

        /// <summary>
        /// Фильтр по КПП.
        /// </summary>
        public string Kpp { get; set; }

        /// <summary>
        /// Фильтр по Jalmevo ID.
        /// </summary>
        public string JalmevoId { get; set; }

        /// <summary>
        /// Признак активных для фильтрации
        /// </summary>
        public bool GetActive { get; set; }

        /// <summary>
        /// Признак заблокированных для фильтрации
        /// </summary>
        public bool GetBlocked { get; set; }

        /// <summary>
        /// название группы для фильтрации
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Идентификатор партнера
        /// </summary>
        public string PartnerExternalId { get; set; }

        /// <summary>
        /// пресет фильтра тарифн
        /// </summary>
        public TariffFilterPreset TariffFilterPreset { get; set; }

        /// <summary>
        /// пресет со сертификата
        /// </summary>
        public CertificateFilterPreset CertificateFilterPreset { get; set; }

        /// <summary>
        /// Логическая операция для склейки фильтров
        /// </summary>
        public PartnerCabinetListFilterPresetOperand Operand { get; set; }

        /// <summary>
        /// Получение описания выбранных в пресете фильтров.
        /// </summary>
        public string[] GetFilterPresetDescriptions()
        {
            var presetDescriptions = new List<string>();

            // string.IsNullOrEmpty skips both null and empty values, while a value made only of
            // spaces is still described.
            if (!string.IsNullOrEmpty(Name))
            {
                presetDescriptions.Add(string.Format("Наименование: {0}", Name));
            }

            if (!string.IsNullOrEmpty(Inn))
            {
                presetDescriptions.Add(string.Format("ИНН: {0}", Inn));
            }

            if(!string.IsNullOrEmpty(Kpp))
            {
                presetDescriptions.Add(string.Format("КПП: {0}", Kpp));
            }

            if(!string.IsNullOrEmpty(JalmevoId))
            {
                presetDescriptions.Add(string.Format("JalmevoID: {0}", JalmevoId));
            }

            // A line is written only when at least one flag is off; for example, GetActive true
            // and GetBlocked false gives Блокировка: активные, and both false gives the
            // none-selected text.
            if(!GetBlocked || !GetActive)
            {
                var blocked = new List<string>();

                if(GetBlocked)
                {
                    blocked.Add("заблокированные");
                }

                if(GetActive)
                {
                    blocked.Add("активные");
                }

                // Inside this branch at least one flag is false, so the list holds at most one
                // label.
                presetDescriptions.Add(string.Format(
                    "Блокировка: {0}", blocked.Count > 0 ? string.Join(", ", blocked) : "не указан ни один из вариантов"));
            }

            if(!string.IsNullOrEmpty(GroupName))
            {
                presetDescriptions.Add(string.Format("Группа: {0}", GroupName));
            }

            if(!string.IsNullOrEmpty(PartnerExternalId))
            {
                presetDescriptions.Add(string.Format("Идентификатор в системе партнёра: {0}", PartnerExternalId));
            }

            // Skipped when the preset is null or all three options are on; the null check must
            // come first because the later reads dereference the preset.
            if (TariffFilterPreset != null && !(TariffFilterPreset.Active && TariffFilterPreset.Expired && TariffFilterPreset.Expiring))
            {
                var options = new List<string>();

                if(TariffFilterPreset.Active)
                {
                    options.Add("активные");
                }

                if(TariffFilterPreset.Expired)
                {
                    options.Add("закончившиеся");
                }

                if(TariffFilterPreset.Expiring)
                {
                    options.Add("заканчивающиеся");
                }

                presetDescriptions.Add(string.Format(
                    "Тарифы: {0}", options.Count > 0 ? string.Join(", ", options) : "не выбраны"));
            }

            // Relies on FilterOn, which compares the combined flag mask with AllFlags, rather than
            // testing the four booleans directly as the tariff branch does.
            if(CertificateFilterPreset != null && CertificateFilterPreset.FilterOn)
            {
                var options = new List<string>();

                if(CertificateFilterPreset.Active)
                {
                    options.Add("активные");
                }

                // Expired is described as отсутствуют and ExpiredRecently as просроченные; options
                // are listed in this order, not in the order of the flag properties.
                if(CertificateFilterPreset.Expired)
                {
                    options.Add("отсутствуют");
                }

                if(CertificateFilterPreset.Expiring)
                {
                    options.Add("заканчивающиеся");
                }
                
                if(CertificateFilterPreset.ExpiredRecently)
                {
                    options.Add("просроченные");
                }

                presetDescriptions.Add(string.Format(
                    "Сертификаты: {0}", options.Count > 0 ? string.Join(", ", options) : "не выбраны"));
            }

            // Lines come out in the order of the checks above, and Operand is not described.
            return presetDescriptions.ToArray();
        }
    }
}
