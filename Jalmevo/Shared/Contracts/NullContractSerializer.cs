using System;

namespace Jalmevo.Shared.Contracts
{
	/// <summary>
	/// Сериализатор "пустых" контрактов. Предназначен для передачи на обработчик, который
	/// не требует передачи данных. Закрывает возможность иметь пустое поле контракта в виде null.
	/// </summary>
	public class NullContractSerializer : IContractSerializer
	{
		public byte[] Serialize<T>(T contract)
		{
			return null;
		}

		public T Deserialize<T>(byte[] serializedContract)
		{
			return Activator.CreateInstance<T>();
		}
	}
}
