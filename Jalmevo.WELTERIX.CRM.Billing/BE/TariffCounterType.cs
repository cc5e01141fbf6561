/*
 * Kinds of tariff counter; their numeric values set the billing priority order.
 */
using System;

namespace Jalmevo.WELTERIX.CRM.Billing.BE
{
	[Serializable]
	public enum TariffCounterType
	{
		Unknown = 0,
		OutboxFree = 1,
		Unlim = 2,
		Bonus_NF = 3,
		Debit = 4,
		Credit = 5,
	}
}
