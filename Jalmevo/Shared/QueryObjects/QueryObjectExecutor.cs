using Jalmevo.Shared.QueryObjects.BE;
using Jalmevo.Shared.QueryObjects.Impl;
using Jalmevo.Shared.QueryObjects.Interfaces;

namespace Jalmevo.Shared.QueryObjects
{
	/// <summary>
	/// Выполнитель QueryObject-ов.
	/// </summary>
	/// <remarks>
	/// Перед началом работы необходимо сконфигурировать <see cref="Factory"/>.
	/// </remarks>
	public static class QueryObjectExecutor
	{
		private static IQueryObjectExecutorFactory _factory = new QueryObjectExecutorFactory();

		/// <summary>
		/// Сконфигурированная фабрика.
		/// </summary>
		public static IQueryObjectExecutorFactory Factory
		{
			get
			{
				return _factory;
			}
			internal set
			{
				_factory = value;
			}
		}
	}
}
