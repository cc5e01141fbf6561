/*
 * A single e-mail address linked to a controlling unit by ControllingUnitID, with the address
 * normalised to lower case on every assignment.
 */
using System;
using RalleTro.WELTERIX.Common.Attributes;
using RalleTro.WELTERIX.TrackingChanges.BE;

namespace RalleTro.WELTERIX.CRM.BE
{
	[Serializable]
	public class ControllingUnitEmail
	{
		private Guid _id;
		private string _email;
		private Guid _controllingUnitID;

		public Guid ID
		{
			get { return _id; }
			set { _id = value; }
		}

		[Visible("EMail")]
		[TrackingChanges]
		public string Email
		{
            get { return _email; }
			// Lower-cases every non-null value on the way in using the current culture, so "Box"
			// is stored as "box". Null stays null.
			set { _email = (value != null) ? value.ToLower() : null; }
		}

		public Guid ControllingUnitID
		{
		    get {
		        return _controllingUnitID; }
			set { _controllingUnitID = value; }
		}

	    public ControllingUnitEmail(){ }
        public ControllingUnitEmail(Guid id, string email, Guid controllingUnitID)
	    {
	        _id = id;
	        // Assigned through the Email property rather than the field, so the constructor
	        // applies the same lower-casing as later assignments.
	        Email = email;
	        _controllingUnitID = controllingUnitID;
	    }
	}
}
