// Reads the scene tables (SceneTables, SceneValues) once into look-ups, and finds the scripts' and the
// stand-ins' types by name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	internal static class SceneData
	{
		// "component.field" -> highest index
		public static readonly Dictionary<string, int> UiArrays = new Dictionary<string, int>();
		// "component.Handler" -> states (in table order)
		public static readonly Dictionary<string, int[]> States = new Dictionary<string, int[]>();
		// "component.Handler" -> button arguments (in table order)
		public static readonly List<KeyValuePair<string, string[]>> Buttons = new List<KeyValuePair<string, string[]>>();
		// "component.field" -> values (raw text)
		public static readonly Dictionary<string, string> Config = new Dictionary<string, string>();
		// "component.field" -> size
		public static readonly Dictionary<string, int> Assets = new Dictionary<string, int>();
		// "component.field" -> (window, components)
		public static readonly Dictionary<string, string[]> Singles = new Dictionary<string, string[]>();
		// "component.field" -> index -> extra components
		public static readonly Dictionary<string, Dictionary<int, List<string>>> Extras = new Dictionary<string, Dictionary<int, List<string>>>();
		// window handler, label, component.Method, argument
		public static readonly List<string[]> ExtraButtons = new List<string[]>();
		// "Handler(ARG)" -> text id
		public static readonly Dictionary<string, int> Labels = new Dictionary<string, int>();

		static SceneData()
		{
			foreach (var (owner, rest) in OwnerLines(SceneTables.UiArrays))
				foreach (string e in Split(rest, ','))
				{
					string[] p = Split(e, ' ');
					UiArrays[owner + "." + p[0]] = int.Parse(p[1]);
				}
			foreach (var (owner, rest) in OwnerLines(SceneTables.States + "\n" + Dotted(SceneValues.ExtraWindows)))
				foreach (string e in Split(rest, ';'))
				{
					string[] p = Split(e, ' ');
					States[owner + "." + p[0]] = Split(p[1], ',').Select(int.Parse).ToArray();
				}
			foreach (var (owner, rest) in OwnerLines(SceneTables.Buttons))
				foreach (string e in Split(rest, ';'))
				{
					int colon = e.IndexOf(':');
					string args = e.Substring(colon + 1).Trim();
					Buttons.Add(new KeyValuePair<string, string[]>(owner + "." + e.Substring(0, colon).Trim(),
						args == "—" ? new string[0] : Split(args, ' ')));
				}
			foreach (string line in Lines(SceneValues.Config))
			{
				int eq = line.IndexOf('=');
				Config[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
			foreach (string line in Lines(SceneValues.Assets))
			{
				string[] p = Split(line, ' ');
				Assets[p[0]] = Count(p[1]);
			}
			foreach (string line in Lines(SceneValues.Singles))
			{
				string[] p = Split(line, ' ');
				Singles[p[0]] = new[] { p[1], p[2] };
			}
			foreach (string line in Lines(SceneValues.Extras))
			{
				string[] p = Split(line, ' ');
				if (!Extras.TryGetValue(p[0], out var byIndex)) Extras[p[0]] = byIndex = new Dictionary<int, List<string>>();
				foreach (int i in Indices(p[1]))
				{
					if (!byIndex.TryGetValue(i, out var list)) byIndex[i] = list = new List<string>();
					list.Add(p[2]);
				}
			}
			foreach (string line in Lines(SceneValues.ExtraButtons))
				ExtraButtons.Add(line.Split('|').Select(s => s.Trim()).ToArray());
			foreach (string line in Lines(SceneValues.Labels))
			{
				string[] p = Split(line, ' ');
				Labels[p[0]] = int.Parse(p[1]);
			}
		}

		// "component.Handler states" lines -> "component: Handler states"
		private static string Dotted(string table)
		{
			return string.Join("\n", Lines(table).Select(l => { int dot = l.IndexOf('.'); return l.Substring(0, dot) + ": " + l.Substring(dot + 1); }));
		}

		public static IEnumerable<string> Lines(string table)
		{
			return table.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#"));
		}

		private static IEnumerable<(string, string)> OwnerLines(string table)
		{
			foreach (string line in Lines(table))
			{
				int colon = line.IndexOf(':');
				yield return (line.Substring(0, colon).Trim(), line.Substring(colon + 1));
			}
		}

		public static string[] Split(string s, char c)
		{
			return s.Split(c).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
		}

		// "8,18,26" or "4-9"
		public static IEnumerable<int> Indices(string s)
		{
			foreach (string part in Split(s, ','))
			{
				int dash = part.IndexOf('-');
				if (dash < 0) { yield return int.Parse(part); continue; }
				int a = int.Parse(part.Substring(0, dash)), b = int.Parse(part.Substring(dash + 1));
				for (int i = a; i <= b; i++) yield return i;
			}
		}

		// A count: a number, F (features) or K (console research).
		public static int Count(string s)
		{
			if (s == "F") return SceneValues.Features;
			if (s == "K") return SceneValues.Konsolen;
			return int.Parse(s);
		}

		// Turns a config value ("1 2 3", "16*5000", "F*0", "5*-1", "F*") into an array of the element type.
		public static Array Values(Type elem, string text)
		{
			var items = new List<object>();
			foreach (string part in Split(text, ' '))
			{
				int star = part.IndexOf('*');
				int n = star < 0 ? 1 : Count(part.Substring(0, star));
				string v = star < 0 ? part : part.Substring(star + 1);
				object value = v.Length == 0 ? (elem.IsValueType ? Activator.CreateInstance(elem) : null) : Convert(v, elem);
				for (int i = 0; i < n; i++) items.Add(value);
			}
			Array a = Array.CreateInstance(elem, items.Count);
			for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
			return a;
		}

		public static object Convert(string v, Type t)
		{
			if (t == typeof(string)) return v;
			if (t == typeof(bool)) return bool.Parse(v);
			if (t.IsEnum) return Enum.Parse(t, v, true);
			return System.Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
		}

		// Component types by short name; UnityEngine's own types win over same-named others.
		private static Dictionary<string, Type> types;

		public static Type FindType(string name)
		{
			if (types == null)
			{
				types = new Dictionary<string, Type>();
				foreach (Type t in typeof(SceneData).Assembly.GetTypes().OrderBy(t => t.Namespace != null && t.Namespace.StartsWith("UnityEngine") ? 0 : 1))
					if (!t.IsNested && !types.ContainsKey(t.Name)) types[t.Name] = t;
			}
			types.TryGetValue(name, out Type found);
			return found;
		}

		public static Component Add(GameObject go, string typeName)
		{
			Type t = FindType(typeName);
			if (t == null)
			{
				Debug.LogWarning("host: no component type " + typeName);
				return null;
			}
			Component c = go.GetComponent(t);
			if (c) return c;
			c = go.AddComponent(t);
			MainBuilder.SetDefaults(c);
			return c;
		}
	}
}
