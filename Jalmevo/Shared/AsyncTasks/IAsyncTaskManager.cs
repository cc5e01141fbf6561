using Jalmevo.Shared.Contracts;

namespace Jalmevo.Shared.AsyncTasks
{
	/// <summary>
	/// Интерфейс менеджера задач.
	/// </summary>
	public interface IAsyncTaskManager
	{
		/// <summary>
		/// Добавление настроек контракта.
		/// </summary>
		/// <typeparam name="T">Тип контракта.</typeparam>
		/// <param name="name">Имя конракта (может использоваться для решения следующих задач:
		/// маршрутизация, инструментирование, идентификация при получении)</param>
		/// <param name="settings">Настройки параметров отправки контракта.</param>
		/// <param name="serializer">Сериализатор.</param>
		void AddContractSettings<T>(string name, IAsyncTaskContractSettings settings, IContractSerializer serializer);

		/// <summary>
		/// Отправка задачи.
		/// </summary>
		/// <typeparam name="T">Тип контракта.</typeparam>
		/// <param name="contractName">Имя контракта.</param>
		/// <param name="task">Задача.</param>
		void SendTask<T>(string contractName, T task);

		/// <summary>
		/// Имя приложения-отправителя контрактов на обработку.
		/// </summary>
		string ApplicationName { get; set; }
	}
}
