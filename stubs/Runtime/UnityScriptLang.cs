// Stand-in for UnityScript's runtime (UnityScript.Lang): the untyped, growing Array.
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();

		/// <summary>Setting past the end grows the array, as UnityScript's Array does.</summary>
		public object this[int index]
		{
			get { return items[index]; }
			set { length = System.Math.Max(length, index + 1); items[index] = value; }
		}

		public int length
		{
			get { return items.Count; }
			set
			{
				while (items.Count < value) items.Add(null);
				if (items.Count > value) items.RemoveRange(value, items.Count - value);
			}
		}

		public void Add(object value) { items.Add(value); }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}
}
