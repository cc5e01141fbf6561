/*
 * A billing record for one abonent: consumed and limit values with their deltas, creation time,
 * the tariff counter, exchange message and docflow it refers to, and an operation type, the only
 * settable member.
 */
using System;

namespace RalleTro.WELTERIX.CRM.BE.Billing
{
    public interface IBillingRecord
    {
        Guid AbonentId { get; }
        int Consumed { get; }
        int ConsumedDelta { get; }
        int Limit { get; }
        int LimitDelta { get; }
        DateTime Created { get; }

        long TariffCounterId { get; }
        Guid ExchangeMessageId { get; }
        Guid DocflowId { get; }
        string Description { get; }
        OperationType Type { get; set; }
    }

    public enum OperationType
    {
        SendDocument = 0,
        CreateCounter = 1,
        DeleteCounter = 2,
        UpdateCounter = 3,
        ReceiveDocument = 4
    }

}
