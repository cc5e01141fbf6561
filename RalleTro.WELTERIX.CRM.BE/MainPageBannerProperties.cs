namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Свойства баннера главной страницы.
    /// </summary>
    public class MainPageBannerProperties
    {
        /// <summary>
        /// Идентификатор баннера
        /// </summary>
        public int Id;

        /// <summary>
        ///  Приоритет показа баннера
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Ссылка при клике на баннер
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        ///  Альтернативный текст для картинки
        /// </summary>
        public string AltText { get; set; }
    }
}
