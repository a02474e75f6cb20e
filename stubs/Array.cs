// Stand-in for the UnityScript runtime's growable UnityScript.Lang.Array, which no registry
// serves: the members that the scripts call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public int length => items.Count;

		public object this[int index] => items[index];

		public void push(object value) => items.Add(value);
	}
}
