/*
 * A plain Exception subclass with the four usual constructors; BuildContainerException derives
 * from it.
 */
using System;
using System.Runtime.Serialization;

namespace Jalmevo.WELTERIX.Container.Exceptions {
    [Serializable]
    public class ContainerException : Exception {
        public ContainerException() {}
        public ContainerException(String message) : base(message) {}
        public ContainerException(String message, Exception innerException)
            : base(message, innerException) {}
        /// <summary>
        /// Rebuilds the exception from SerializationInfo during binary deserialization, as the
        /// Serializable attribute requires.
        /// </summary>
        protected ContainerException(SerializationInfo info, StreamingContext context)
            : base(info, context) {}
    }
}
