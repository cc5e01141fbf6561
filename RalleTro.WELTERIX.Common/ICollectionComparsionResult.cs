/*
 * Result of comparing two collections, split into new, changed, removed and unchanged item lists.
 */
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common
{
	public interface ICollectionComparsionResult<T>
	{
		IList<T> New { get; }

		IList<T> Changed { get; }

		IList<T> Removed { get; }

		IList<T> NotChanged { get; }
	}
}
