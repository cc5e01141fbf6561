/*
 * Same shape as ListKeyPropertyForCompare: the constructor takes a key property name and a display
 * property name, and both stay publicly settable strings.
 */
using System;

namespace RalleTro.WELTERIX.Common.Attributes
{
    public class ObjectKeyPropertyForCompare : Attribute
    {
        public string KeyPropertyName { get; set; }

        public string DisplayPropertyName { get; set; }

        public ObjectKeyPropertyForCompare(string keyPropertyName, string displayPropertyName)
        {
            KeyPropertyName = keyPropertyName;
            DisplayPropertyName = displayPropertyName;
        }
    }
}
