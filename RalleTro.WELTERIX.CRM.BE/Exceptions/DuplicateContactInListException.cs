/*
 * Declares a serializable exception deriving from ContactListInvalidOperationException, so a catch
 * block for that base type also catches it; its constructors add nothing and only pass their
 * arguments up the chain.
 */
using System;
using System.Runtime.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Exceptions
{
    [Serializable]
    public class DuplicateContactInListException : ContactListInvalidOperationException
    {
        #region Constructors

        public DuplicateContactInListException()
        {
        }

        public DuplicateContactInListException(string message)
            : base(message)
        {
        }

        public DuplicateContactInListException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Used during deserialization to restore the saved state through the base type.
        /// </summary>
        protected DuplicateContactInListException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
