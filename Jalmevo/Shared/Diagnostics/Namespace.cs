namespace Jalmevo.Shared.Diagnostics
{
	/// <summary>
	/// Пространство имён диагностики.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}
