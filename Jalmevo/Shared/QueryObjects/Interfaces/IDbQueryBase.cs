using System.Collections.Generic;
using Jalmevo.Shared.QueryObjects.BE;

namespace Jalmevo.Shared.QueryObjects.Interfaces
{
	/// <summary>
	/// Абстрактный запрос.
	/// </summary>
	/// <remarks>
	/// Необходимо пользоваться производными интефейсами:
	/// <see cref="IDbQuery"/>
	/// <see cref="IDbQueryNoResultSet"/>
	/// </remarks>
	public interface IDbQueryBase
	{
		/// <summary>
		/// Команда запроса.
		/// </summary>
		string Command { get; }

		/// <summary>
		/// Возвращает параметры запроса.
		/// </summary>
		IEnumerable<DbQueryParameter> Parameters { get; }
	}
}
