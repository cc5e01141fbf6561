namespace Jalmevo.Shared.ConnectionScope
{
	/// <summary>
	/// Фабрика DALC-объектов.
	/// </summary>
	/// <typeparam name="T">Тип DALC-объекта, выпускаемого фабрикой.</typeparam>
	public interface IDalcFactory<out T>
	{
		/// <summary>
		/// Создает DALC-объект.
		/// </summary>
		T Create();
	}
}
