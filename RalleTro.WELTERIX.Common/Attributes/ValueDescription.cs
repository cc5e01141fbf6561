namespace RalleTro.WELTERIX.Common.Attributes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Описание для значений в enum. 
    /// Имеет несколько методов GetDescription, для получения описаний, заданных данным атрибутом
    /// </summary>
    public static class ValueDescription
    {
        public static string GetDescription(this Enum enumeration)
        {
           return GetDescriptions(enumeration).FirstOrDefault();
        }
        
        /// <summary>
        /// Получить описания для значения перечисления.
        /// </summary>
        /// <param name="enumeration">Значение перечисления</param>
        /// <returns>Значение Description атрибута</returns>
        public static IEnumerable<string> GetDescriptions(this Enum enumeration)
        {
           return enumeration.GetDescriptions(enumeration.ToString());
        }

        /// <summary>
        /// Получить описания для поля с заданным именем у типа объекта.
        /// </summary>
        /// <param name="obj">Объект, в типе которого ищется поле</param>
        /// <param name="fieldName">Name of the property or field.</param>
        /// <returns>Значение Description атрибута</returns>
        public static IEnumerable<string> GetDescriptions(this Object obj, string fieldName)
        {
           return from description in (obj.GetType().GetField(fieldName)?.GetCustomAttributes(typeof(ValueDescriptionAttribute), true) ?? new object[0]).Cast<ValueDescriptionAttribute>() select description.Description;
        }
    }
}
