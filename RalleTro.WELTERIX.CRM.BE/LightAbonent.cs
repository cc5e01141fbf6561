using System;
using RalleTro.WELTERIX.Common;
using RalleTro.WELTERIX.Common.Attributes;
using RalleTro.WELTERIX.Common.BE;
using RalleTro.WELTERIX.TrackingChanges.BE;

namespace RalleTro.WELTERIX.CRM.BE
{
    [Serializable]
	public class LightAbonent
	{
        public virtual Guid Id { get; set; }
        /// <summary>
        /// Частный e-mail. Только для Особенного абонента.
        /// </summary>
        public string PrivateEmail { get; set; }
        public virtual string Login { get; set; }

        /// <summary>
        /// Признак полноправного абонента, т.е. имеющего хотя бы один собственный сертификат.
        /// </summary>
        public bool IsFullAbonent { get; set; }

        /// <summary>
        /// Признак тестового абонента
        /// </summary>
        public bool IsTestAbonent { get; set; }

        [TrackingChanges]
        [Visible("Address")]
        public string Address { get; set; }

        /// <summary>
        /// This id required only for DataBase
        /// </summary>
        public int DbId { get; set; }
        [Visible("Наименование организации")]
        [TrackingChanges]
        public virtual string Name { get; set; }

        [Visible("ИНН")]
        [TrackingChanges]
        public virtual string Inn { get; set; }

        [Visible("КПП")]
        [TrackingChanges]
        public virtual string Kpp { get; set; }

        private AbonentLegalFormTypes _legalFormType;

        [Visible("Правовая форма")]
        [TrackingChanges(typeof(AbonentLegalFormTypes))]
        public virtual AbonentLegalFormTypes LegalFormType
        {
            get { return _legalFormType; }
            set { _legalFormType = value; }
        }

        public string EdxClientId { get; set; }
    }
}
