// Stand-in for the Boo language runtime's RuntimeServices: the string concatenation that the
// compiled UnityScript files call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, string right) { return left + right; }
		public static string op_Addition(string left, object right) { return left + right; }
	}
}
