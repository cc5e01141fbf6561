/*
 * Marks a per-thread region that is tested through IsScopeActive. With nested scopes, only the
 * outermost scope on a thread sets the static marker. Disposing an inner scope leaves the marker
 * in place, so the region ends only when the outer scope is disposed.
 */
using System;

namespace Jalmevo.WELTERIX.KndVersionIdentification
{
    public class ForceUseFileBodyForIdentificationScope : IDisposable
    {
        [ThreadStatic]
        private static ForceUseFileBodyForIdentificationScope _currentScope;

        private bool _ownCurrentScope;

        public static bool IsScopeActive
        {
            get { return _currentScope != null; }
        }

        public ForceUseFileBodyForIdentificationScope()
        {
            _ownCurrentScope = !IsScopeActive;

            if (_ownCurrentScope)
                _currentScope = this;
        }

        public void Dispose()
        {
            if (_ownCurrentScope)
                _currentScope = null;

            _ownCurrentScope = false;
        }
    }
}
