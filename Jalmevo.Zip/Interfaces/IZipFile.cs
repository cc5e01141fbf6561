using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Jalmevo.Zip.Interfaces
{
    /// <summary>
    /// Работа с содержимым zip файла
    /// </summary>
    public interface IZipFile : IDisposable, IEnumerable<IZipItem>, IEnumerable
    {
        #region IZipFile members
        /// <summary>
        /// Уровень сжатия
        /// </summary>
        CompressionLevel CompressionLevel { set; }

        /// <summary>
        /// Количество файлов в архиве
        /// </summary>
        Int32 Count { get; }

        /// <summary>
        /// Возвращает список имен файлов в архиве
        /// </summary>
        /// <returns>Список имен файлов в архиве</returns>
        ICollection<String> GetEntryFileNames();

        /// <summary>
        /// Проверяет, содержит ли архив файл с указанным именем
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <returns>true, если файл присутствует в архиве, иначе false</returns>
        bool ContainsItem(string fileName);

        /// <summary>
        /// Добавляет файл в архив
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <param name="stream">Содержимое файла</param>
        void AddFile(string fileName, Stream stream);

        /// <summary>
        /// Добавляет файл в архив
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <param name="content">Содержимое файла</param>
        void AddFile(string fileName, string content);

        /// <summary>
        /// Добавляет файл в архив
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <param name="byteContent">Содержимое файла</param>
        void AddFile(string fileName, byte[] byteContent);

        /// <summary>
        /// Удаляет файл из архива
        /// </summary>
        /// <param name="fileName"></param>
        void RemoveFile(string fileName);

        /// <summary>
        /// Сохраняет архив в поток
        /// </summary>
        /// <param name="stream">Поток</param>
        void Save(Stream stream);

        /// <summary>
        /// Сохраняет содержимое файла в массив байтов
        /// </summary>
        /// <returns>Содержимое файла</returns>
        byte[] SaveToBytes();

        /// <summary>
        /// Извлекает содержимое архива в указанную папку
        /// </summary>
        /// <param name="path"></param>
        void ExtractTo(string path);
        #endregion

        #region IZipItemEx members
        IZipItem this[string fileName] { get; }
        #endregion
    }
}
