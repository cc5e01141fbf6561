/*
 * Holds the fields of a partner's registration request draft, from organisation and contact data
 * to login, EDX operator and client ids, and tariff period. It also offers one static helper that
 * classifies a legal form from the length of an INN. The helper reads only the string length and
 * the foundInEgrul flag, not the digits.
 */
using System;

using RalleTro.WELTERIX.Common;
using RalleTro.WELTERIX.Common.BE;

namespace RalleTro.WELTERIX.CRM.BE
{
    public class RegistrationRequestDraft
    {
        public Guid? Id { get; set; }

        public Guid PartnerId { get; set; }

        public int DraftType { get; set; }

        public RegistrationRequestDraftSource DraftSource { get; set; }

        public string Inn { get; set; }

        public string Ogrn { get; set; }

        public string CodeIfns { get; set; }

        public string Address { get; set; }

        public string Kpp { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Patronymic { get; set; }

        public string ResponsibleFirstName { get; set; }

        public string ResponsibleLastName { get; set; }

        public string ResponsiblePatronymic { get; set; }

        public string PartnerExternalId { get; set; }

        public string AgreementNumber { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

        public string EdxOperator { get; set; }

        public string EdxClientId { get; set; }

        public Guid? AbonentId { get; set; }

        public string TariffCode { get; set; }

        public DateTime? TariffDateStart { get; set; }

        public DateTime? TariffDateEnd { get; set; }

        public DateTime? CreationDateTime { get; set; }

        public DateTime? ChangeDatetime { get; set; }

        public string OrganisationName { get; set; }

        public RegistrationRequestDraftState State { get; set; }

        /// <summary>
        /// GetLegalFormTypeByInn can supply this value, but nothing in this class sets it
        /// automatically.
        /// </summary>
        public AbonentLegalFormTypes AbonentLegalFormType { get; set; }

        /// <param name="inn">ИНН абонента</param>
        /// <param name="foundInEgrul">Прошел ли ИНН проверку в ЕГРЮЛ</param>
        /// <returns>Тип юридической формы абонента</returns>
        public static AbonentLegalFormTypes GetLegalFormTypeByInn(string inn, bool foundInEgrul)
        {
            // 10-значный ИНН - юридическое лицо
            if (inn.Length == 10)
            {
                // Precondition: inn must not be null, since Length is read directly. Any
                // 10-character string returns Ul whatever foundInEgrul is, for example 1234567890.
                return AbonentLegalFormTypes.Ul;
            }

            // 12-значный ИНН, проверенный в ЕГРЮЛ - ИП
            if (inn.Length == 12 && foundInEgrul)
            {
                // A 12-character INN gives Ip only when foundInEgrul is true; 12 characters with
                // false, or any other length such as 11, falls through to Fl.
                return AbonentLegalFormTypes.Ip;
            }

            // Иначе физлицо
            return AbonentLegalFormTypes.Fl;
        }
    }
}
