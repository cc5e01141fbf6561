namespace Jalmevo.Shared.QueryObjects.Interfaces
{
	/// <summary>
	/// Фабрика выполнителей запросов к базе данных.
	/// </summary>
	public interface IQueryObjectExecutorFactory
	{
		/// <summary>
		/// Создает выполнителя запросов для SqlConnection.
		/// </summary>
		/// <param name="sqlConnectionProvider">Поставщик ноединений.</param>
		/// <returns>Выполнитель запросов.</returns>
		IDbQueryExecutor CreateSqlServerExecutor(ISqlConnectionProvider sqlConnectionProvider);
	}
}
