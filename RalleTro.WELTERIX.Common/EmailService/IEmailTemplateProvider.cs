/*
 * Contract that returns email template text by template type, optionally for a custom template id,
 * and inline image file paths.
 */
using System;

namespace RalleTro.WELTERIX.Common.EmailService
{
	public interface IEmailTemplateProvider
	{
		string GetEmailTemplate(EmailTemplateType templateType);

		string GetEmailTemplate(EmailTemplateType templateType, Guid customTemplateId);

		string GetEmailInlineImagePath(EmailInlineImages image);
	}
}
