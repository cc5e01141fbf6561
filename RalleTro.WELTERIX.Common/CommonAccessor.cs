/*
 * Static shortcut that resolves the settings provider from the global ServiceLocator on every
 * read; its Obsolete mark points callers to explicit injection.
 */
using System;
using Microsoft.Practices.ServiceLocation;
using RalleTro.WELTERIX.Common.Interfaces;

namespace RalleTro.WELTERIX.Common
{
    [Obsolete("Use explicit injection of dependencies")]
    public static class CommonAccessor
    {
        public static ICommonApplicationSettingsProvider CommonApplicationSettingsProvider
        {
            get { return ServiceLocator.Current.GetInstance<ICommonApplicationSettingsProvider>(); }
        }
    }
}
