namespace Jalmevo.Shared.ConnectionScope
{
	/// <summary>
	/// Интерфейс, реализующий простейший выбор шарда.
	/// </summary>
	/// <remarks>
	/// Под простейшим выбором шарда понимается такой выбор, для которого
	/// не существует сложных правил маппинга идентификаторов шардов на
	/// шарды. Например шард номер 2.
	/// </remarks>
	/// <seealso cref="IShardSelector"/>
	public interface ISimpleShardSelector
	{
		/// <summary>
		/// Произведение выбора номера шарда.
		/// </summary>
		int Select();
	}
}
