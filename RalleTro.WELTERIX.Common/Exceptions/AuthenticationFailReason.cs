/*
 * Reasons authentication can fail, covering certificates, tokens, client ids, credentials and
 * access.
 */
namespace RalleTro.WELTERIX.Common.Exceptions
{
	public enum AuthenticationFailReason
	{
		/// <summary>
		/// As the first member, Generic is the enum's default zero value.
		/// </summary>
		Generic,
		AbonentBlocked,
		AccessDenied,
		UnknowCertificate,
		UnknowEdxClientId,
		NotActiveCertificate,
		NotTrustedCertificate,
		RevokedCertificate,
		BadMethod,
		InvalidToken,
		AmbiguousCertificateOwner,
		BadLoginPassword
	}
}
