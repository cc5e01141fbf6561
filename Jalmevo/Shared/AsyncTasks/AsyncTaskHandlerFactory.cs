/*
 * Registry of handler factories keyed by contract name plus input contract type and context type.
 * Registrations without a name are stored under the empty string, and CreateHandler without a name
 * looks them up there. CreateHandler requires an exact name match, while SafeCreateHandler falls
 * back to the unnamed registration for the same type pair. Each lookup invokes the stored
 * delegate, so whether a fresh handler comes back depends on that delegate.
 */
using System;
using System.Collections.Generic;

namespace Jalmevo.Shared.AsyncTasks
{
    public class AsyncTaskHandlerFactory : ISafeTaskHandlerFactory, IAsyncTaskHandlerFactory
    {
        /// <summary>
        /// Delegates are kept as Func&lt;object&gt;; a Func of the handler interface converts to it
        /// through delegate covariance, and the casts on return rely on each key holding a factory
        /// of the matching interface.
        /// </summary>
        private readonly IDictionary<Tuple<string, Type, Type>, Func<object>> _factoryMethods =
            new Dictionary<Tuple<string, Type, Type>, Func<object>>();

        #region Implementation of IAsyncTaskHandlerFactory

        public IAsyncTaskHandlerRelaxed<TInContract, TContext> CreateHandler<TInContract, TContext>()
        {
            return CreateHandler<TInContract, TContext>(string.Empty);
        }

        public IAsyncTaskHandlerRelaxed<TInContract, TContext> CreateHandler<TInContract, TContext>(string contractName)
        {
            if (contractName == null)
            {
                throw new ArgumentNullException("contractName");
            }
            Func<object> activator;
            if (!_factoryMethods.TryGetValue(
                Tuple.Create(contractName, typeof(TInContract), typeof(TContext)), out activator))
            {
                throw new InvalidOperationException(string.Format("Не зарегистрирован хэндлер для пары типов {0}/{1}",
                                                                  typeof(TInContract), typeof(TContext)));
            }

            return (IAsyncTaskHandlerRelaxed<TInContract, TContext>)activator();
        }

        public IAsyncTaskHandlerRelaxed<TInContract, TContext> SafeCreateHandler<TInContract, TContext>(
            string contractName)
        {
            if (contractName == null)
            {
                throw new ArgumentNullException("contractName");
            }
            Func<object> activator;
            // Example: with only an unnamed registration for A/B, SafeCreateHandler<A, B>("x")
            // returns that handler, where CreateHandler<A, B>("x") throws.
            if (!_factoryMethods.TryGetValue(
                Tuple.Create(contractName, typeof(TInContract), typeof(TContext)), out activator) &&
                !_factoryMethods.TryGetValue(
                    Tuple.Create(string.Empty, typeof(TInContract), typeof(TContext)), out activator))
            {
                throw new InvalidOperationException(string.Format("Не зарегистрирован хэндлер для пары типов {0}/{1}",
                                                                  typeof(TInContract), typeof(TContext)));
            }

            return (IAsyncTaskHandlerRelaxed<TInContract, TContext>)activator();
        }

        public void AddHandlerFactory<TInContract, TContext>(
            Func<IAsyncTaskHandlerRelaxed<TInContract, TContext>> factoryMethod)
        {
            // Dictionary.Add throws ArgumentException if the same name and type pair is registered
            // twice.
            _factoryMethods.Add(
                Tuple.Create(string.Empty, typeof(TInContract), typeof(TContext)),
                factoryMethod);
        }

        public void AddHandlerFactory<TInContract, TContext>(
            string contractName, Func<IAsyncTaskHandlerRelaxed<TInContract, TContext>> factoryMethod)
        {
            _factoryMethods.Add(
                Tuple.Create(contractName, typeof(TInContract), typeof(TContext)),
                factoryMethod);
        }

        #endregion
    }
}
