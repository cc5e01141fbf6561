/*
 * A plain serializable container for abonent requisites. It holds organisation and agreement names
 * and addresses, registration numbers, the responsible person, individual-entrepreneur name parts,
 * contacts and codes. Every member is public read-write except DataSource, which only
 * SetDataSource can change.
 */
using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    [Serializable]
    public class AbonentRequisiteData
    {
        public string Inn { get; set; }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public string Address { get; set; }

        public string Kpp { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is the enum's zero value rather than "unknown".
        /// </summary>
        public RalleTro.WELTERIX.Common.BE.AbonentLegalFormTypes LegalFormType { get; set; }

        public string RegNumPfr { get; set; }

        public string RegNumPfr2 { get; set; }

        public string RegNumFss { get; set; }

        public string FactAddress { get; set; }

        public string PostAddress { get; set; }

        public string ContactPhone { get; set; }

        public string ContactEmail { get; set; }

        public string AgreementInn { get; set; }

        public string AgreementKpp { get; set; }

        public string AgreementName { get; set; }

        public string AgreementLegalAddress { get; set; }

        public string AgreementFactAddress { get; set; }

        public string AgreementPostAddress { get; set; }

        public string Ogrn { get; set; }

        public string ResponsiblePersonFirstName { get; set; }

        public string ResponsiblePersonLastName { get; set; }

        public string ResponsiblePersonPatronymic { get; set; }

        public string IpLastName { get; set; }

        public string IpFirstName { get; set; }

        public string IpPatronymic { get; set; }

        /// <summary>
        /// Non-nullable, so an unset start date reads as DateTime.MinValue.
        /// </summary>
        public DateTime EdxStartDate { get; set; }

        public string CodeNO { get; set; }

        public string RosstatCode { get; set; }

        /// <summary>
        /// Has a private setter, so outside code sets it only through SetDataSource.
        /// </summary>
        public RequisiteDataSource DataSource { get; private set; }

        public string FlEmail { get; set; }

        public string FlPhone { get; set; }
        
        /// <summary>
        /// Sets DataSource and returns the same instance, not a copy, so the call can be chained
        /// straight onto construction. For example, new AbonentRequisiteData { Inn = x
        /// }.SetDataSource(source) yields that object with both values set.
        /// </summary>
        public AbonentRequisiteData SetDataSource(RequisiteDataSource source)
        {
            DataSource = source;
            return this;
        }
    }
}
