/*
 * Contract reporting whether the Jalmevo filer and free registration application modes are on.
 */
namespace RalleTro.WELTERIX.Common.Interfaces
{
	public interface IApplicationSettings
	{
		bool IsJalmevoFilerModeOn();

		bool IsFreeRegistrationModeOn();
	}
}
