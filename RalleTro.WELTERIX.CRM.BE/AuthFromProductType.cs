using RalleTro.WELTERIX.Common.Attributes;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Типы продуктов, из которых может прозойти авторизация в доклайнере
    /// </summary>
    public enum AuthFromProductType
    {
        /// Референт
        [ValueDescription("Референт")]
        Referent = 0,

        /// Программа Докслайнер
        [ValueDescription("Доклайнер")]
        DocLiner = 1
    }
}
