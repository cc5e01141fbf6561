/*
 * Turns setting text into T with the TypeDescriptor converter of T, or of its underlying type when
 * T is nullable.
 */
using System;
using System.ComponentModel;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Приведение строкового значения настройки к нужному типу.
    /// </summary>
    public static class StringConvertationHelper
    {
        public static T Convert<T>(string value, T defaultValue)
        {
            // Null or empty text gives defaultValue; text the converter cannot parse throws.
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }

            // For int? this picks the int converter, so "5" becomes 5.
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
        }
    }
}
