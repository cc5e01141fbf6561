using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using RalleTro.WELTERIX.DocEngine;

namespace Jalmevo.WELTERIX.DocEngine
{
    /// <summary>
    /// Провайдер с метаинформацией типовых форм
    /// </summary>
    public class MetaInfoProvider : IMetaInfoProvider
    {
        #region IMetaInfoProvider Members
        private readonly string _formsFolder = DocEngineConfiguration.Settings.DefaultMetaInfoProviderFormsFolder;

        public virtual string TemplateFolder
        {
            get { return Application.StartupPath + _formsFolder; }
        }

        protected virtual byte[] GetTemplateFile(string templateHandle)
        {
            return File.ReadAllBytes(GetTemplateFilePath(templateHandle));
        }

        /// <summary>
        /// Получение метаинформации формы.
        /// </summary>
        /// <param name="templateHandle">Идентификатор формы</param>
        /// <param name="metaInfoTypeHandle">Идентификатор вида метаинформации</param>
        /// <returns>Метаинформация формы</returns>
        public string GetDocumentMetaInfo(string templateHandle, string metaInfoTypeHandle)
        {
            var image = GetTemplateFile(templateHandle);
            return GetTemplateMetaInfo(image, metaInfoTypeHandle);
        }

        /// <summary>
        /// Получение перечня идентификаторов форм.
        /// </summary>
        public IList<string> GetAllTemplateHandles()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Получение перечня идентификаторов видов метаинформаци шаблона.
        /// </summary>
        /// <param name="templateHandle">Идентификатор формы</param>
        /// <returns>Массив идентификаторов видов метаинформаци</returns>
        public IList<string> GetTemplateMetaInfoTypeHandles(string templateHandle)
        {
            var image = GetTemplateFile(templateHandle);
            return GetTemplateMetaInfoTypes(image);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Поиск и чтение файла шаблона из внешней папки
        /// и загрузка его в память - для вытаскивания мета-информации
        /// из архива assemblyName.WELTERIX
        /// </summary>
        /// <param name="templateHandle">имя шаблона</param>
        /// <exception cref="RalleTro.WELTERIX.DocEngine.TemplateException"></exception>
        private string GetTemplateFilePath(string templateHandle)
        {
            if (!Directory.Exists(TemplateFolder))
                throw new TemplateException(string.Format("Отсутствует каталог с формами '{0}'", TemplateFolder));

            var fileNames = Directory.GetFiles(TemplateFolder);

            var filePath = System.Array.Find(fileNames, (file) => string.Compare(Path.GetFileName(file), templateHandle, true, CultureInfo.CurrentCulture) == 0);

            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                throw new TemplateException(string.Format("Не найден файл шаблона: {0}", templateHandle));
            }

            return filePath;
        }

        private static string GetTemplateMetaInfo(byte[] image, string metaInfoTypeHandle)
        {
            //читаем WELTERIX из строки
            TemplateImage templateImage = TemplateImage.Create(image);

            //Берем мета-информацию шаблона
            string metaInfoContent;
            if (!templateImage.ContentList.TryGetValue(metaInfoTypeHandle, out metaInfoContent)) return string.Empty;
            return metaInfoContent;
        }

        private static IList<string> GetTemplateMetaInfoTypes(byte[] image)
        {
            //читаем WELTERIX из строки
            var templateImage = TemplateImage.Create(image);

            //Берем типы метаинформации шаблона
            return new List<string>(templateImage.ContentList.Keys);
        }
        #endregion
    }
}
