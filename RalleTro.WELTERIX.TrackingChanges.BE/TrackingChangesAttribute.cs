/*
 * Defines an attribute for fields and properties that can carry a Type, which is read back through
 * RealType.
 */
using System;

namespace RalleTro.WELTERIX.TrackingChanges.BE
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class TrackingChangesAttribute: Attribute
    {
        public Type RealType
        {
            get { return _realType; }
        }

        private readonly Type _realType;

        /// <summary>
        /// With this constructor, RealType stays null.
        /// </summary>
        public TrackingChangesAttribute()
        {
            
        }

        public TrackingChangesAttribute(Type realType)
        {
            _realType = realType;
        }
    }
}
