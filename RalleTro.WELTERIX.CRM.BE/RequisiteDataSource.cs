namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Источник данных о юр. реквизитах абонента
    /// </summary>
    public enum  RequisiteDataSource
    {
        /// Не указан
        Unknown,
        /// API технологической регистрации
        RegistrationApi
    }
}
