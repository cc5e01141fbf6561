using RalleTro.WELTERIX.DocEngine;

namespace Jalmevo.WELTERIX.DocEngine
{
    /// <summary>
    /// Обработчик реквизитов
    /// </summary>
    public class RequisiteProvider : IRequisiteProvider
    {
        #region Implementation of IRequisiteProvider

        /// <summary>
        /// Получение значения реквизита из переданного payload
        /// </summary>
        /// <param name="requisiteDataRef">Описатель расположения реквизита в payload</param>
        /// <param name="source">Источник прочитанного payload</param>
        /// <returns>Значение реквизита или null, если реквизит в payload отсутствует</returns>
        /// <remarks>
        /// Если отсутствует путь к реквизиту в payload, то метод должен вернуть null
        /// </remarks>
        /// <example>
        /// Описатель расположения реквизита в строке метаинформации вида:
        /// ref::Т3 ED/Файл обмена/Документ/СведПасп/@КемВыд
        /// Описатель расположения реквизита в payload вида:
        /// Т3 ED/Файл обмена/Документ/СведПасп/@КемВыд
        /// </example>
        public string GetRequisite(string requisiteDataRef, XmlRepresentation source)
        {
            return string.Empty;
        }

        /// <summary>
        /// Проверка наличия пути в payload
        /// </summary>
        /// <param name="requisiteDataRef">Описатель расположения реквизита в payload</param>
        /// <param name="source">Источник прочитанного payload</param>
        /// <returns>Признак наличия пути в payload</returns>
        public bool HasPath(string requisiteDataRef, XmlRepresentation source)
        {
            return false;
        }
        #endregion
    }
}
