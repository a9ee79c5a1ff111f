// Stand-in for Boo.Lang, the Boo runtime that the UnityScript converter's output calls (no registry
// serves it): a small working replacement of just the members the scripts use.
using System.Collections;

namespace Boo.Lang
{
	/// <summary>Boo's hash: a Hashtable.</summary>
	public class Hash : Hashtable { }
}
