/*
 * Serializes as an Agreement element with the agreement number in its Number attribute.
 */
using System;
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    [Serializable]
    [XmlRoot("Agreement")]
    public class ContactAgreement
    {
        [XmlAttribute("Number")]
        public string AgreementNumber { get; set; }
    }
}
