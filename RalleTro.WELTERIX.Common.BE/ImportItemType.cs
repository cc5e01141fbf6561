// ReSharper disable UnusedMember.Global
namespace RalleTro.WELTERIX.Common.BE
{
	/// <summary>
	/// Kinds of imported files; Unknown is zero, the default value.
	/// </summary>
	public enum ImportItemType
	{
		Unknown,
		Sf,
		Bill,
		Avr,
		No,
		CustomerTitle,
	}
}
