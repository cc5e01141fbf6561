using System;
using System.ComponentModel;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Продукт. Используетюс как часть уникального ID при выполнении регистрации.
    /// </summary>
    public enum ProductTypeCRM
    {
        /// Неопределенный продукт
        Undefined = 0,
        /// Наш продукт
        SYS = 1,
        /// Предоплаченный пакет Файлера
        [Description("Предоплаченный пакет Примерсофт-Файлера")]
        TXFilerPrepaidPacket = 2,
        /// Кредитный пакет Файлера
        [Description("Кредитный пакет Примерсофт-Файлера")]
        TXFilerCreditPacket = 3,
        /// Программа Док-Лайнер
        [Description("ПК Доклайнер")]
        DNL = 4,
        /// ПК Спринтер
        [Description("Примерсофт-Спринтер")]
        TS = 5,
        /// Конвертер
        [Description("Примерсофт-Конвертер")]
        Converter = 6,
        /// ПК Онлайн Спринтер
        [Description("Онлайн-Спринтер")]
        OSL = 7,
    }

}
