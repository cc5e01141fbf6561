namespace RalleTro.WELTERIX.CRM.BE.Negotiation
{
    /// <summary>
    /// Типы запросов согласования
    /// </summary>
    public enum NegotiationRequestType
    {
        /// Запрос согласования документа
        Negotiation,
        /// Запрос подписания документа
        Sign,
    }
}
