/*
 * A ContainerException subtype with no state of its own; both constructors pass the message and
 * inner exception to the base.
 */
using System;

namespace Jalmevo.WELTERIX.Container.Exceptions {
    public class BuildContainerException : ContainerException {
        public BuildContainerException(String message) : base(message) {}
        public BuildContainerException(String message, Exception innerException)
            : base(message, innerException) {}
    }
}
