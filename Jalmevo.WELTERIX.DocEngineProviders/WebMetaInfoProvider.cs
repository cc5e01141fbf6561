using System.IO;
using RalleTro.WELTERIX.DocEngine;
using Jalmevo.WELTERIX.DocEngine;

namespace Jalmevo.WELTERIX.DocEngineProviders
{
    /// <summary>
    /// Провайдер мета-информации шаблонов из файловой системы.
    /// </summary>
    public class WebMetaInfoProvider : MetaInfoProvider
    {
        /// <summary>
        /// Путь к AppRootPath приложения
        /// </summary>
        public static string AppRootPath = ".";

        /// <summary>
        /// Папка шаблонов.
        /// </summary>
        public override string TemplateFolder
        {
            get { return Path.Combine(AppRootPath, DocEngineConfiguration.Settings.DefaultMetaInfoProviderFormsFolder); }
        }
    }
}
