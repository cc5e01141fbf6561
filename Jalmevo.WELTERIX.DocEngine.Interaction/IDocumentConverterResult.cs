namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
    public interface IDocumentConverterResult
    {
        /// <summary>
        /// результат генерации
        /// </summary>
        bool Result { get; set; }

        /// <summary>
        /// Путь к файлу, содержащий полученный документ
        /// </summary>
        string FilePath { get; set; }
    }
}
