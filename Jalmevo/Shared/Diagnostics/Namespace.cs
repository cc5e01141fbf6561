namespace Jalmevo.Shared.Diagnostics
{
	/// <summary>
	/// Пространство имён диагностики; в этой части пока пусто.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}
