/*
 * Fixed name, SQL Server type and value for one stored-procedure parameter; the executor sends a
 * null value as DBNull.
 */
using System.Data;

namespace Jalmevo.Shared.QueryObjects.BE
{
	/// <summary>
	/// Параметр запроса, включая его тип.
	/// </summary>
	public class DbQueryParameter
	{
		public DbQueryParameter(string name, SqlDbType type, object value)
		{
			Name = name;
			Type = type;
			Value = value;
		}

		public string Name { get; private set; }
		public SqlDbType Type { get; private set; }
		public object Value { get; private set; }
	}
}
