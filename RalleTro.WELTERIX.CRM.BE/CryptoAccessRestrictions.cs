/*
 * Two implementations of ICryptoAccessRestrictions copy the given identifiers into an array, using
 * a shared empty array when the input is null; they differ only in HasAnyAccess.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleTro.WELTERIX.CRM.BE
{
    public sealed class UnrestrictedCryptoAccess : ICryptoAccessRestrictions
    {
        private static readonly Guid?[] EmptyDepartments = new Guid?[0];

        public UnrestrictedCryptoAccess(IEnumerable<Guid?> accessGranted)
        {
            AccessGranted = accessGranted == null
                ? EmptyDepartments
                : accessGranted.ToArray();
        }

        public Guid?[] AccessGranted { get; private set; }

        /// <summary>
        /// Reports access even when AccessGranted is empty.
        /// </summary>
        public bool HasAnyAccess { get { return true; } }
    }

    public sealed class CryptoAccessRestrictions : ICryptoAccessRestrictions
    {
        private static readonly Guid?[] EmptyDepartments = new Guid?[0];

        public CryptoAccessRestrictions(IEnumerable<Guid?> accessGranted)
        {
            AccessGranted = accessGranted == null
                ? EmptyDepartments
                : accessGranted.ToArray();
        }

        public Guid?[] AccessGranted { get; private set; }

        /// <summary>
        /// True when at least one entry exists; a null Guid? entry still counts, so an array
        /// holding only null gives true.
        /// </summary>
        public bool HasAnyAccess { get { return AccessGranted.Length > 0; } }
    }
}
