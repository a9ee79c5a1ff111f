// Stand-in for Boo.Lang, the Boo runtime that the UnityScript converter's output calls (no registry
// serves it): a small working replacement of just the members the scripts use.
using System;
using System.Collections;

namespace Boo.Lang
{
	/// <summary>Boo's hash: a Hashtable.</summary>
	public class Hash : Hashtable { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }

		public static bool EqualityOperator(object lhs, object rhs) { return Equals(lhs, rhs); }

		/// <summary>The value as the given type: itself when it already is one, else converted.</summary>
		public static object Coerce(object value, Type toType)
		{
			return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
		}
	}
}
