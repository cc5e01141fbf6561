using System;

using Jalmevo.WELTERIX.Container.Entities;

namespace RalleTro.WELTERIX.CRM.BE.Negotiation
{
    /// <summary>
    /// Информация о согласовании документа.
    /// </summary>
    public class Negotiation : IDocumentWalkthroughAction
    {
        /// <summary>
        /// Идентификатор заявки на согласование
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Id пакетной цепочки по которой ходил документ заявка, которой есть текущая сущность
        /// </summary>
        public Guid PackageChainId { get; set; }

        /// <summary>
        /// Id заявки на согласование в системе общего пользования.
        /// </summary>
        public Guid DocFlowId { get; set; }

        /// <summary>
        /// Дата добавления заявки на согласование
        /// </summary>
        public DateTime AddedDate { get; set; }

        /// <summary>
        /// Статус документооборота
        /// </summary>
        public DocflowStatus DocFlowStatus { get; set; }

        /// <summary>
        /// Типы заявки на согласование.
        /// </summary>
        public NegotiationRequestType RequestType { get; set; }

        /// <summary>
        /// Статус заявки на согласование
        /// </summary>
        public NegotiationRequestStatus RequestStatus { get; set; }

        /// <summary>
        /// Инициатор заявки
        /// </summary>
        public NegotiationMemberInfo Requester { get; set; }

        /// <summary>
        /// Получатель заявки
        /// </summary>
        public NegotiationMemberInfo Receiver { get; set; }

        public DocumentWalkthroughType GetWalkthroughType()
        {
            return DocumentWalkthroughType.Negotation;
        }

        public DateTime GetWalkthroughDate()
        {
            return AddedDate;
        }
    }
}
