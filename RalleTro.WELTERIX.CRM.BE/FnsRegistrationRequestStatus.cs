namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Состояния запроса на регистрацию полномочий ИП для налогоплательщика в ФНС
    /// </summary>
    public enum FnsRegistrationRequestStatus
    {
        /// Нужно перерегистрировать
        NeededReRegistration,
        /// Еще не регистрировали
        NotRegistred,
        /// Запрос не готов к отправке (идут подготовительные действия)
        NotReady,
        /// Запрос на регистрации полномочий ИП был сформирован и отправлен в ФНС
        InProcess,
        /// Регистрация прошла успешно
        Registred,
        /// В процессе регистрации возникли ошибки 
        Error
    }
}
