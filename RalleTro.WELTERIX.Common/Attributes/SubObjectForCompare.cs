/*
 * Marker attribute with no data; only its presence matters.
 */
using System;

namespace RalleTro.WELTERIX.Common.Attributes
{
    public class SubObjectForCompare : Attribute
    {
        public SubObjectForCompare()
        {
            
        }
    }
}
