/*
 * Exception type with the standard four constructors, each passing its arguments unchanged to
 * WelterixException; it carries no extra state.
 */
using System;
using System.Runtime.Serialization;

using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.CRM.BE.Exceptions
{
    [Serializable]
    public class ContactListInvalidOperationException : WelterixException
    {
        public ContactListInvalidOperationException()
        {
        }

        public ContactListInvalidOperationException(string message)
            : base(message)
        {
        }

        public ContactListInvalidOperationException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor, needed alongside [Serializable] so the exception can be
        /// rebuilt from SerializationInfo.
        /// </summary>
        protected ContactListInvalidOperationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
