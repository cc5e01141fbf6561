/*
 * Authentication failure exception for a forbidden issuer. Each of the four constructors,
 * including the deserialization one, sets FailReason to RevokedCertificate after the base
 * constructor runs, so the reason is the same however an instance is created, and it replaces any
 * value the base restored.
 */
using System;
using System.Runtime.Serialization;

namespace RalleTro.WELTERIX.Common.Exceptions
{
    [Serializable]
    public class IssuerForbiddenException : AbonentAuthenticationFailedException
    {
        public IssuerForbiddenException()
        {
            this.FailReason = AuthenticationFailReason.RevokedCertificate;
        }

        public IssuerForbiddenException(string message) : base(message)
        {
            this.FailReason = AuthenticationFailReason.RevokedCertificate;
        }

        public IssuerForbiddenException(string message, Exception inner) : base(message, inner)
        {
            this.FailReason = AuthenticationFailReason.RevokedCertificate;
        }

        protected IssuerForbiddenException(
            SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
            this.FailReason = AuthenticationFailReason.RevokedCertificate;
        }
    }
}
