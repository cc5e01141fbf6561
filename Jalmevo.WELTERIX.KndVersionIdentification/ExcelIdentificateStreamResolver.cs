using System.IO;

namespace Jalmevo.WELTERIX.KndVersionIdentification
{
    /// <summary>
    /// Метод для получения потока данных с определениями для Excel документов
    /// </summary>
    public class ExcelIdentificateStreamResolver
    {
        private const string IdentificateFileName = "identificate_excel.xml";

        /// <summary>
        /// Получение потока с определениями для Excel документов
        /// </summary>
        public static Stream GetIdentificateStream()
        {
            return new FileStream(ResourceGetter.Get(IdentificateFileName), FileMode.Open, FileAccess.Read, FileShare.Read);
        }
    }
}
