/*
 * A tariff counter that also carries an external identifier.
 */
namespace RalleTro.WELTERIX.CRM.BE.Billing
{
    public interface ITariffMasterCounter : ITariffCounter
    {
        string ExternalId { get; }
    }
}
