// The user's commands: clicks, typing, sliders, mouse, and looking at the screen. One
// command a line; after each one but wait/show/get one frame runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	internal sealed class Commands
	{
		private readonly TextWriter output;
		public bool Quit;

		public Commands(TextWriter output)
		{
			this.output = output;
		}

		public void Execute(string line)
		{
			line = StripComment(line).Trim();
			if (line.Length == 0) return;
			int sp = line.IndexOf(' ');
			string cmd = sp < 0 ? line : line.Substring(0, sp);
			string rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
			try
			{
				// The engine runs a loaded scene's Start before any input reaches it.
				if (cmd != "wait" && cmd != "show" && cmd != "get") Engine.RunStarts();
				switch (cmd)
				{
					case "wait": Frames(rest.Length == 0 ? 1 : int.Parse(rest)); return;
					case "show": Show(rest); return;
					case "get": output.WriteLine(Format(Get(rest))); return;
					case "quit": Quit = true; return;
					case "click": Click(rest); break;
					case "press": Press(rest); break;
					case "type": Type(rest); break;
					case "set": Set(rest); break;
					case "mouse": Mouse(rest); break;
					case "key": Key(rest); break;
					default: throw new HostError("unknown command " + cmd);
				}
			}
			catch (Exception e)
			{
				Error(line, e);
				return;
			}
			Frames(1);
		}

		private void Error(string line, Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string where = "";
			if (!(e is HostError) && e.StackTrace != null)
			{
				string first = e.StackTrace.Split('\n')[0].Trim();
				where = " (" + first + ")";
			}
			output.WriteLine("error: " + line + ": " + (e is HostError ? e.Message : e.GetType().Name + ": " + e.Message) + where);
		}

		private void Frames(int n)
		{
			for (int i = 0; i < n && !Engine.QuitRequested; i++)
			{
				try { Engine.Frame(); }
				catch (Exception e) { Error("frame", e); }
			}
			if (Engine.QuitRequested) Quit = true;
		}

		// '#' starts a comment at the start of a line or after a blank.
		private static string StripComment(string line)
		{
			for (int i = 0; i < line.Length; i++)
				if (line[i] == '#' && (i == 0 || char.IsWhiteSpace(line[i - 1]))) return line.Substring(0, i);
			return line;
		}

		// click [OBJ/]Class.Method [arg]
		private void Click(string rest)
		{
			int sp = rest.IndexOf(' ');
			string target = sp < 0 ? rest : rest.Substring(0, sp);
			string arg = sp < 0 ? null : rest.Substring(sp + 1);
			int dot = target.LastIndexOf('.');
			if (dot < 0) throw new HostError("expected Class.Method");
			Component c = FindComponent(target.Substring(0, dot));
			Call(c, target.Substring(dot + 1), arg);
		}

		// Calls a public method as a scene button's listener does: arg (string or whole number, as
		// the method takes it) or none. A coroutine method is started as a coroutine.
		public static void Call(Component target, string method, string arg)
		{
			MethodInfo m = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.Where(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1))
				.OrderBy(x => x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType == typeof(string) ? 1 : 0)
				.FirstOrDefault(x => arg == null || Convertible(arg, x.GetParameters()[0].ParameterType));
			if (m == null)
				throw new HostError("no public method " + target.GetType().Name + "." + method + (arg == null ? "()" : "(" + arg + ")"));
			object[] args = arg == null ? new object[0] : new[] { SceneData.Convert(arg, m.GetParameters()[0].ParameterType) };
			object result = m.Invoke(target, args);
			if (result is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
		}

		private static bool Convertible(string arg, Type t)
		{
			try { SceneData.Convert(arg, t); return true; }
			catch { return false; }
		}

		// [OBJ/]Class: a component on Main or on the object OBJ (a path: name/child/2 = third child).
		private static Component FindComponent(string spec)
		{
			int slash = spec.LastIndexOf('/');
			GameObject go = FindObject(slash < 0 ? "Main" : spec.Substring(0, slash));
			string cls = slash < 0 ? spec : spec.Substring(slash + 1);
			Type t = SceneData.FindType(cls);
			Component c = t != null ? go.GetComponent(t) : go.GetComponent(cls);
			// A room's own button panel (on the room-button canvas) stands for the room too.
			GameObject panel = PanelOf(go);
			if (!c && panel) c = t != null ? panel.GetComponent(t) : panel.GetComponent(cls);
			if (!c) throw new HostError(go.name + " has no " + cls);
			return c;
		}

		private static GameObject FindObject(string path)
		{
			string[] parts = path.Split('/');
			GameObject go = parts[0].StartsWith("@") ? RoomAt(parts[0].Substring(1)) : GameObject.Find(parts[0]);
			if (!go) throw new HostError("no active object " + parts[0]);
			Transform t = go.transform;
			for (int i = 1; i < parts.Length; i++)
			{
				Transform next = int.TryParse(parts[i], out int n) ? (n < t.childCount ? t.GetChild(n) : null) : t.Find(parts[i]);
				if (!next && i == 1 && PanelOf(go)) next = PanelOf(go).transform.Find(parts[i]);
				if (!next) throw new HostError("no child " + parts[i] + " in " + t.name);
				t = next;
			}
			return t.gameObject;
		}

		// @X,Z: the room whose floor covers cell X,Z (where the user sees it).
		private static GameObject RoomAt(string cell)
		{
			string[] xz = cell.Split(',');
			int x = int.Parse(xz[0]), z = int.Parse(xz[1]);
			foreach (roomScript r in UnityEngine.Object.FindObjectsOfType(typeof(roomScript)).Cast<roomScript>())
				if (x >= Math.Min(r.posX, r.posX + r.sizeX) && x <= Math.Max(r.posX, r.posX + r.sizeX)
					&& z >= Math.Min(r.posZ, r.posZ + r.sizeZ) && z <= Math.Max(r.posZ, r.posZ + r.sizeZ)) return r.gameObject;
			throw new HostError("no room at " + cell);
		}

		private static GameObject PanelOf(GameObject room)
		{
			roomScript r = room.GetComponent<roomScript>();
			if (!r) return null;
			foreach (roomButton rb in UnityEngine.Object.FindObjectsOfType(typeof(roomButton)).Cast<roomButton>())
				if (rb.rS_ == r) return rb.gameObject;
			return null;
		}

		// press TEXT [*N]: the active button whose label (a text on it or its children) is TEXT, else
		// contains it, else whose object name contains it; the open window's buttons before the
		// others (the bars, room panels); *N takes the Nth of those that match (from 1).
		private void Press(string rest)
		{
			Match nth = Regex.Match(rest, @"^(.*\S)\s+\*(\d+)$");
			string text = nth.Success ? nth.Groups[1].Value : rest;
			int n = nth.Success ? int.Parse(nth.Groups[2].Value) : 1;
			List<Button> buttons = Active().Select(go => go.GetComponent<Button>())
				.Where(b => b && b.interactable && b.enabled).OrderBy(b => InOpenWindow(b) ? 0 : 1).ToList();
			Func<Button, string> label = b => string.Join(" ", Texts(b.gameObject, true));
			Func<Button, bool>[] tiers =
			{
				b => Texts(b.gameObject, true).Any(t => t.Trim() == text),
				b => label(b).Contains(text),
				b => label(b).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0,
				b => b.name.Contains(text),
			};
			List<Button> hits = tiers.Select(t => buttons.Where(t).ToList()).FirstOrDefault(l => l.Count > 0);
			if (hits == null) throw new HostError("no active button labelled " + text);
			if (n < 1 || n > hits.Count) throw new HostError(hits.Count + " active buttons labelled " + text);
			hits[n - 1].onClick.Invoke();
		}

		// Inside a window of the menu states (the bars and room panels are not).
		private static bool InOpenWindow(Button b)
		{
			for (Transform t = b.transform; t; t = t.parent)
				if (t.GetComponent<MenuWindow>()) return true;
			return false;
		}

		// type NAME TEXT
		private void Type(string rest)
		{
			int sp = rest.IndexOf(' ');
			GameObject go = FindObject(sp < 0 ? rest : rest.Substring(0, sp));
			InputField f = go.GetComponent<InputField>();
			if (!f) throw new HostError(go.name + " has no input field");
			f.text = sp < 0 ? "" : rest.Substring(sp + 1);
		}

		// set NAME VALUE: true/false ticks the toggle, a number moves the slider / scrollbar.
		private void Set(string rest)
		{
			string[] p = SceneData.Split(rest, ' ');
			if (p.Length != 2) throw new HostError("expected NAME VALUE");
			GameObject go = FindObject(p[0]);
			if (bool.TryParse(p[1], out bool on))
			{
				Toggle t = go.GetComponent<Toggle>();
				if (!t) throw new HostError(go.name + " has no toggle");
				t.isOn = on;
				return;
			}
			float v = float.Parse(p[1], CultureInfo.InvariantCulture);
			Slider s = go.GetComponent<Slider>();
			Scrollbar sb = go.GetComponent<Scrollbar>();
			if (!s && !sb) throw new HostError(go.name + " has no slider or scrollbar");
			if (s) s.value = v;
			if (sb) sb.value = v;
		}

		// mouse X Z [down|up]: the camera looks straight down, so floor cell (X, Z) is screen point (X, Z).
		private void Mouse(string rest)
		{
			string[] p = SceneData.Split(rest, ' ');
			if (p.Length < 2) throw new HostError("expected X Z [down|up]");
			Input.SetMouse(new Vector3(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture), 0f));
			if (p.Length > 2)
			{
				if (p[2] == "down") Input.SetButton(true);
				else if (p[2] == "up") Input.SetButton(false);
				else throw new HostError("expected down or up");
			}
		}

		// key NAME [down|up]: no word presses the key and releases it a frame later.
		private void Key(string rest)
		{
			string[] p = SceneData.Split(rest, ' ');
			if (p.Length == 0) throw new HostError("expected NAME [down|up]");
			KeyCode key;
			try { key = Input.KeyName(p[0]); }
			catch (ArgumentException) { throw new HostError("no key " + p[0]); }
			if (p.Length > 1 && p[1] != "down" && p[1] != "up") throw new HostError("expected down or up");
			if (p.Length == 1)
			{
				Input.SetKey(key, true);
				Frames(1);
			}
			Input.SetKey(key, p.Length > 1 && p[1] == "down");
		}

		// show [PREFIX]: NAME: text of each active object with a text whose name starts with PREFIX.
		private void Show(string prefix)
		{
			foreach (GameObject go in Active())
			{
				if (!go.name.StartsWith(prefix, StringComparison.Ordinal)) continue;
				foreach (string t in Texts(go, false))
				{
					string[] lines = t.Replace("\r", "").Split('\n').Select(l => l.TrimEnd()).ToArray();
					int n = lines.Length;
					while (n > 1 && lines[n - 1].Length == 0) n--;
					output.WriteLine(go.name + ": " + string.Join("\n", lines, 0, n));
				}
			}
		}

		// The non-empty texts on an object (and, for a button's label, on its active children that
		// are not inside another button).
		private static IEnumerable<string> Texts(GameObject go, bool children)
		{
			IEnumerable<GameObject> objs = children ? new[] { go }.Concat(Below(go.transform, true)) : new[] { go };
			foreach (GameObject o in objs)
			{
				Text text = o.GetComponent<Text>();
				if (text && text.text.Length > 0) yield return text.text;
				TMPro.TextMeshProUGUI tmp = o.GetComponent<TMPro.TextMeshProUGUI>();
				if (tmp && tmp.text.Length > 0) yield return tmp.text;
				InputField field = o.GetComponent<InputField>();
				if (field && field.text.Length > 0) yield return field.text;
			}
		}

		private static IEnumerable<GameObject> Below(Transform t, bool stopAtButtons = false)
		{
			for (int i = 0; i < t.childCount; i++)
			{
				Transform c = t.GetChild(i);
				if (!c.gameObject.activeSelf) continue;
				if (stopAtButtons && c.GetComponent<Button>()) continue;
				yield return c.gameObject;
				foreach (GameObject g in Below(c, stopAtButtons)) yield return g;
			}
		}

		// Every active object, root objects in scene order, each followed by its children.
		private static IEnumerable<GameObject> Active()
		{
			var roots = UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>()
				.Where(t => !t.parent && t.gameObject.activeSelf).ToList();
			foreach (Transform r in roots)
			{
				yield return r.gameObject;
				foreach (GameObject g in Below(r)) yield return g;
			}
		}

		// get [OBJ/]Class.member[.member|[i]]...
		private static object Get(string spec)
		{
			int slash = spec.LastIndexOf('/');
			int dot = spec.IndexOf('.', slash + 1);
			if (dot < 0) throw new HostError("expected Class.field");
			object value = FindComponent(spec.Substring(0, dot));
			string path = spec.Substring(dot + 1);
			foreach (string part in path.Replace("[", ".[").Split('.').Where(s => s.Length > 0))
			{
				if (value == null) throw new HostError(path + ": null before " + part);
				if (part.StartsWith("["))
				{
					int i = int.Parse(part.Trim('[', ']'));
					value = value is IList list ? list[i] : throw new HostError(part + ": not a list");
					continue;
				}
				Type t = value.GetType();
				FieldInfo f = t.GetField(part, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
				PropertyInfo p = f == null ? t.GetProperty(part, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static) : null;
				if (f == null && p == null) throw new HostError(t.Name + " has no " + part);
				value = f != null ? f.GetValue(value) : p.GetValue(value);
			}
			return value;
		}

		private static string Format(object v)
		{
			switch (v)
			{
				case null: return "null";
				case bool b: return b ? "true" : "false";
				case string s: return s.Replace("\r", "");
				case UnityEngine.Object o: return o ? o.name : "null";
				case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
				case IEnumerable e: return string.Join(" ", e.Cast<object>().Select(Format));
				default: return v.ToString();
			}
		}
	}

	internal sealed class HostError : Exception
	{
		public HostError(string message) : base(message) { }
	}
}
