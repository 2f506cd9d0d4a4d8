// The prefabs the scripts instantiate in an office, as the engine's asset files held them:
// per prefab field its size and entries, each entry with the
// components on its root, a tag, its children and the data the scripts read from it. Made as assets
// (Engine.MakeAsset) when an office is built; entries Prefabs has already set are kept.
//
// Table: a line "component.field size [all]" starts a prefab field (size: a number, F = the feature
// count; all: also in "sceneMain", whose founder screen reads prefabsPlayer); then entries
// "indices | root components #tag | children | values":
//   indices   "3", "0-15,19" (one entry per index); an index may have several lines, whose
//             components, children and values add up; "$name" defines a piece that several
//             prefabs refer to (the rooms' floor and wall pieces)
//   children  "path:Comp+Comp" separated by ","; a path "A/B" makes B under A; "name[0-6]" makes
//             name[0]..name[6], "name{1-5}" name1..name5; without ":" a child carries what its name
//             says (Text..., Image..., Toggle..., Slider...), ":-" nothing
//   values    "field=value" separated by ";", set on the root component that has the field:
//             a plain value or list ("5", "F*false", "20*false true"); "i", "i+N", "i%N" (from the
//             entry's index); "@path" (the child, or its component of the field's type);
//             "@name[a-b]" (those children as an array, each with a Text, an Image and a text
//             mesh); "$name" (a piece); "#N" (N blank assets: sprites, colours). "layer=N" sets
//             the object's layer: 8 free floor, 9 walls, 10 room floors, 11 doors, 12 objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Parses the table once into static maps, then on each Fill makes every listed prefab as an
	/// asset and stores it in Main's fields. Making a prefab takes three passes over an index's
	/// lines, in this order: root components and tag, then children, then values.
	/// </summary>
	internal static class OfficePrefabs
	{
		/// <summary>
		/// Lines for the same index are applied in table order, so a later line overrides an
		/// earlier value. For example, prefabNPCs[0] first gets firmenwert=5000000 and stars=2,
		/// then the "0-1" line sets 1000000 and 1. Objects 10, 67 and 68 get both the base object
		/// line and the isProduktion line.
		/// </summary>
		private const string Table = @"
mainScript.prefabs 25
0 | gameScript #Game | | features=F*false; engine=0
1 | engineScript #Engine | | features=F*false
3 | devPointScript #DevPoint_I | DevPointUI:RectTransform+devPointUI+Image+Animation, DevPointUI/Text_PNG:RectTransform+Image | myDevPointUI=@DevPointUI
4 | flyingMoneyScript
5 | auftragScript #Auftrag
6 | fanaktionScript #Fanaktion
7 | engineScript #Engine | | features=20*false true 9*false true 22*false; imBesitz=true; fertig=true; genre=0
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
mainScript.prefabsPlayer 2 all
0-1 | characterScript, pathfindScript, Seeker, BoxCollider #Character | GFX:Animator+SkinnedMeshRenderer | ID=1; layer=13
neuesPersonalScript.prefabs 8
0-7 | characterScript, pathfindScript, Seeker, BoxCollider #Character | GFX:Animator+SkinnedMeshRenderer | layer=13
mainScript.prefabsEngines 31
0-15,19,21-23,25,27-30 | engineScript #Engine | | ID=i+1; genre=i%16; fertig=true; preis=25000; lizenzabgaben=10; features=F*false
mainScript.prefabsPlatforms 1
0 | platformScript #Platform
mainScript.prefabNPCs 10
0-9 | npcScript #NPC | | ID=i+1; bmpLogoID=i+1; firmenwert=5000000; stars=2
0-1 | | | firmenwert=1000000; stars=1
forschungScript.prefabAktiveForschung 1
0 | aktiveForschungScript #Forschung
mainScript.prefabMapGround 1
0 | BoxCollider #Ground | | layer=8
buildRoomScript.prefabRooms 16
0-15 | roomScript #Room | RoomTiles:CombineChildren, RoomWalls:CombineChildren | typ=i; prefabGround=$Ground; prefabWallNormal=$WallNormal; prefabWallEcke=$WallEcke; prefabDoor_End=$Door; prefabGround_Vorschau=$Ground_Vorschau; prefabWallNormal_Vorschau=$WallNormal_Vorschau; prefabWallEcke_Vorschau=$WallEcke_Vorschau; prefabGround_Fail=$Ground_Fail; prefabWallNormal_Fail=$WallNormal_Fail; prefabWallEcke_Fail=$WallEcke_Fail
$Ground | BoxCollider #Ground | | layer=10
$WallNormal | BoxCollider #Wall | | layer=9
$WallEcke | BoxCollider #Wall | | layer=9
$Door | BoxCollider, Animation, doorScript, doorAnimScript #Door | GFX:-, CubeDoor:MeshRenderer | layer=11
$Ground_Vorschau | BoxCollider #WallShow
$WallNormal_Vorschau | BoxCollider #WallShow | | layer=9
$WallEcke_Vorschau | BoxCollider #WallShow
$Ground_Fail | BoxCollider #WallShow
$WallNormal_Fail | BoxCollider #WallShow | | layer=9
$WallEcke_Fail | BoxCollider #WallShow
buildRoomScript.prefabGround_Baustelle 1
0 | BoxCollider #WallBaustelle
buildRoomScript.prefabWallNormal_Baustelle 1
0 | BoxCollider #WallBaustelle
buildRoomScript.prefabWallEcke_Baustelle 1
0 | BoxCollider #WallBaustelle
buildRoomScript.prefabSelectedTile 1
0 | MeshRenderer
buildRoomScript.prefabBuildRoomParticle 1
0 | AudioSource
buildRoomScript.prefabRemoveRoomParticle 1
0 | AudioSource
buildRoomScript.prefabDoor_Vorschau 1
0 | MeshRenderer
buildObjectScript.prefabObject 121
0-120 | objectScript, objectColliderScript, Rigidbody, BoxCollider #Object | GFX:-, Waypoint:-, Position:-, faceArrow:- | typ=i+1; quality=1; onFloor=true; layerMask=1280; layer=12
0-1,47-53,58,54-56,99-101,104-106,108-110,113-115 | | | isDesk=true
10,67-68,107 | | | isProduktion=true; myAnimation=@GFX
66,69,73,98,102 | | GFX/Paket{1-10}:- | isLagerplatz=true
70-72,74,103,116 | | | isServer=true
7-8,120 | | | isWC=true
29-31 | | | isDrink=true
76 | | | isSnack=true
32-38 | | | isArcade=true
11-12,27,61,112 | | | isSessel=true
14-16,82-84,95-97 | | | isPflanze=true
17-19 | | | isTrash=true
20-22 | | | isHeizung=true
23-25,39-41 | | | isVentilator=true
5 | | | isFeuerloescher=true
9 | | | isFreezer=true
111 | | | isMusic=true
2-3 | | | isSchrankLow=true
4,59 | | | isSchrankHigh=true
21,28,45-46,81,87,91-92,118-119 | | | onlyOnWall=true; onWallFlach=true; onFloor=false
buildObjectScript.prefabObject_Fail 121
0-120 | BoxCollider | GFX:-
mainScript.prefabsGUI 77
4 | gameItem, Button, Image, LayoutElement, tooltipScript | | gui_objects=@gui_objects[0-27]; balken=@balken[0-15]; colors=#2
5 | roomButton, Image | Tutorial_Target:-, gui_objects[1]:Button+tooltipScript, gui_objects[5]:Button, gui_objects[17-22]:Button, gui_objects[18]:tooltipScript, gui_objects[20]:tooltipScript, gui_objects[3]/Text, roomOptions[0-7]:Button+roomActionButton, roomOptions[0-7]/Text, roomOptions[0-7]/Image_Schloss | gui_objects=@gui_objects[0-22]; arbeitsplaetze=@arbeitsplaetze[0-9]; roomOptions=@roomOptions[0-7]; workGame=@workGame[0-17]; workStandard=@workStandard[0-4]; workLager=@workLager[0-1]; workContract=@workContract[0-5]; workProduction=@workProduction[0-6]; workServer=@workServer[0-3]; workMMOAddon=@workMMOAddon[0-11]; workKonsole=@workKonsole[0-9]; sprites=#2
6 | allTimeButton, Button, Image | | objects=@objects[0-8]
7 | Image | Text
8 | Image | Text_Genre, Text_Games, Image_Icon
9 | Image
10 | Image | Text_Datum, Text_Umsatz, Text_Ausgaben, Text_GUV
11 | Image | Text_Name, Text_Gerne, Text_Gewinn_Num, Image_Genre, Image_Logo, Image_Star{1-5}, Image_Herz{1-5}
12 | MG_Reviews, Button, Image | | objects=@objects[0-6]
13 | MG_Umsatz, Button, Image | | objects=@objects[0-6]
14 | MG_Fanbrief, Button, Image | | objects=@objects[0-2]
15 | MG_Bundle, Button, Image | | objects=@objects[0-2]
16 | MG_Konzept, Button, Image | objects[3]:Toggle | objects=@objects[0-3]
17 | MG_Tochter, Button, Image | | objects=@objects[0-3]
18 | Image | Text
19 | Image | Text_Name, Text_Preis_Num, Text_Datum_Num, Text_Games_Num, Image_Size, Image_Icon, Text_Markt_Num, Image_Removed, Image_Star{1-5}
20 | DevKit_KaufenButton, Button, Image | Text_Name, Text_Preis_Num, Text_Datum_Num, Text_Games_Num, Image_Size, Image_Icon, Text_Markt_Num, Text_Preis:Text+setTextScript, Image_Star{1-5}
21 | engineButton, Button, Image | Text_Name, Text_Preis_Num, Text_Gewinn_Num, Text_Features_Num, Text_Genre, Image_Eigenentwicklung
22 | itemNPC, Button, Image | Text_Name, Text_Firmenwert_Num, Text_Aktienanteil_Num, Image_Logo, Image_Closed, S{1-5}
23 | tooltipScript, Button, Image | Image, Image_Typ, Text
24 | itemLizenz, Button, Image | Text_Name, Text_Preis_Num, Text_Games_Num, Image_Beliebtheit, Text_Beliebtheit_Num, Image_Logo
25 | itemCopyProtect, Button, Image | Text_Name, Text_Preis_Num, Text_EntwKosten_Num, Image_Effekt, Text_Effekt_Num
26 | itemPublishingAngebot, Button, Image | Text_Name, Text_Anteil_Num, Text_Datum, Image_Screen, Image_Logo, Text_Garantie_Num, Image_Genre, Image_Subgenre, S{1-5}
27 | itemProduktion, Button, Image | Text_Name, Text_Lager, Image_NPC, Image_Budget, Image_Bundle
28 | itemPreis, Button, Image | Text_Name, Text_Preis, Image_NPC, Image_Budget, Image_Bundle
29 | itemVorgaenger, Button, Image | Text_Name, Text_Spass_Num, Text_Verkauf_Num, Image_Screen, Text_Datum, Text_Hype_Num, Image_Hype, Image_Genre, Image_Subgenre, Image_Logo
30 | itemPatch, Button, Image | Text_Name, Text_Bugs, Image_NPC
31 | itemUpdate, Button, Image | Text_Name, Text_Updates, Image_NPC
32 | itemLoka, Button, Image | Text_Name, Image_S{1-10}
33 | itemAuftrag, Button, Image | Text_Name, Text_Abgabe_Num, Text_Gehalt_Num, Text_Strafe_Num, Text_Aufwand_Num, Image_Logo, Button_Kill:Button+Image+killAuftrag
34 | itemAuftrag, Button, Image | Text_Name, Text_Menge_Num, Text_Abgabe_Num, Text_Gehalt_Num, Text_Strafe_Num, Image_Logo, Button_Kill:Button+Image+killAuftrag
35 | itemLager, Button, Image | Text_GameName, Text_Lager, Image_NPC, Image_Budget, Image_Bundle, Image_Removed
36 | itemVomMarkt, Button, Image | Text_GameName, Text_Lager, Image_NPC, Image_Budget, Image_Bundle, Image_Lager
37 | itemNpcThema, Button, Image | Text
38 | itemNpcGenre, Button, Image | Text, Image
39 | itemGenre, Button, Image, tooltipScript | Text, Image, Image_Stars
40 | itemThema, Button, Image | Text, Image_Stars
41 | itemBudget, Button, Image | Text_Name, Text_Sells_Num, Text_Wochen_Num, Image_Screen, Text_Datum, Image_Genre, Image_Subgenre, Image_Logo
42 | itemBundle, Button, Image | Text_Name, Text_Sells_Num, Text_Wochen_Num, Image_Screen, Text_Datum, Image_Genre, Image_Subgenre, Image_Logo
43 | itemForschung, Button, Image, tooltipScript | Text_Name, Text_Cost, Text_Need_Num, Image_Icon, Image_Balken, Image_Schloss
44 | itemMarketing, Button, Image | Text_GameName, Text_Datum, Image_NPC, Image_Budget, Image_Bundle
45 | itemRemoveBugs, Button, Image | Text_GameName, Text_Bugs, Image_NPC
46 | itemGameplay, Button, Image | Text_GameName, Image_{1-6}
47 | itemSpielbericht, Button, Image | Text_GameName, Text_Wertung, Image_Genre, Image_Subgenre, Toggle
49 | itemSound, Button, Image | Text_GameName, Image_{1-6}
50 | itemGrafik, Button, Image | Text_GameName, Image_{1-6}
51 | itemMesse, Button, Image | Text_GameName, Image_NPC, Image_Budget, Image_Bundle, Text_InDev
52 | itemFeatureSelect, Button, Image, tooltipScript | Image_Icon, Image_Typ, Text, Text_Preis, Image_Lock
53 | Text
54 | flyingMoneyUI, TextMeshProUGUI
55 | itemPublisherSuche, Button, Image | Text_Name, Text_Gerne, Text_Gewinn_Num, Image_Genre, Image_Logo, Image_Star{1-5}, Image_Herz{1-5}
56 | itemAboPreis, Image | Text_GameName, Text_Abos_Num, Text_Preis_Num, Slider_Preis
57 | sprechblaseUI | Text
58 | itemBuild, Button, Image, tooltipScript | Text_Name, Text_Preis_Num, Image_Object, Image_Floor, Image_Speed, Text_Speed_Num, Image_Star2B, Image_Star3B, Image_Star{1-5}, Text_Stars_Num, Image_Lock, Image_Lock_Black, Text_Lock_Num
59 | itemPersonal, Button, Image | Toggle, Text_Name, Text_Gehalt_Num, Image_Foto, Image_Genre:Image+tooltipScript, Image_Feature:Image+tooltipScript, ToggleKI, Image_Room, Text_Quali, Image_Item, Text_Level_Num, Text_Wert, Text_Wert_Num, Image_Wert
60 | characterIcons | | objects=@objects[0-3]; work_objects=@work_objects[0-2]; bestSkillImage=@bestSkillImage
61 | objectIcons | | work_objects=@work_objects[0-1]
62 | Image | Text, Image_Foto
63 | workIcon, tooltipScript, Button, Image | Image_Icon
64 | itemMMOAddon, Button, Image | Text_Name, Text_Abos, Image_NPC
65 | itemMotionCapture, Button, Image | Text_GameName, Image_Animation, Image_Movie
66 | itemHardware, Button, Image | Text, Image, Preis:Text
67 | Image | Text_Pos, Text_Name, Text_Num, Image, Panel_Stars_BG, Panel_Stars, Panel_Stars/{1-5}
68 | meineKonsoleSpiele, Button, Image | Text_Pos, Text_Name, Text_Num, Image
69 | Image | Text_Pos, Text_Name, Image, Chipset:Image+tooltipScript, Controller:Image+tooltipScript, Medium:Image+tooltipScript, Design:Image+tooltipScript, Speicher:Image+tooltipScript
70 | itemAuftragsspiel, Button, Image | Text_Name, Text_Abgabe_Num, Text_Gehalt_Num, Text_Spielspass_Num, Text_Typ, Text_Genre, Image_Logo, Image_Genre, Image_Platform:Image+tooltipScript, Button_Kill:Button+Image+killAuftrag
71 | f2pButton, Button, Image | Text_GameName, Image_{1-6}
72 | Image
73 | MmoToF2pButton, Button, Image | Text_GameName, Text_Abos_Num
74 | itemPersonalGroup, Button, Image | Text_Name, Text_Gehalt_Num, Image_Foto, Image_Genre:Image+tooltipScript, Image_Feature:Image+tooltipScript, Image_Room, Text_Level_Num, Text_Wert, Text_Wert_Num, Image_Wert
75 | itemRemaster, Button, Image | Text_Name, Text_Spass_Num, Text_Verkauf_Num, Image_Screen, Text_Datum, Text_Lock_Num, Text_Hype_Num, Image_Hype, Image_Genre, Image_Subgenre, Image_Logo
76 | itemGenre, Button, Image, tooltipScript | Text, TextAmount, Image, Image_Stars
";

		// What the elements of a prefab's own UI array carry (the scripts read a text or an image).
		private static readonly string[] ArraySet = { "Text", "Image", "TextMeshProUGUI" };

		/// <summary>
		/// One table line after its indices column. Root still holds the "#tag" suffix; Make splits
		/// it off.
		/// </summary>
		private sealed class Entry
		{
			/// <summary>
			/// Children and Values are empty strings when the line has fewer '|' columns, as in "4
			/// | flyingMoneyScript".
			/// </summary>
			public string Root, Children, Values;
		}

		// "component.field" -> size, also in "sceneMain", index -> the entry's lines; "$name" -> lines.
		private static Dictionary<string, (int size, bool all, Dictionary<int, List<Entry>> entries)> table;
		/// <summary>
		/// "$name" -&gt; the line defining that shared piece; it is kept apart from any field's
		/// entries.
		/// </summary>
		private static Dictionary<string, List<Entry>> pieceLines;
		// The shared pieces of the office being built (made on first use).
		private static Dictionary<string, GameObject> pieces;

		/// <summary>
		/// Lines without '|' start a field. Each following entry line goes into that field's index
		/// map until the next field line.
		/// </summary>
		private static void Parse()
		{
			// Both maps are rebuilt from scratch, so parsing twice cannot duplicate lines.
			table = new Dictionary<string, (int, bool, Dictionary<int, List<Entry>>)>();
			pieceLines = new Dictionary<string, List<Entry>>();
			// Stays null until the first field line; every entry line must come after one.
			Dictionary<int, List<Entry>> current = null;
			foreach (string line in SceneData.Lines(Table))
			{
				// A field line is recognised only by having no '|'.
				if (!line.Contains('|'))
				{
					string[] p = SceneData.Split(line, ' ');
					current = new Dictionary<int, List<Entry>>();
					// Count turns "25" into 25 and "F" into the feature count. For example,
					// "mainScript.prefabsPlayer 2 all" gives size 2 with all set to true.
					table[p[0]] = (SceneData.Count(p[1]), p.Length > 2 && p[2] == "all", current);
					continue;
				}
				// e[0] holds the indices, e[1] the root components and tag.
				string[] e = line.Split('|').Select(s => s.Trim()).ToArray();
				// Missing columns become empty strings, so Make's splits yield nothing for them.
				var entry = new Entry { Root = e[1], Children = e.Length > 2 ? e[2] : "", Values = e.Length > 3 ? e[3] : "" };
				// Pieces are not bound to the current field and are built only when a value refers
				// to them.
				if (e[0].StartsWith("$"))
				{
					pieceLines[e[0]] = new List<Entry> { entry };
					continue;
				}
				// Indices expands ranges; "0-15,19" gives 17 indices, all sharing this one Entry
				// object.
				foreach (int i in SceneData.Indices(e[0]))
				{
					// Appending keeps every line for an index in table order, which Make relies on
					// for overrides.
					if (!current.TryGetValue(i, out var lines)) current[i] = lines = new List<Entry>();
					lines.Add(entry);
				}
			}
		}

		// Sets the prefab fields of the table on the components of Main (in an office, or those
		// marked all); entries already set stay.
		public static void Fill(GameObject main, bool office)
		{
			// The parsed table is static and kept for every later office build.
			if (table == null) Parse();
			// Pieces are reset for each Fill, so every prefab of one office shares one piece while
			// a new office gets new pieces.
			pieces = new Dictionary<string, GameObject>();
			foreach (var kv in table)
			{
				// Outside an office, only fields marked "all" are made (prefabsPlayer for the
				// founder screen).
				if (!office && !kv.Value.all) continue;
				string[] owner = kv.Key.Split('.');
				Component c = main.GetComponent(SceneData.FindType(owner[0]));
				FieldInfo f = c ? c.GetType().GetField(owner[1]) : null;
				// A field whose component is not on Main, or which the component lacks, is
				// skipped.
				if (f == null) continue;
				// A single GameObject field takes only entry 0. An existing live object is kept;
				// Unity's bool check treats a destroyed one as unset.
				if (!f.FieldType.IsArray)
				{
					if (!(f.GetValue(c) is GameObject g && g) && kv.Value.entries.TryGetValue(0, out var one))
						f.SetValue(c, Make(owner[1], one, 0));
					continue;
				}
				// The array grows to the table size but never shrinks. Elements already set, for
				// example by Prefabs, are copied over and kept.
				var old = f.GetValue(c) as GameObject[] ?? new GameObject[0];
				var arr = new GameObject[Math.Max(kv.Value.size, old.Length)];
				Array.Copy(old, arr, old.Length);
				// Only indices with lines are made. The others stay null unless set earlier. For
				// prefabsEngines (size 31), the 25 listed indices are made and 16, 17, 18, 20, 24
				// and 26 stay null.
				foreach (var e in kv.Value.entries)
					if (!arr[e.Key]) arr[e.Key] = Make(owner[1] + "[" + e.Key + "]", e.Value, e.Key);
				// The new array replaces the field even when every element came from the old one.
				f.SetValue(c, arr);
			}
		}

		/// <summary>
		/// A "$name" piece is made on first use within the current Fill and then reused. All 16
		/// room prefabs therefore point at the same Ground, Wall and Door objects.
		/// </summary>
		private static GameObject Piece(string name)
		{
			// The piece is named without its '$' and made as index 0, so "i" values in a piece
			// line would read 0.
			if (!pieces.TryGetValue(name, out GameObject go))
				pieces[name] = go = Make(name.Substring(1), pieceLines[name], 0);
			return go;
		}

		private static GameObject Make(string name, List<Entry> lines, int index)
		{
			var comps = new List<string>();
			// If several lines give a tag, the last one wins.
			string tag = null;
			foreach (Entry entry in lines)
			{
				string root = entry.Root;
				// "engineScript #Engine" yields tag "Engine" and root "engineScript "; Split then
				// drops the blank.
				int hash = root.IndexOf('#');
				if (hash >= 0)
				{
					tag = root.Substring(hash + 1).Trim();
					root = root.Substring(0, hash);
				}
				comps.AddRange(SceneData.Split(root, ','));
			}
			// The object is named after the first component whose type FindType finds with no
			// namespace. Otherwise it takes the field name, as with "prefabs[10]", whose only
			// component is AudioSource.
			string script = comps.FirstOrDefault(c => SceneData.FindType(c) is Type t && t.Namespace == null);
			// Only prefabsGUI elements get RectTransforms on the root and all their children,
			// which keeps them layoutable as UI.
			bool gui = name.StartsWith("prefabsGUI");
			GameObject go = new GameObject(script ?? name);
			// The RectTransform is added before the table's components, which may depend on one.
			if (gui) go.AddComponent<RectTransform>();
			foreach (string c in comps) SceneData.Add(go, c);
			// A line with no '#' leaves the previous tag, or the default if no line gave one.
			if (tag != null) go.tag = tag;
			foreach (Entry entry in lines)
				foreach (string child in SceneData.Split(entry.Children, ','))
				{
					string[] p = child.Split(':');
					// After ':' the components are listed with '+'. ":-" gives none once the '-'
					// is removed. Without ':' the child's last path segment decides, through
					// ByName.
					string[] childComps = p.Length > 1 ? SceneData.Split(p[1].Replace("-", ""), '+') : ByName(p[0].Trim());
					// "roomOptions[0-7]/Text" yields eight paths, one Text under each
					// roomOptions[i].
					foreach (string path in Expand(p[0].Trim()))
					{
						// Child reuses an existing child of that path. So gui_objects[18], listed
						// both with Button and with tooltipScript, carries both.
						GameObject c = Child(go.transform, path, gui);
						foreach (string cc in childComps) SceneData.Add(c, cc);
					}
				}
			foreach (Entry entry in lines)
				foreach (string v in SceneData.Split(entry.Values, ';'))
				{
					// The value starts after the first '='; the index drives any "i" value.
					int eq = v.IndexOf('=');
					SetValue(go, v.Substring(0, eq).Trim(), v.Substring(eq + 1).Trim(), index, gui);
				}
			// Any sprite field still null on the root or its children, inactive ones included,
			// gets a blank sprite. Because this runs after the values, sprites set by "#N" or "@"
			// are kept.
			foreach (MonoBehaviour c in go.GetComponentsInChildren<MonoBehaviour>(true))
				foreach (FieldInfo f in MainBuilder.SerializedFields(c.GetType()))
					if (f.FieldType == typeof(Sprite) && f.GetValue(c) == null)
						f.SetValue(c, MainBuilder.Blank(typeof(Sprite), f.Name));
			// MakeAsset's return value, not go itself, is what gets stored in the field.
			return Engine.MakeAsset(go);
		}

		// "name[0-3]" -> name[0] .. name[3]; "name{1-3}" -> name1 .. name3; anything else as it is.
		private static IEnumerable<string> Expand(string path)
		{
			// Captures the prefix, the bracket kind, the two range bounds and the rest. The rest
			// is expanded again, so several ranges multiply: "a[0-1]/b{1-2}" yields four paths.
			Match m = Regex.Match(path, @"^([^\[{]*)([\[{])(\d+)-(\d+)[\]}](.*)$");
			if (!m.Success) { yield return path; yield break; }
			// Square brackets keep the "[i]" form in the name; braces append the bare number.
			bool brackets = m.Groups[2].Value == "[";
			// Both bounds are inclusive, so "@gui_objects[0-27]" makes 28 names. A start above the
			// end yields nothing.
			for (int i = int.Parse(m.Groups[3].Value); i <= int.Parse(m.Groups[4].Value); i++)
				foreach (string rest in Expand(m.Groups[5].Value))
					yield return m.Groups[1].Value + (brackets ? "[" + i + "]" : i.ToString()) + rest;
		}

		// The component a child's name says it carries (Text_Name: a Text, Image_Logo: an Image).
		private static string[] ByName(string path)
		{
			// Only the last segment counts: "Panel_Stars/1" is judged by "1".
			string name = path.Substring(path.LastIndexOf('/') + 1);
			// Checked by prefix in this order: "Text_Preis" and "TextAmount" get a Text,
			// "ToggleKI" a Toggle, "Slider_Preis" a Slider.
			foreach (string kind in new[] { "Text", "Toggle", "Slider", "Image" })
				if (name.StartsWith(kind)) return new[] { kind };
			// Any other name, such as "S1" or "Panel_Stars", gets an Image.
			return new[] { "Image" };
		}

		// The child at path under root, made (with its parents) if missing.
		private static GameObject Child(Transform root, string path, bool gui)
		{
			// Walks the path one segment at a time from root, creating each missing level.
			Transform t = root;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				// The loop does not stop at the first match, so with duplicate names the last
				// child found is used.
				for (int i = 0; i < t.childCount; i++)
					if (t.GetChild(i).name == part) next = t.GetChild(i);
				if (!next)
				{
					GameObject g = new GameObject(part);
					// A new child gets a RectTransform in a GUI prefab or under a parent that
					// already has one. This keeps UI children under UI parents.
					if (gui || t.GetComponent<RectTransform>()) g.AddComponent<RectTransform>();
					// Passing false keeps the child's local transform at its defaults instead of
					// keeping its world position.
					g.transform.SetParent(t, false);
					next = g.transform;
				}
				t = next;
			}
			return t.gameObject;
		}

		/// <summary>
		/// The value's form decides its kind, checked in this order: index expression, "@"
		/// reference, "$" piece, LayerMask, "#N" blanks, list, then plain value.
		/// </summary>
		private static void SetValue(GameObject go, string field, string value, int index, bool gui)
		{
			// "layer" sets the GameObject's own layer and never looks for a field.
			if (field == "layer")
			{
				go.layer = int.Parse(value);
				return;
			}
			Component owner = null;
			FieldInfo f = null;
			// The first MonoBehaviour on the root with a public instance field of this name
			// receives the value. Built-in components such as BoxCollider are not searched.
			foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour>())
			{
				f = c.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance);
				if (f != null) { owner = c; break; }
			}
			// An unknown field name fails the whole office build with this message.
			if (f == null) throw new ArgumentException(go.name + " has no field " + field);
			Type t = f.FieldType;
			object v;
			// Matches "i", "i+N", "i-N" and "i%N", with the offset applied before the modulo. For
			// engine index 19, "i+1" gives ID=20 and "i%16" gives genre=3.
			Match idx = Regex.Match(value, @"^i([+-]\d+)?(%\d+)?$");
			if (idx.Success)
			{
				int n = index + (idx.Groups[1].Success ? int.Parse(idx.Groups[1].Value) : 0);
				// ChangeType converts the int to the field's type.
				v = Convert.ChangeType(idx.Groups[2].Success ? n % int.Parse(idx.Groups[2].Value.Substring(1)) : n, t);
			}
			else if (value.StartsWith("@"))
			{
				// Each expanded path becomes one child carrying Text, Image and a text mesh.
				// "@balken[0-15]" gives 16 elements.
				if (t.IsArray)
				{
					Array a = Expand(value.Substring(1)).Select(p => Ref(go, p, t.GetElementType(), gui, ArraySet)).ToArray();
					// ToArray gives an object[], so the elements are copied into an array of the
					// field's element type before SetValue.
					Array typed = Array.CreateInstance(t.GetElementType(), a.Length);
					Array.Copy(a, typed, a.Length);
					v = typed;
				}
				else v = Ref(go, value.Substring(1), t, gui, ArraySet);
			}
			else if (value.StartsWith("$"))
				v = Piece(value);
			else if (t == typeof(LayerMask))
				v = (LayerMask)int.Parse(value);
			else if (value.StartsWith("#"))
				v = MainBuilder.Blanks(t.GetElementType(), field, int.Parse(value.Substring(1)));
			else if (t.IsArray)
				v = SceneData.Values(t.GetElementType(), value);
			else
				v = SceneData.Convert(value, t);
			// The value goes to the component found above, not to every component with that field.
			f.SetValue(owner, v);
		}

		/// <summary>
		/// Returns the child at path, created if missing and given comps, in the form the field
		/// needs.
		/// </summary>
		private static object Ref(GameObject go, string path, Type t, bool gui, string[] comps)
		{
			GameObject child = Child(go.transform, path, gui);
			foreach (string c in comps) SceneData.Add(child, c);
			// GameObject and Transform fields get the child directly.
			if (t == typeof(GameObject)) return child;
			if (t == typeof(Transform)) return child.transform;
			// Otherwise the child's component of the field's type is used, or one is added by its
			// type name.
			return child.GetComponent(t) ?? SceneData.Add(child, t.Name);
		}
	}
}
