using System;
using System.Threading;
using RalleTro.WELTERIX.Common.DALC;

namespace Jalmevo.Shared.ConnectionScope
{
	/// <summary>
	/// Контекст для создания низкоприоритетных подключений.
	/// </summary>
	/// <seealso cref="IConnectionScopeConnectionPriority.CreateLowPriorityScope">See <code>IConnectionScopeConnectionPriority.CreateLowPriorityScope().</code></seealso>
    public class LowDeadlockPriorityScope : IDisposable
    {
        private static readonly ThreadLocal<bool> _active = new ThreadLocal<bool>();
        private readonly bool _wasActive;


		/// <summary>
		/// Создаёт экземпляр контекста. Помечает текущий поток как источник низкоприоритетных подключений.
		/// </summary>
        public LowDeadlockPriorityScope()
        {
            _wasActive = _active.Value;
            _active.Value = true;
        }


        /// <summary>
        /// Свойство доступно всем: если текущий поток - создал LowDeadlockPriorityScope, то <code>Active</code> -> true
        /// </summary>
        public static Boolean Active
        {
            get { return _active.Value; }
        }
		
		
        /// <summary>
        /// Завершает LowDeadlockPriorityScope для текущего потока.
        /// </summary>
        /// <remarks>После вызова Dispose() переиспользование экземпляра считается ошибкой.</remarks>
        public void Dispose()
        {
            _active.Value = _wasActive;
        }
    }
}
