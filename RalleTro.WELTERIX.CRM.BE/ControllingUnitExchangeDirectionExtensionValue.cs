using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Значения расширения контролирующего юнита.
    /// </summary>
    public class ControllingUnitExchangeDirectionExtensionValue : ExchangeDirectionExtensionValue
    {
        /// <summary>
        /// Идентификатор контролирующего юнита.
        /// </summary>
        public Guid ControllingUnitId { get; set; }
    }
}
