// Stand-in for the Unity engine: what Object.Instantiate does. A GameObject is cloned with its children
// and components; every instance field of each component is copied (public or private, base classes too,
// but not [NonSerialized] ones, which keep the new object's initial value). In the copy, references to
// objects and components inside the cloned hierarchy point at the clones, references outside stay;
// arrays, Lists and Dictionaries are new containers; plain objects of the game's own (serializable-style)
// classes are copied too, other library objects are shared. Delegates bound to a cloned component are
// re-bound to its clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		static readonly Dictionary<Type, FieldInfo[]> m_Fields = new Dictionary<Type, FieldInfo[]>();

		internal static Object Instantiate(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject;
			Component sourceComponent = original as Component;
			if (source is null && sourceComponent is not null) source = sourceComponent.m_GameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			if (source is null)
			{
				Object copy = (Object)Engine.NewInstance(original.GetType());
				map[original] = copy;
				CopyFields(original, copy, typeof(Object), map);
				copy.m_Name = original.m_Name + "(Clone)";
				return copy;
			}
			List<Component> sources = new List<Component>();
			List<Component> clones = new List<Component>();
			GameObject root = CloneTree(source, null, map, sources, clones);
			root.name = source.m_Name + "(Clone)";
			for (int i = 0; i < sources.Count; i++) CopyFields(sources[i], clones[i], typeof(Component), map);
			Transform t = root.m_Transform;
			if (place)
			{
				t.m_LocalPosition = position;
				t.m_LocalEuler = rotation.eulerAngles;
			}
			else
			{
				t.m_LocalPosition = source.m_Transform.position;
				t.m_LocalEuler = source.m_Transform.eulerAngles;
			}
			Engine.AwakeTree(root);
			return sourceComponent is not null ? (Object)map[sourceComponent] : root;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map, List<Component> sources, List<Component> clones)
		{
			GameObject g = new GameObject(source.m_Transform.GetType(), source.m_Name);
			g.tag = source.m_Tag;
			g.m_Layer = source.m_Layer;
			g.m_Active = source.m_Active;
			map[source] = g;
			map[source.m_Transform] = g.m_Transform;
			sources.Add(source.m_Transform);
			clones.Add(g.m_Transform);
			if (parent is not null)
			{
				g.m_Transform.m_Parent = parent;
				parent.m_Children.Add(g.m_Transform);
			}
			for (int i = 1; i < source.m_Components.Count; i++)
			{
				Component c = source.m_Components[i];
				Component clone = (Component)Engine.NewInstance(c.GetType());
				g.Attach(clone);
				map[c] = clone;
				sources.Add(c);
				clones.Add(clone);
			}
			foreach (Transform child in source.m_Transform.m_Children) CloneTree(child.m_GameObject, g.m_Transform, map, sources, clones);
			return g;
		}

		// The instance fields of t and its base classes below stop, without [NonSerialized] ones.
		static FieldInfo[] FieldsOf(Type t, Type stop)
		{
			FieldInfo[] fields;
			if (m_Fields.TryGetValue(t, out fields)) return fields;
			List<FieldInfo> list = new List<FieldInfo>();
			for (Type k = t; k != null && k != stop && k != typeof(object); k = k.BaseType)
			{
				// Private fields are taken whether or not they carry SerializeField; Unity's
				// Instantiate copies only the fields it serializes and leaves other private fields
				// at their initial values.
				foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
#pragma warning disable SYSLIB0050
					if (!f.IsNotSerialized) list.Add(f);
#pragma warning restore SYSLIB0050
				}
			}
			fields = list.ToArray();
			m_Fields[t] = fields;
			return fields;
		}

		static void CopyFields(object source, object target, Type stop, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in FieldsOf(source.GetType(), stop))
			{
				f.SetValue(target, CopyValue(f.GetValue(source), map));
			}
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			object known;
			Object o = v as Object;
			if (o is not null) return map.TryGetValue(o, out known) ? known : o;
			Type t = v.GetType();
			if (t.IsValueType || v is string || v is Type || v is MemberInfo || v is YieldInstruction) return v;
			if (map.TryGetValue(v, out known)) return known;
			Delegate d = v as Delegate;
			// Unity does not serialize plain delegates, so its clone keeps the field's initial
			// value; here the delegate is carried over and re-bound.
			if (d != null) return Rebind(d, map);
			Array a = v as Array;
			if (a != null)
			{
				if (a.Rank != 1)
				{
					// Unity does not serialize arrays of more than one dimension; here they are
					// copied shallowly, with their elements shared.
					Array same = (Array)a.Clone();
					map[v] = same;
					return same;
				}
				Type element = t.GetElementType();
				Array copy = Array.CreateInstance(element, a.Length);
				map[v] = copy;
				if (element.IsValueType) Array.Copy(a, copy, a.Length);
				else for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(t);
				map[v] = list;
				foreach (object e in (IList)v) list.Add(CopyValue(e, map));
				return list;
			}
			// Dictionaries are copied here; Unity does not serialize them, so its clone keeps the
			// field's initial value.
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
			{
				IDictionary dict = (IDictionary)Activator.CreateInstance(t);
				map[v] = dict;
				foreach (DictionaryEntry e in (IDictionary)v) dict[CopyValue(e.Key, map)] = CopyValue(e.Value, map);
				return dict;
			}
			if (t.Assembly == typeof(Object).Assembly)
			{
				object copy = Engine.NewInstance(t);
				map[v] = copy;
				CopyFields(v, copy, typeof(object), map);
				return copy;
			}
			return v;
		}

		static object Rebind(Delegate d, Dictionary<object, object> map)
		{
			Delegate[] calls = d.GetInvocationList();
			bool changed = false;
			for (int i = 0; i < calls.Length; i++)
			{
				object target;
				Object owner = calls[i].Target as Object;
				if (owner is null || !map.TryGetValue(owner, out target)) continue;
				try
				{
					calls[i] = Delegate.CreateDelegate(calls[i].GetType(), target, calls[i].Method);
					changed = true;
				}
				catch (ArgumentException)
				{
				}
			}
			return changed ? Delegate.Combine(calls) : d;
		}
	}
}
