/*
 * Holds contact search criteria. The status-pair list is created in the constructor and cannot be
 * replaced, only filled.
 */
using System;
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.BE.ContactList
{
	[Serializable]
	public class ContactSearchRequest
	{
		public ContactSearchRequest()
		{
			ContactStatuses = new List<ContactPairStatusStruct>();
		}

		public string SearchText { get; set; }
		public List<ContactPairStatusStruct> ContactStatuses { get; private set; }
		public DateTime? FromDate { get; set; }
		public DateTime? ToDate { get; set; }
	}
}
