using System.IO;
using System.Text;

namespace Jalmevo.Zip.Interfaces
{
    public interface IZipFacade
    {
        /// <summary>
        /// Создает объект для работы с содержимым zip файла
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <param name="encoding">кодировка, используемая при кодировании имен файлов, находящихся в архиве</param>
        /// <returns>Объект для работы с содержимым zip файла</returns>
        IZipFile Create(string fileName, Encoding encoding);

        /// <summary>
        /// Создает объект для работы с содержимым zip файла
        /// </summary>
        /// <param name="fileStream">Zip файл</param>
        /// <param name="encoding">кодировка, используемая при кодировании имен файлов, находящихся в архиве</param>
        /// <returns>Объект для работы с содержимым zip файла</returns>
        IZipFile Create(Stream fileStream, Encoding encoding);

        /// <summary>
        /// Создает объект для работы с содержимым zip файла
        /// </summary>
        /// <param name="fileContent">Содержимое файла</param>
        /// <param name="encoding">кодировка, используемая при кодировании имен файлов, находящихся в архиве</param>
        /// <returns>Объект для работы с содержимым zip файла</returns>
        IZipFile Create(byte[] fileContent, Encoding encoding);

        /// <summary>
        /// Создает объект для работы с содержимым zip файла
        /// </summary>
        /// <param name="encoding">кодировка, используемая при кодировании имен файлов, находящихся в архиве</param>
        /// <returns>Объект для работы с содержимым zip файла</returns>
        IZipFile Create(Encoding encoding);

        /// <summary>
        /// Создает объект для работы с содержимым zip файла
        /// </summary>
        /// <returns>Объект для работы с содержимым zip файла</returns>
        IZipFile Create();

        /// <summary>
        /// Создает объект для работы с содержимым zip файла
        /// </summary>
        /// <param name="fileContent">Содержимое файла</param>
        /// <returns>Объект для работы с содержимым zip файла</returns>
        IZipFile Create(byte[] fileContent);

        /// <summary>
        /// Создает объект для работы с содержимым zip файла
        /// </summary>
        /// <param name="fileStream">Zip файл</param>
        /// <returns>Объект для работы с содержимым zip файла</returns>
        IZipFile Create(Stream fileStream);

        /// <summary>
        /// Проверяет, является ли входной массив байтов zip-файлом
        /// </summary>
        /// <param name="fileContent">Содержимое файла для анализа</param>
        /// <returns>true, если входной массив является zip-файлом, иначе false</returns>
        bool IsZipFile(byte[] fileContent);

        /// <summary>
        /// Преобразует входной zip-поток в поток данных содержащий только первый файл.
        /// Если первый файл zip-формата компрессирован, возвращает компрессирующий поток данных.
        /// </summary>
        /// <param name="inputStream">Входной zip-поток.</param>
        /// <returns>Компрессирующий поток первого файла.</returns>
        /// <remarks>
        /// В том случае, если zip-формат построен не известной нам разработчику 
        /// реализации новых OutStreamZip, возвращаемый поток будет некорректным.
        /// </remarks>
        Stream ExtractFirstFile(Stream inputStream);
    }
}
