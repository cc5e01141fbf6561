namespace RalleTro.WELTERIX.CRM.BE.Negotiation
{
    /// <summary>
    /// Тип участника согласования
    /// </summary>
    public enum NegotiationMemberType
    {
        /// Запрашивающий согласования
        Requester,
        /// Получатель запроса
        Receiver,
    }

}
