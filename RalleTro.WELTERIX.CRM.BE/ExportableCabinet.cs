/*
 * Flat export record with no logic that repeats the Cabinet identity fields and adds contact
 * details, tariff state, limit and consumption amounts, and a certificate status mask of the same
 * CertificateFilterFlag type that Cabinet uses.
 */
using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Template for exportable abonent cabinet.
    /// </summary>
    public class ExportableCabinet
    {
        public Guid Id { get; set; }

        public bool Blocked { get; set; }

        public DateTime? CreationDateTime { get; set; }

        public String EdxClientId { get; set; }

        public String Inn { get; set; }

        public String Kpp { get; set; }

        public String Name { get; set; }

        public String PartnerExternalId { get; set; }

        public String Requisite { get; set; }

        public String Email { get; set; }

        public String Address { get; set; }

        public String ContactPhone { get; set; }

        public TariffFilterFlag TariffStatusFlag { get; set; }

        public String TariffDescription { get; set; }

        public DateTime? TariffEndDate { get; set; }

        /// <summary>
        /// The limit and consumed amounts are nullable longs, so an absent amount stays null
        /// instead of reading as zero.
        /// </summary>
        public long? DebitLimit { get; set; }

        public long? DebitConsumed { get; set; }

        public long? CreditLimit { get; set; }

        public long? CreditConsumed { get; set; }

        public long? BonusLimit { get; set; }

        public long? BonusConsumed { get; set; }

        public long? AvailableLimit { get; set; }

        public CertificateFilterFlag CertificateStatusFlag { get; set; }
    }
}
