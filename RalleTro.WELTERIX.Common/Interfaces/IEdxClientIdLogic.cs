/*
 * A contract for producing and checking EdxClientId values and for reading an operator id from
 * one; all of the rules live in implementations.
 */
using System;

namespace RalleTro.WELTERIX.Common.Interfaces
{
	public interface IEdxClientIdLogic
	{
		string JalmevoEdxOperatorId { get; }

		string GetSpecOperatorEdxClientId();

		string GenerateEdxClientIdByAbonentId(Guid abonentId);

		bool CheckEdxClientIdFormat(string edxClientId);

		string GetOperatorId(string edxClientId);
	}
}
