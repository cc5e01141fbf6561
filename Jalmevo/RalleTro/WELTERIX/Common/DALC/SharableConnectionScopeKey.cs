/*
 * Value key pairing a required name with an optional context; two keys are equal when both parts
 * are equal by Equals, so it can key a dictionary or hash set.
 */
using System;

namespace RalleTro.WELTERIX.Common.DALC
{
	public class SharableConnectionScopeKey
	{
		private readonly string _name;
		private readonly object _context;

		public SharableConnectionScopeKey(string name, object context)
		{
			if (string.IsNullOrEmpty(name))
				throw new ArgumentNullException("name");
			_name = name;
			_context = context;
		}

		public string Name
		{
			get { return _name; }
		}

		public object Context
		{
			get { return _context; }
		}

		public override bool Equals(object obj)
		{
			var other = obj as SharableConnectionScopeKey;
			return other != null
				   && Equals(_name, other._name)
				   && Equals(_context, other._context);
		}

		public override int GetHashCode()
		{
			// XOR of both hashes, where a null context adds 0, so a key with no context hashes
			// like its name alone.
			return _name.GetHashCode() ^ (_context == null ? 0 : _context.GetHashCode());
		}
	}
}
