namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Данные о встраиваемом изображении в тело письма
    /// </summary>
    public class EmailInlineImageInfo
    {
        /// <summary>
        /// Токен, используемый в html для идентификации изображения
        /// </summary>
        public string ImageToken { get; set; }

        /// <summary>
        /// Наименование и путь к файлу изображения
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// Тип-метаданный файла изображения
        /// </summary>
        public string ImageMetaType { get; set; }
    }
}
