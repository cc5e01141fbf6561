namespace Jalmevo.Shared.Contracts
{
	/// <summary>
	/// Интерфейс сериализатора контрактов.
	/// </summary>
	public interface IContractSerializer
	{
		/// <summary>
		/// Сериализует переданный контракт в поток байт.
		/// </summary>
		/// <typeparam name="T">Тип контракта.</typeparam>
		/// <param name="contract">Сериализуемый контракт.</param>
		/// <returns>Сериализованый контракт.</returns>
		byte[] Serialize<T>(T contract);

		/// <summary>
		/// Десериализует сериализованный выше контракт в объект.
		/// </summary>
		/// <typeparam name="T">Тип контракта.</typeparam>
		/// <param name="serializedContract">Сериализованный контракт.</param>
		/// <returns>Десериализованный контракт.</returns>
		T Deserialize<T>(byte[] serializedContract);
	}
}
