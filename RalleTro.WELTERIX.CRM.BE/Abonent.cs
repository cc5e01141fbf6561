/*
 * Abonent is the full abonent record built on LightAbonent. It adds the agreement number, one
 * operator id per regulator, registration numbers, mail-exchange server settings, blocking state
 * and the partner link. Most properties carry TrackingChanges and Visible attributes. Where
 * TrackingChanges gets a type argument (Operator, AbonentBlockReason, Partner, an enum), the
 * stored value is an id or code of that type rather than free text. An explicit
 * ILightAbonent.LegalFormType adapts the nullable interface member to the non-nullable
 * LegalFormType inherited from LightAbonent.
 */
using System;
using RalleTro.WELTERIX.Common;
using RalleTro.WELTERIX.Common.Attributes;
using RalleTro.WELTERIX.Common.BE;
using RalleTro.WELTERIX.CRM.BE.Partners;
using RalleTro.WELTERIX.TrackingChanges.BE;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Structure of abonent
    /// </summary>
    [Serializable]
    public class Abonent : LightAbonent, IAbonent
    {
        /// <summary>
        /// Every instance made through this constructor starts with IsFullAbonent true and DbId 1.
        /// Any other value has to be assigned after construction.
        /// </summary>
        public Abonent()
        {
            IsFullAbonent = true;
            DbId = 1;
        }

        
        /// <summary>
		/// Номер договора
		/// </summary>
        [TrackingChanges]
        [Visible("Номер договора")]
        public virtual string AgreementId { get; set; }

        [Visible("E-Mail")]
        [TrackingChanges]
        public virtual string Email { get; set; }

		/// <summary>
		/// Идентификатор оператора ИФНС
		/// </summary>
        [TrackingChanges(typeof(Operator))]
        [Visible("Оператор ИФНС")]
        public virtual Guid OperatorIfnsId { get; set; }

        /// <summary>
        /// Идентификатор оператора ПФР
        /// </summary>
        [TrackingChanges(typeof(Operator))]
        [Visible("Оператор ПФР")]
        public virtual Guid OperatorUpfrId { get; set; }

        /// <summary>
        /// Идентификатор оператора ФСС
        /// </summary>
        [TrackingChanges(typeof(Operator))]
        [Visible("Оператор ФСС")]
        public virtual Guid OperatorFssId { get; set; }

        /// <summary>
        /// Идентификатор оператора Росстата
        /// </summary>
        [Visible("Оператор Росстат")]
        [TrackingChanges(typeof(Operator))]
        public virtual Guid OperatorTogsId { get; set; }

        /// <summary>
        /// Идентификатор оператора Росприроднадзора
        /// </summary>
        [Visible("Оператор РосПриродНадзор")]
        [TrackingChanges(typeof(Operator))]
        public virtual Guid OperatorRpnId { get; set; }

		/// <summary>
		/// Комментарий
		/// </summary>
        [TrackingChanges]
        [Visible("Комментарий")]
        public virtual string Comment { get; set; }

        /// <summary>
        /// Признак обмена документов через приложение референта.
        /// </summary>
        [TrackingChanges]
        [Visible("Признак обмена док-в через приложение референта")]
        public Boolean? IsReferentOnly { get; set; }

        /// <summary>
        /// Признак возможности работы с "Автопилотом"
        /// </summary>
        [Visible("Признак возможности использования абонентом автопилота")]
        public bool CanUseAutopilot { get; set; }

        /// <summary>
        /// признак "режим налогового представителя" - введен в связи с необходимостью ответа на запросы для юрлиц,
        /// при создании которых генерируется сертификат не первого уровня), а 3го и т.п.
        /// </summary>
        [TrackingChanges]
        [Visible("Режим налогового представителя")]
        public virtual bool IsTaxRepresentative { get; set; }

        /// <summary>
        /// Holds a numeric reason id, not a flag. AbonentBlockReason.NotBlocked (0) means the
        /// abonent is not blocked, and any other value, including AbonentBlockReason.Undefined (1),
        /// counts as blocked.
        /// </summary>
        [TrackingChanges(typeof(AbonentBlockReason))]
        [Visible("Причина блокировки абонента")]
        public virtual Int32 Blocked { get; set; }        
        
        /// <summary>
        /// Recomputed from Blocked on every read and has no setter. For example, Blocked = 1 gives
        /// true and Blocked = 0 gives false, so a block can only be changed through Blocked.
        /// </summary>
        public bool IsBlocked
        {
            get { return Blocked != AbonentBlockReason.NotBlocked; }
        }

        /// <summary>
        /// Nullable, so it has three states: true, false and unset (null). It carries neither
        /// TrackingChanges nor Visible.
        /// </summary>
        public bool? IsBalanceSateOk { get; set; }

        public String TarificationPlan { get; set; }

        /// <summary>
        /// Backing field for TaxationType. The property only passes values through, so it acts like
        /// an auto-property while staying virtual.
        /// </summary>
        private AbonentTaxationTypes _taxationType;

        [TrackingChanges(typeof(AbonentTaxationTypes))]
        [Visible("Система налогообложения")]
        public virtual AbonentTaxationTypes TaxationType
        {
            get { return _taxationType; }
            set { _taxationType = value; }
        }

        [TrackingChanges]
        [Visible("Идентификатор в ИФНС")]
        public virtual String SysIdentSender { get; set; }

        /// <summary>
        /// Unlike SysIdentSender above it, this id has no TrackingChanges or Visible attribute.
        /// </summary>
        public virtual String SysIdentRecipient { get; set; }

        [TrackingChanges]
        [Visible("Регистрационный номер ПФР")]
        public String PfrRegNumber { get; set; }

        [TrackingChanges]
        [Visible("Регистрационный номер ФСС")]
        public String FssRegNumber { get; set; }

        [TrackingChanges]
        [Visible("SMTP сервер")]
        public virtual String TrsInteractionSMTPServer { get; set; }

        /// <summary>
        /// An int, so a port that was never assigned reads as 0 rather than null. The same holds
        /// for TrsInteractionPOP3Port.
        /// </summary>
        [TrackingChanges]
        [Visible("Порт SMTP сервера")]
		public virtual int TrsInteractionSMTPPort { get; set; }

        [TrackingChanges]
        [Visible("Имя пользователя для SMTP сервера")]
        public virtual String TrsInteractionSMTPUsername { get; set; }

        [TrackingChanges]
        [Visible("Пароль пользователя для SMTP сервера")]
        public virtual String TrsInteractionSMTPPassword { get; set; }

        [Visible("POP3 сервер")]
        [TrackingChanges]
        public virtual String TrsInteractionPOP3Server { get; set; }

        [Visible("Порт POP3 сервера")]
        [TrackingChanges]
        public virtual int TrsInteractionPOP3Port { get; set; }

        [TrackingChanges]
        [Visible("Имя пользователя для POP3 сервера")]
        public virtual String TrsInteractionPOP3Username { get; set; }

        [Visible("Пароль пользователя для POP3 сервера")]
        [TrackingChanges]
        public virtual String TrsInteractionPOP3Password { get; set; }
        /// <summary>
        /// Reads wrap the base LegalFormType as nullable, so through the interface it never comes
        /// back null. Writes of null are ignored: if LegalFormType was X, assigning null through
        /// ILightAbonent keeps X.
        /// </summary>
        AbonentLegalFormTypes? ILightAbonent.LegalFormType
        {
            get { return LegalFormType; }
            set
            {
                if (value.HasValue)
                {
                    LegalFormType = value.Value;
                }
            }
        }

        /// <summary>
        /// Nullable, so an abonent with no recorded login has null. The TrackingChanges argument
        /// here is GenericEntity rather than a domain type.
        /// </summary>
        [Visible("Время последней авторизации")]
        [TrackingChanges(typeof(GenericEntity))]
        public DateTime? LastLogin { get; set; }

        /// <summary>
        /// CreationDateTime is nullable, but ChangedDate below is not, so an unset ChangedDate
        /// reads as DateTime.MinValue.
        /// </summary>
        public DateTime? CreationDateTime { get; set; }

        public DateTime ChangedDate { get; set; }

        public String CabinetOwner { get; set; }

        public String CabinetName { get; set; }

        public bool IsRoamingAbonent { get; set; }

        public bool IsSelfRegistered { get; set; }

        /// <summary>
        /// The enumeration corresponds to Gateway enumeration from CrossBorder.BE
        /// </summary>
        
        public byte? RoamingGateway { get; set; }

        public String EdxOperatorId { get; set; }
        /// <summary>
        /// Null when no partner is set. The TrackingChanges argument ties a non-null value to the
        /// Partner type.
        /// </summary>
        [TrackingChanges(typeof(Partner))]
        [Visible("Код партнёра")]
        public Guid? ManagedByPartnerId { get; set; }

        public String PartnerExternalId { get; set; }
    }
}
