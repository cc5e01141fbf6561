namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Типы действий с черновиком запроса регистрации на контакт.
    /// </summary>
    public enum RegistrationRequestDraftContactOperation
    {
        /// Принять
        Accept,
        /// Отклонить
        Reject
    }
}
