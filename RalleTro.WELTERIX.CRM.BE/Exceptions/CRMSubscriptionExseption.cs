/*
 * Declares a serializable exception type with no state or behaviour of its own; each constructor
 * only passes its arguments on to CRMException, so callers can raise it with or without a message
 * and inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Exceptions
{
    [Serializable]
    public class CRMSubscriptionExseption : CRMException
    {
        #region Constructors

        public CRMSubscriptionExseption()
        {
        }

        public CRMSubscriptionExseption(string message)
            : base(message)
        {
        }

        public CRMSubscriptionExseption(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor: it rebuilds the exception from the stored
        /// SerializationInfo.
        /// </summary>
        protected CRMSubscriptionExseption(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
