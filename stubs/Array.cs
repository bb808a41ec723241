// Stand-in for UnityScript's runtime: the dynamic Array that the scripts hold their lists in.
using System.Collections.Generic;
using System.Linq;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> elementos;

		public Array(params object[] items)
		{
			elementos = new List<object>(items);
		}
		public static implicit operator Array(System.Array items)
		{
			return new Array(items.Cast<object>().ToArray());
		}
		public object this[int index]
		{
			get => elementos[index];
			set => elementos[index] = value;
		}
		public int length => elementos.Count;

		public void Add(object value)
		{
			elementos.Add(value);
		}
		public void RemoveAt(int index)
		{
			elementos.RemoveAt(index);
		}
		public void clear()
		{
			elementos.Clear();
		}
	}
}
