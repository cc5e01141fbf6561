using System;
using System.Xml.Serialization;

namespace RalleTro.WELTERIX.Common.BE.TIS
{
    [Serializable]
    [XmlRoot("data")]
    public class TariffUpdate
    {
        /// <summary>
        /// Список обновлений к тарифам.
        /// </summary>
        [XmlArray("Products")]
        [XmlArrayItem("Product")]
        public TariffUpdateItem[] Items { get; set; }

        /// <summary>
        /// Версия обновления тарифа.
        /// </summary>
        [XmlElement("Version")]
        public TariffUpdateVersion Version { get; set; }
    }

    [Serializable]
    public class TariffUpdateItem
    {
        /// <summary>
        /// Идентификатор услуги.
        /// </summary>
        [XmlElement("ProductIdentificator")]
        public Guid Id { get; set; }

        /// <summary>
        /// Потребляемое количество.
        /// </summary>
        [XmlElement("ConsumedQuantity")]
        public int Consumed { get; set; }
    }

    [Serializable]
    public class TariffUpdateVersion
    {
        /// <summary>
        /// Версия обновления тарифа.
        /// </summary>
        [XmlElement("Number")]
        public UInt64 Number { get; set; }

        /// <summary>
        /// true, если данное обновление - последнее. Иначе false.
        /// </summary>
        [XmlElement("IsLast")]
        public Boolean IsLast { get; set; }
    }
}
