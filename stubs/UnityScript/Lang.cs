// Stand-in for the UnityScript runtime's namespace UnityScript.Lang, which six files import and
// none uses.
namespace UnityScript.Lang
{
	internal static class Namespace { }
}
