using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// Product
    /// </summary>
    public class Product
    {
        /// <summary>
        /// GUID полюса продукта. Присваивается полюсу при его создании в CRM
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Номер лицензии
        /// </summary>
        public string LicenseId { get; set; }

        public Guid AbonentId { get; set; }

        public ProductTypeCRM ProductType { get; set; }

        /// <summary>
        /// Product start date
        /// </summary>
        public DateTime? DateFrom { get; set; }

        /// <summary> 
        /// Product end date
        /// </summary>
        public DateTime? DateTo { get; set; }

        /// <summary>
        /// Добавленный объем (так называемый лимит)
        /// </summary>
        public int? IssuedQuantity { get; set; }

        /// <summary>
        /// Идентификатор соглашения (для заключенных договоров).
        /// </summary>
        public string AgreementIdentificator { get; set; }
    }
}
