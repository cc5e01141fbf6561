/*
 * Contract comparing left and right sequences into a categorized comparison result.
 */
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.Interfaces
{
	public interface ICollectionComparer<T>
	{
		ICollectionComparsionResult<T> Compare(IEnumerable<T> leftSource, IEnumerable<T> rightSource);
	}
}
