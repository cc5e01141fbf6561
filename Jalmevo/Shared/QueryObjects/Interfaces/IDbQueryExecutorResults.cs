namespace Jalmevo.Shared.QueryObjects.Interfaces
{
	/// <summary>
	/// Результаты выполнения запроса.
	/// </summary>
	public interface IDbQueryExecutorResults
	{
		/// <summary>
		/// Читает следующую строку, если есть.
		/// </summary>
		bool MoveNext();

		/// <summary>
		/// Читает следующий результат запроса, например для SqlServer это следующий SELECT.
		/// </summary>
		bool NextResult();

		/// <summary>
		/// Возвращает значение по имени поля запроса.
		/// </summary>
		object this[string fieldName]
		{
			get;
		}

		/// <summary>
		/// Возвращает значения по индексу поля запросе.
		/// </summary>
		/// <param name="fieldIndex">Нумерация полей начинается с 0.</param>
		object this[int fieldIndex]
		{
			get;
		}

		/// <summary>
		/// Количество затронутых записей.
		/// </summary>
		int RecordsAffected
		{
			get;
		}
	}
}
