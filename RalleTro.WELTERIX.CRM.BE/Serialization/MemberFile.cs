/*
 * Root mapping for the XML element Файл. It holds one Документ child, mapped by FileDocument in
 * RequestFile.cs, and three attributes.
 */
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("Файл", Namespace="", IsNullable=false)]
    public partial class MemberFile
    {
        [System.Xml.Serialization.XmlElementAttribute("Документ")]
        public FileDocument Document { get; set; }

        [XmlAttributeAttribute("ИдФайл")]
        public string FileIdentifier { get; set; }

        [XmlAttributeAttribute("ВерсПрог")]
        public string ProgramVersion { get; set; }

        /// <summary>
        /// ВерсФорм is mapped to FileFormatVersion instead of a string, so its text is converted
        /// through that type during serialization.
        /// </summary>
        [XmlAttributeAttribute("ВерсФорм")]
        public FileFormatVersion FormatVersion { get; set; }
    }
}
