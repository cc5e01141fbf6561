/*
 * Extension method that checks whether an enum value's declared member carries ObsoleteAttribute.
 * It finds that member by reflection, using the name returned by ToString().
 */
using System;

namespace RalleTro.WELTERIX.Common.Attributes
{
    public static class ObsoleteAttributeHelper
    {
        public static bool IsObsolete(this Enum member)
        {
            Type type = member.GetType();
            var memInfo = type.GetMember(member.ToString());
            // A value with no single named member, such as combined flags or an undefined number,
            // finds nothing here and counts as not obsolete.
            if (memInfo.Length == 0) return false;
            var attributes = memInfo[0].GetCustomAttributes(typeof(ObsoleteAttribute), false) as ObsoleteAttribute[];
            return attributes != null && attributes.Length > 0;
        }
    }
}
