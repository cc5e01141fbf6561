/*
 * Describes one imported file: its name, content and encoding, document details, abonent id and
 * import state.
 */
using System;
using System.Collections.Generic;

// ReSharper disable DoNotCallOverridableMethodsInConstructor
// ReSharper disable UnusedAutoPropertyAccessor.Global
namespace RalleTro.WELTERIX.Common.BE
{
	public interface IImportItem
	{
		IList<Guid> PackageChainIdList { get; set; }
		ImportState State { get; set; }
		string FileName { get; set; }
		Guid Id { get; set; }
		string Type { get; set; }
		string Number { get; set; }
		string From { get; set; }
		string To { get; set; }
		DateTime Date { get; set; }
		string Comment { get; set; }
		/// <summary>
		/// The only member with no setter, so each implementation decides the file type itself.
		/// </summary>
		ImportItemType FileType { get; }
		string FileContent { get; set; }
		string FileEncoding { get; set; }
		Guid AbonentId { get; set; }
	}
}
