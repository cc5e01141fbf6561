/*
 * Runs query objects as SQL Server stored procedures. SqlServerExecutor takes its connection from
 * an ISqlConnectionProvider and opens it if needed. It then builds a stored-procedure command from
 * the query's command text and typed parameters, and returns the outcome through the query's own
 * OnCompleted callback. Queries that return rows receive a SqlServerResults wrapper over a live
 * reader; other queries receive the affected-row count. The executor never closes the connection,
 * so the provider keeps it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Jalmevo.Shared.QueryObjects.BE;
using Jalmevo.Shared.QueryObjects.Interfaces;

namespace Jalmevo.Shared.QueryObjects.Impl
{
	class QueryObjectExecutorFactory : IQueryObjectExecutorFactory
	{
		public IDbQueryExecutor CreateSqlServerExecutor(ISqlConnectionProvider sqlConnectionProvider)
		{
			return new SqlServerExecutor(sqlConnectionProvider);
		}
	}

	/// <summary>
	/// Passes each member straight to the reader; it works only inside IDbQuery.OnCompleted,
	/// because the reader is disposed as soon as that call returns.
	/// </summary>
	class SqlServerResults : IDbQueryExecutorResults
	{
		/// <summary>
		/// SqlDataReader для текущей итерации.
		/// </summary>
		private readonly SqlDataReader _reader;

		public SqlServerResults(SqlDataReader reader)
		{
			_reader = reader;
		}

		#region Implementation of IDbQueryExecutorResults

		public bool MoveNext()
		{
			return _reader.Read();
		}

		public bool NextResult()
		{
			return _reader.NextResult();
		}

		public object this[string fieldName]
		{
			get
			{
				return _reader[fieldName];
			}
		}

		public object this[int fieldIndex]
		{
			get
			{
				return _reader[fieldIndex];
			}
		}

		public int RecordsAffected
		{
			get
			{
				return _reader.RecordsAffected;
			}
		}

		#endregion
	}

	class SqlServerExecutor : IDbQueryExecutor
	{
		#region Fields

		private readonly ISqlConnectionProvider _sqlConnectionProvider;

		#endregion
		#region .ctor

		public SqlServerExecutor(ISqlConnectionProvider sqlConnectionProvider)
		{
			if(sqlConnectionProvider == null) throw new ArgumentNullException("sqlConnectionProvider");
			_sqlConnectionProvider = sqlConnectionProvider;
		}

		#endregion

		#region IDbQueryExecutor implementation

		public void Execute(IDbQueryBase query)
		{
			if(query == null) throw new ArgumentNullException("query");

			SqlConnection conn = _sqlConnectionProvider.Connection;
			// A connection that is already open is reused as it is, so calls through the same
			// provider share one connection.
			if(conn.State != ConnectionState.Open) conn.Open();

			using(SqlCommand cmd = conn.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = query.Command;

				AddParameters(cmd, query);

				Execute(cmd, query);
			}
		}

		private static void Execute(SqlCommand cmd, IDbQueryBase query)
		{
			// IDbQuery is tested first, so a query that implements both interfaces runs as a
			// reader.
			var asQuery = query as IDbQuery;
			if(asQuery != null) 
			{
				ExecuteDbQuery(cmd, asQuery);
				return;
			}

			var asNoResultsQuery = query as IDbQueryNoResultSet;
			if(asNoResultsQuery != null)
			{
				ExecuteNoResultSet(cmd, asNoResultsQuery);
				return;
			}

			throw new ArgumentException(
				string.Format("Unknown IDbQueryBase subtype: {0}", query.GetType().FullName), "query");
		}

		private static void ExecuteNoResultSet(SqlCommand cmd, IDbQueryNoResultSet asNoResultsQuery)
		{
			int recordsAffected = cmd.ExecuteNonQuery();
			asNoResultsQuery.OnCompleted(recordsAffected);
		}

		private static void ExecuteDbQuery(SqlCommand cmd, IDbQuery asQuery)
		{
			using(SqlDataReader reader = cmd.ExecuteReader())
			{
				SqlServerResults iterationResult = new SqlServerResults(reader);
				asQuery.OnCompleted(iterationResult);
			}
		}

		#endregion

		private static void AddParameters(SqlCommand cmd, IDbQueryBase query)
		{
			var parameters = query.Parameters;
			// A null Parameters sequence means the command gets no parameters; it is not an error.
			if(parameters == null) return;
			foreach(DbQueryParameter parameter in parameters)
			{
				// A parameter whose Value is null would not be sent, so null is replaced with
				// DBNull.Value and reaches the procedure as SQL NULL.
				cmd.Parameters.Add(parameter.Name, parameter.Type)
					.Value = parameter.Value ?? DBNull.Value;
			}
		}
	}
}
