using System.IO;

namespace Jalmevo.Zip.Interfaces
{
    /// <summary>
    /// Элемент архива
    /// </summary>
    public interface IZipItem
    {
        #region IZipItem members
        /// <summary>
        /// Имя файла
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// Атрибуты файла, хранящиеся в архиве
        /// </summary>
        FileAttributes Attributes { get;}

        /// <summary>
        /// Извлекает содержимое файла в массив байтов
        /// </summary>
        /// <returns>Содержимое файла</returns>
        byte[] ExtractToBytes();

        /// <summary>
        /// Извлекает содержимое файла в поток
        /// </summary>
        /// <param name="stream">Поток</param>
        void Extract(Stream stream);
        #endregion
    }
}
