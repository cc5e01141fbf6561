using System.Collections.Generic;

namespace Jalmevo.WELTERIX.DocEngine.Interaction
{
    public interface ISourceFile
    {
        /// <summary>
        /// путь к файлу-источнику данных 
        /// </summary>
        string FilePath { get; }

        /// <summary>
        /// Формат файла-источника данных 
        /// </summary>
        string FileFormatName { get; }

        /// <summary>
        /// Дополнительные атрибуты файла
        /// </summary>
        IDictionary<string, string> AdditionalValues { get; }
    }
}
