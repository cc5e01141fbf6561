#region
// NOTE: The purpose of IContractSerializer is to simplify generation of serialized representation of tasks.
// NOTE: Use one of specific implementations instead of IContractSerializer directly, if possible.

using System;
using System.IO;
using System.Xml.Serialization;
using Jalmevo.Shared.AsyncTasks;

#endregion

namespace Jalmevo.Shared.Contracts
{
	/// <summary>
	/// Сериализатор на основе XmlSerializer-а.
	/// </summary>
	public class XmlSerializerBasedContractSerializer : IContractSerializer
	{
		public byte[] Serialize<T>(T contract)
		{
			XmlSerializer ser = new XmlSerializer(typeof(T));
			using (MemoryStream serializedContractStream = new MemoryStream())
			{
				ser.Serialize(serializedContractStream, contract);
				return serializedContractStream.ToArray();
			}
		}

		public T Deserialize<T>(byte[] serializedContract)
		{
			try
			{
				XmlSerializer ser = new XmlSerializer(typeof(T));
				using (MemoryStream serializedContractStream = new MemoryStream(serializedContract))
					return (T)ser.Deserialize(serializedContractStream);
			}
			catch (Exception exception)
			{
				throw new ContractViolationException(null, typeof(T), "Ошибка при десериализации контракта", exception);
			}
		}
	}
}
