/*
 * A contact agreement that carries only a number. AgreementName is written as the XML attribute
 * Number and as a data-contract member, and the two interface members are fixed computed values.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RalleTro.WELTERIX.Common.BE.ContactList;

namespace RalleTro.WELTERIX.CRM.BE
{
    [DataContract]
    [XmlType(AnonymousType = true)]
    public class Agreement : IContactAgreement
    {
        [XmlAttribute(AttributeName = "Number")]
        [DataMember]
        public string AgreementName { get; set; }

        [XmlIgnore]
        public Guid AgreementId
        {
            // Returns a new Guid on every read, so two reads of the same object never compare
            // equal. The value can't identify or match an agreement.
            get { return Guid.NewGuid(); }
        }

        [XmlIgnore]
        public bool IsDefault
        {
            // Always false for this type.
            get { return false; }
        }
    }
}
