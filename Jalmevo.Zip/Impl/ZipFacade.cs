using System.IO;
using System.Text;
using Jalmevo.Zip.Interfaces;

namespace Jalmevo.Zip.Impl
{
    /// <summary>
    /// Фасад для работы с zip файлами
    /// </summary>
    class ZipFacade : IZipFacade
    {
        #region IZipFacade members

        public IZipFile Create(string fileName, Encoding encoding)
        {
            return new ZipFile(fileName, encoding);
        }

        public IZipFile Create(Stream fileStream, Encoding encoding)
        {
            return new ZipFile(fileStream, encoding);
        }

        public IZipFile Create(byte[] fileContent, Encoding encoding)
        {
            return new ZipFile(fileContent, encoding);
        }

        public IZipFile Create(Encoding encoding)
        {
            return new ZipFile(encoding);
        }

        public IZipFile Create()
        {
            return new ZipFile();
        }

        public IZipFile Create(byte[] fileContent)
        {
            return new ZipFile(fileContent);
        }

        public IZipFile Create(Stream fileStream)
        {
            return new ZipFile(fileStream);
        }
        #endregion

        #region Дополнительные методы
        /// <summary>
        /// Проверяет, является ли входной массив байтов zip-файлом
        /// </summary>
        /// <param name="fileContent">Содержимое файла для анализа</param>
        /// <returns>true, если входной массив является zip-файлом, иначе false</returns>
        public bool IsZipFile(byte[] fileContent)
        {
            return ZipHelper.Instance.IsZipFile(fileContent);
        }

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
        public Stream ExtractFirstFile(Stream inputStream)
        {
            return ZipFFReaderStream.Extract(inputStream);
        }
        #endregion
    }
}
