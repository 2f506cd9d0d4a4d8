// Stand-in for the script language's UnityScript.Lang.Array: a growable list of untyped items
// (Push/Add, RemoveAt, Sort, Reverse, length, indexer), convertible from any typed array and back
// to one with ToBuiltin.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
	[Serializable]
	public class Array : IEnumerable
	{
		private readonly List<object> items = new List<object>();

		public Array()
		{
		}

		public Array(IEnumerable items)
		{
			if (items == null) return;
			foreach (object o in items) this.items.Add(o);
		}

		public Array(System.Array items) : this((IEnumerable)items)
		{
		}

		public static implicit operator Array(System.Array items)
		{
			return items == null ? null : new Array(items);
		}

		// Setting a greater length pads with null; a smaller one drops the items at the end.
		public int length
		{
			get { return items.Count; }
			set
			{
				if (value < 0) throw new ArgumentOutOfRangeException("value");
				if (value < items.Count) items.RemoveRange(value, items.Count - value);
				while (items.Count < value) items.Add(null);
			}
		}

		public object this[int index]
		{
			get { return items[index]; }
			set { items[index] = value; }
		}

		// Both append one item and give the new length.
		public int Push(object value)
		{
			items.Add(value);
			return items.Count;
		}

		public int Add(object value)
		{
			return Push(value);
		}

		public void RemoveAt(int index)
		{
			items.RemoveAt(index);
		}

		// Reverses in place and gives the same array back.
		public Array Reverse()
		{
			items.Reverse();
			return this;
		}

		// Ascending by natural order: numbers by value whatever their boxed types (int, long,
		// float...), strings alphabetically (culture-independent), other comparable items with
		// CompareTo. Between kinds: null, then numbers, then strings, then the rest. Equal items
		// keep their order.
		public void Sort()
		{
			object[] a = items.ToArray();
			int[] order = new int[a.Length];
			for (int i = 0; i < order.Length; i++) order[i] = i;
			System.Array.Sort(order, (x, y) =>
			{
				int c = CompareItems(a[x], a[y]);
				return c != 0 ? c : x.CompareTo(y);
			});
			for (int i = 0; i < order.Length; i++) items[i] = a[order[i]];
		}

		// A typed array of the items; numbers and other convertible values are converted to
		// elementType, null gives the element type's default.
		public System.Array ToBuiltin(Type elementType)
		{
			System.Array result = System.Array.CreateInstance(elementType, items.Count);
			for (int i = 0; i < items.Count; i++)
			{
				object o = items[i];
				if (o != null && !elementType.IsInstanceOfType(o))
					o = Convert.ChangeType(o, elementType, CultureInfo.InvariantCulture);
				result.SetValue(o, i);
			}
			return result;
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		private static int Kind(object o)
		{
			if (o == null) return 0;
			if (o is int || o is long || o is short || o is byte || o is sbyte || o is ushort || o is uint || o is float || o is double) return 1;
			if (o is string) return 2;
			return 3;
		}

		private static int CompareItems(object a, object b)
		{
			int ka = Kind(a);
			int kb = Kind(b);
			if (ka != kb) return ka.CompareTo(kb);
			switch (ka)
			{
			case 0:
				return 0;
			case 1:
				if (!(a is float || a is double || b is float || b is double))
					return Convert.ToInt64(a).CompareTo(Convert.ToInt64(b));
				return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
			case 2:
				return string.Compare((string)a, (string)b, StringComparison.InvariantCulture);
			default:
				if (a is IComparable && a.GetType() == b.GetType()) return ((IComparable)a).CompareTo(b);
				return 0;
			}
		}
	}
}
