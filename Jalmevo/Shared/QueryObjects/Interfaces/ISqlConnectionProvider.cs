using System.Data.SqlClient;

namespace Jalmevo.Shared.QueryObjects.Interfaces
{
	/// <summary>
	/// Поставщик SqlConnection-объектов.
	/// </summary>
	public interface ISqlConnectionProvider
	{
		/// <summary>
		/// Соединение.
		/// </summary>
		SqlConnection Connection { get; }
	}
}
