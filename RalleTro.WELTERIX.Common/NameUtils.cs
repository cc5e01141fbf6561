/*
 * Splits a space-separated full name into last name, first name and patronymic. All three keys are
 * always returned, with empty strings for missing parts.
 */
using System;
using System.Collections.Generic;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Разбор полного имени «Фамилия Имя Отчество» на части.
    /// </summary>
    public static class NameUtils
    {
        public static IDictionary<PartialNames, string> ExtractPartialNamesFromFullName(string fullName)
        {
            // With a count of 3, everything after the second word stays in the patronymic: "A B C
            // D" gives patronymic "C D". Null gives three empty strings.
            var parts = (fullName ?? string.Empty).Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);

            return new Dictionary<PartialNames, string>
            {
                { PartialNames.LastName, parts.Length > 0 ? parts[0] : string.Empty },
                { PartialNames.FirstName, parts.Length > 1 ? parts[1] : string.Empty },
                { PartialNames.Patronymic, parts.Length > 2 ? parts[2].Trim() : string.Empty }
            };
        }

        /// <summary>
        /// The dictionary always holds all three keys, so looking up any of them never throws.
        /// </summary>
        public static string PartialName(string fullName, PartialNames partialName)
        {
            return ExtractPartialNamesFromFullName(fullName)[partialName];
        }
    }
}
