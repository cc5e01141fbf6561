/*
 * Exception type whose four constructors only forward their arguments to WelterixException, so it
 * adds no data of its own and can be caught separately from other exceptions.
 */
using System;
using System.Runtime.Serialization;

using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.CRM.BE.Exceptions
{
    /// <summary>
    /// Custom exception
    /// </summary>
    [Serializable]
    public class CRMException : WelterixException
    {
        #region Methods

        public CRMException()
        {
        }

        public CRMException(string message)
            : base(message)
        {
        }

        public CRMException(string message, Exception inner)
            : base(message, inner)
        {
        }
            
        /// <summary>
        /// Used by runtime deserialization to rebuild the exception.
        /// </summary>
        protected CRMException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
