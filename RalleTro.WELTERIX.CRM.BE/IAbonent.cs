using System;
using RalleTro.WELTERIX.Common.BE;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// The smallest abonent view, with a settable Id and Name.
    /// </summary>
    public interface IContactAbonent
    {        
        Guid Id { get; set; }
        string Name { get; set; }        
    }

    public interface ILightAbonent : IContactAbonent
    {
        /// <summary>
        /// This is a separate member from IAbonent.Email.
        /// </summary>
        string PrivateEmail { get; set; }
        string Login { get; set; }
        bool IsFullAbonent { get; set; }
        bool IsTestAbonent { get; set; }
        string Address { get; set; }
        /// <summary>
        /// Nullable: null is distinct from every AbonentLegalFormTypes member.
        /// </summary>
        AbonentLegalFormTypes? LegalFormType { get; set; }
        string Inn { get; set; }
        string Kpp { get; set; }
        /// <summary>
        /// Null when no login time is held.
        /// </summary>
        DateTime? LastLogin { get; set; }

        string CabinetOwner { get; set; }
        string CabinetName { get; set; }

        string EdxOperatorId { get; set; }
        string EdxClientId { get; set; }

        bool IsRoamingAbonent { get; set; }

        /// <summary>
        /// Nullable Guid: null is distinct from Guid.Empty.
        /// </summary>
        Guid? ManagedByPartnerId { get; set; }

        /// <summary>
        /// Ranges over 0 to 255, or null.
        /// </summary>
        byte? RoamingGateway { get; set; }

        /// <summary>
        /// An int key kept beside the Guid Id; the two are independent members.
        /// </summary>
        int DbId { get; set; }
    }

    /// <summary>
    /// Repeating IContactAbonent adds no members, because Id and Name already come through
    /// ILightAbonent.
    /// </summary>
    public interface IAbonent : ILightAbonent, IContactAbonent
    {
        /// <summary>
        /// Held as a string, unlike the Guid operator ids below.
        /// </summary>
        string AgreementId { get; set; }
        string Email { get; set; }

        /// <summary>Ид налогового оператора</summary>
        Guid OperatorIfnsId { get; set; }
        /// <summary>Ид Пенсионного оператора</summary>
        Guid OperatorUpfrId { get; set; }
        /// <summary>Ид Фед-го Соц. страхов. оператора</summary>
        Guid OperatorFssId { get; set; }
        /// <summary>Ид Таможенного оператора</summary>
        Guid OperatorTogsId { get; set; }
        /// <summary>Ид РПН оператора</summary>
        Guid OperatorRpnId { get; set; }

        /// <summary>
        /// Комментарии из регистрационной карточки
        /// </summary>
        String Comment { get; set; }
        /// <summary>
        /// Может только отсылать
        /// Значения:
        /// null - ещё не поставили
        /// false - может только отсылать
        /// true - полный доступ
        /// </summary>
        bool? IsReferentOnly { get; set; }
        /// <summary>
        /// true, если возможно использование автопилота
        /// </summary>
        bool CanUseAutopilot { get; set; }
        /// <summary>
        /// true, если налоговый представитель
        /// </summary>
        bool IsTaxRepresentative { get; set; }
        /// <summary>
        /// Признак блокировки абонента-владельца
        /// true - аккаунт заблокирован
        /// false - аккаунт активен
        /// </summary>
        int Blocked { get; set; }
        /// <summary>
        /// Возвращает true если абонент заблокирован, иначе - false
        /// </summary>
        bool IsBlocked { get; }
        /// <summary>
        /// Three states. Null is distinct from false, so test with == true rather than casting.
        /// </summary>
        bool? IsBalanceSateOk { get; set; }

        /// <summary>
        /// Указанный в договоре тариф
        /// </summary>
        string TarificationPlan { get; set; }
        /// <summary>
        /// Указанная в договоре система налогообложения
        /// </summary>
        AbonentTaxationTypes TaxationType { get; set; }

        /// <summary>
        /// Идентификатор отправителя
        /// </summary>
        string SysIdentSender { get; set; }
        /// <summary>
        /// Идентификатор получателя
        /// </summary>
        string SysIdentRecipient { get; set; }
        /// <summary>
        /// Регистрационный номер страхователя - юрлица в ПФР
        /// </summary>
        string PfrRegNumber { get; set; }
        /// <summary>
        /// Регистрационный номер абонента-страхователя - юр. лица в ФСС
        /// </summary>
        string FssRegNumber { get; set; }
        /// <summary>
        /// Адрес SMTP-сервера почтового шлюза
        /// </summary>
        string TrsInteractionSMTPServer { get; set; }
        /// <summary>
        /// SMTP-порт почтового шлюза для отправки ЭДО.TRS
        /// </summary>
        int TrsInteractionSMTPPort { get; set; }
        /// <summary>
        /// Имя SMTP-пользователя для отправки ЭДО.TRS
        /// </summary>
        string TrsInteractionSMTPUsername { get; set; }
        /// <summary>
        /// Пароль SMTP-пользователя для отправки ЭДО.TRS
        /// </summary>
        string TrsInteractionSMTPPassword { get; set; }
        /// <summary>
        /// Адрес POP3-сервера почтового шлюза
        /// </summary>
        string TrsInteractionPOP3Server { get; set; }
        /// <summary>
        /// POP3-порт почтового шлюза для получения ЭДО.TRS
        /// </summary>
        int TrsInteractionPOP3Port { get; set; }
        /// <summary>
        /// Имя POP3-пользователя для отправки ЭДО.TRS
        /// </summary>
        string TrsInteractionPOP3Username { get; set; }
        /// <summary>
        /// Пароль POP3-пользователя для отправки ЭДО.TRS
        /// </summary>
        string TrsInteractionPOP3Password { get; set; }
        /// <summary>
        /// Дата создания аккаунта
        /// </summary>
        DateTime? CreationDateTime { get; set; }
        /// <summary>
        /// Самостоятельная регистрация через интернет
        /// </summary>
        bool IsSelfRegistered { get; set; }
        /// <summary>
        /// Идентификатор партнера-доставщика информации
        /// </summary>
        string PartnerExternalId { get; set; }        
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        DateTime ChangedDate { get; set; }
    }
}
