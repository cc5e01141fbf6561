using RalleTro.WELTERIX.Common.Attributes;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Источники черновиков заявок на регистрацию.
    /// </summary>
    public enum RegistrationRequestDraftSource
    {
        /// Анкета на сайте
        RegistrationForm,
        /// Регистрация в кабинете партнера
        PartnerCabinet
    }
}
