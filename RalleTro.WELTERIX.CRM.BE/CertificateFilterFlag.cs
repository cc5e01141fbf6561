/*
 * Bit flags for filtering certificates by state, so several states combine in one value.
 */
using System;
using System.ComponentModel;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Группы задач для фильтра
    /// </summary>
    [Flags]
    public enum CertificateFilterFlag
    {
        [Description("Отсутствует")]
        None = 0,

        [Description("Отсутствует")]
        IsExpired = 1,

        [Description("Активный")]
        IsActive = 2,

        [Description("Заканчивающийся")]
        IsExpiring = 4,

        [Description("Просрочен")]
        IsExpiredRecently = 8,

        /// <summary>
        /// 0xE + 0x1 is 15, the union of 1, 2, 4 and 8.
        /// </summary>
        AllFlags = 0xE + 0x1
    }
}
