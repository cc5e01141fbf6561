using System;
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    /// <summary>
    /// Код формы по КНД. Статус 1
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("ФайлДокументКНД")]
    public enum FileDocumentKnd
    {
        /// <summary>
        /// Serialized as the text 1115109. The Item prefix is needed because an identifier cannot
        /// start with a digit.
        /// </summary>
        [XmlEnum("1115109")]
        Item1115109,
    }
}
