// Stand-in for the UnityScript runtime's Boo.Lang.Runtime.RuntimeServices, which no registry
// serves: the two operators that the scripts' compiled UnityScript calls.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Joins as text when either side is a string, adds as numbers otherwise.</summary>
		public static object op_Addition(object lhs, object rhs)
		{
			if (lhs is string || rhs is string)
				return string.Concat(lhs, rhs);
			if (lhs is int left && rhs is int right)
				return left + right;
			return Convert.ToDouble(lhs) + Convert.ToDouble(rhs);
		}

		/// <summary>Numbers and booleans compare by value, so 0 equals false and 1 equals true.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null)
				return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs))
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		static bool IsNumber(object value) => value is IConvertible && !(value is string) && !(value is char);
	}
}
