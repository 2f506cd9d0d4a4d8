// Stand-in for the Unity engine: the engine loop itself. The host drives it: it registers one builder per
// scene name, loads a scene, and runs frames. Engine keeps the scene's objects, calls the scripts'
// Awake / Start / FixedUpdate / Update / LateUpdate (found by name), resumes coroutines, carries out
// Destroy at the end of the frame and a scene load asked for with SceneManager.LoadScene.
// Not part of the engine's own API: this is the contract between the stand-in and the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public static class Engine
	{
		// The length of a frame in game seconds (Time.deltaTime).
		public static float FrameStep = 0.1f;

		// One builder per scene name; it makes the scene's objects with new GameObject(..) / AddComponent.
		public static readonly Dictionary<string, Action> SceneBuilders = new Dictionary<string, Action>();

		// Script execution order: lower runs first (Start and the per-frame calls); a type not listed is 0.
		public static readonly Dictionary<Type, int> ExecutionOrder = new Dictionary<Type, int>();

		// Set by Application.Quit.
		public static bool QuitRequested;

		// Errors caught in scripts (one line each on standard error) since the last Reset.
		public static int ErrorCount;

		// Debug.Log writes to standard error while this is true.
		public static bool DebugLog = true;

		internal static int m_Frame;
		internal static double m_Time;
		static string m_SceneName = "";
		static string m_PendingScene;
		static int m_BuildDepth;
		static long m_Serial;

		internal static readonly LinkedList<GameObject> m_Objects = new LinkedList<GameObject>();
		static readonly List<GameObject> m_AssetRoots = new List<GameObject>();
		internal static readonly NameIndex m_Names = new NameIndex();
		internal static readonly NameIndex m_Tags = new NameIndex();
		static readonly List<Component> m_Live = new List<Component>();
		static Component[] m_LiveSorted = new Component[0];
		static bool m_LiveDirty;
		static int m_OrderCount = -1;
		static readonly List<Component> m_PendingStart = new List<Component>();
		static readonly List<Collider> m_Colliders = new List<Collider>();
		static bool m_CollidersDirty;
		internal static readonly List<Coroutine> m_Coroutines = new List<Coroutine>();
		static readonly List<Object> m_DestroyQueue = new List<Object>();
		static readonly List<KeyValuePair<Object, double>> m_Delayed = new List<KeyValuePair<Object, double>>();

		public static bool Building
		{
			get { return m_BuildDepth > 0; }
		}

		// The active scene's name ("" before the first load).
		public static string SceneName
		{
			get { return m_SceneName; }
		}

		// ---------------------------------------------------------------- scenes

		// Now: every object not kept by DontDestroyOnLoad is destroyed (prefab assets stay), the scene's
		// builder runs (no Awake while it runs), then Awake on every new active component in creation order.
		public static void LoadScene(string name)
		{
			Action builder;
			if (name == null || !SceneBuilders.TryGetValue(name, out builder))
			{
				ReportError(new ArgumentException("Scene '" + name + "' has no builder"), "SceneManager.LoadScene");
				return;
			}
			GameObject[] all = new GameObject[m_Objects.Count];
			m_Objects.CopyTo(all, 0);
			foreach (GameObject g in all)
			{
				if (g.m_Destroyed || g.m_Transform.m_Parent is not null || g.m_Keep) continue;
				DestroyTree(g);
			}
			m_SceneName = name;
			Build(builder);
		}

		// Runs build as a scene builder does (AddComponent / SetActive / Instantiate call no Awake inside),
		// then Awake on every active component that has not had it. The host may use it to make prefab
		// assets outside a scene load (with MakeAsset inside build, they get no Awake at all).
		public static void Build(Action build)
		{
			m_BuildDepth++;
			try
			{
				build();
			}
			catch (Exception e)
			{
				ReportError(e, "scene builder");
			}
			finally
			{
				m_BuildDepth--;
			}
			if (m_BuildDepth == 0) AwakeAll();
		}

		// Marks go and its children as a prefab asset: not found by Find / FindGameObjectsWithTag /
		// FindObjectsOfType / Raycast, no Awake / Start / Update, kept through scene loads until Reset.
		// Instantiate of an asset gives a normal scene object.
		public static GameObject MakeAsset(GameObject go)
		{
			if (Object.IsNull(go) || go.m_Asset) return go;
			MarkAsset(go);
			m_AssetRoots.Add(go);
			m_LiveDirty = true;
			m_CollidersDirty = true;
			return go;
		}

		static void MarkAsset(GameObject g)
		{
			g.m_Asset = true;
			Unregister(g);
			foreach (Transform child in g.m_Transform.m_Children) MarkAsset(child.m_GameObject);
		}

		internal static void RequestScene(string name)
		{
			m_PendingScene = name;
		}

		// ---------------------------------------------------------------- frames

		// One frame: Start for components not started yet, the contacts (Physics), FixedUpdate, Update,
		// LateUpdate, coroutines, time advances, the frame's Destroys (and the delayed ones now due), then a
		// pending scene load.
		public static void Frame()
		{
			m_Frame++;
			RunStarts();
			Physics.Contacts();
			RunPhase(1);
			RunPhase(2);
			RunPhase(3);
			RunCoroutines();
			m_Time += FrameStep;
			RunDestroys();
			if (m_PendingScene != null)
			{
				string scene = m_PendingScene;
				m_PendingScene = null;
				LoadScene(scene);
			}
			Input.EndFrame();
		}

		// Forgets every object (old references read as destroyed), pending loads, destroys and coroutines;
		// time and frame count go to 0, the random generator is seeded with 0, the engine settings the
		// scripts change go back to their defaults, and PlayerPrefs are read again from their file.
		// SceneBuilders, ExecutionOrder, FrameStep and Application's paths are kept.
		public static void Reset()
		{
			GameObject[] all = new GameObject[m_Objects.Count];
			m_Objects.CopyTo(all, 0);
			foreach (GameObject g in all) MarkDead(g);
			foreach (GameObject g in m_AssetRoots.ToArray()) MarkDeadTree(g);
			m_Objects.Clear();
			m_AssetRoots.Clear();
			m_Names.Clear();
			m_Tags.Clear();
			m_Live.Clear();
			m_LiveSorted = new Component[0];
			m_LiveDirty = false;
			m_PendingStart.Clear();
			m_Colliders.Clear();
			m_CollidersDirty = false;
			Physics.ForgetContacts();
			foreach (Coroutine c in m_Coroutines) c.Stop();
			m_Coroutines.Clear();
			m_DestroyQueue.Clear();
			m_Delayed.Clear();
			m_PendingScene = null;
			m_SceneName = "";
			m_BuildDepth = 0;
			m_Frame = 0;
			m_Time = 0;
			QuitRequested = false;
			ErrorCount = 0;
			Input.Clear();
			Random.InitState(0);
			EventSystem.current = null;
			Screen.ResetState();
			QualitySettings.ResetState();
			Application.targetFrameRate = -1;
			AudioListener.volume = 1f;
			Cursor.visible = true;
			GUI.color = Color.white;
			GUI.contentColor = Color.white;
			PlayerPrefs.Forget();
		}

		// The host's way to report an error the same way the engine does: one line on standard error.
		public static void ReportError(Exception e, string where)
		{
			ErrorCount++;
			string at = "";
			try
			{
				// The innermost frame in the game's own code (scripts, stand-ins, host), else the innermost.
				System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(e, true);
				if (trace.FrameCount > 0)
				{
					System.Diagnostics.StackFrame frame = trace.GetFrame(0);
					for (int i = 0; i < trace.FrameCount; i++)
					{
						MethodBase mi = trace.GetFrame(i).GetMethod();
						if (mi != null && mi.DeclaringType != null && mi.DeclaringType.Assembly == typeof(Engine).Assembly)
						{
							frame = trace.GetFrame(i);
							break;
						}
					}
					MethodBase m = frame.GetMethod();
					if (m != null) at = " (at " + (m.DeclaringType == null ? "" : m.DeclaringType.Name + ".") + m.Name;
					string file = frame.GetFileName();
					if (m != null && file != null) at += ", " + System.IO.Path.GetFileName(file) + ":" + frame.GetFileLineNumber();
					if (m != null) at += ")";
				}
			}
			catch (Exception)
			{
			}
			string message = (e.Message ?? "").Replace("\r", " ").Replace("\n", " ");
			Console.Error.WriteLine("Error in " + where + ": " + e.GetType().Name + ": " + message + at);
		}

		// ---------------------------------------------------------------- registry

		internal static long NextSerial()
		{
			return ++m_Serial;
		}

		internal static object NewInstance(Type t)
		{
			try
			{
				return Activator.CreateInstance(t, true);
			}
			catch (MissingMethodException)
			{
				return RuntimeHelpers.GetUninitializedObject(t);
			}
		}

		internal static void Register(GameObject g)
		{
			g.m_Node = m_Objects.AddLast(g);
			g.m_Indexed = true;
			m_Names.Add(g.m_Name, g);
			m_Tags.Add(g.m_Tag, g);
		}

		static void Unregister(GameObject g)
		{
			if (g.m_Node != null && g.m_Node.List != null) m_Objects.Remove(g.m_Node);
			g.m_Node = null;
			if (g.m_Indexed)
			{
				m_Names.Remove(g.m_Name, g);
				m_Tags.Remove(g.m_Tag, g);
				g.m_Indexed = false;
			}
		}

		internal static void Rename(GameObject g, string name)
		{
			if (g.m_Indexed)
			{
				m_Names.Remove(g.m_Name, g);
				m_Names.Add(name, g);
			}
			g.m_Name = name;
		}

		internal static void Retag(GameObject g, string tag)
		{
			if (g.m_Indexed)
			{
				m_Tags.Remove(g.m_Tag, g);
				m_Tags.Add(tag, g);
			}
			g.m_Tag = tag;
		}

		internal static void Track(Component c)
		{
			if (c.m_Life.HasLoop)
			{
				m_Live.Add(c);
				m_LiveDirty = true;
			}
			Collider collider = c as Collider;
			if (collider is not null) m_Colliders.Add(collider);
		}

		internal static List<Collider> Colliders()
		{
			if (m_CollidersDirty)
			{
				m_Colliders.RemoveAll(c => c.m_Destroyed || c.m_GameObject.m_Asset);
				m_CollidersDirty = false;
			}
			return m_Colliders;
		}

		// ---------------------------------------------------------------- destroy

		internal static void QueueDestroy(Object obj, float t)
		{
			if (Object.IsNull(obj)) return;
			if (t > 0f) m_Delayed.Add(new KeyValuePair<Object, double>(obj, m_Time + t));
			else m_DestroyQueue.Add(obj);
		}

		static void RunDestroys()
		{
			for (int i = 0; i < m_Delayed.Count; i++)
			{
				if (m_Time + 1e-4 >= m_Delayed[i].Value)
				{
					m_DestroyQueue.Add(m_Delayed[i].Key);
					m_Delayed.RemoveAt(i);
					i--;
				}
			}
			while (m_DestroyQueue.Count > 0)
			{
				Object[] queue = m_DestroyQueue.ToArray();
				m_DestroyQueue.Clear();
				foreach (Object o in queue) DestroyNow(o);
			}
		}

		static void DestroyNow(Object o)
		{
			if (o.m_Destroyed) return;
			GameObject g = o as GameObject;
			if (g is not null)
			{
				DestroyTree(g);
				return;
			}
			Component c = o as Component;
			if (c is not null)
			{
				if (c is Transform || c.m_GameObject is null) return;
				c.m_GameObject.m_Components.Remove(c);
				KillComponent(c);
				return;
			}
			o.m_Destroyed = true;
		}

		static void DestroyTree(GameObject g)
		{
			Transform parent = g.m_Transform.m_Parent;
			if (parent is not null) parent.m_Children.Remove(g.m_Transform);
			g.m_Transform.m_Parent = null;
			if (g.m_Asset) m_AssetRoots.Remove(g);
			MarkDeadTree(g);
		}

		static void MarkDeadTree(GameObject g)
		{
			MarkDead(g);
			foreach (Transform child in g.m_Transform.m_Children) MarkDeadTree(child.m_GameObject);
		}

		static void MarkDead(GameObject g)
		{
			if (g.m_Destroyed) return;
			g.m_Destroyed = true;
			Unregister(g);
			foreach (Component c in g.m_Components) KillComponent(c);
		}

		static void KillComponent(Component c)
		{
			c.m_Destroyed = true;
			if (c.m_Life != null && c.m_Life.HasLoop) m_LiveDirty = true;
			if (c is Collider) m_CollidersDirty = true;
		}

		// ---------------------------------------------------------------- lifecycle

		internal sealed class Life
		{
			internal MethodInfo Awake, Start, FixedUpdate, Update, LateUpdate;
			internal bool HasLoop;
		}

		static readonly Dictionary<Type, Life> m_LifeCache = new Dictionary<Type, Life>();

		internal static Life LifeOf(Type t)
		{
			Life l;
			if (m_LifeCache.TryGetValue(t, out l)) return l;
			l = new Life();
			l.Awake = FindMethod(t, "Awake");
			l.Start = FindMethod(t, "Start");
			l.FixedUpdate = FindMethod(t, "FixedUpdate");
			l.Update = FindMethod(t, "Update");
			l.LateUpdate = FindMethod(t, "LateUpdate");
			l.HasLoop = l.FixedUpdate != null || l.Update != null || l.LateUpdate != null;
			m_LifeCache[t] = l;
			return l;
		}

		// Declared in the class or a base class, public or not, without parameters.
		static MethodInfo FindMethod(Type t, string name)
		{
			for (Type k = t; k != null && k != typeof(Component) && k != typeof(object); k = k.BaseType)
			{
				MethodInfo m = k.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null && !m.IsAbstract && !m.ContainsGenericParameters) return m;
			}
			return null;
		}

		internal static void Call(Component c, MethodInfo m, object[] args = null)
		{
			try
			{
				object result = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
				IEnumerator routine = result as IEnumerator;
				MonoBehaviour owner = c as MonoBehaviour;
				if (routine != null && owner is not null) StartCoroutine(owner, routine);
			}
			catch (Exception e)
			{
				ReportError(e, c.GetType().Name + "." + m.Name);
			}
		}

		static bool CanRun(Component c)
		{
			if (c.m_Destroyed) return false;
			GameObject g = c.m_GameObject;
			if (g.m_Asset || !g.activeInHierarchy) return false;
			Behaviour b = c as Behaviour;
			return b is null || b.enabled;
		}

		static int OrderOf(Component c)
		{
			int order;
			return ExecutionOrder.TryGetValue(c.GetType(), out order) ? order : 0;
		}

		static int CompareOrder(Component a, Component b)
		{
			int oa = OrderOf(a), ob = OrderOf(b);
			if (oa != ob) return oa < ob ? -1 : 1;
			return a.m_Serial.CompareTo(b.m_Serial);
		}

		static int CompareSerial(Component a, Component b)
		{
			return a.m_Serial.CompareTo(b.m_Serial);
		}

		static void AwakeOne(Component c)
		{
			c.m_Awoken = true;
			Life l = c.m_Life;
			if (l.Start != null || l.HasLoop) m_PendingStart.Add(c);
			else c.m_Started = true;
			if (l.Awake != null) Call(c, l.Awake);
		}

		static void RunAwake(List<Component> list)
		{
			list.Sort(CompareSerial);
			foreach (Component c in list)
			{
				if (c.m_Awoken || c.m_Destroyed || c.m_GameObject.m_Asset || !c.m_GameObject.activeInHierarchy) continue;
				AwakeOne(c);
			}
		}

		static void AwakeAll()
		{
			List<Component> list = new List<Component>();
			GameObject[] all = new GameObject[m_Objects.Count];
			m_Objects.CopyTo(all, 0);
			foreach (GameObject g in all)
			{
				if (g.m_Destroyed || g.m_Asset || !g.activeInHierarchy) continue;
				foreach (Component c in g.m_Components)
				{
					if (!c.m_Awoken) list.Add(c);
				}
			}
			if (list.Count > 0) RunAwake(list);
		}

		// Awake for components under root that have not had it, once root is active in the hierarchy.
		internal static void AwakeTree(GameObject root)
		{
			if (m_BuildDepth > 0 || root is null || root.m_Asset || root.m_Destroyed || !root.activeInHierarchy) return;
			List<Component> list = new List<Component>();
			CollectUnawoken(root, list);
			if (list.Count > 0) RunAwake(list);
		}

		static void CollectUnawoken(GameObject g, List<Component> list)
		{
			if (!g.m_Active) return;
			foreach (Component c in g.m_Components)
			{
				if (!c.m_Awoken) list.Add(c);
			}
			foreach (Transform child in g.m_Transform.m_Children) CollectUnawoken(child.m_GameObject, list);
		}

		// A component added at run time: Awake at once (if its object is active).
		internal static void AwakeAdded(Component c)
		{
			GameObject g = c.m_GameObject;
			if (m_BuildDepth > 0 || g.m_Asset || !g.activeInHierarchy) return;
			AwakeOne(c);
		}

		internal static void RunStarts()
		{
			for (int round = 0; round < 100 && m_PendingStart.Count > 0; round++)
			{
				List<Component> ready = new List<Component>();
				foreach (Component c in m_PendingStart)
				{
					if (!c.m_Started && CanRun(c)) ready.Add(c);
				}
				if (ready.Count == 0) break;
				ready.Sort(CompareOrder);
				foreach (Component c in ready)
				{
					if (c.m_Started || !CanRun(c)) continue;
					c.m_Started = true;
					if (c.m_Life.Start != null) Call(c, c.m_Life.Start);
				}
				m_PendingStart.RemoveAll(c => c.m_Started || c.m_Destroyed);
			}
		}

		static Component[] LiveSorted()
		{
			if (m_LiveDirty || m_OrderCount != ExecutionOrder.Count)
			{
				m_Live.RemoveAll(c => c.m_Destroyed || c.m_GameObject.m_Asset);
				Component[] sorted = m_Live.ToArray();
				Array.Sort(sorted, CompareOrder);
				m_LiveSorted = sorted;
				m_LiveDirty = false;
				m_OrderCount = ExecutionOrder.Count;
			}
			return m_LiveSorted;
		}

		static void RunPhase(int phase)
		{
			foreach (Component c in LiveSorted())
			{
				MethodInfo m = phase == 1 ? c.m_Life.FixedUpdate : phase == 2 ? c.m_Life.Update : c.m_Life.LateUpdate;
				if (m == null || !c.m_Started || !CanRun(c)) continue;
				Call(c, m);
			}
		}

		// ---------------------------------------------------------------- coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			Coroutine c = new Coroutine(owner, routine);
			m_Coroutines.Add(c);
			c.Step();
			return c;
		}

		// Coroutines end with their owner and wait while its object is inactive.
		// A coroutine that waits for another one goes on in the same frame the other one ends (hence the
		// repeated passes; one that yielded in this frame is not ready again until the next).
		static void RunCoroutines()
		{
			bool progress = true;
			for (int pass = 0; pass < 20 && progress; pass++)
			{
				progress = false;
				Coroutine[] all = m_Coroutines.ToArray();
				foreach (Coroutine c in all)
				{
					if (c.m_Done) continue;
					if (Object.IsNull(c.m_Owner))
					{
						c.Stop();
						progress = true;
						continue;
					}
					if (!c.m_Owner.m_GameObject.activeInHierarchy || !c.Ready()) continue;
					c.Step();
					progress = true;
				}
			}
			m_Coroutines.RemoveAll(c => c.m_Done);
		}

		// ---------------------------------------------------------------- name and tag index

		// Objects by name (or tag), each list in creation order.
		internal sealed class NameIndex
		{
			readonly Dictionary<string, List<GameObject>> m_Map = new Dictionary<string, List<GameObject>>(StringComparer.Ordinal);

			internal List<GameObject> Get(string key)
			{
				List<GameObject> list;
				if (key == null || !m_Map.TryGetValue(key, out list)) return null;
				return list;
			}

			internal void Add(string key, GameObject g)
			{
				if (key == null) return;
				List<GameObject> list;
				if (!m_Map.TryGetValue(key, out list))
				{
					list = new List<GameObject>();
					m_Map[key] = list;
				}
				int i = Search(list, g.m_Serial);
				if (i < 0) list.Insert(~i, g);
			}

			internal void Remove(string key, GameObject g)
			{
				if (key == null) return;
				List<GameObject> list;
				if (!m_Map.TryGetValue(key, out list)) return;
				int i = Search(list, g.m_Serial);
				if (i >= 0) list.RemoveAt(i);
				if (list.Count == 0) m_Map.Remove(key);
			}

			internal void Clear()
			{
				m_Map.Clear();
			}

			static int Search(List<GameObject> list, long serial)
			{
				int lo = 0, hi = list.Count - 1;
				while (lo <= hi)
				{
					int mid = (lo + hi) >> 1;
					long s = list[mid].m_Serial;
					if (s == serial) return mid;
					if (s < serial) lo = mid + 1;
					else hi = mid - 1;
				}
				return ~lo;
			}
		}
	}
}
