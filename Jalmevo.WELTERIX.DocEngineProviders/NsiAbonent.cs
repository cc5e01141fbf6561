using System;
using System.Reflection;
using RalleTro.WELTERIX.Common.BE;
using RalleTro.WELTERIX.CRM.BE;

namespace Jalmevo.WELTERIX.DocEngineProviders
{
    /// <summary>
    /// Контрагент реализующий IAbonent.
    /// </summary>
    public class NsiAbonent
    {
        private static readonly Type NsiAbonentType = typeof (NsiAbonent);
        private static readonly Type IabonentType = typeof(IAbonent);
        private static readonly Type IlightAbonentType = typeof(ILightAbonent);

        private readonly IAbonent _abonent;

        private NsiAbonent(IAbonent abonent)
        {
            _abonent = abonent;
        }

        /// <summary>
        /// Признак использования контрагентом УЛ Формы
        /// </summary>
        public bool UsedULLegalForm
        {
            get
            {
                var legalFormType = ((ILightAbonent) _abonent).LegalFormType;
                return legalFormType == AbonentLegalFormTypes.Ul;
            }
        }

        /// <summary>
        /// ИНН контрагента
        /// </summary>
        public string INN
        {
            get { return ((ILightAbonent)_abonent).Inn; }
        }

        /// <summary>
        /// КПП контрагента (пусто для ИП)
        /// </summary>
        public string KPP
        {
            get { return ((ILightAbonent)_abonent).Kpp; }
        }

        /// <summary>
        /// Имя контрагента
        /// </summary>
        public string Name
        {
            get { return ((IContactAbonent)_abonent).Name; }
        }

        /// <summary>
        /// Идентификатор контрагента (не совпадает с идентификатором в БД СЭД)
        /// </summary>
        public string Identity
        {
            get { return ((IContactAbonent)_abonent).Id.ToString(); }
        }

        /// <summary>
        /// Идентификатор оператора ПФР
        /// </summary>
        public Guid PFROperatorId
        {
            get { return _abonent.OperatorUpfrId; }
        }

        /// <summary>
        /// Идентификатор оператора ФСС
        /// </summary>
        public Guid FSSOperatorId
        {
            get { return _abonent.OperatorFssId; }
        }

        /// <summary>
        /// Идентификатор оператора ФНС
        /// </summary>
        public Guid FNSOperatorId
        {
            get { return _abonent.OperatorIfnsId; }
        }

        /// <summary>
        /// Идентификатор оператора ТОГС
        /// </summary>
        public Guid TOGSOperatorId
        {
            get { return _abonent.OperatorTogsId; }
        }

        /// <summary>
        /// Отсутствие задолжности по счетам
        /// </summary>
        public bool? IsBalanceSateOk
        {
            get { return _abonent.IsBalanceSateOk; }
        }

        /// <summary>
        /// Регистрационный номер в ПФР
        /// </summary>
        public string PFRRegNumber
        {
            get { return _abonent.PfrRegNumber; }
        }

        /// <summary>
        /// Регистрационный номер в ФСС
        /// </summary>
        public string FSSRegNumber
        {
            get { return _abonent.FssRegNumber; }
        }

        /// <summary>
        /// Признак абонента только для выписывания счетов-фактур
        /// </summary>
        public bool IsReferentOnly
        {
            get { return _abonent.IsReferentOnly.GetValueOrDefault(); }
        }

        /// <summary>
        /// Признак применения ОСНО
        /// </summary>
        public bool UsedCommonTaxation
        {
            get { return _abonent.TaxationType == AbonentTaxationTypes.CommonTaxation; }
        }

        /// <summary>
        /// Метод получения значения поля по имени свойства.
        /// </summary>
        /// <param name="propertyName">Имя поля.</param>
        /// <returns>Значение поля контрагента (String.Empty, если нет значения).</returns>
        public string Resolve(string propertyName)
        {
            var value = Resolve(NsiAbonentType, this, propertyName) ??
                        Resolve(IabonentType, _abonent, propertyName) ??
                        Resolve(IlightAbonentType, _abonent, propertyName);

            return value ?? string.Empty;
        }

        private static string Resolve(Type type, object obj, string propertyName)
        {
            var propertyInfo = type.GetProperty(propertyName);
            if (propertyInfo == null)
            {
                return null;
            }

            var value = propertyInfo.GetValue(obj, null);

            if (value != null)
            {
                return value.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Метод получения значения поля по имени свойства.
        /// </summary>
        /// <param name="abonent">Контрагент.</param>
        /// <param name="propertyName">Имя поля.</param>
        /// <returns>Значение поля контрагента (String.Empty, если нет значения).</returns>
        public static string Resolve(IAbonent abonent, string propertyName)
        {
            return new NsiAbonent(abonent).Resolve(propertyName);
        }
    }
}
