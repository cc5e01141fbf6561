using System.Xml.Serialization;
using RalleTro.WELTERIX.Common.Attributes;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Тип результата отправки беседы
    /// </summary>
    public enum SendContactResultType
    {
        /// Первая отправка 
        SentNew,
        /// Повторная отправка или обновление
        Updated,
    }

}
