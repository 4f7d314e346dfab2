/*
 * Stand-in for UnityScript's runtime (UnityScript.Lang, shipped with the engine): the dynamic
 * Array the converted scripts use.
 */
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		public delegate int Comparison(object a, object b);
		readonly List<object> items = new List<object>();

		/// <summary>Setting a larger length grows the array with nulls; a smaller one cuts it.</summary>
		public int length
		{
			get => items.Count;
			set
			{
				while (items.Count < value)
					items.Add(null);
				items.RemoveRange(value, items.Count - value);
			}
		}

		public object this[int index] { get => items[index]; set => items[index] = value; }
		public void Push(object value) => items.Add(value);
		public void Sort(Comparison comparison) => items.Sort((a, b) => comparison(a, b));
		public IEnumerator GetEnumerator() => items.GetEnumerator();
		public override string ToString() => string.Join(",", items);
	}
}
