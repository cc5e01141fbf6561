/*
 * One rule applied to a context and returning its list of errors.
 */
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Validation
{
	public interface IProcessingRule<in TContext, TError>
	{
		IList<TError> Apply(TContext context);
	}
}
