namespace Jalmevo.Shared.Enums
{
	/// <summary>
	/// Способ хранения тела объекта.
	/// </summary>
	public enum BodyStorageMethod
	{
	}
}
