/*
 * Attribute that holds two property names, one used as a key and one for display. Both come from
 * the constructor and can be reassigned later.
 */
using System;

namespace RalleTro.WELTERIX.Common.Attributes
{
    public class ListKeyPropertyForCompare : Attribute
    {
        public string KeyPropertyName { get; set; }

        public string DisplayPropertyName { get; set; }

        public ListKeyPropertyForCompare(string keyPropertyName, string displayPropertyName)
        {
            KeyPropertyName = keyPropertyName;
            DisplayPropertyName = displayPropertyName;
        }
    }
}
