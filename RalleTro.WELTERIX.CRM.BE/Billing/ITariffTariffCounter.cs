/*
 * Links a tariff counter id to a tariff type and description, validity dates, counter type and
 * deleted flag.
 */
using System;
using Jalmevo.WELTERIX.CRM.Billing.BE;

namespace RalleTro.WELTERIX.CRM.BE.Billing
{
    public interface ITariffTariffCounter
    {
        long TariffCounterId { get; }
        string TariffType { get; }
        string TariffDescription { get; }
        DateTime StartDate { get; }
        DateTime EndDate { get; }
        TariffCounterType Type { get; }
        bool IsDeleted { get; }
    }
}
