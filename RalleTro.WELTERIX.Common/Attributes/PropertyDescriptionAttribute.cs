/*
 * Description attribute for properties only. It passes its text to DescriptionAttribute and also
 * keeps the same text in its own Description property.
 */
using System;
using System.ComponentModel;

namespace RalleTro.WELTERIX.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PropertyDescriptionAttribute : DescriptionAttribute
    {
        public string Description { get; private set; }

        public PropertyDescriptionAttribute(string description) : base(description)
        {
            Description = description;
        }
    }
}
