// Stand-in for the script language's UnityScript.Lang.Extensions: the .length of built-in arrays
// and strings, and the enum-to-bool conversion (true when the value is not 0).
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(System.Array a)
		{
			return a.Length;
		}

		public static int get_length(string s)
		{
			return s.Length;
		}

		public static bool op_Implicit(Enum e)
		{
			return Convert.ToInt64(e) != 0;
		}
	}
}
