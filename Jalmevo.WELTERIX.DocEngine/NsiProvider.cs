using System;
using System.Data;
using RalleTro.WELTERIX.DocEngine;

namespace Jalmevo.WELTERIX.DocEngine
{
    public class NsiProvider : INsiProvider
    {
        #region Implementation of INsiProvider

        #region Добавленный код TaxWork

        /// <summary>
        /// Получение НСИ
        /// </summary>
        /// <param name="classifierSymbolicID">Код классификатора НСИ</param>
        /// <param name="filter">Фильтр НСИ</param>
        /// <returns></returns>
        /// <remarks>Для возвращаемых данных устанавливаются следующие свойства: 
        /// Предоставляет только доступ на чтение. 
        /// Значение свойства SelectCommand.Connection.ConnectionString предоставляет строку подключения к БД, в которой расположены данные. (
        /// Переопределение: 
        /// Конструктор класса ClassifierAccessDS вызывает метод GetSqlServerConnectionString, определане которого зависит от реализации поставщика НСИ.
        /// ) </remarks>>
        public System.Data.DataTable GetNsiData(string classifierSymbolicID, string filter)
        {
            return new System.Data.DataTable();
        }

        /// <summary>
        /// Получение НСИ
        /// </summary>
        /// <param name="classifierSymbolicID">Код классификатора НСИ</param>
        /// <remarks>Для возвращаемых данных устанавливаются следующие свойства: 
        /// Предоставляет только доступ на чтение. 
        /// Значение свойства SelectCommand.Connection.ConnectionString предоставляет строку подключения к БД, в которой расположены данные. (
        /// Переопределение: 
        /// Конструктор класса ClassifierAccessDS вызывает метод GetSqlServerConnectionString, определане которого зависит от реализации поставщика НСИ.
        /// ) </remarks>>
        public System.Data.DataTable GetNsiData(string classifierSymbolicID)
        {
            return new System.Data.DataTable();
        }

        /// <summary>
        /// Нахождение значения в НСИ по значению колонки с идентификаторами
        /// </summary>
        /// <param name="classifierSymbolicID">Код классификатора НСИ</param>
        /// <param name="valueColumnId">Колонка с идентификаторами НСИ</param>
        /// <param name="resultColumnID">Колонка с результирующими значениями</param>
        /// <param name="value">Значение в колонке с идентификаторами</param>
        /// <returns>Значение из колонки resultColumnID u101</returns>
        /// <remarks>Для возвращаемых данных устанавливаются следующие свойства: 
        /// Предоставляет только доступ на чтение. 
        /// Значение свойства SelectCommand.Connection.ConnectionString предоставляет строку подключения к БД, в которой расположены данные. (Переопределение: Конструктор класса ClassifierAccessDS вызывает метод GetSqlServerConnectionString, определане которого зависит от реализации поставщика НСИ.)</remarks>>
        public string GetNsiDataValue(string classifierSymbolicID, string valueColumnId, string resultColumnID,
                                      string value)
        {
            return string.Empty;
        }

        /// <summary>
        /// Получение доп.данных с типом на основе XML-метаинформации
        /// </summary>
        /// <param name="requestId">Идентификатор запроса доп.данных.</param>
        /// <param name="parameters">Дополнительные параметры.</param>
        /// <returns>Доп.данные с типом в виде строки со значением параметра type=""</returns>
        public virtual string GetCustomDataValue(string requestId, params string[] parameters)
        {
            return string.Empty;
        }

        /// <summary>
        /// Выделение из строки полного адреса указанного поля со славом префикса или без него
        /// </summary>
        /// <param name="address">строка полного адреса</param>
        /// <param name="fieldName">поле адреса</param>
        /// <param name="getPrefix">признак выдачи слова префикса</param>
        /// <returns>нужная часть адреса</returns>
        /// <remarks>Если используета модуль формирования адреса, то можно убрать префикса и использовать GetAddressField</remarks>
        public string GetSpecifiedPartOfAddress(string address, string fieldName, bool getPrefix)
        {
            return string.Empty;
        }

