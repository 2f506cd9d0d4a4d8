// The prefabs the scripts instantiate, as the engine's asset files held them: per prefab field, the
// array size and the entries (components on the root, children with theirs, a tag). Built as assets
// (Engine.MakeAsset) each time a scene with Main is built.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	internal static class Prefabs
	{
		// "component.field size" then entries "index | root components #tag | child:comp+comp, child:comp".
		// "click:component.Method" is the button's persistent listener. A prefab is named after its
		// first script. Entries not listed stay empty (None in the inspector).
		private const string Table = @"
mainScript.prefabs 25
13 | Camera, cameraLineScript |
mainScript.prefabsGUI 77
0 | Button, Image, resolutionButton, click:resolutionButton.Click | Text_Res:Text
1 | Button, Image, logoButton | Image:Image
2 | Button, Image, spezialFeatureButton | Image:Image, Image_Typ:Image, Text:Text
3 | Button, Image, spezialGenreButton | Image:Image, Text:Text
";

		private static Dictionary<string, (int size, Dictionary<int, string[]> entries)> table;

		private static void Parse()
		{
			table = new Dictionary<string, (int, Dictionary<int, string[]>)>();
			Dictionary<int, string[]> current = null;
			foreach (string line in SceneData.Lines(Table))
			{
				if (!line.Contains('|'))
				{
					string[] p = SceneData.Split(line, ' ');
					current = new Dictionary<int, string[]>();
					table[p[0]] = (SceneData.Count(p[1]), current);
					continue;
				}
				string[] e = line.Split('|').Select(s => s.Trim()).ToArray();
				current[int.Parse(e[0])] = new[] { e[1], e.Length > 2 ? e[2] : "" };
			}
		}

		// Sets the field if it is a prefab field of the table; false otherwise.
		public static bool Fill(Component owner, FieldInfo f)
		{
			if (table == null) Parse();
			if (!table.TryGetValue(owner.GetType().Name + "." + f.Name, out var spec)) return false;
			if (!f.FieldType.IsArray)
			{
				f.SetValue(owner, spec.entries.TryGetValue(0, out var one) ? Make(f.Name, one) : null);
				return true;
			}
			var arr = new GameObject[spec.size];
			foreach (var kv in spec.entries) arr[kv.Key] = Make(f.Name + "[" + kv.Key + "]", kv.Value);
			f.SetValue(owner, arr);
			return true;
		}

		private static GameObject Make(string name, string[] entry)
		{
			string root = entry[0];
			string tag = null;
			int hash = root.IndexOf('#');
			if (hash >= 0)
			{
				tag = root.Substring(hash + 1).Trim();
				root = root.Substring(0, hash);
			}
			string[] comps = SceneData.Split(root, ',');
			string script = comps.FirstOrDefault(c => SceneData.FindType(c) is Type t && t.Namespace == null);
			GameObject go = MainBuilder.Ui(script ?? name, null, comps.Where(c => !c.StartsWith("click:")).ToArray());
			foreach (string c in comps.Where(c => c.StartsWith("click:")))
			{
				var click = go.AddComponent<PersistentClick>();
				click.component = c.Substring(6, c.IndexOf('.') - 6);
				click.method = c.Substring(c.IndexOf('.') + 1);
			}
			if (tag != null) go.tag = tag;
			foreach (string child in SceneData.Split(entry[1], ','))
			{
				string[] p = child.Split(':');
				MainBuilder.Ui(p[0].Trim(), go.transform, p.Length > 1 ? SceneData.Split(p[1], '+') : new string[0]);
			}
			foreach (MonoBehaviour c in go.GetComponentsInChildren<MonoBehaviour>(true))
				foreach (FieldInfo f in MainBuilder.SerializedFields(c.GetType()))
					if (f.FieldType == typeof(Sprite) && f.GetValue(c) == null)
						f.SetValue(c, MainBuilder.Blank(typeof(Sprite), f.Name));
			return Engine.MakeAsset(go);
		}
	}
}
