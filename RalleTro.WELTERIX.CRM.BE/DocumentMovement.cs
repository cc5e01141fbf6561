using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Перемещение документов.
    /// </summary>
    public class DocumentMovement : IDocumentWalkthroughAction
    {
        public DocumentWalkthroughType GetWalkthroughType()
        {
            return DocumentWalkthroughType.Movement;
        }

        public DateTime GetWalkthroughDate()
        {
            return MoveDate;
        }

        /// <summary>
        /// Идентификатор записи.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Идентификатор сотрудника, для которого отображается перемещение пакета.
        /// </summary>
        public Guid? EmployeeId { get; set; }

        /// <summary>
        /// Идентификатор цепочки пакетов, по которой идет отслеживание документа.
        /// </summary>
        public Guid PackageChainId { get; set; }

        /// <summary>
        /// Комментарий к перемещению.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Отдел-отправитель документа.
        /// </summary>
        public Guid? FromDepartmentId { get; set; }

        /// <summary>
        /// Отдел-получатель документа.
        /// </summary>
        public Guid ToDepartmentId { get; set; }

        /// <summary>
        /// Дата перемещения документа.
        /// </summary>
        public DateTime MoveDate { get; set; }
    }
}
