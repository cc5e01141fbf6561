/*
 * Keeps a per-thread stack of live connection scopes so code can reach the innermost one through
 * Current. Each derived scope is pushed in the base constructor and popped in Dispose, so scopes
 * nest like using blocks on one thread.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Jalmevo.Shared.QueryObjects.Interfaces;

namespace RalleTro.WELTERIX.Common.DALC
{
    public abstract class ConnectionScopeBase : IConnectionScope
    {
        /// <summary>
        /// ThreadStatic gives each thread its own stack, and the field starts null on every thread,
        /// hence the lazy creation below.
        /// </summary>
        [ThreadStatic] private static Stack<ConnectionScopeBase> _theConnectionScopeStack;

        public abstract SqlConnection Connection { get; }

        private static Stack<ConnectionScopeBase> ConnectionScopeStack
        {
            get
            {
                return _theConnectionScopeStack ?? (_theConnectionScopeStack = new Stack<ConnectionScopeBase>());
            }
        }

        private static void PushToStack(ConnectionScopeBase connectionScope)
        {
            ConnectionScopeStack.Push(connectionScope);
        }

        private static void PopFromStack()
        {
            if (ConnectionScopeStack.Count > 0)
            {
                ConnectionScopeStack.Pop();
            }
        }

        protected ConnectionScopeBase()
        {
            PushToStack(this);
        }
        
        public static ConnectionScopeBase Current
        {
            get
            {
                if (ConnectionScopeStack.Count <= 0)
                {
                    return null;
                }
                return ConnectionScopeStack.Peek();
            }
        }

        /// <summary>
        /// Pops the top entry, not necessarily this instance, so scopes must be disposed in reverse
        /// order of creation for Current to stay right.
        /// </summary>
        public virtual void Dispose()
        {
            PopFromStack();
        }
    }
}
