/*
 * Has no members, so every value comes from a cast or is the default 0.
 */
namespace RalleTro.WELTERIX.Common.EmailService
{
	public enum EmailTemplateType
	{
	}
}
