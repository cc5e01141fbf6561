using System.Collections.Generic;

namespace Jalmevo.Shared.AsyncTasks
{
	/// <summary>
	/// Примитив обработки задачи, заключающийся в одновременном выполнении следующих действий:
	/// 1. Обработка некоторой задачи
	/// 2. Генерация на базе обрабатываемой задачи новых задач.
	/// </summary>
	/// <remarks>
	/// Обработка задачи выполняется в контексте некоторого выполнения.
	/// В качестве контекста выполнения формально может выступать всё что угодно.
	/// 
	/// Типичный пример контекста - транзакция, в которую будут включены все необходимые действия.
	/// </remarks>
	/// <typeparam name="TInContract">Тип принимаемого контракта.</typeparam>
	/// <typeparam name="TOutContract">Тип генерируемого контракта.</typeparam>
	/// <typeparam name="TContext">
	/// Тип контекста выполнения.
	/// Контекст задается извне и его обработка должна быть учтена в коде обработчика.
	/// Кроме того, это может быть использовано для тестирования обработчиков:
	/// 
	/// контекстом может быть null, а так же могут использоваться типы без сложной реализации, например интерфейсы.
	/// </typeparam>
	public interface IAsyncTaskHandler<in TInContract, TOutContract, in TContext>
	{
		/// <summary>
		/// Обработка принятой задачи.
		/// </summary>
		/// <param name="context">
		/// Контекст, в котором задача должна обрабатыватся.
		/// </param>
		/// <param name="task">Обрабатываемая задача.</param>
		/// <returns>
		/// Список дальнейших задач.
		/// </returns>
		IEnumerable<AsyncTaskDescription<TOutContract>> Handle(TContext context, TInContract task);
	}
}
