/*
 * Parts of a person's full name: last name, first name and patronymic.
 */
namespace RalleTro.WELTERIX.Common
{
	public enum PartialNames
	{
		LastName,
		FirstName,
		Patronymic
	}
}
