// Stand-in for the runtime libraries Boo.Lang and UnityScript.Lang, which are not served here:
// only the members that the compiled scripts call.
namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		public static string op_Addition(object a, object b) => "" + a + b;

		public static bool EqualityOperator(object a, object b) => Equals(a, b);

		public static float UnboxSingle(object o) => System.Convert.ToSingle(o);
	}
}

namespace UnityScript.Lang {
	public class Array {
		private object[] items;

		public object this[int i] => this.items[i];

		public static implicit operator Array(string[] items) => new Array { items = items };
	}
}
