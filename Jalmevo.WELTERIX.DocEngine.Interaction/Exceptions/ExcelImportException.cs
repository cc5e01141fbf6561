/*
 * Exception type with the four usual constructors, including the protected serialization
 * constructor. It can carry a message and an inner exception, and it can be serialized together
 * with its base data.
 */
using System;
using System.Runtime.Serialization;

namespace Jalmevo.WELTERIX.DocEngine.Interaction.Exceptions
{
    [Serializable]
    public class ExcelImportException : Exception
    {
        public ExcelImportException()
        {
        }

        public ExcelImportException(string message) :base(message)
        {
        }

        public ExcelImportException(string message, Exception inner) :base(message, inner)
        {
        }

        protected ExcelImportException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
