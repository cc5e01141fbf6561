/*
 * Bit flags; InvitedOrRejected is its own bit, not Invited | Rejected.
 */
using System;

namespace RalleTro.WELTERIX.Common.BE
{
	[Flags]
	public enum ContragentStatus : byte
	{
		Invited = 0x01,
		Rejected = 0x02,
		Accepted = 0x04,
		InvitedOrRejected = 0x20,
	}
}
