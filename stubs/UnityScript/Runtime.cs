// Stand-in for the UnityScript runtime (Boo.Lang / UnityScript.Lang) that the scripts converted from UnityScript call.
// A plain stand-in written from the scripts' calls.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array array)
		{
			return array.Length;
		}

		public static int get_length(string text)
		{
			return text.Length;
		}
	}
}

public static class UnityBuiltins
{
	public static int parseInt(string value)
	{
		return int.Parse(value);
	}
}
