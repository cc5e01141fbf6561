namespace Jalmevo.Shared.ConnectionScope.Exceptions
{
	/// <summary>
	/// Номера возможных ошибок SqlException необходимые для трансляции.
	/// </summary>
	public enum SqlErrorNumbers
	{
		/// <summary>
		/// Код ошибки, возникающей при попытке вставить строку с дублирующимся
		/// ключом во множество, в котором может содержаться только одна строка
		/// с заданным значением ключа
		///
		/// При этом код ошибки не зависит от локали и <see cref="System.Globalization.CultureInfo"/>, выбранных для текущего
		/// потока, а также как этот код ошибки получен - Exception.Number или
		/// Exception.Errors[].Number, - это однозначный маркер при анализе SQL-ошибок.
		/// </summary>
		DuplicateKeyRow = 2601
	}
}
