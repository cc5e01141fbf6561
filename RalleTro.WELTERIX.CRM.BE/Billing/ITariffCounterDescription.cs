/*
 * Pairs a counter type and code with a readable description.
 */
using Jalmevo.WELTERIX.CRM.Billing.BE;

namespace RalleTro.WELTERIX.CRM.BE.Billing
{
    public interface ITariffCounterDescription
    {
        TariffCounterType CounterType { get; }
        string CounterCode { get; }
        string Description { get; }
    }
}
