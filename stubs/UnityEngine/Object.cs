// Stand-in for the Unity engine: UnityEngine.Object, the base of everything the engine owns.
// A destroyed object compares equal to null and converts to false, even while C# references to it remain.
// Instantiate, Destroy, DontDestroyOnLoad and FindObjectsOfType are carried out by Engine and Cloner.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_Destroyed;
		internal string m_Name;

		// A component's name is its GameObject's name.
		public string name
		{
			get
			{
				Component c = this as Component;
				if (c is not null) return c.m_GameObject is null ? m_Name : c.m_GameObject.m_Name;
				return m_Name;
			}
			set
			{
				Component c = this as Component;
				if (c is not null && c.m_GameObject is not null)
				{
					c.m_GameObject.name = value;
					return;
				}
				GameObject g = this as GameObject;
				if (g is not null)
				{
					Engine.Rename(g, value);
					return;
				}
				m_Name = value;
			}
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		internal static bool IsNull(Object o)
		{
			return o is null || o.m_Destroyed;
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a);
			bool bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Cloner.Instantiate(original, false, new Vector3(), Quaternion.identity);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Cloner.Instantiate(original, true, position, rotation);
		}

		public static Object Instantiate(Object original)
		{
			return Cloner.Instantiate(original, false, new Vector3(), Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Instantiate(original, true, position, rotation);
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			Engine.QueueDestroy(obj, 0f);
		}

		// Takes effect at the end of the frame in which t seconds of game time have passed.
		public static void Destroy(Object obj, float t)
		{
			Engine.QueueDestroy(obj, t);
		}

		// Keeps the object's whole hierarchy (from its root) through scene loads.
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject;
			if (g is null)
			{
				Component c = target as Component;
				if (c is not null) g = c.m_GameObject;
			}
			if (IsNull(g)) return;
			g.transform.root.m_GameObject.m_Keep = true;
		}

		// Objects (or components) of the type on active scene objects; the array's element type is that type.
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject g in Engine.m_Objects)
			{
				if (g.m_Destroyed || !g.activeInHierarchy) continue;
				if (type.IsInstanceOfType(g)) found.Add(g);
				foreach (Component c in g.m_Components)
				{
					if (!c.m_Destroyed && type.IsInstanceOfType(c)) found.Add(c);
				}
			}
			Object[] result = typeof(Object).IsAssignableFrom(type) ? (Object[])Array.CreateInstance(type, found.Count) : new Object[found.Count];
			for (int i = 0; i < found.Count; i++) result[i] = found[i];
			return result;
		}
	}
}
