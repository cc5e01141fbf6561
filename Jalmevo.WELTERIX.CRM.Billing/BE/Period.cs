namespace Jalmevo.WELTERIX.CRM.Billing.BE
{
	/// <summary>
	/// Период действия счётчика тарифа.
	/// </summary>
	public enum Period
	{
	}
}
