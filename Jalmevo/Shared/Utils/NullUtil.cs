/*
 * Converts between .NET nulls and DBNull.Value for ADO.NET parameters and reader values. Methods
 * that produce DBNull map null, an empty nullable or Guid.Empty to it. Methods that read DBNull
 * map it back to null, a default value or Guid.Empty, and cast any other value directly.
 */
using System;
using System.Data.SqlClient;

namespace Jalmevo.Shared.Utils
{
	public static class NullUtil
	{
		public static Object NullStringToDBNull(String s)
		{
			Object obj = s;

			if(s == null)
				obj = DBNull.Value;

			return obj;
		}

		// alias
		public static Object ToDBNull(String s)
		{
			Object obj = s;

			if(s == null)
				obj = DBNull.Value;

			return obj;
		}

		public static String DBNullToNullString(Object o)
		{
			String x = null;

			// A plain null also passes this check and casts to null; a value that is not a string
			// throws InvalidCastException.
			if (!(o is DBNull))
				x = (String) o;

			return x;
		}

		public static Object ValueTypeToDBNull<T>(T? x) where T : struct
		{
			if (!x.HasValue)
				return DBNull.Value;
			else
				return x.Value;
		}

		public static Object ToDBNull<T>(T? x) where T : struct
		{
			if (!x.HasValue)
				return DBNull.Value;
			else
				return x.Value;
		}

		/// <summary>
		/// Projects a non-null object through predicate, e.g. ToDBNull(order, o =&gt; o.Id) returns
		/// the Id; a null object or a null predicate gives DBNull.
		/// </summary>
		public static Object ToDBNull<T, TX>(T x, Func<T, TX> predicate) where T : class
		{
			if(x != null && predicate != null) return predicate.Invoke(x);
			return DBNull.Value;
		}

		public static T? DBNullToValueType<T>(Object o) where T : struct
		{
			T? x = null;

			// Unboxes to T?, so o must be a boxed T or null; a boxed int read as long throws
			// InvalidCastException.
			if (!(o is DBNull))
				x = (T?) o;

			return x;
		}

		public static T DBNullToDefaultTypeValue<T>(Object o) where T : struct
		{
			if (!(o is DBNull))
				return (T) o;

			// new T() is the zero value, e.g. 0 for int and false for bool.
			return new T();
		}

		public static Object NullBytesToDBNull(Byte[] bytes)
		{
			Object obj = bytes;

			if (bytes == null)
				obj = DBNull.Value;

			return obj;
		}

		// alias
		public static Object ToDBNull(Byte[] bytes)
		{
			Object obj = bytes;

			if (bytes == null)
				obj = DBNull.Value;

			return obj;
		}

		public static Byte[] DBNullToNullBytes(Object o)
		{
			Byte[] bytes = null;

			if (!(o is DBNull))
				bytes = (Byte[]) o;

			return bytes;
		}

		public static Object GuidToDBNull(Guid g)
		{
			// Guid.Empty is stored as NULL; DBNullToGuid maps NULL back to Guid.Empty, so the two
			// methods reverse each other.
			if (g != Guid.Empty)
				return g;

			return DBNull.Value;
		}

		public static Object GuidToDBNull(Guid? g)
		{
			if (!g.HasValue)
				return DBNull.Value;

			return GuidToDBNull(g.Value);
		}

		// alias
		public static Object ToDBNull(Guid g)
		{
			return GuidToDBNull(g);
		}

		public static Guid DBNullToGuid(Object o)
		{
			if (o == DBNull.Value)
				return Guid.Empty;

			return (Guid) o;
		}

		public static Guid? DBNullToNullableGuid(Object o)
		{
			if (o == DBNull.Value)
				return null;

			return (Guid?) o;
		}
	}
}
