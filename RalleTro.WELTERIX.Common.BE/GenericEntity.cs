/*
 * Fixes GenericEntityBase's id type to Guid, keeping both its constructors.
 */
using System;

namespace RalleTro.WELTERIX.Common.BE
{
    public class GenericEntity : GenericEntityBase<Guid>
    {
        public GenericEntity()
        { }

        public GenericEntity(Guid id, string label) : base(id, label)
        { }
    }
}
