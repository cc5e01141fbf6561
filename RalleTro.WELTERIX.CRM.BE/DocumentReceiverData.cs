using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    /// <summary>
    /// класс с данными других абонентов.
    /// Список аб-ов определяется индивидуально, как-правило, задается соглашениями, в котором они указанны как контрагенты.
    /// Кроме адреса - это не обязательные параметры, могут быть не заполнены(null).
    /// </summary>
    public class AbonentDataByDocflowAgreement
    {
        #region public properties

        #region Абстракция <LightAbonent> 
        public Nullable<Guid> AbonentId { get; set; }
        public string EdxClientId { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public string Name { get; set; }
        #endregion
        /// <summary>
        /// Только для абонентов ИФНС
        /// </summary>
        public string Address { get; set; }
        public string Agreement { get; set; }
        public bool HasMoreThanOneAgreement { get; set; }

        #endregion public properties

        
    }

    /// <summary>
    /// методы для класса
    /// </summary>
    public static class DocumentReceiverDataExtensions
    {

        /// <summary>
        /// This is an extension method. A null receiver throws NullReferenceException at the first
        /// member access, because extension calls do not check for null.
        /// </summary>
        public static AbonentDataByDocflowAgreement ConvertToReceiverData(this LightAbonent abonent)
        {
            // Agreement becomes an empty string rather than null, and HasMoreThanOneAgreement
            // keeps its default of false. Callers that know the agreement must set both
            // afterwards.
            return new AbonentDataByDocflowAgreement()
            {
                Address = abonent.Address,
                Agreement = String.Empty,
                AbonentId = abonent.Id,
                Inn = abonent.Inn,
                Kpp = abonent.Kpp,
                Name = abonent.Name,
                EdxClientId = abonent.EdxClientId
            };
        }

    }
}
