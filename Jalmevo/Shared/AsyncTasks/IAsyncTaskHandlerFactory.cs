namespace Jalmevo.Shared.AsyncTasks
{
	/// <summary>
	/// Фабрика <see cref="IAsyncTaskHandlerRelaxed{TInContract,TContext}"/> экземпляров.
	/// </summary>
	public interface IAsyncTaskHandlerFactory
	{
		/// <summary>
		/// Создает <see cref="IAsyncTaskHandlerRelaxed{TInContract,TContext}"/> экземпляр для контракта с именем <paramref name="contractName"/>.
		/// </summary>
		/// <typeparam name="TInContract">Тип входящего контракта.</typeparam>
		/// <typeparam name="TContext">Тип контекста.</typeparam>
		IAsyncTaskHandlerRelaxed<TInContract, TContext> CreateHandler<TInContract, TContext>(string contractName);
	}

	internal interface ISafeTaskHandlerFactory : IAsyncTaskHandlerFactory
	{
		IAsyncTaskHandlerRelaxed<TInContract, TContext> SafeCreateHandler<TInContract, TContext>(string contractName);
	}
}
