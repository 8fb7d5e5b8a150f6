// Stand-in for Unity's script runtime library that the converted scripts still name: UnityScript's
// growable Array.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		public object this[int index]
		{
			get { return items[index]; }
			set { items[index] = value; }
		}

		public void Push(object value)
		{
			items.Add(value);
		}

		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}
	}
}
