/*
 * Holds four certificate-state checkboxes and combines them into one CertificateFilterFlag bit
 * mask, from which FilterOn is derived. ExpiringThresholds carries day counts for the expiring and
 * recently expired windows, and both counts must be non-negative. PartnerCabinetListFilterPreset
 * reads FilterOn and the four booleans to describe the chosen certificate filter.
 */
using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Полный пресет описывающий параметры фильтрации для списка обменов
    /// </summary>
    [Serializable]
    public class CertificateFilterPreset
    {
        /// <summary>
        /// Признак активных для фильтрации
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Признак просроченных для фильтрации
        /// </summary>
        public bool ExpiredRecently { get; set; }

        /// <summary>
        /// Признак заканчивающихся для фильтрации
        /// </summary>
        public bool Expiring { get; set; }

        /// <summary>
        /// Признак отсутствующих для фильтрации
        /// </summary>
        public bool Expired { get; set; }

        /// <summary>
        /// Стоит ли филтрация на сертификате
        /// </summary>
        public bool FilterOn
        {
            get
            {
                // FilterFlag is rebuilt on each read, and the filter counts as on whenever the
                // combined mask differs from AllFlags. So it is on even when no box is ticked and
                // the mask is None.
                return FilterFlag != CertificateFilterFlag.AllFlags;
            }
        }

        public CertificateFilterFlag FilterFlag
        {
            get
            {
                // Starts from None and ORs in one flag per true property, so the result depends
                // only on the four booleans; for example, Active and Expiring true give IsActive |
                // IsExpiring.
                var filter = CertificateFilterFlag.None;
                
                if (Active)
                {
                    filter |= CertificateFilterFlag.IsActive;
                }
                if (ExpiredRecently)
                {
                    filter |= CertificateFilterFlag.IsExpiredRecently;
                }
                if (Expiring)
                {
                    filter |= CertificateFilterFlag.IsExpiring;
                }
                if (Expired)
                {
                    filter |= CertificateFilterFlag.IsExpired;
                }

                return filter;
            }
        }

        /// <summary>
        /// Пороги действия сертификата
        /// </summary>
        public CertificateFilterThresholds ExpiringThresholds { get; set; }

        [Serializable]
        public class CertificateFilterThresholds
        {
            /// <summary>
            /// Shared default of 14 days for both windows; it is a single static instance with
            /// public setters, so a change to its properties is seen by every reader of Default.
            /// </summary>
            [NonSerialized]
            public static readonly CertificateFilterThresholds Default = new CertificateFilterThresholds
                                                 {
                                                     ExpiringDaysCount = 14,
                                                     ExpiredDaysCount = 14
                                                 };
            /// <summary>
            /// Setting key strings exposed for callers; nothing in this class reads them.
            /// </summary>
            [NonSerialized]
            public static readonly string CertificateExpiringOffsetSettingKey =
                                                            "CabinetsController.CertificateExpiringOffset";
            [NonSerialized]
            public static readonly string CertificateExpiredOffsetSettingKey =
                                                            "CabinetsController.CertificateExpiredOffset";

            private int _expiredDaysCount;

            private int _expiringDaysCount;

            public int ExpiredDaysCount
            {
                get
                {
                    return _expiredDaysCount;
                }

                set
                {
                    // Zero is accepted; a negative value throws ArgumentException and leaves the
                    // stored count unchanged, and until set the count is 0.
                    if (value < 0)
                    {
                        throw new ArgumentException("Negative values are not supported!");
                    }
                    
                    _expiredDaysCount = value;
                }
            }

            public int ExpiringDaysCount
            {
                get
                {
                    return _expiringDaysCount;
                }

                set
                {
                    if (value < 0)
                    {
                        throw new ArgumentException("Negative values are not supported!");
                    }

                    _expiringDaysCount = value;
                }
            }
        }
    }
}
