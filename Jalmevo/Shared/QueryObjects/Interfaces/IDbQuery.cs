namespace Jalmevo.Shared.QueryObjects.Interfaces
{
	/// <summary>
	/// Запрос, возвращающий некоторое количество записей.
	/// </summary>
	public interface IDbQuery : IDbQueryBase
	{
		/// <summary>
		/// Метод, вызываемый после успешного выполнения запроса.
		/// </summary>
		/// <param name="results">
		/// Источник данных, полученный в результате вызова.
		/// </param>
		void OnCompleted(IDbQueryExecutorResults results);
	}
}
