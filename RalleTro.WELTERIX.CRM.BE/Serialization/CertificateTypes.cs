/*
 * XmlSerializer mappings for three reusable pieces of a document: a certificate, a full name and
 * an address. CertificateType nests FioType, and AddressType is used by the participant classes in
 * RequestFile.cs. Each class is partial and has its own XmlRoot with IsNullable true, so it can
 * also be handled as a standalone root. When embedded, the element name comes from the containing
 * property instead.
 */
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("СертифТип", Namespace="", IsNullable=true)]
    public partial class CertificateType
	{
        /// <summary>
        /// The holder's name is a child element ФИО, while the dates, thumbprint and certificate
        /// text below are attributes on the same certificate element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ФИО")]
        public FioType Fio { get; set; }

        /// <summary>
        /// Dates are kept as strings, so reading neither parses nor checks them. Whatever text the
        /// attribute holds is carried through unchanged.
        /// </summary>
        [XmlAttributeAttribute("ДатаНачСертиф")]
		public string CertificateBeginDate { get; set; }

        [XmlAttributeAttribute("ДатаКонСертиф")]
        public string CertificateEndDate { get; set; }

        [XmlAttributeAttribute("ОтпСертиф")]
        public string CertificateThumbprint { get; set; }

        /// <summary>
        /// The certificate itself is stored as one attribute string. Its encoding is whatever the
        /// document holds.
        /// </summary>
        [XmlAttributeAttribute("Сертификат")]
        public string Certificate { get; set; }
	}

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("ФИОТип", Namespace="", IsNullable=true)]
    public partial class FioType
    {
        [XmlAttributeAttribute("Фамилия")]
        public string LastName { get; set; }

        [XmlAttributeAttribute("Имя")]
        public string FirstName { get; set; }

        [XmlAttributeAttribute("Отчество")]
        public string Patronymic { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("АдрРФТип", Namespace="", IsNullable=true)]
    public partial class AddressType
    {
        /// <summary>
        /// Every address part is an optional attribute. A property left null is simply not written,
        /// and a missing attribute reads back as null.
        /// </summary>
        [XmlAttributeAttribute("Индекс")]
        public string ZipCode { get; set; }

        [XmlAttributeAttribute("КодРегион")]
        public string RegionCode { get; set; }

        [XmlAttributeAttribute("Район")]
        public string District { get; set; }

        [XmlAttributeAttribute("Город")]
        public string City { get; set; }

        [XmlAttributeAttribute("НаселПункт")]
        public string Locality { get; set; }

        [XmlAttributeAttribute("Улица")]
        public string Street { get; set; }

        [XmlAttributeAttribute("Дом")]
        public string House { get; set; }

        [XmlAttributeAttribute("Корпус")]
        public string Building { get; set; }

        [XmlAttributeAttribute("Кварт")]
        public string Apartment { get; set; }
    }
}
