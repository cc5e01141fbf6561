/*
 * A counter type within a tariff: code, tariff type, limit, direction, active flag and
 * description, tied by TariffTariffCounterId.
 */
using Jalmevo.WELTERIX.CRM.Billing.BE;

namespace RalleTro.WELTERIX.CRM.BE.Billing
{
    public interface ITariffCounterType
    {
        TariffCounterType CounterType { get; }
        string CounterCode { get; }
        string TariffType { get; }
        int Limit { get; }
        TariffCounterDirection Direction { get; }
        int TariffTariffCounterId { get; }
        bool IsActive { get; }
        string Description { get; }        
    }
}
