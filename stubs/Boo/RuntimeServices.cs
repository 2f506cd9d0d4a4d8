// Stand-in for the Boo runtime's RuntimeServices (Boo.Lang.Runtime), the helpers that the script
// language's compiler put into the decompiled code: string addition, loose equality, unboxing of
// any boxed number, coercion of untyped values and joining of typed arrays.
using System;
using System.Globalization;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// String addition: null counts as the empty string.
		public static string op_Addition(string lhs, string rhs)
		{
			return string.Concat(lhs, rhs);
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return string.Concat(lhs, rhs);
		}

		public static string op_Addition(object lhs, string rhs)
		{
			return string.Concat(lhs, rhs);
		}

		// Loose equality: two numbers are equal when their values are equal, whatever their boxed
		// types (int 5 equals long 5 and float 5); everything else compares with Equals (strings
		// by value). null equals only null.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == rhs) return true;
			if (lhs == null || rhs == null) return false;
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				if (IsInteger(lhs) && IsInteger(rhs)) return Convert.ToInt64(lhs) == Convert.ToInt64(rhs);
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			}
			return lhs.Equals(rhs);
		}

		public static int UnboxInt32(object value)
		{
			if (value is int) return (int)value;
			return Convert.ToInt32(value, CultureInfo.InvariantCulture);
		}

		public static float UnboxSingle(object value)
		{
			if (value is float) return (float)value;
			return Convert.ToSingle(value, CultureInfo.InvariantCulture);
		}

		// Gives value as toType: unchanged if it already is one; a number or other convertible
		// value converted; else through a conversion operator of either type. A value that cannot
		// be coerced comes back unchanged, so the caller's cast fails as it would in the engine.
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType == null) return value;
			if (toType.IsInstanceOfType(value)) return value;
			if (value is IConvertible && (toType.IsPrimitive || toType == typeof(string)))
			{
				try
				{
					return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
				}
				catch (InvalidCastException)
				{
				}
				catch (FormatException)
				{
				}
			}
			if (toType.IsEnum && IsInteger(value)) return Enum.ToObject(toType, value);
			MethodInfo op = FindConversion(value.GetType(), toType) ?? FindConversion(toType, value.GetType(), toType);
			if (op != null) return op.Invoke(null, new object[] { value });
			return value;
		}

		// A new array of elementType holding the items of lhs, then those of rhs.
		public static Array AddArrays(Type elementType, Array lhs, Array rhs)
		{
			int n1 = lhs == null ? 0 : lhs.Length;
			int n2 = rhs == null ? 0 : rhs.Length;
			Array result = Array.CreateInstance(elementType, n1 + n2);
			if (n1 > 0) Array.Copy(lhs, 0, result, 0, n1);
			if (n2 > 0) Array.Copy(rhs, 0, result, n1, n2);
			return result;
		}

		private static bool IsInteger(object o)
		{
			return o is int || o is long || o is short || o is byte || o is sbyte || o is ushort || o is uint;
		}

		private static bool IsNumber(object o)
		{
			return IsInteger(o) || o is float || o is double;
		}

		private static MethodInfo FindConversion(Type declaring, Type to)
		{
			return FindConversion(declaring, declaring, to);
		}

		private static MethodInfo FindConversion(Type declaring, Type from, Type to)
		{
			foreach (MethodInfo m in declaring.GetMethods(BindingFlags.Public | BindingFlags.Static))
			{
				if (m.Name != "op_Implicit" && m.Name != "op_Explicit") continue;
				if (!to.IsAssignableFrom(m.ReturnType)) continue;
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(from)) return m;
			}
			return null;
		}
	}
}
