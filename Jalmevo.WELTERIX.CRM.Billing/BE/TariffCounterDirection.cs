namespace Jalmevo.WELTERIX.CRM.Billing.BE
{
	/// <summary>
	/// Направление декремента позиций безлимитного размещения
	/// </summary>
	/// <remarks>
	/// 0 – исходящие, 
	/// 1 – входящие
	/// </remarks>
	public enum TariffCounterDirection : byte
	{
		/// <summary>
		/// Исходящий
		/// </summary>
		Outgoing = 0,

		/// <summary>
		/// Входящий
		/// </summary>
		Ingoing = 1
	}
}
