/*
 * Reasons a contact can fail, as reported through IContactWithError.Error.
 */
namespace RalleTro.WELTERIX.Common.BE.ContactList
{
	public enum ContactError
	{
		InvalidInn,
		InvalidEmail,
		NotFound,
		RoamingOperatorNotSupported,
		InvalidEdxClientId,
		EdxClientIdMissing
	}
}
