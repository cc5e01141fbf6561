/*
 * Outcome of rule processing: a validity flag plus errors, covariant in T.
 */
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Validation
{
	public interface IProcessingResult<out T> {
		bool IsValid { get; }

		IEnumerable<T> Errors { get; }
	}
}
