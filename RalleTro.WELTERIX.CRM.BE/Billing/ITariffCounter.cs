/*
 * Common shape of a tariff counter; master and slave counters both extend it.
 */
using System;
using Jalmevo.WELTERIX.CRM.Billing.BE;

namespace RalleTro.WELTERIX.CRM.BE.Billing
{
    public interface ITariffCounter
    {
        Period Period { get; }
        long Id { get; }
        ITariffCounterType Type { get; }
        string GroupId { get; }
        TariffCounterDirection Direction { get; }
    }
}
