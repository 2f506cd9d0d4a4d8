// Builds the Main object every scene with the game's managers has (the title scene and the offices):
// the 36 manager components, the canvases with the windows (one per menu state handler, holding
// that handler's UI array and its buttons), and every inspector field from the scene tables.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	internal sealed class MainBuilder
	{
		// In the order mainScript.Start fetches them; mainScript's
		// Start runs last (Scenes sets the execution order).
		public static readonly string[] Components =
		{
			"mainScript", "textScript", "loadTextFiles", "forschungScript", "logicScript",
			"buildObjectScript", "buildRoomScript", "eventScript", "monatsScript", "bueroScript", "saveScript",
			"freischaltungScript", "guiScript", "newGameScript", "neuesPersonalScript", "neueEngineScript",
			"statistikScript", "interfaceScript", "produktionScript", "supportScript", "immobilienScript",
			"trainingScript", "marketingScript", "lagerraumScript", "awardsScript", "mmoScript", "messeScript",
			"alphaTestScript", "soundstudioScript", "grafikstudioScript", "tutorialScript", "startmenuScript",
			"gameMenuScripts", "motionCaptureScript", "konsolenEntwicklungScript", "f2pScript",
		};

		// What a blank UI object of an inspector array carries.
		private static readonly string[] UiSet =
		{
			"Text", "Image", "Button", "Toggle", "Slider", "InputField", "Scrollbar", "Animation",
			"TextMeshProUGUI", "CanvasGroup",
		};

		// Languages whose texts may ship: folder under data/Text, value of mainScript.sprache, label.
		private static readonly (string code, int sprache, string label)[] Languages =
		{
			("EN", 0, "English"), ("GER", 1, "Deutsch"), ("IT", 2, "Italiano"), ("TU", 3, "Türkçe"),
			("FR", 4, "Français"), ("CZ", 5, "Čeština"), ("PL", 6, "Polski"), ("RU", 7, "Русский"),
			("PT", 8, "Português"), ("JA", 9, "日本語"), ("ES", 10, "Español"), ("CN", 11, "简体中文"),
			("HU", 12, "Magyar"), ("NL", 13, "Nederlands"), ("KO", 14, "한국어"), ("BR", 15, "Português (Brasil)"),
			("CT", 16, "繁體中文"), ("BG", 17, "Български"),
		};

		public GameObject Main;
		public Transform CanvasUI, Hud;
		private readonly bool game;
		private readonly Dictionary<string, Transform> windows = new Dictionary<string, Transform>();

		private MainBuilder(bool gameScene)
		{
			game = gameScene;
		}

		public static GameObject Build(bool gameScene)
		{
			var b = new MainBuilder(gameScene);
			b.Run();
			return b.Main;
		}

		private void Run()
		{
			Main = new GameObject("Main");
			foreach (string name in Components) SceneData.Add(Main, name);

			var ms = Main.GetComponent<mainScript>();
			ms.myCanvas_ = Canvas("Canvas");
			ms.CanvasRoomButtons_ = Canvas("CanvasRoomButtons");
			ms.CanvasUI = Canvas("CanvasUI");
			ms.CanvasTooltip = Canvas("CanvasTooltip");
			CanvasUI = ms.CanvasUI.transform;
			ms.menuAktiv = Ui("menuAktiv", CanvasUI);
			ms.menuInactiv = Ui("menuInactiv", CanvasUI);
			ms.tooltipMain = Ui("tooltipMain", ms.CanvasTooltip.transform, "Image");
			ms.tooltipText = Ui("tooltipText", ms.tooltipMain.transform, "Text");
			Hud = Ui("InGameUI", CanvasUI).transform;

			// One window per refresh handler (and the title), its buttons first.
			foreach (var kv in SceneData.States)
			{
				string owner = kv.Key.Substring(0, kv.Key.IndexOf('.'));
				if (!Main.GetComponent(SceneData.FindType(owner))) continue;
				string handler = kv.Key.Substring(owner.Length + 1);
				GameObject w = Ui("WINDOW_" + handler, CanvasUI);
				w.AddComponent<MenuWindow>().states = kv.Value;
				windows[kv.Key] = w.transform;
				if (!windows.ContainsKey(handler)) windows[handler] = w.transform;
			}
			foreach (var kv in SceneData.Buttons)
			{
				string owner = kv.Key.Substring(0, kv.Key.IndexOf('.'));
				string handler = kv.Key.Substring(owner.Length + 1);
				Component target = Main.GetComponent(SceneData.FindType(owner));
				if (!target) continue;
				Transform parent = windows.TryGetValue(kv.Key, out Transform w) ? w : Hud;
				foreach (string arg in kv.Value)
				{
					if (!SceneData.Labels.TryGetValue(handler + "(" + arg + ")", out int textId))
						SceneData.Labels.TryGetValue("*(" + arg + ")", out textId);
					Button(handler + "(" + arg + ")", parent, textId > 0 ? "t" + textId : arg, target, handler, arg);
				}
			}
			foreach (string[] e in SceneData.ExtraButtons)
			{
				string[] cm = e[3].Split('.');
				Button(e[0] + "(" + e[1] + ")", Window(e[0]), e[2], Main.GetComponent(SceneData.FindType(cm[0])), cm[1], e[4]);
			}
			SceneButtons();
			CancelButtons();

			foreach (MonoBehaviour c in Main.GetComponents<MonoBehaviour>()) Fill(c);
			OfficePrefabs.Fill(Main, game);
			foreach (string line in SceneData.Lines(SceneValues.Groups))
			{
				string[] p = SceneData.Split(line, ' ');
				Named(p[0]).transform.SetParent(Named(p[1]).transform, false);
			}
			StaffScene.Wire(Main);
			WorldScene.Wire(Main);
			LiveGameScene.Wire(Main);
			PanelButtons.Wire(Main);
			OptionButtons.Wire(Main);
			Hud.gameObject.SetActive(game);
		}

		// Buttons and texts of the windows that the scripts find by name or that carry their own script.
		private void SceneButtons()
		{
			Ui("CreditsText", Window("GUI_Options_Credits"), "Text");

			foreach (var lang in Languages)
			{
				if (!Directory.Exists(Path.Combine(Application.dataPath, "Text", lang.code))) continue;
				GameObject b = Ui("Language_" + lang.code, Window("GUI_Options_Language"), "Button", "Text");
				b.GetComponent<Text>().text = lang.label;
				((languageButton)SceneData.Add(b, "languageButton")).sprache = lang.sprache;
			}

			for (int i = 0; i < 14; i++)
			{
				GameObject b = Ui("Country_" + i, Window("GUI_Spielstart_Firmenstandort"), "Button");
				((countryButton)SceneData.Add(b, "countryButton")).country = i;
				Ui("Text_Country", b.transform, "Text");
				Ui("Image_Genre", b.transform, "Image", "tooltipScript");
			}

			foreach (var (window, script) in new[] { ("GUI_Load_Game", "loadgameButton"), ("GUI_Save_Game", "savegameButton") })
				for (int i = 0; i < 12; i++)
				{
					GameObject b = Ui(script + "_" + i, Window(window), "Button", "Image");
					Component slotButton = SceneData.Add(b, script);
					slotButton.GetType().GetField("slot").SetValue(slotButton, i);
					foreach (string child in new[] { "Text_Savegame", "Text_Savename", "Text_Savedate" })
						Ui(child, b.transform, "Text");
					GameObject d = Ui("deleteSaveButton_" + script + "_" + i, Window(window), "Button", "Text");
					d.GetComponent<Text>().text = "X";
					((deleteSaveButton)SceneData.Add(d, "deleteSaveButton")).slot = i;
				}
		}

		// Each window's own cancel button carries a cancelScript: Escape presses it while the window shows.
		private void CancelButtons()
		{
			foreach (Transform w in windows.Values.Distinct())
			{
				Transform cancel = new[] { "CANCEL", "CLOSE", "BACK", "EXIT", "NEIN" }
					.Select(arg => w.Cast<Transform>().FirstOrDefault(b => b.name.EndsWith("(" + arg + ")")))
					.FirstOrDefault(b => b);
				if (!cancel) continue;
				w.gameObject.AddComponent<CanvasGroup>();
				cancel.gameObject.AddComponent<cancelScript>().buttonToInvoke = cancel.gameObject;
			}
		}

		// An object made under Main, by name (the first of that name).
		private GameObject Named(string name)
		{
			return Main.GetComponentsInChildren<Transform>(true).First(t => t.name == name).gameObject;
		}

		private Transform Window(string handler)
		{
			return windows.TryGetValue(handler, out Transform w) ? w : Hud;
		}

		private GameObject Canvas(string name)
		{
			GameObject c = Ui(name, Main.transform, "CanvasScaler");
			return c;
		}

		// A UI object under parent carrying the named components (RectTransform always).
		public static GameObject Ui(string name, Transform parent, params string[] components)
		{
			GameObject go = new GameObject(name);
			if (!go.GetComponent<RectTransform>()) go.AddComponent<RectTransform>();
			if (parent) go.transform.SetParent(parent, false);
			foreach (string c in components) SceneData.Add(go, c);
			return go;
		}

		// A scene button whose click calls target.method(arg), as a persistent onClick listener of
		// the engine's scene does. label: a data text as "t<id>", or literal text.
		private static GameObject Button(string name, Transform parent, string label, Component target, string method, string arg)
		{
			GameObject go = Ui(name, parent, "Button", "Text");
			if (label.Length > 1 && label[0] == 't' && char.IsDigit(label[1]))
			{
				var st = go.AddComponent<setTextScript>();
				st.textID = int.Parse(label.Substring(1));
			}
			else go.GetComponent<Text>().text = label;
			go.GetComponent<Button>().onClick.AddListener(() => Commands.Call(target, method, arg.Length > 0 ? arg : null));
			return go;
		}

		// Sets each inspector field of a Main component from the scene tables.
		private void Fill(MonoBehaviour c)
		{
			string owner = c.GetType().Name;
			foreach (FieldInfo f in SerializedFields(c.GetType()))
			{
				string key = owner + "." + f.Name;
				if (SceneData.UiArrays.TryGetValue(key, out int max) && f.FieldType == typeof(GameObject[]))
				{
					var arr = new GameObject[max + 1];
					Transform parent = WindowForField(owner, f.Name);
					SceneData.Extras.TryGetValue(key, out var extras);
					for (int i = 0; i <= max; i++)
					{
						List<string> more = null;
						extras?.TryGetValue(i, out more);
						arr[i] = Ui(f.Name + "[" + i + "]", parent, UiSet.Concat(more ?? new List<string>()).ToArray());
					}
					f.SetValue(c, arr);
				}
				else if (SceneData.Singles.TryGetValue(key, out string[] single))
					f.SetValue(c, Ui(f.Name, Window(single[0]), single[1] == "-" ? new string[0] : single[1].Split(',')));
				else if (SceneData.Config.TryGetValue(key, out string values))
					f.SetValue(c, f.FieldType.IsArray ? SceneData.Values(f.FieldType.GetElementType(), values) : SceneData.Convert(values, f.FieldType));
				else if (SceneData.Assets.TryGetValue(key, out int size))
					f.SetValue(c, f.FieldType.IsArray ? Blanks(f.FieldType.GetElementType(), f.Name, size) : Blank(f.FieldType, f.Name));
				else if (!Prefabs.Fill(c, f))
					SetDefault(c, f);
			}
		}

		// The window that holds an array named after its handler (GUI_X_Objects -> GUI_X or GUI_X_Window);
		// else the bars.
		private Transform WindowForField(string owner, string field)
		{
			string handler = Regex.Replace(field, "_(Objects|Object|objects)$", "");
			return windows.TryGetValue(owner + "." + handler, out Transform w) || windows.TryGetValue(owner + "." + handler + "_Window", out w) ? w : Hud;
		}

		// The fields the engine would serialize: public, not static, not [NonSerialized].
		public static IEnumerable<FieldInfo> SerializedFields(Type t)
		{
			return t.GetFields(BindingFlags.Public | BindingFlags.Instance)
				.Where(f => !f.IsNotSerialized && !f.IsInitOnly && f.DeclaringType.Namespace == null);
		}

		// The engine's rule for what a scene leaves unset: an empty array, an empty string (U1).
		public static void SetDefault(object c, FieldInfo f)
		{
			if (f.GetValue(c) != null) return;
			if (f.FieldType.IsArray && f.FieldType.GetArrayRank() == 1)
				f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			else if (f.FieldType == typeof(string))
				f.SetValue(c, "");
		}

		public static void SetDefaults(Component c)
		{
			foreach (FieldInfo f in SerializedFields(c.GetType())) SetDefault(c, f);
		}

		public static Array Blanks(Type elem, string name, int n)
		{
			Array a = Array.CreateInstance(elem, n);
			for (int i = 0; i < n; i++) a.SetValue(Blank(elem, name + "[" + i + "]"), i);
			return a;
		}

		// A blank asset: a 1x1 sprite, white colour, an empty material, sound or texture.
		public static object Blank(Type t, string name)
		{
			object o;
			if (t == typeof(Sprite)) o = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
			else if (t == typeof(Color)) return Color.white;
			else if (t == typeof(Material)) o = new Material((Shader)null);
			else if (t == typeof(Texture2D)) o = new Texture2D(1, 1);
			else o = Activator.CreateInstance(t, true);
			if (o is UnityEngine.Object uo) uo.name = name;
			return o;
		}
	}
}
