using System.IO;
using RalleTro.WELTERIX.DocEngine.Transformation.Excel.Recognizer;
using Jalmevo.WELTERIX.KndVersionIdentification;

namespace Jalmevo.WELTERIX.DocEngineProviders
{
    /// <summary>
    /// Recognizer для шаблонов Excel.
    /// </summary>
    public class ExcelTemplateRecognizer : RalleTro.WELTERIX.DocEngine.Transformation.Excel.Recognizer.ExcelTemplateRecognizer
    {
        /// <summary>
        /// Получить поток содержащий файл-идентификатор.
        /// </summary>
        /// <returns>
        /// Возвращает поток, по содержимому которого можно идентифицировать версию шаблона.
        /// </returns>
        public override Stream GetIdentificateStream()
        {
            return ExcelIdentificateStreamResolver.GetIdentificateStream();
        }
    }
}
