/*
 * Formats with the invariant culture, so the output never depends on the machine's regional
 * settings.
 */
using System;
using System.Globalization;

namespace RalleTro.WELTERIX.Common.Formatting
{
    public static class DateTimeUtil
    {
        public static string DateToString(DateTime date, string format)
        {
            return date.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
