namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Операнд для фильтра для списка кабинетов партнера
    /// </summary>
    public enum PartnerCabinetListFilterPresetOperand
    {
        /// Условия фильтра связываются как И
        And,
        /// Условия фильтра связываются как ИЛИ
        Or
    }
}
