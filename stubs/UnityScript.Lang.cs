// Stand-in for UnityScript.Lang, the UnityScript runtime library (no registry serves it): its
// growable Array, with just the members the scripts use.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	/// <summary>A list of mixed values.</summary>
	public class Array
	{
		readonly List<object> items = new List<object>();

		public Array(params object[] values) { items.AddRange(values); }

		/// <summary>Appends the value, then each of the items.</summary>
		public void Add(object value, params object[] items)
		{
			this.items.Add(value);
			this.items.AddRange(items);
		}

		public int length { get { return items.Count; } }

		public object this[int index] { get { return items[index]; } }

		public void Clear() { items.Clear(); }

		public override string ToString() { return string.Join(",", items); }
	}
}
