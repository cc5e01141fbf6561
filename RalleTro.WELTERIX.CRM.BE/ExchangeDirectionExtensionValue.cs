using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Значение расширения информации обмена.
    /// </summary>
    public class ExchangeDirectionExtensionValue
    {
        /// <summary>
        /// Идентификатор значения.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Идентификатор расширения.
        /// </summary>
        public Guid ExchangeDirectionExtensionId { get; set; }

        /// <summary>
        /// Значение.
        /// </summary>
        public string Value { get; set; }
    }
}
