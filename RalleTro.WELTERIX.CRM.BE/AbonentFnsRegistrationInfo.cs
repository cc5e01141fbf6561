/*
 * XmlSerializer mapping for a registration description whose root is the element "описание" with
 * no namespace. Matching goes by the Russian names in the attributes, not by the property names.
 * The taxpayer ИНН is read two levels down, from ДопСв and then СвНП.
 */
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE
{
    [System.SerializableAttribute()]
    [XmlRoot("описание", Namespace = "")]
    public class AbonentFnsRegistrationInfo 
    {

        [XmlElement("КНД")]
        public string Knd { get; set; }

        [XmlElement("КодНО")]
        public string TaxAuthorityCode { get; set; }

        [XmlElement("ИдОперЭДО")]
        public string DocflowOperatorId { get; set; }

        [XmlElement("ИдУчастЭДО")]
        public string DocflowParticipantId { get; set; }

        [XmlElement("ДопСв")]
        public AdditionalInfoElement AdditionalInfo { get; set; }
    }

    public class AdditionalInfoElement
    {

        [XmlElement("СвНП")]
        public SvedNPElement SvedNP { get; set; }
    }

    public class SvedNPElement
    {

        /// <summary>
        /// An XML attribute on СвНП, not a child element, so it is written as ИНН="..." on that
        /// element.
        /// </summary>
        [XmlAttribute("ИНН")]
        public string Inn { get; set; }
    }
}
