using System;
using System.IO;
using System.Reflection;

namespace Jalmevo.WELTERIX.KndVersionIdentification
{
    /// <summary>
    /// Предоставляет доступ к ресурсам библиотеки
    /// </summary>
    internal class ResourceGetter
    {
        /// <summary>
        /// Возвращает полный путь до ресурсного файла
        /// </summary>
        /// <param name="resourceName">Относительное имя ресурсного файла</param>
        /// /// <returns>Полный путь до ресурсного файла</returns>
        public static string Get(string resourceName)
        {
            var assemblyLocation = Assembly.GetExecutingAssembly().CodeBase;
            Uri uri = new Uri(Uri.EscapeUriString(assemblyLocation).Replace("#", Uri.HexEscape('#')));
            return Path.Combine(Path.GetDirectoryName(uri.LocalPath), resourceName);
        }
    }
}
