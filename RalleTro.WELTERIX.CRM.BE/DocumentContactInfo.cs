using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Контактная информация по документу.
    /// </summary>
    [Serializable]
    public class DocumentContactInfo
    {
        /// <summary>
        /// Сотрудник.
        /// </summary>
        public string Person { get; set; }

        /// <summary>
        /// Идентификатор подразделения.
        /// </summary>
        public string DepartmentId { get; set; }

        /// <summary>
        /// Подразделение.
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// Контакт.
        /// </summary>
        public string Contact { get; set; }
    }
}
