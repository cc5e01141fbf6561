/*
 * Exception for container parse failures; every constructor forwards its arguments unchanged to
 * ContainerException.
 */
using System;
using System.Runtime.Serialization;

namespace Jalmevo.WELTERIX.Container.Exceptions {
    public class ParseContainerException : ContainerException {
        public ParseContainerException() {}
        public ParseContainerException(String message) : base(message) {}
        public ParseContainerException(String message, Exception innerException) 
            : base(message, innerException) {}
        /// <summary>
        /// Used by the runtime to rebuild the exception from serialized data.
        /// </summary>
        protected ParseContainerException(SerializationInfo info, StreamingContext context)
            : base(info, context) {}
    }
}
