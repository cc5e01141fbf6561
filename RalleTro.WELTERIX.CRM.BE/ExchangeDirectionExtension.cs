using System.Collections.Generic;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Расширение информации обмена со значениями.
    /// </summary>
    public class ExchangeDirectionExtension : ExchangeDirectionExtensionInfo
    {
        /// <summary>
        /// Значения расширения.
        /// </summary>
        public List<ExchangeDirectionExtensionValue> Values { get; set; }
    }
}
