using System;

namespace RalleTro.WELTERIX.CRM.BE.Representative
{
    /// <summary>
    /// Доверенность для получения информации о документах и ЭЦП
    /// </summary>
    public class RepresentedOrganizationWarrant
    {
        /// <summary>
        /// Номер доверенности.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// Дата выдачи доверенности.
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Дата истечения срока действия доверенности.
        /// </summary>
        public DateTime EndDate { get; set; }
    }
}
