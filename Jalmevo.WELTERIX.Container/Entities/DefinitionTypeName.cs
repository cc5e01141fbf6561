/*
 * Lists the kinds of container document as a plain enum with implicit values: AllDocuments is 0
 * and each following member is one more, up to CreditMemoFixJG at 31.
 */
namespace Jalmevo.WELTERIX.Container.Entities
{
    /// <summary>
    /// Вид документа контейнера.
    /// </summary>
    public enum DefinitionTypeName
    {
        /// <summary>
        /// Being 0, AllDocuments is also the value of any field of this type that is never set.
        /// Inserting or reordering members changes the stored numbers of the members after them.
        /// </summary>
        AllDocuments,
        DeclarationVATReport,
        DeclarationVATJournalReq,
        DeclarationVATJournalAdd,
        DeclarationVATJournalNotAdd,
        StatisticsInvoice,
        StatisticsReceipt,
        StatisticsHub,
        ReconciliationConfirmInvoiceSent,
        ReconciliationConfirmInvoiceReceived,
        ReconciliationTransfer,
        Invoice81,
        InvoiceAgent,
        InvoiceCommissioner,
        InvoiceContract,
        InvoiceCorrectionCost,
        InvoiceCorrectionContract,
        InvoiceCorrectionCost919Px,
        InvoiceCorrectionContractOld,
        InvoiceCorrectionCost919PxOld,
        InvoiceFix,
        InvoiceFixOld,
        BillUpd,
        ActUpd,
        SchFactUpd,
        SchFactCorrectionUpd,
        PrimaryFromClient,
        Primary,
        InvoiceFixJG,
        CorrectionInvoiceFixJG,
        DebitMemoFixJG,
        CreditMemoFixJG
    }
}
