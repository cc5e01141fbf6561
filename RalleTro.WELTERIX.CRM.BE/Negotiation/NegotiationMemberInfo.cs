using System;

namespace RalleTro.WELTERIX.CRM.BE.Negotiation
{
    /// <summary>
    /// Информация об объекте заявки.
    /// </summary>
    public class NegotiationMemberInfo
    {
        /// <summary>
        /// Сотрудник заявки на согласование.
        /// </summary>
        public Guid? EmployeeId { get; set; }

        /// <summary>
        /// Подразделение.
        /// </summary>
        public Guid? DepartmentId { get; set; }

        /// <summary>
        /// Признак собственника.
        /// </summary>
        public NegotiationMemberType Type { get; set; }

        /// <summary>
        /// Комментарий к заявке.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Дата/время обработки заявки.
        /// Заполняется, только в объекте реципиента.
        /// </summary>
        public DateTime? Date { get; set; }
    }
}
