/*
 * Serializable tariff filter settings: which states to show and the thresholds that mark a tariff
 * as expiring.
 */
using System;
using System.Linq;

namespace RalleTro.WELTERIX.CRM.BE
{
    [Serializable]
    public class TariffFilterPreset
    {
        [Serializable]
        public class TariffExpiringTresholds
        {
            /// <summary>
            /// Shared mutable instance with AvailableLimit 5 and Days 14; changing its properties
            /// changes the default for every caller.
            /// </summary>
            [NonSerialized]
            public static readonly TariffExpiringTresholds Default = new TariffExpiringTresholds()
            {
                AvailableLimit = 5, // 5% from tariff left
                Days = 14 // or <= 2 weeks
            };

            private int _days;
            public int Days 
            {
                get { return _days; }
                set 
                {
                    // Only negatives throw, so 0 passes and -1 raises ArgumentException.
                    if(value < 0)
                    {
                        throw new ArgumentException("Negative values are not supported!");
                    }
                    _days = value; 
                }
            }

            private int _availableLimit;
            public int AvailableLimit 
            {
                get { return _availableLimit; }
                set 
                {
                    // Same rule as Days: zero is accepted, negatives throw.
                    if (value < 0)
                    {
                        throw new ArgumentException("Negative values are not supported!");
                    }
                    _availableLimit = value; 
                }
            }
        }


        public bool Active { get; set; }
        public bool Expiring { get; set; }
        public bool Expired { get; set; }
        /// <summary>
        /// Null unless set; nothing here falls back to TariffExpiringTresholds.Default.
        /// </summary>
        public TariffExpiringTresholds ExpiringTresholds { get; set; }
    }
}
