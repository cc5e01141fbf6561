using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Доступные операции с документом
    /// </summary>
    [Flags]
    public enum DocumentOperation
    {
        /// <summary>
        /// Has the implicit value 0. Test members with (value &amp; Send) != 0, because
        /// combinations are additive. For example, Delete | Download | Send = 1 + 4 + 32 = 37.
        /// </summary>
        None,
        /// Удалить докумменты (для текущего пользователя)
        Delete = 1,
        /// Редактировать документ
        Edit = 2,
        /// Сохранить вложения
        Download = 4,
        /// <summary>
        /// Each member is a distinct power of two, so a new member needs the next free bit, 8192.
        /// </summary>
        Archive = 8,
        /// Изменить статус документа на "Прочитан"
        MarkAsRead = 16,
        /// Отправка
        Send = 32,
        /// Отправка уведомления о доставке
        Delivery = 64,
        /// Запрос на аннулирование документа
        Cancellation = 128,
        /// Согласование и подписание
        Accept = 256,
        /// Запрос на отказ от согласования или подписания документа
        Reject = 512,
        /// Отказ от обработки запросом на согласование или подписание
        RejectProcessing = 1024,
        /// Проверить подпись под документом
        Verify = 2048,
        /// Запрос согласования или подписания документа.
        Negotiate = 4096
    }

}
