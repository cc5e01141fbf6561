using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Контейнер для всплывающих подсказок.
    /// </summary>
    public class Adviser
    {
        /// <summary>
        /// Идентификатор подсказки.
        /// 1-е число - продукт (0 - КЭДО, 1 - ФИС, 2 - Руководитель, 3 - Полиграф, 4 - Сертификат)
        /// 2-ое число - порядковый номер в рамках определенного продукта
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// Краткое название подсозки, которое будет отображаться в заголовке
        /// </summary>
        public String Title { get; set; }

        /// <summary>
        /// Полный текст подсказки
        /// </summary>
        public String Text { get; set; }

        /// <summary>
        /// Признак активности подсказки
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// Cookie_postfix для проверки, просмотрена ли подсказка, и cookie очищаются при изменении текста подсказки
        /// </summary>
        public String Cookie_postfix { get; set; }

        /// <summary>
        /// Код продукта, в рамках которого показываеться всплывающая подсказка
        /// </summary>
        public AdviserProduct Product { get; set; }
    }
}
