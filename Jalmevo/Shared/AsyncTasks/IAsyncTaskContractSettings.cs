using System;

namespace Jalmevo.Shared.AsyncTasks
{
	public interface IAsyncTaskContractSettings
	{
		/// <summary>
		/// Имя текущего приложения (приложения, отправляющего асинхронную задачу в сервис доставки и обработки задач).
		/// </summary>
		[Obsolete("Use IAsyncTaskManager's or MessageAppBasedAsyncTaskDispatcher ApplicationName property instead")]
		String CurrentAppName { get; }

		/// <summary>
		/// Имя хоста, обрабатывающего сообщения о задачах.
		/// </summary>
		String AppHost { get; }

		/// <summary>
		/// Имя приложения, обрабатывающего сообщения о задачах.
		/// </summary>
		String AppName { get; }
	}
}
