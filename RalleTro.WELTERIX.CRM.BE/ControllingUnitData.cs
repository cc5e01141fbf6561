/*
 * Holds a controlling unit together with a certificate. Neither property is checked, so either can
 * be null and nothing requires them to belong together.
 */
using RalleTro.WELTERIX.Common;

namespace RalleTro.WELTERIX.CRM.BE
{
	public class ControllingUnitData
	{
		private ControllingUnit _controllingUnit;
		private Certificate _controllingUnitCertificate;

		public ControllingUnit ControllingUnit
		{
			get { return _controllingUnit; }
			set { _controllingUnit = value; }
		}

		public Certificate ControllingUnitCertificate
		{
			get { return _controllingUnitCertificate; }
			set { _controllingUnitCertificate = value; }
		}
	}
}
