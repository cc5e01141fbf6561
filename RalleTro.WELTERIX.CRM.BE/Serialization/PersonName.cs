/*
 * Holds the three parts of a name for XmlSerializer, each written as an attribute of the same
 * name. With no XmlRoot, the class name is used as the root element name.
 */
using System;
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    /// <summary>
    /// ФИО
    /// </summary>
    [Serializable]
    public class PersonName
    {
        [XmlAttribute(AttributeName = "LastName")]
        public string LastName { get; set; }

        [XmlAttribute(AttributeName = "FirstName")]
        public string FirstName { get; set; }

        [XmlAttribute(AttributeName = "Patronymic")]
        public string Patronymic { get; set; }
    }
}
