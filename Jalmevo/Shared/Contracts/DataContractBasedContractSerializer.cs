#region
// NOTE: The purpose of IContractSerializer is to simplify generation of serialized representation of tasks.
// NOTE: Use one of specific implementations instead of IContractSerializer directly, if possible.

using System;
using System.IO;
using System.Runtime.Serialization;
using Jalmevo.Shared.AsyncTasks;

#endregion

namespace Jalmevo.Shared.Contracts
{
	/// <summary>
	/// Сериализатор на основе DataContract-атрибутов.
	/// </summary>
	public class DataContractBasedContractSerializer : IContractSerializer
	{
		public byte[] Serialize<T>(T contract)
		{
			DataContractSerializer ser = new DataContractSerializer(typeof(T));
			using (MemoryStream serializedContractStream = new MemoryStream())
			{
				ser.WriteObject(serializedContractStream, contract);
				return serializedContractStream.ToArray();
			}
		}

		public T Deserialize<T>(byte[] serializedContract)
		{
			try
			{
				DataContractSerializer ser = new DataContractSerializer(typeof(T));
				using (MemoryStream serializedContractStream = new MemoryStream(serializedContract))
					return (T)ser.ReadObject(serializedContractStream);
			}
			catch (Exception exception)
			{
				throw new ContractViolationException(null, typeof(T), "Ошибка при десериализации контракта", exception);
			}
		}
	}

	[DataContract]
	[Serializable]
	public class NullContract
	{
	}
}
