/*
 * Gives the XML shape of one contact for XmlSerializer. The root element is Contact, the five
 * identifying strings are attributes, and comment, state and agreement are child elements.
 */
using System;
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    [Serializable]
    [XmlRoot("Contact")]
    public class ContactListItem
    {
        /// <summary>
        /// XmlSerializer writes no attribute for a null string, so an unset identifier is left out
        /// of the output.
        /// </summary>
        [XmlAttribute("Inn")]
        public string Inn { get; set; }

        [XmlAttribute("Kpp")]
        public string Kpp { get; set; }

        [XmlAttribute("Nickname")]
        public string Nickname { get; set; }

        [XmlAttribute("EdxClientId")]
        public string EdxClientId { get; set; }

        [XmlAttribute("ExternalContactId")]
        public string ExternalContactId { get; set; }

        [XmlElement("Comment")]
        public string Comment { get; set; }

        [XmlElement("State")]
        public ContactState State { get; set; }

        [XmlElement("Agreement")]
        public ContactAgreement Agreement { get; set; }
    }
}
