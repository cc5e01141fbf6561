/*
 * Extension turning a boxed integral value into BodyStorageMethod via Enum.ToObject; numbers with
 * no defined member are not rejected.
 */
using System;

namespace Jalmevo.Shared.Enums
{
	public static class ObjectToBodyStorageMethod
	{
		public static BodyStorageMethod ToBodyStorageMethod(this object obj)
		{
			return (BodyStorageMethod)Enum.ToObject(typeof(BodyStorageMethod), obj);
		}
	}
}
