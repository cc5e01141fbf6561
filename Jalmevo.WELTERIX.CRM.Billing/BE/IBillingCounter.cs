using System;

namespace Jalmevo.WELTERIX.CRM.Billing.BE
{
	/// <summary>
	/// Счётчик тарифа содержимого кабинета
	/// </summary>
	public interface IBillingCounter
	{
		/// <summary>
		/// Дата начала действия счётчика
		/// </summary>
		DateTime StartDate { get; }

		/// <summary>
		/// Дата окончания действия счётчика
		/// </summary>
		DateTime EndDate { get; }

		/// <summary>
		/// Тип счётчика
		/// </summary>
		TariffCounterType CounterType { get; }

		/// <summary>
		/// Тип тарифа
		/// </summary>
		string TariffType { get; }

		/// <summary>
		/// Лимит счётчика
		/// </summary>
		int Limit { get; }

		/// <summary>
		/// Сколько использовано
		/// </summary>
		int Consumed { get; }

		/// <summary>
		/// Изменение сколько было использовано
		/// </summary>
		/// <returns>Возвращает false, если значение счётчка стал превышать лимит</returns>
		bool ChangeConsumed(int consumedDelta);

		/// <summary>
		/// Изменение лимита
		/// </summary>
		bool ChangeLimit(int limitDelta);
	}
}
