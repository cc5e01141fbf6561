/*
 * Declares a serializable exception deriving directly from System.Exception and not from
 * CRMException, so catch blocks written for CRMException will not catch it.
 */
using System;
using System.Runtime.Serialization;

namespace RalleTro.WELTERIX.CRM.BE.Exceptions.StaffUnit
{
    [Serializable]
    public class StaffUnitOutOfDateException : Exception
    {
        public StaffUnitOutOfDateException()
        {
        }

        public StaffUnitOutOfDateException(string message)
            : base(message)
        {
        }

        public StaffUnitOutOfDateException(string message, Exception inner)
            : base(message, inner)
        {
        }        

        /// <summary>
        /// Deserialization constructor: System.Exception restores the message and inner exception
        /// from the stored data.
        /// </summary>
        protected StaffUnitOutOfDateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }        
    }
}
