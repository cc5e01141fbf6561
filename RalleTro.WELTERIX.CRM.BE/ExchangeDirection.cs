/*
 * Mutable record tying an abonent to a document type, group and controlling unit for one direction
 * type.
 */
using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    public class ExchangeDirection
    {
        public Guid ID { get; set; }
        public Guid AbonentID { get; set; }
        public Guid DocumentTypeID { get; set; }
        public Guid DocumentTypeGroupID { get; set; }
        public Guid ControllingUnitID { get; set; }
        public ExchangeDirectionType ExchangeDirectionType { get; set; }
        /// <summary>
        /// Null means no date is set; nothing here checks DateOpen precedes DateClose.
        /// </summary>
        public DateTime? DateOpen { get; set; }
        public DateTime? DateClose { get; set; }
        public String RegistrationNumber { get; set; }
        public bool IsEditOnly { get; set; }

        public ExchangeDirection()
        {
        }
    }
}
