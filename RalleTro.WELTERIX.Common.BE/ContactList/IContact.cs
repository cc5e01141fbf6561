/*
 * Declares read-only views of a contact. IContact describes one counterparty with its paired
 * status, IContactAgreement a named agreement with a default flag, and IContactWithError adds a
 * failure reason.
 */
using System;

namespace RalleTro.WELTERIX.Common.BE.ContactList
{
	public interface IContact
	{
		/// <summary>
		/// Nullable, unlike ContactPairId, so a contact may have no abonent id.
		/// </summary>
		Guid? AbonentId { get; }
		Guid ContactPairId { get; }
		ContactPairStatusStruct Status { get; }
		string Nickname { get; }
		string Inn { get; }
		string Kpp { get; }
		string Invitation { get; }
		string Comment { get; }
		string InvitationEmail { get; }
		string ExternalContactId { get; }
		bool AbonentPays { get; }
		bool FreshContact { get; }
		DateTime Changed { get; }
		DateTime StatusChanged { get; }
		bool AbonentPaysForIncome { get; }
		bool? IsRoaming { get; }
		string EdxClientId { get; }
		bool IsTestAbonent { get; }
	}

	public interface IContactAgreement
	{
		string AgreementName { get; set; }
		Guid AgreementId { get; }
		bool IsDefault { get; }

	}
	public interface IContactWithError : IContact
	{
		ContactError? Error { get; }
		string ErrorDescription { get; }
	}
}
