namespace Jalmevo.Shared.QueryObjects.Interfaces
{
	/// <summary>
	/// Запрос, не возвращающий набора записей.
	/// </summary>
	public interface IDbQueryNoResultSet : IDbQueryBase
	{
		/// <summary>
		/// Метод, вызываемый после успешного выполнения запроса.
		/// </summary>
		/// <param name="recordsAffected">Количество затронутых записей.</param>
		void OnCompleted(int recordsAffected);
	}
}
