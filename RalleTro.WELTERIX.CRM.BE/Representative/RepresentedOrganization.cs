using System;

namespace RalleTro.WELTERIX.CRM.BE.Representative
{
    /// <summary>
    /// Представляемая организация и другие поля заявки на представительство.
    /// </summary>
    public class RepresentedOrganization
    {
        /// <summary>
        /// Идентификатор организации.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// ИНН.
        /// </summary>
        public string Inn { get; set; }

        /// <summary>
        /// КПП.
        /// </summary>
        public string Kpp { get; set; }

        /// <summary>
        /// Наименование.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ФИО лица, уполномоченного на получение информации.
        /// </summary>
        public string RepresentativePerson { get; set; }

        /// <summary>
        /// Доверенность для получения информации о документах и ЭЦП.
        /// </summary>
        public RepresentedOrganizationWarrant Warrant { get; set; }

        /// <summary>
        /// Признак того, что период действия доверенности актуален на текущий момент времени,
        /// даже если пустое значение сущности передано как параметра.
        /// </summary>
        public bool IsWarrantActual
        {
            get
            {
                if (Id.Equals(Guid.Empty))
                {
                    return true;
                }

                var now = DateTime.Now;
                return Warrant.StartDate < now && now < Warrant.EndDate;
            }
        }
    }
}
