/*
 * Read-only status of one imported file: its name, change time and state.
 */
using System;

// ReSharper disable DoNotCallOverridableMethodsInConstructor
namespace RalleTro.WELTERIX.Common.BE
{
	public interface IImportItemStatus
	{
		string FileName { get; }
		DateTime Changed { get; }
		ImportState State { get; }
	}
}
