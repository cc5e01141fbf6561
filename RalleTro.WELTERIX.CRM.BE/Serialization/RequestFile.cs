/*
 * Mappings for the Документ element used by MemberFile. It has operator, participant and signer
 * children plus КНД and КодНО attributes. The participant holds either an individual-entrepreneur
 * element (ИП) or a legal-entity element (ЮЛ), and both share AddressType and FioType from
 * CertificateTypes.cs. Operator and participant each carry a list of certificates.
 */
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [XmlRoot("ФайлДокумент")]
    public class FileDocument
    {
        [System.Xml.Serialization.XmlElementAttribute("ОперЭДО")]
        public FileDocumentOperator Operator { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("УчастЭДО")]
        public FileDocumentMember Member { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Подписант")]
        public FileDocumentSigner Signer { get; set; }

        /// <summary>
        /// КНД is typed as FileDocumentKnd rather than string, so its text is converted through
        /// that type.
        /// </summary>
        [XmlAttributeAttribute("КНД")]
        public FileDocumentKnd Knd { get; set; }

        [XmlAttributeAttribute("КодНО")]
        public string NOCode { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [XmlRoot("ФайлДокументОперЭДО")]
    public partial class FileDocumentOperator
    {
        /// <summary>
        /// An array with XmlElement, so each certificate is written as a repeated СертифДолжн
        /// element directly under the operator, with no wrapping element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("СертифДолжн")]
        public CertificateType[] CertificatePosition { get; set; }

        [XmlAttributeAttribute("НаимОрг")]
        public string OrganizationName { get; set; }

        [XmlAttributeAttribute("ИННЮЛ")]
        public string Inn { get; set; }

        [XmlAttributeAttribute("КПП")]
        public string Kpp { get; set; }

        [XmlAttributeAttribute("ОГРН")]
        public string Ogrn { get; set; }

        [XmlAttributeAttribute("ИдОперЭДО")]
        public string OperatorId { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [XmlRoot("ФайлДокументУчастЭДО")]
    public partial class FileDocumentMember {
        
        /// <summary>
        /// XmlSerializer picks the element name from the runtime type: a FileDocumentMemberPerson
        /// is written as ИП and a FileDocumentMemberOrganization as ЮЛ. On read, the element name
        /// decides which of the two is created. Code using Item has to test its type, and assigning
        /// any other type makes serialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ИП", typeof(FileDocumentMemberPerson))]
        [System.Xml.Serialization.XmlElementAttribute("ЮЛ", typeof(FileDocumentMemberOrganization))]
        public object Item { get; set; }

        /// <summary>
        /// Same repeated-element layout as the operator's certificate list, placed under УчастЭДО.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("СертифДолжн")]
        public CertificateType[] CertificatePosition { get; set; }

        [XmlAttributeAttribute("ИдУчастЭДО")]
        public string MemberId { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("ФайлДокументУчастЭДОИП")]
    public partial class FileDocumentMemberPerson
    {
        [System.Xml.Serialization.XmlElementAttribute("АдрРФ")]
        public AddressType Address { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ФИО")]
        public FioType Fio { get; set; }

        /// <summary>
        /// Written as ИННФЛ, the personal taxpayer number. The legal-entity class writes its Inn as
        /// ИННЮЛ instead.
        /// </summary>
        [XmlAttributeAttribute("ИННФЛ")]
        public string Inn { get; set; }

        [XmlAttributeAttribute("ОГРНИП")]
        public string PersonOgrn { get; set; }

        /// <summary>
        /// Kept as an unparsed string, like the certificate dates.
        /// </summary>
        [XmlAttributeAttribute("ДатаПодклЭДО")]
        public string ConnectionDate { get; set; }

        [XmlAttributeAttribute("Тлф")]
        public string Telephone { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("ФайлДокументУчастЭДОЮЛ")]
    public partial class FileDocumentMemberOrganization
    {
        [System.Xml.Serialization.XmlElementAttribute("АдрРФ")]
        public AddressType Address { get; set; }

        /// <summary>
        /// The responsible person's name is written as ФИООтв, not ФИО as in the other classes that
        /// use FioType.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ФИООтв")]
        public FioType FioOtv { get; set; }

        [XmlAttributeAttribute("НаимОрг")]
        public string OrganizationName { get; set; }

        [XmlAttributeAttribute("ИННЮЛ")]
        public string Inn { get; set; }

        [XmlAttributeAttribute("КПП")]
        public string Kpp { get; set; }

        [XmlAttributeAttribute("ОГРН")]
        public string Ogrn { get; set; }

        [XmlAttributeAttribute("ДатаПодклЭДО")]
        public string ConnectionDate { get; set; }

        [XmlAttributeAttribute("Тлф")]
        public string Telephone { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [XmlRoot("ФайлДокументПодписант")]
    public partial class FileDocumentSigner
    {
        /// <summary>
        /// The signer's name is a ФИО child element, and the position below is an attribute on the
        /// same element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ФИО")]
        public FioType Fio { get; set; }

        [XmlAttributeAttribute("Должность")]
        public string Position { get; set; }
    }
}
