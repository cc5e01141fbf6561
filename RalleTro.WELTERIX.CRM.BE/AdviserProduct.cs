namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Продукт "Консультант"
    /// </summary>
    public enum AdviserProduct
    {
        /// Спринтер
        Sprinter,
        /// Редактор
        Editor,
        /// Файлер
        Filer
    }
}
