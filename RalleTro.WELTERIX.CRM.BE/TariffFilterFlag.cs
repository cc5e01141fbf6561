/*
 * Bit flags for filtering tariffs by state, combinable, e.g. IsActive | IsExpiring = 6.
 */
using System;
using System.ComponentModel;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Группы задач для фильтра
    /// </summary>
    [Flags]
    public enum TariffFilterFlag
    {
        [Description("Отсутствует")]
        None = 0,

        [Description("Закончился")]
        IsExpired = 1,

        [Description("Активный")]
        IsActive = 2,

        [Description("Заканчивается")]
        IsExpiring = 4
    }
}
