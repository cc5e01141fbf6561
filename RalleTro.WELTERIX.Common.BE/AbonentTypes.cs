namespace RalleTro.WELTERIX.Common.BE
{
    using System;
    using RalleTro.WELTERIX.Common.Attributes;

    /// <summary>
    /// Правовая форма абонента
    /// </summary>
    [Serializable, VisibleAttribute("Правовая форма")]
    public enum AbonentLegalFormTypes
    {
        /// <summary>
        /// ЮЛ
        /// </summary>
        [VisibleAttribute("Юрлицо")]
        Ul,

        /// <summary>
        /// ИП
        /// </summary>
        [VisibleAttribute("ИП")]
        Ip,

        /// <summary>
        /// ФЛ
        /// </summary>
        [VisibleAttribute("Физлицо")]
        Fl
    }

    /// <summary>
    /// Тип налогообложения
    /// </summary>
    [VisibleAttribute("Система налогообложения")]
    public enum AbonentTaxationTypes
    {
        /// <summary>
        /// Общий
        /// </summary>
        [VisibleAttribute("Обычная")]
        CommonTaxation,

        /// <summary>
        /// Упрощенный
        /// </summary>
        [VisibleAttribute("Упрощенная")]
        SimplifiedTaxation,
    }
}
