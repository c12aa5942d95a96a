// Stand-in for the Boo runtime (not served by any registry here): the one helper AreaMenu uses.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Boo's "+" on a string: both operands joined as text.</summary>
		public static string op_Addition(object left, object right) { return string.Concat(left, right); }
	}
}
