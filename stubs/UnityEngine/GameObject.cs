// Stand-in for the Unity engine: GameObject, the holder of a Transform and of components, with its name,
// tag, layer and active flag, and the scene-wide look-ups by name and by tag (active objects only).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal string m_Tag = "Untagged";
		internal int m_Layer;
		internal bool m_Active = true;
		internal bool m_Asset;
		internal bool m_Keep;
		internal bool m_Indexed;
		internal long m_Serial;
		internal LinkedListNode<GameObject> m_Node;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(typeof(Transform), name)
		{
		}

		public GameObject(string name, params Type[] components) : this(typeof(Transform), name)
		{
			if (components == null) return;
			foreach (Type t in components) AddComponent(t);
		}

		// (Type first, so that no public call binds to it; the host and the scripts share this assembly.)
		internal GameObject(Type transformType, string name)
		{
			m_Name = name;
			m_Serial = Engine.NextSerial();
			Engine.Register(this);
			m_Transform = (Transform)Engine.NewInstance(transformType);
			Attach(m_Transform);
		}

		public Transform transform
		{
			get { return m_Transform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public string tag
		{
			get { return m_Tag; }
			set { Engine.Retag(this, value ?? "Untagged"); }
		}

		public int layer
		{
			get { return m_Layer; }
			// Unity accepts only layers 0 to 31 and logs an error for any other value, while this
			// stub stores any int it is given.
			set { m_Layer = value; }
		}

		public bool activeSelf
		{
			get { return m_Active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				for (GameObject g = this; ; )
				{
					if (!g.m_Active) return false;
					Transform p = g.m_Transform.m_Parent;
					if (p is null) return true;
					g = p.m_GameObject;
				}
			}
		}

		public void SetActive(bool value)
		{
			if (m_Active == value) return;
			m_Active = value;
			if (value) Engine.AwakeTree(this);
		}

		public void SetActiveRecursively(bool state)
		{
			SetActiveTree(this, state);
			if (state) Engine.AwakeTree(this);
		}

		static void SetActiveTree(GameObject g, bool state)
		{
			g.m_Active = state;
			foreach (Transform child in g.m_Transform.m_Children) SetActiveTree(child.m_GameObject, state);
		}

		internal void Attach(Component c)
		{
			c.m_GameObject = this;
			c.m_Serial = Engine.NextSerial();
			c.m_Life = Engine.LifeOf(c.GetType());
			m_Components.Add(c);
			if (!m_Asset) Engine.Track(c);
		}

		// The RectTransform a UI object asks for takes the place of its plain Transform (same parent,
		// children, values); the GameObject keeps exactly one Transform.
		internal void ReplaceTransform(Transform rt)
		{
			Transform old = m_Transform;
			rt.m_LocalPosition = old.m_LocalPosition;
			rt.m_LocalEuler = old.m_LocalEuler;
			rt.m_LocalScale = old.m_LocalScale;
			rt.m_Parent = old.m_Parent;
			if (old.m_Parent is not null)
			{
				int i = old.m_Parent.m_Children.IndexOf(old);
				old.m_Parent.m_Children[i] = rt;
			}
			rt.m_Children = old.m_Children;
			foreach (Transform child in rt.m_Children) child.m_Parent = rt;
			old.m_Children = new List<Transform>();
			old.m_Parent = null;
			old.m_Destroyed = true;
			rt.m_GameObject = this;
			rt.m_Serial = Engine.NextSerial();
			rt.m_Life = Engine.LifeOf(rt.GetType());
			rt.m_Awoken = old.m_Awoken;
			rt.m_Started = old.m_Started;
			m_Components[0] = rt;
			m_Transform = rt;
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == null) return null;
			if (typeof(Transform).IsAssignableFrom(componentType))
			{
				if (!componentType.IsInstanceOfType(m_Transform)) ReplaceTransform((Transform)Engine.NewInstance(componentType));
				return m_Transform;
			}
			if (!typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
			{
				throw new ArgumentException("AddComponent: " + componentType.FullName + " is not a component type");
			}
			Component c = (Component)Engine.NewInstance(componentType);
			Attach(c);
			Engine.AwakeAdded(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
			{
				if (type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_Components)
			{
				if (c is T t) return t;
			}
			return default(T);
		}

		// By class name (a base class's name matches too).
		public Component GetComponent(string type)
		{
			foreach (Component c in m_Components)
			{
				for (Type t = c.GetType(); t != null && t != typeof(Object); t = t.BaseType)
				{
					if (t.Name == type || t.FullName == type) return c;
				}
			}
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (Component c in m_Components)
			{
				if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in m_Components)
			{
				if (c is T t) found.Add(t);
			}
			return found.ToArray();
		}

		public Component GetComponentInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			Collect(this, type, false, found, true);
			return found.Count > 0 ? found[0] : null;
		}

		public Component[] GetComponentsInChildren(Type type)
		{
			return GetComponentsInChildren(type, false);
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> found = new List<Component>();
			Collect(this, type, includeInactive, found, false);
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<Component> found = new List<Component>();
			Collect(this, typeof(T), includeInactive, found, false);
			T[] result = new T[found.Count];
			for (int i = 0; i < found.Count; i++) result[i] = (T)(object)found[i];
			return result;
		}

		// Self first, then the children depth first; inactive objects (and their subtrees) are left out
		// unless includeInactive.
		static void Collect(GameObject root, Type type, bool includeInactive, List<Component> found, bool firstOnly)
		{
			if (!includeInactive && !root.activeInHierarchy) return;
			CollectTree(root, type, includeInactive, found, firstOnly);
		}

		static bool CollectTree(GameObject g, Type type, bool includeInactive, List<Component> found, bool firstOnly)
		{
			if (!includeInactive && !g.m_Active) return false;
			foreach (Component c in g.m_Components)
			{
				if (type.IsInstanceOfType(c))
				{
					found.Add(c);
					if (firstOnly) return true;
				}
			}
			foreach (Transform child in g.m_Transform.m_Children)
			{
				if (CollectTree(child.m_GameObject, type, includeInactive, found, firstOnly)) return true;
			}
			return false;
		}

		// The first active scene object with exactly this name.
		public static GameObject Find(string name)
		{
			List<GameObject> list = Engine.m_Names.Get(name);
			if (list == null) return null;
			foreach (GameObject g in list)
			{
				if (!g.m_Destroyed && g.activeInHierarchy) return g;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> list = Engine.m_Tags.Get(tag);
			// If the tag table has no list for this tag, this stub returns an empty array, whereas
			// Unity throws for a tag that is not defined in its tag list.
			if (list == null) return new GameObject[0];
			List<GameObject> result = new List<GameObject>();
			foreach (GameObject g in list)
			{
				if (!g.m_Destroyed && g.activeInHierarchy) result.Add(g);
			}
			return result.ToArray();
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			List<GameObject> list = Engine.m_Tags.Get(tag);
			// If the tag table has no list for this tag, this stub returns null, whereas Unity
			// throws for a tag that is not defined in its tag list.
			if (list == null) return null;
			foreach (GameObject g in list)
			{
				if (!g.m_Destroyed && g.activeInHierarchy) return g;
			}
			return null;
		}
	}
}
