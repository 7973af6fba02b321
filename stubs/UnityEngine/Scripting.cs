// Stand-in for the UnityScript and Boo runtime helpers that the scripts, converted from UnityScript, call.
using System;

namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(Array array) => array.Length;
	}

	public static class UnityBuiltins
	{
		public static int parseInt(float value) => (int)value;
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool ToBool(object value) => value is bool b ? b : value != null;

		public static int UnboxInt32(object value) => (int)value;
	}
}
