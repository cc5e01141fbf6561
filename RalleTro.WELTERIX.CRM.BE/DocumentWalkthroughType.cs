namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Тип элементов в истории движения документа
    /// </summary>
    public enum DocumentWalkthroughType
    {
        /// <summary>
        /// Тип - согласование
        /// </summary>
        Negotation,
        /// <summary>
        /// Тип - передвижения документа
        /// </summary>
        Movement
    }
}
