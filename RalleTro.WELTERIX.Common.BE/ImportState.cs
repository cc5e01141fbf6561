/*
 * Values are explicit: NotStarted is 0, Error is -1, Imported is 1.
 */
namespace RalleTro.WELTERIX.Common.BE
{
	public enum ImportState
	{
		NotStarted,
		Error = -1,
		Imported = 1
	}
}
