// The prefabs the scripts instantiate in an office, as the engine's asset files held them
// (notes/scene-requirements.md §4): per prefab field its size and entries, each entry with the
// components on its root, a tag, its children and the data the scripts read from it. Made as assets
// (Engine.MakeAsset) when an office is built; entries Prefabs has already set are kept.
//
// Table: a line "component.field size" starts a prefab field (size: a number, F = the feature count);
// then entries "indices | root components #tag | children | values":
//   indices   "3", "0-15,19" (one entry per index)
//   children  "path:Comp+Comp" separated by ","; a path "A/B" makes B under A; "name[0-6]" makes 7
//   values    "field=value" separated by ";", set on the root component that has the field:
//             a plain value or list ("5", "F*false", "20*false true"), "i" or "i+N" (the entry's
//             index), "@path" (the child, or its component of the field's type), "@name[a-b]" (those
//             children as an array), "#N" (N blank assets: sprites, colours)
// A GUI prefab's children carry the blank UI set unless components are given.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Host
{
	internal static class OfficePrefabs
	{
		private const string Table = @"
mainScript.prefabs 25
0 | gameScript #Game | | features=F*false
1 | engineScript #Engine | | features=F*false
3 | devPointScript #DevPoint_I | DevPointUI:RectTransform+devPointUI+Image+Animation, DevPointUI/Text_PNG:RectTransform+Image | myDevPointUI=@DevPointUI
4 | flyingMoneyScript
5 | auftragScript #Auftrag
6 | fanaktionScript #Fanaktion
7 | engineScript #Engine | | features=20*false true 9*false true 22*false; imBesitz=true; fertig=true
8 | aktivTrainingScript #Training
9 | aktivMarketingScript #Marketing
10 | AudioSource
11 | addonScript #Addon
12 | aktiveAlphaTestScript #AlphaTest
14 | aktiveGameplayScript #Gameplay
15 | Light, characterLightScript
16 | produktionsAuftragScript #Produktionsauftrag
17 | aktiveSoundScript #Sound
18 | aktiveGrafikScript #Grafik
19 | freePersonalScript #freePersonal
20 | aktiveSpielberichtScript #Spielbericht
21 | aktivePatchScript #Patch
22 | aktiveLokalisierungScript #Lokalisierung
23 | aktiveMotionCapture #MotionCapture
24 | auftragsspielScript #Auftragsspiel
mainScript.prefabsPlayer 2
0-1 | characterScript, pathfindScript, Seeker #Character | GFX:Animator+SkinnedMeshRenderer
neuesPersonalScript.prefabs 8
0-7 | characterScript, pathfindScript, Seeker #Character | GFX:Animator+SkinnedMeshRenderer
mainScript.prefabsEngines 31
0-15,19,21-23,25,27-30 | engineScript #Engine | | ID=i+1; genre=i; fertig=true; preis=25000; lizenzabgaben=10; engineVerkaufen=true; features=F*false
mainScript.prefabsPlatforms 1
0 | platformScript #Platform
mainScript.prefabNPCs 10
0-9 | npcScript #NPC | | ID=i+1; bmpLogoID=i+1; firmenwert=5000000; stars=2
forschungScript.prefabAktiveForschung 1
0 | aktiveForschungScript #Forschung
mainScript.prefabMapGround 1
0 | BoxCollider #Ground
mainScript.prefabsGUI 77
60 | characterIcons | objects[0-3], work_objects[0-2], bestSkillImage | objects=@objects[0-3]; work_objects=@work_objects[0-2]; bestSkillImage=@bestSkillImage
61 | objectIcons | work_objects[0-1] | work_objects=@work_objects[0-1]
";

		// What a blank UI object carries (MainBuilder's rule for inspector arrays).
		private static readonly string[] UiSet =
		{
			"Text", "Image", "Button", "Toggle", "Slider", "InputField", "Scrollbar", "Animation",
			"TextMeshProUGUI", "CanvasGroup",
		};

		private sealed class Entry
		{
			public string Root, Children, Values;
		}

		private static Dictionary<string, (int size, Dictionary<int, Entry> entries)> table;

		private static void Parse()
		{
			table = new Dictionary<string, (int, Dictionary<int, Entry>)>();
			Dictionary<int, Entry> current = null;
			foreach (string line in SceneData.Lines(Table))
			{
				if (!line.Contains('|'))
				{
					string[] p = SceneData.Split(line, ' ');
					current = new Dictionary<int, Entry>();
					table[p[0]] = (SceneData.Count(p[1]), current);
					continue;
				}
				string[] e = line.Split('|').Select(s => s.Trim()).ToArray();
				var entry = new Entry { Root = e[1], Children = e.Length > 2 ? e[2] : "", Values = e.Length > 3 ? e[3] : "" };
				foreach (int i in SceneData.Indices(e[0])) current[i] = entry;
			}
		}

		// Sets the prefab fields of the table on the components of Main; entries already set stay.
		public static void Fill(GameObject main)
		{
			if (table == null) Parse();
			foreach (var kv in table)
			{
				string[] owner = kv.Key.Split('.');
				Component c = main.GetComponent(SceneData.FindType(owner[0]));
				FieldInfo f = c ? c.GetType().GetField(owner[1]) : null;
				if (f == null) continue;
				if (!f.FieldType.IsArray)
				{
					if (!(f.GetValue(c) is GameObject g && g) && kv.Value.entries.TryGetValue(0, out Entry one))
						f.SetValue(c, Make(owner[1], one, 0));
					continue;
				}
				var old = f.GetValue(c) as GameObject[] ?? new GameObject[0];
				var arr = new GameObject[Math.Max(kv.Value.size, old.Length)];
				Array.Copy(old, arr, old.Length);
				foreach (var e in kv.Value.entries)
					if (!arr[e.Key]) arr[e.Key] = Make(owner[1] + "[" + e.Key + "]", e.Value, e.Key);
				f.SetValue(c, arr);
			}
		}

		private static GameObject Make(string name, Entry entry, int index)
		{
			string root = entry.Root;
			string tag = null;
			int hash = root.IndexOf('#');
			if (hash >= 0)
			{
				tag = root.Substring(hash + 1).Trim();
				root = root.Substring(0, hash);
			}
			string[] comps = SceneData.Split(root, ',');
			string script = comps.FirstOrDefault(c => SceneData.FindType(c) is Type t && t.Namespace == null);
			bool gui = name.StartsWith("prefabsGUI");
			GameObject go = new GameObject(script ?? name);
			if (gui) go.AddComponent<RectTransform>();
			foreach (string c in comps) SceneData.Add(go, c);
			if (tag != null) go.tag = tag;
			foreach (string child in SceneData.Split(entry.Children, ','))
			{
				string[] p = child.Split(':');
				string[] childComps = p.Length > 1 ? SceneData.Split(p[1], '+') : (gui ? UiSet : new string[0]);
				foreach (string path in Expand(p[0].Trim()))
					foreach (string cc in childComps) SceneData.Add(Child(go.transform, path, gui), cc);
			}
			foreach (string v in SceneData.Split(entry.Values, ';'))
			{
				int eq = v.IndexOf('=');
				SetValue(go, v.Substring(0, eq).Trim(), v.Substring(eq + 1).Trim(), index, gui);
			}
			foreach (MonoBehaviour c in go.GetComponentsInChildren<MonoBehaviour>(true))
				foreach (FieldInfo f in MainBuilder.SerializedFields(c.GetType()))
					if (f.FieldType == typeof(Sprite) && f.GetValue(c) == null)
						f.SetValue(c, MainBuilder.Blank(typeof(Sprite), f.Name));
			return Engine.MakeAsset(go);
		}

		// "name[0-3]" -> name[0] .. name[3]; anything else as it is.
		private static IEnumerable<string> Expand(string path)
		{
			Match m = Regex.Match(path, @"^(.*)\[(\d+)-(\d+)\](.*)$");
			if (!m.Success) { yield return path; yield break; }
			for (int i = int.Parse(m.Groups[2].Value); i <= int.Parse(m.Groups[3].Value); i++)
				foreach (string rest in Expand(m.Groups[4].Value))
					yield return m.Groups[1].Value + "[" + i + "]" + rest;
		}

		// The child at path under root, made (with its parents) if missing.
		private static GameObject Child(Transform root, string path, bool gui)
		{
			Transform t = root;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				for (int i = 0; i < t.childCount; i++)
					if (t.GetChild(i).name == part) next = t.GetChild(i);
				if (!next)
				{
					GameObject g = new GameObject(part);
					if (gui || t.GetComponent<RectTransform>()) g.AddComponent<RectTransform>();
					g.transform.SetParent(t, false);
					next = g.transform;
				}
				t = next;
			}
			return t.gameObject;
		}

		private static void SetValue(GameObject go, string field, string value, int index, bool gui)
		{
			Component owner = null;
			FieldInfo f = null;
			foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour>())
			{
				f = c.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance);
				if (f != null) { owner = c; break; }
			}
			if (f == null) throw new ArgumentException(go.name + " has no field " + field);
			Type t = f.FieldType;
			object v;
			Match idx = Regex.Match(value, @"^i([+-]\d+)?$");
			if (idx.Success)
				v = Convert.ChangeType(index + (idx.Groups[1].Success ? int.Parse(idx.Groups[1].Value) : 0), t);
			else if (value.StartsWith("@"))
			{
				if (t.IsArray)
				{
					Array a = Expand(value.Substring(1)).Select(p => Ref(go, p, t.GetElementType(), gui)).ToArray();
					Array typed = Array.CreateInstance(t.GetElementType(), a.Length);
					Array.Copy(a, typed, a.Length);
					v = typed;
				}
				else v = Ref(go, value.Substring(1), t, gui);
			}
			else if (value.StartsWith("#"))
				v = MainBuilder.Blanks(t.GetElementType(), field, int.Parse(value.Substring(1)));
			else if (t.IsArray)
				v = SceneData.Values(t.GetElementType(), value);
			else
				v = SceneData.Convert(value, t);
			f.SetValue(owner, v);
		}

		private static object Ref(GameObject go, string path, Type t, bool gui)
		{
			GameObject child = Child(go.transform, path, gui);
			if (t == typeof(GameObject)) return child;
			if (t == typeof(Transform)) return child.transform;
			return child.GetComponent(t) ?? SceneData.Add(child, t.Name);
		}
	}
}
