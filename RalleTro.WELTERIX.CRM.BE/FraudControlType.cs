using RalleTro.WELTERIX.Common.Attributes;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Тип проверяемого условия в контроле мошенничества
    /// </summary>
    public enum FraudControlType
    {
        /// ИНН для саморегистрирующегося абонента
        [ValueDescription("ИНН для саморегистрирующегося абонента")]
        SelfRegisteredInn,

        /// Email для саморегистрирующегося абонента
        [ValueDescription("Email для саморегистрирующегося абонента")]
        SelfRegistredEmail
    }
}
