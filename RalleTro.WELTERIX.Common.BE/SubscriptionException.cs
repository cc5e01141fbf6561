/*
 * Subscription-specific exception whose constructors all forward to WelterixException, including
 * the protected constructor used when this Serializable type is deserialized.
 */
using System;
using System.Runtime.Serialization;
using Jalmevo.Shared.Exceptions;

namespace RalleTro.WELTERIX.Common.BE
{
	[Serializable]
	public class SubscriptionException : WelterixException
	{
		public SubscriptionException() { }
		public SubscriptionException(string message) : base(message) { }
		public SubscriptionException(string message, Exception inner) : base(message, inner) { }
		protected SubscriptionException(
			SerializationInfo info,
			StreamingContext context) : base(info, context) { }
	}
}
