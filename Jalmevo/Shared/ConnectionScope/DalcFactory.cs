/*
 * Creates a new T on every call through its public parameterless constructor, using reflection.
 */
using System;
using RalleTro.WELTERIX.Common.DALC;

namespace Jalmevo.Shared.ConnectionScope
{
    public class DalcFactory<T> : IDalcFactory<T>
    {
        public T Create()
        {
            return (T)Activator.CreateInstance(typeof(T));
        }
    }
}
