namespace Jalmevo.Shared.QueryObjects.Interfaces
{
	/// <summary>
	/// Выполнитель запроса.
	/// </summary>
	public interface IDbQueryExecutor
	{
		/// <summary>
		/// Выполняет запрос.
		/// </summary>
		/// <param name="query">Запрос.</param>
		void Execute(IDbQueryBase query);
	}
}