        /// <summary>
        /// Выделение из строки полного адреса кода местонахождения
        /// </summary>
        /// <param name="address">строка полного адреса</param>
        /// <remarks>Если используета модуль формирования адреса, то можно убрать префикса и использовать GetAddressCode</remarks>
        /// <returns>код местонахождения</returns>
        public string GetAddressCode(string address)
        {
            return string.Empty;
        }

        /// <summary>
        /// Построение строки адреса на r 9 запятых по данным, доступным из модуля формирования адреса в данный момент
        /// </summary>
        /// <param name="index"></param>
        /// <param name="region"></param>
        /// <param name="district"></param>
        /// <param name="city"></param>
        /// <param name="town"></param>
        /// <param name="street"></param>
        /// <param name="house"></param>
        /// <param name="corp"></param>
        /// <param name="flat"></param>
        /// <returns></returns>
        public string BuildAddressInNineCommasFormat(string index, string region, string district, string city, string town, string street, string house, string corp, string flat)
        {
            return string.Empty;
        }

        /// <summary>
        /// Преобразование строки адреса на 9 запятых в строку свободного форамата
        /// </summary>
        /// <param name="address">Строка адреса на 9 запятых</param>
        /// <returns>Строка свободного формата</returns>
        public string ConvertNineCommasAddressToUnformalText(string address)
        {
            return string.Empty;
        }

        /// <summary>
        /// Проверка присутствия в переданном адресе 9 запятых
        /// </summary>
        /// <param name="address">Адрес для проверки</param>
        /// <returns>Результат проверки</returns>
        public bool IsAddressInNineCommasFormat(string address)
        {
            return false;
        }

        /// <summary>
        /// Получение свойства контекста абонента
        /// </summary>
        /// <param name="propertyName">Код или краткое имя свойства контекста</param>
        /// <param name="abonentId">Идентификатор абонента. Если не задается, то используется идентификатор текущего абонента</param>
        /// <returns></returns>
        public string GetAbonentContextProperty(string propertyName, Guid? abonentId = null)
        {
            return string.Empty;
        }
        #endregion

        public XmlRepresentation GetRepresentationForAssociatedDocument(Guid currentDocumentId, string targetPackageTransaction)
        {
            return default(XmlRepresentation);
        }

        public bool IsAssociatedDocumentExists(Guid currentDocumentId, string targetPackageTransaction)
        {
            return default(bool);
        }

        public string GetMainPackageDocumentNameByKnd(Guid currentDocumentId, string knd)
        {
            return string.Empty;
        }

        public string GetSignatureContainerFileName(Guid currentPackageId)
        {
            return string.Empty;
        }

        public string GetDocflowIdByMainPackageFileName(Guid abonentId, string value)
        {
            return string.Empty;
        }

        /// <summary>
        /// Получение реквизита 6 из справочника DOCUMENT_TYPE по значению параметра "Предметная сфера резервирования номера"
        /// </summary>
        /// <param name="typeName">значение параметра "Предметная сфера резервирования номера"</param>
        /// <returns>Реквизит 6 
        /// Обязательное примечание (в случае если значение не задано): 
        /// Если предметная сфера резервирования номера не указана, то сервис регистрации обращается к классификатору, 
        /// о его поставщику в качестве параметра "Предметная сфера резервирования номера" передается код типа документа. 
        /// (см системные НСИ). 
        /// По данному коду производится поиск в классификаторе, из найденной записи берется метаинформация DOMAIN и с учетом префикса УНО передаётся вв ответе сервиса регистрации </returns>
        public string GetDocumentTypeByName(string typeName)
        {
            return string.Empty;
        }

        /// <summary>
        /// Получение наименование типа контейнера по имени файла
        /// </summary>
        /// <param name="typeName">Наименование типа контейнера для контейнера с кодом типа</param>
        /// <returns>Наименование типа контейнера для контейнера с кодом типа изъ классификатора доступных транзакций</returns>
        public string GetContainerTypeName(string typeName)
        {
            return string.Empty;
        }
        #endregion
    }
}
