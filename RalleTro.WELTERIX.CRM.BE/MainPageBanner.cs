namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Баннер, отображаемый на главной странице
    /// </summary>
    public class MainPageBanner
    {
        /// <summary>
        /// Приоритет показа баннера
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Содержимое баннера
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Ссылка при клике
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Альтернативный текст для картинки
        /// </summary>
        public string AltText { get; set; }
    }
}
