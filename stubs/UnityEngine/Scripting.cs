// Stand-in for the Boo runtime helpers that the scripts, converted from UnityScript, call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool ToBool(object value) => value is bool b ? b : value != null;

		public static int UnboxInt32(object value) => (int)value;
	}
}
