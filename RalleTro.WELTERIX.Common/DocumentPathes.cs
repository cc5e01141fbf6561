namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Класс для хранения абсолютных путей к элементам документов в XML-формате
    /// </summary>
    public static class DocumentPathes
    {
        /// <summary>
        /// Признак импорта
        /// </summary>
        public static readonly string ImportIndication = "/СлужебныйРаздел/ПризнакИмпорта";
        /// <summary>
        /// Признак сквозного импорта
        /// </summary>
        public static readonly string ThroughImportIndication = "/СлужебныйРаздел/ПризнакСквозногоИмпорта";
        /// <summary>
        /// ТипПараметров: идущий из реквизитов
        /// </summary>
        public static readonly string FromRequisite = "/СлужебныйРаздел/ИзРеквизитов";
        /// <summary>
        /// Выбранное подразделение
        /// </summary>
        public static readonly string SelectedDepartment = "/СлужебныйРаздел/ВыбранноеПодразделение";
        /// <summary>
        /// Имя письма
        /// </summary>
        public static readonly string LetterName = "/Письмо/Тема";
        /// <summary>
        /// Тело письма
        /// </summary>
        public static readonly string LetterBody = "/Письмо/Текст";
        /// <summary>
        /// Вложения письма
        /// </summary>
        public static readonly string LetterAttachment = "/Вложения/Вложение";
        /// <summary>
        /// Имя организации получателя письма
        /// </summary>
        public static readonly string LetterRecipientOrgName = "/Письмо/НаимОрг";
        /// <summary>
        /// ИНН получателя письма
        /// </summary>
        public static readonly string LetterRecipientInn = "/Письмо/ИННЮЛ";
        /// <summary>
        /// КПП получателя письма
        /// </summary>
        public static readonly string LetterRecipientKpp = "/Письмо/КПП";
        /// <summary>
        /// ИНН отправителя письма
        /// </summary>
        public static readonly string LetterSenderInn = "/Письмо/ИНН_ОТПР";
        /// <summary>
        /// КПП отправителя письма
        /// </summary>
        public static readonly string LetterSenderKpp = "/Письмо/КПП_ОТПР";
        /// <summary>
        /// Номер заявки
        /// </summary>
        public static readonly string DealNumber = "/Файл/DealNumber";
        #region Контакты
        /// <summary>
        /// Подразделение отправителя файла
        /// </summary>
        public static readonly string SenderDepartment = "/СлужебныйРаздел/Контакты/Отправитель/Подразделение";
        /// <summary>
        /// ФИО отправителя файла
        /// </summary>
        public static readonly string SenderPerson = "/СлужебныйРаздел/Контакты/Отправитель/ФИО";
        /// <summary>
        /// Контактная информация отправителя файла
        /// </summary>
        public static readonly string SenderContact = "/СлужебныйРаздел/Контакты/Отправитель/Контакты";
        /// <summary>
        /// Запись идентификатора подразделения получателя
        /// </summary>
        public static readonly string ReceiverDepartmentId = "/СлужебныйРаздел/Контакты/Получатель/ИдентификаторПодразделения";
        /// <summary>
        /// Запись подразделения получателя
        /// </summary>
        public static readonly string ReceiverDepartment = "/СлужебныйРаздел/Контакты/Получатель/Подразделение";
        /// <summary>
        /// Запись ФИО получателя
        /// </summary>
        public static readonly string ReceiverPerson = "/СлужебныйРаздел/Контакты/Получатель/ФИО";
        /// <summary>
        /// Запись контактной информации получателя
        /// </summary>
        public static readonly string ReceiverContact = "/СлужебныйРаздел/Контакты/Получатель/Контакты";
        #endregion Контакты
    }
}
