/*
 * Per-abonent tariff counter with its own limit and consumption, linked to a master counter.
 */
using System;

namespace RalleTro.WELTERIX.CRM.BE.Billing
{
    public interface ITariffSlaveCounter : ITariffCounter
    {
        long TariffMasterCounterId { get; }
        string TariffMasterCounterExternalId { get; }

        Guid AbonentId { get; }
        int Limit { get; }
        int Consumed { get; }
    }
}
