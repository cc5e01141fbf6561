/*
 * XML shape of a contact state: Code and Changed attributes, an optional error code attribute and
 * the description as element text.
 */
using System;
using System.Xml.Serialization;
using RalleTro.WELTERIX.Common.BE.ContactList;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    [Serializable]
    [XmlRoot("State")]
    public class ContactState
    {
        [XmlAttribute("Code")]
        public ContactStateCode Code { get; set; }

        [XmlIgnore]
        public ContactError? ErrorCode { get; set; }

        [XmlAttribute("ErrorCode")]
        public string ErrorCodeAsString 
        {
            get
            {
                // Writes the enum member name, or an empty string when no error is set.
                return ErrorCode.HasValue ? ErrorCode.ToString() : string.Empty;
            }

            set
            {
                ContactError error;
                // Parsing ignores case; an empty or unknown value leaves ErrorCode as it was
                // rather than clearing it.
                if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, true, out error))
                {
                    ErrorCode = error;
                }
            }
        }

        [XmlText]
        public string Description { get; set; }

        [XmlAttribute("Changed")]
        public DateTime Changed { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public enum ContactStateCode
    {
        [XmlEnum("Incoming")]
        Incoming,
        [XmlEnum("Sent")]
        Sent,
        [XmlEnum("Accepted")]
        Accepted,
        [XmlEnum("Rejected")]
        Rejected,
        [XmlEnum("Error")]
        Error
    }
}
