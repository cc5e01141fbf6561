using System;
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    [Serializable]
    [XmlRoot(ElementName = "Contacts", Namespace = XmlNamespace)]
    public class ContactList
    {
        /// <summary>
        /// The serializer uses this namespace as the default namespace. XML whose root carries a
        /// different namespace will not deserialize into ContactList.
        /// </summary>
        [XmlIgnore]
        public const string XmlNamespace = "http://api-invoice.jalmevo.example/contacts";

        /// <summary>
        ///   Gets or sets the the contact collection.
        /// </summary>
        [XmlElement(ElementName = "Contact")]
        public ContactListItem[] Contacts { get; set; }

        /// <summary>
        ///   Gets or sets the the data-time of query processing.
        /// </summary>
        [XmlAttribute(AttributeName = "Asof")]
        public DateTime Asof { get; set; }

        /// <summary>
        ///   Gets or sets the unique template ID.
        /// </summary>
        [XmlElement(ElementName = "TemplateID")]
        public Guid TemplateId { get; set; }
    }
}
