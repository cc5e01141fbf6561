using System.Collections.Generic;

namespace Jalmevo.Shared.AsyncTasks
{
	/// <summary>
	/// Аналог <see cref="IAsyncTaskHandler{TInContract,TOutContract,TContext}"/>, где
	/// <invariant>TOutContract</invariant>
	/// является <see cref="NullContract"/>.
	/// 
	/// Содержит возможности синхронной обработки задач и генерации задач, нарабатывемых в процессе синхронной обработки.
	/// </summary>
	/// <typeparam name="TInContract">Тип принимаемого контракта.</typeparam>
	/// <typeparam name="TContext">
	/// Тип контекста выполнения.
	/// Назначение контекста см. <see cref="IAsyncTaskHandler{TInContract,TOutContract,TContext}"/>.
	/// 
	/// А также <see cref="AsyncTaskHandlerFactory{TInContract,TContext}"/> и <see cref="AsyncTaskHandlerRelaxedFactory{TInContract,TContext}"/>.
	/// </typeparam>
	public interface IAsyncTaskHandlerRelaxed<in TInContract, in TContext>
	{
		/// <summary>
		/// Обработка принятой задачи.
		/// </summary>
		/// <param name="context">Контекст выполнения.</param>
		/// <param name="task">Принятая задача.</param>
		void Handle(TContext context, TInContract task);

		/// <summary>
		/// Признак необходимости распространения текущей транзакции при вызове <see cref="PostHandle"/>.
		/// </summary>
		bool PropagateTransactionOnPostHandle { get; }

		/// <summary>
		/// Получение списка задач, формируемых в процессе синхронной обработки задачи.
		/// </summary>
		/// <param name="context">Контекст выполнения.</param>
		/// <returns>Список задач.</returns>
		IList<AsyncTaskDescription> PostHandle(TContext context);
	}
}
