/*
 * Models a contact pair's state as two per-side statuses, mine and the other side's, and converts
 * between that pair and a single ContactPairStatus. GetPossibleCombinations expands one status
 * into every pair that AsContactPairStatus maps back to it. AsContactPairStatus folds a pair into
 * one status and throws for pairs with no mapping. ContactSearchRequest holds a list of these
 * pairs.
 */
using System;
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.BE.ContactList
{
	[Serializable]
	public struct ContactPairStatusStruct
	{
		public ContactStatus My;
		/// <summary>
		/// Null means the other side has no status, as in the SentToEmail case (Accepted, null).
		/// </summary>
		public ContactStatus? His;

		public static IEnumerable<ContactPairStatusStruct> GetPossibleCombinations(ContactPairStatus status)
		{
			switch (status)
			{
				case ContactPairStatus.SentToEmail:
					yield return new ContactPairStatusStruct
					{
						My = ContactStatus.Accepted,
						His = null,
					};
					break;
				case ContactPairStatus.Incoming:
					yield return new ContactPairStatusStruct
					{
						My = ContactStatus.Pending,
						His = ContactStatus.Accepted,
					};
					break;
				case ContactPairStatus.Accepted:
					yield return new ContactPairStatusStruct
					{
						My = ContactStatus.Accepted,
						His = ContactStatus.Accepted,
					};
					break;
				// Rejected covers six pairs: every pair where either side is Rejected, including
				// (Rejected, null).
				case ContactPairStatus.Rejected:
					yield return new ContactPairStatusStruct
						{
							My = ContactStatus.Accepted,
							His = ContactStatus.Rejected,
						};
					yield return new ContactPairStatusStruct
					{
						My = ContactStatus.Pending,
						His = ContactStatus.Rejected,
					};
					yield return new ContactPairStatusStruct
					{
						My = ContactStatus.Rejected,
						His = ContactStatus.Accepted,
					};
					yield return new ContactPairStatusStruct
					{
						My = ContactStatus.Rejected,
						His = ContactStatus.Pending,
					};
					yield return new ContactPairStatusStruct
					{
						My = ContactStatus.Rejected,
						His = ContactStatus.Rejected,
					};
					yield return new ContactPairStatusStruct
					{
						My = ContactStatus.Rejected,
						His = null,
					};
					break;
				case ContactPairStatus.Sent:
					yield return new ContactPairStatusStruct
						{
							My = ContactStatus.Accepted,
							His = ContactStatus.Pending,
						};
					break;
				// A value outside the named cases yields an empty sequence.
				default:
					yield break;
			}
		}

		public ContactPairStatus AsContactPairStatus
		{
			get
			{
				// Rejection on either side is checked first, so (Rejected, Accepted) gives
				// Rejected, not Accepted.
				if (My == ContactStatus.Rejected)
				{
					return ContactPairStatus.Rejected;
				}
				if (His.HasValue && His.Value == ContactStatus.Rejected)
				{
					return ContactPairStatus.Rejected;
				}
				if (My == ContactStatus.Accepted)
				{
					if (!His.HasValue)
					{
						return ContactPairStatus.SentToEmail;
					}
					if (His.Value == ContactStatus.Pending)
					{
						return ContactPairStatus.Sent;
					}
					if (His.Value == ContactStatus.Accepted)
					{
						return ContactPairStatus.Accepted;
					}
				}
				if (My == ContactStatus.Pending && His.HasValue && His.Value == ContactStatus.Accepted)
				{
					return ContactPairStatus.Incoming;
				}
				// Pairs such as (Pending, Pending) or (Pending, null) reach this point.
				// GetPossibleCombinations never yields them.
				throw new InvalidOperationException(string.Format("Invalid combination of my ({0}) and his ({1}) statuses", My,
					His.HasValue ? His.Value.ToString() : "(null)"));
			}
		}
	}

}
