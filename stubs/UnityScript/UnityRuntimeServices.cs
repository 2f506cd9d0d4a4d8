// Stand-in for the script language's UnityScript.Lang.UnityRuntimeServices, used by the decompiled
// for-in loops: GetEnumerator walks an array, a collection or a Transform's children; Update
// (writing the loop variable back into the collection) has nothing to do, as the loops never
// change it.
using System.Collections;
using System.Reflection;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj)
		{
			if (obj == null) return new object[0].GetEnumerator();
			IEnumerable e = obj as IEnumerable;
			if (e != null) return e.GetEnumerator();
			MethodInfo m = obj.GetType().GetMethod("GetEnumerator", BindingFlags.Public | BindingFlags.Instance, null, new System.Type[0], null);
			if (m != null && typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) return (IEnumerator)m.Invoke(obj, null);
			throw new System.ArgumentException("cannot iterate over " + obj.GetType().FullName);
		}

		public static void Update(IEnumerator e, object newValue)
		{
		}
	}
}
