using System.Collections.Generic;
using Jalmevo.WELTERIX.DocEngine.Interaction.ProcessProgress;

namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
    public interface IDocumentConverter
    {
        /// <summary>
        /// конвертация документа из файла-шаблона и файла с данными
        /// </summary>
        /// <param name="sourceFilePath">путь к файлу с данными для конвертации</param>
        /// <param name="resultFilePath">путь к полученному файлу</param>
        /// <param name="formatFileName">Формат</param>
        /// <returns>признак завершения</returns>
        bool Convert(string sourceFilePath, string resultFilePath, string formatFileName, IProcessProgress processProgress);

        /// <summary>
        /// Конвертация файла с данными для конвертации (Классификатор)
        /// </summary>
        /// <param name="sourceFilePath">путь к файлу с данными для конвертации</param>
        /// <param name="resultDirectoryPath">путь к каталогу с полученными файлами</param>
        /// <param name="formatFileName">Формат</param>
        IDocumentConverterResult ConvertToDirectory(string sourceFilePath, string resultDirectoryPath, string formatFileName, IProcessProgress processProgress);

        /// <summary>
        /// Конвертация нескольких файлов
        /// </summary>
        bool Convert(IEnumerable<ISourceFile> sourcesFilePath, string resultFilePath, IProcessProgress processProgress);

        IDocumentConverterResult ConvertToDirectory(IEnumerable<ISourceFile> sourcesFilePath, string resultDirectoryPath, IProcessProgress processProgress);

        /// <summary>
        /// Установить параметр конвертирования
        /// </summary>
        void SetAdditionalParameter(string parameterName, string parameterValue);
    }
}
