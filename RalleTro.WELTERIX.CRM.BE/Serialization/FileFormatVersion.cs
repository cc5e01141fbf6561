using System;
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Serialization
{
    /// <summary>
    /// Версия формата содержимого файла. Формат файла должен соответствовать указанной версии. Статус 1
    /// </summary>
    [Serializable]
    [XmlRoot("ФайлВерсФорм")]
    [XmlType(AnonymousType = true)]
    public enum FileFormatVersion
    {
        /// <summary>
        /// Serialized as 5.02. An identifier cannot start with a digit or contain a dot, hence
        /// Item502.
        /// </summary>
        [XmlEnum("5.02")]
        Item502,
    }
}
