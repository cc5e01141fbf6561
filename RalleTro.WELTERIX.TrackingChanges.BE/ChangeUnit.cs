/*
 * Holds one recorded change, its kind and free text, and maps them to short XML names: the kind as
 * attribute CT and the text as element D.
 */
using System;
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.TrackingChanges.BE
{
    [Serializable]
    public class ChangeUnit
    {
        private ChangeType _changeType;
        /// <summary>
        /// XmlSerializer writes the enum as its member name, so renaming a ChangeType member stops
        /// stored XML from reading back.
        /// </summary>
        [XmlAttribute(AttributeName = "CT")]
        public ChangeType ChangeType
        {
            get { return _changeType; }
            set { _changeType = value; }
        }

        private string _description;
        [XmlElement(ElementName = "D")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
