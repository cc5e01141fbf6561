namespace RalleTro.WELTERIX.Common.BE.ContactList
{
	// ReSharper disable UnusedMember.Global
	public enum ContactPairStatus
	{
		Sent, // Отправлен приглашение - исходящий в доверии.
		SentToEmail, // Отправлено приглашение на email - среди вышеперечисленных кладется в отдельную контактную группу.
		Incoming, // Пришло приглашение - входящий доверии.
		Accepted, // Исходящий и входящий в доверии.
		Rejected // Отменить/Восстановить - отменен кем угодно.
	}

	public enum ContactStatus
	{
		Pending,
		Accepted,
		Rejected
	}

}
// ReSharper restore UnusedMember.Global
