/*
 * Read-only access to shared application settings: mail server and address, several URLs and a row
 * limit for search queries.
 */
namespace Jalmevo.Client.WELTERIX.WELTERIXService.Contracts
{
	public interface ICommonApplicationSettingsRepository
	{
		/// <summary>
		/// Nullable, so a missing limit can be reported as null.
		/// </summary>
		int? SearchQueryDefinitionMaxRowCount { get; }

		string SmtpServer { get; }

		string ServerMailAddress { get; }

		string DefaultLinkToPartnerSystem { get; }

		string EgrulServiceUrl { get; }

		string InvitationLetterSubject { get; }

		string LoginPageUrl { get; }

		string WebAppContactsUrl { get; }

		string WebAppUrl { get; }
	}
}
