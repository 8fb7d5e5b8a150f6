// Stand-in for Unity's script runtime libraries that the converted scripts still name: UnityScript's
// growable Array and Boo's RuntimeServices.Coerce (NuGet serves no Boo.Lang).
using System;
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

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object value, Type toType)
		{
			return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
		}
	}
}
