using System;
using System.Collections.Generic;

namespace RalleTro.WELTERIX.CRM.BE.Partners
{
    /// <summary>
    /// Партнер
    /// </summary>
    public class Partner
    {
        /// <summary>
        /// .ctor
        /// </summary>
        public Partner()
        {
            PartnerPermissions = new HashSet<PartnerPermissionType>();
            AvailableTariffs = new HashSet<string>();
            Preferences = new PartnerPreferences();
        }

        /// <summary>
        /// Идентификатор партнёра
        /// </summary>
        public Guid PartnerId { get; set; }

        /// <summary>
        /// Идентификатор абонентского кабинета, с которым связан партнёр
        /// </summary>
        public Guid AbonentId { get; set; }

        /// <summary>
        /// Признак активности партнёра
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Код партнёра
        /// </summary>
        public String Code { get; set; }

        /// <summary>
        /// Предпочтения партнёра
        /// при создании новой записи в регистрационной форме
        /// </summary>
        public PartnerPreferences Preferences { get; set; }

        /// <summary>
        /// Дата и время изменения информации о партнере
        /// </summary>
        public DateTime ChangedDateTime { get; set; }

        /// <summary>
        /// Дата и время регистрации партнера в системе
        /// </summary>
        public DateTime CreationDateTime { get; set; }

        /// <summary>
        /// Коллекция доступных партнеру прав.
        /// </summary>
        public ICollection<PartnerPermissionType> PartnerPermissions { get; set; }

        /// <summary>
        /// Список доступных тарифов
        /// </summary>
        public ICollection<string> AvailableTariffs { get; set; }
    }
}
