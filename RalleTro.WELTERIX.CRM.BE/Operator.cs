using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    using System.Security.Cryptography.X509Certificates;
    using RalleTro.WELTERIX.Common;
    using RalleTro.WELTERIX.Common.Attributes;
    using RalleTro.WELTERIX.TrackingChanges.BE;

    public class Operator
    {
        private Guid _id;
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [Visible("EMail")]
        [TrackingChanges]
        public String Email { get; set; }

        //эл. почта не обязательна. При выставлении счетов, уведомлений на сайт
        //Для идентификации абонента если почты нет то используется идентификация по ОГРН\ОГРНИП-КПП, по ИНН-КПП, по ИНН-ФИО
        public String Ogrn { get; set; }
        public String EdxOperatorId { get; set; }
        public String Kpp { get; set; }
        public String Inn { get; set; }
        public String Name { get; set; }

        /// <summary>
        /// Leaves ID as Guid.Empty and every string property null.
        /// </summary>
        public Operator()
        { }

        /// <summary>
        /// Sets only ID and Email. Ogrn, EdxOperatorId, Kpp, Inn and Name stay null until they are
        /// assigned.
        /// </summary>
        public Operator(Guid id, String email)
        {
            this.ID = id;
            this.Email = email;
        }

    }
}
