/*
 * Holds only a counter's consumed and limit values, without identity or type.
 */
namespace RalleTro.WELTERIX.CRM.BE.Billing
{
    public interface ITariffCounterOldValues
    {
        int Consumed { get; }
        int Limit { get; }
    }
}
