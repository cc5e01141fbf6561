using System;

using RalleTro.WELTERIX.Common;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Расширение информации обмена.
    /// </summary>
    public class ExchangeDirectionExtensionInfo
    {
        /// <summary>
        /// Идентификатор расширения.
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Идентификатор обменчика.
        /// </summary>
        public Guid ExchangeDirectionId { get; set; }
        /// <summary>
        /// Тип дополнительной информации обмена.
        /// </summary>
        public ExchangeDirectionExtensionType Type { get; set; }
        /// <summary>
        /// Признак, что вручную перезаписаны значения.
        /// </summary>
        public bool IsManuallyOverwritten { get; set; }

    }
}
