namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Финансовая информация о клиенте.
    /// </summary>
    public class AbonentFinance
    {
        /// <summary>
        /// Клиент.
        /// </summary>
        public System.Guid AbonentId { get; set; }

        /// <summary>
        /// Текущий баланс (в копейках).
        /// </summary>
        public System.Nullable<decimal> Balance { get; set; }

        /// <summary>
        /// Сумма текущего ежемесячного платежа.
        /// </summary>
        public System.Nullable<decimal> CurrentCharge { get; set; }

        /// <summary>
        /// Период действия платежа.
        /// </summary>
        public TarificationPlanPeriod? TarificationPlanPeriod { get; set; }

        /// <summary>
        /// Дата планового списания средств.
        /// </summary>
        public System.Nullable<decimal> NextCharge { get; set; }

        /// <summary>
        /// Тариф предоплаченный или нет
        /// </summary>
        public bool IsTariffPrepaid { get; set; }
    }
}
