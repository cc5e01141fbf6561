/*
 * Granted ids, possibly with null entries, and an any-access flag.
 */
using System;

namespace RalleTro.WELTERIX.CRM.BE
{
    public interface ICryptoAccessRestrictions
    {
        Guid?[] AccessGranted { get; }
        bool HasAnyAccess { get; }
    }
}
