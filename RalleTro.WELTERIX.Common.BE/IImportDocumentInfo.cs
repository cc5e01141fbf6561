/*
 * Exposes an imported document's package chain ids and its import state.
 */
using System;
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common.BE
{
	public interface IImportDocumentInfo
	{
		IList<Guid> PackageChainIdList { get; set; }
		ImportState State { get; }
	}
}
