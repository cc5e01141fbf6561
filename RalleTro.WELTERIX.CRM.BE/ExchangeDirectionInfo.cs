/*
 * Plain data holder with settable properties and no logic; its identifiers are non-nullable Guids,
 * which default to Guid.Empty when unset.
 */
using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Exchange direction info
    /// </summary>
    public class ExchangeDirectionInfo
    {
        public Guid ID { get; set; }

        public Guid AbonentID { get; set; }

        public Guid ControllingUnitID { get; set; }

        public Guid ControllingUnitTypeId { get; set; }

        /// <summary>
        /// Nullable, so an unknown date stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DateOpen { get; set; }

        public DateTime? DateClose { get; set; }

        public String RegistrationNumber { get; set; }

        public String ControlingUnitName { get; set; }

        public string ControlingUnitCode { get; set; }

        public bool IsEditOnly { get; set; }
    }
}
