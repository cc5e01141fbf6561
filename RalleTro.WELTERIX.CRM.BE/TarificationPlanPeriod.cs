namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Month and Quarter take the implicit values 1 and 2, after Undefined = 0.
    /// </summary>
    public enum TarificationPlanPeriod
    {
        /// Неопределенный (Или нет тарифа)
        Undefined = 0,

        /// Тариф на месяц (30 дней)
        Month,

        /// Тариф на квартал (90 дней)
        Quarter
    }
}
