/*
 * Exception for build-container failures. The parameterless and inner-exception-only constructors
 * supply the resource message, while the others pass the caller's message unchanged to
 * BuildContainerException.
 */
using Jalmevo.WELTERIX.Container.Properties;

namespace Jalmevo.WELTERIX.Container.Exceptions {
    public class BuildContainerNotZipException : BuildContainerException {
        public BuildContainerNotZipException()
            :base(Resources.Exceptions_NotZipMessage) {
        }

        /// <summary>
        /// Wraps the underlying cause while keeping the default resource text.
        /// </summary>
        public BuildContainerNotZipException(System.Exception innerException)
            :base(Resources.Exceptions_NotZipMessage, innerException) {
        }

        public BuildContainerNotZipException(string message)
            :base(message) {
        }

        public BuildContainerNotZipException(string message, System.Exception innerException)
            :base(message, innerException) {
        }
    }
}
