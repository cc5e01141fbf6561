namespace RalleTro.WELTERIX.CRM.BE.Negotiation
{
    /// <summary>
    /// Статус запроса согласования
    /// </summary>
    public enum NegotiationRequestStatus
    {
        /// Ожидает обработки
        Waiting,
        /// Принят
        Accepted,
        /// Отвергнут
        Rejected,
    }
}
