// Stand-in for Boo's runtime (Boo.Lang.Runtime.RuntimeServices), which code compiled from UnityScript calls for its dynamic operators.
using System;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's +: text when either side is text, else a number.</summary>
		public static object op_Addition(object a, object b)
		{
			if (a is string || b is string) return string.Concat(a, b);
			return Convert.ToDouble(a) + Convert.ToDouble(b);
		}

		public static string op_Addition(string a, string b) { return a + b; }
		public static string op_Addition(string a, object b) { return a + b; }
		public static string op_Addition(object a, string b) { return a + b; }

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			return Convert.ChangeType(value, toType);
		}

		public static bool EqualityOperator(object a, object b)
		{
			if (a == null || b == null) return a == b;
			if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string) && !(a is bool) && !(b is bool))
				return Convert.ToDouble(a) == Convert.ToDouble(b);
			return a.Equals(b);
		}
	}
}
