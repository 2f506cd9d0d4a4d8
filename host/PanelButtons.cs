// Scene part for the buttons of issue 17 (not engine; jobs J6, J13-J15, J17, J18, J23): in the engine's
// scene these buttons are elements of a UI array that the code colours, greys out or switches on (the
// staff groups, the hover panel's fire button, the training courses, the wizard's languages, the
// remaster names), so here each element takes the click and a label. Also the unlock list's rows in
// interface_Objects[17] (itemUnlock id 0-20) and the room panel's release button (prefabsGUI[5]'s
// workGame[11], which roomScript switches on when a held-back game is finished).
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	internal static class PanelButtons
	{
		// "component.array first-last | component.Method | first argument | label": element first+k
		// calls Method(argument + k). Label: "table:id" the line id (+k with "+") of that text table
		// of textScript; "#" after it adds the argument, as the group number.
		private const string Table = @"
neuesPersonalScript.GUI_PersonalGroups_Objects 7-18 | neuesPersonalScript.SelectGroup | 1 | text:930 #
interfaceScript.personal_Objects 21-21 | logicScript.CharacterEntlassen | | text:931
trainingScript.GUI_SelectTraining_Objects 45-59 | trainingScript.ButtonTraining | 0 | training:0+
newGameScript.GUI_NewGame_Seite4_Objects 11-20 | newGameScript.Button_SetSprache | 0 | sprache:0+
newGameScript.GUI_MMO_Seite2_Objects 11-20 | newGameScript.Button_SetSprache | 0 | sprache:0+
newGameScript.GUI_NewGame_Seite1_Objects 32-35 | newGameScript.SetRemasterName | 0 | text:731+
";

		public const int Unlocks = 21, ReleaseLabel = 932;

		public static void Wire(GameObject main)
		{
			foreach (string line in SceneData.Lines(Table))
			{
				string[] p = line.Split('|').Select(x => x.Trim()).ToArray();
				string[] array = SceneData.Split(p[0], ' '), field = array[0].Split('.'), method = p[1].Split('.');
				string[] range = array[1].Split('-'), label = p[3].Split(' ')[0].Split(':');
				Component owner = main.GetComponent(SceneData.FindType(field[0]));
				Component target = main.GetComponent(SceneData.FindType(method[0]));
				var elements = (GameObject[])owner.GetType().GetField(field[1]).GetValue(owner);
				for (int i = int.Parse(range[0]), k = 0; i <= int.Parse(range[1]); i++, k++)
				{
					string arg = p[2].Length > 0 ? (int.Parse(p[2]) + k).ToString() : null;
					int id = int.Parse(label[1].TrimEnd('+')) + (label[1].EndsWith("+") ? k : 0);
					Label(elements[i], label[0], id);
					if (p[3].EndsWith("#")) MainBuilder.Ui("Text_Num", elements[i].transform, "Text").GetComponent<Text>().text = arg;
					elements[i].GetComponent<Button>().onClick.AddListener(() => Commands.Call(target, method[1], arg));
				}
			}

			var ifS = main.GetComponent<interfaceScript>();
			for (int id = 0; id < Unlocks; id++)
			{
				GameObject row = MainBuilder.Ui("itemUnlock_" + id, ifS.interface_Objects[17].transform, "Image");
				var item = row.AddComponent<itemUnlock>();
				item.id = id;
				item.image = MainBuilder.Ui("Image", row.transform, "Image");
				item.textTitle = MainBuilder.Ui("Text_Title", row.transform, "Text");
				item.textShort = MainBuilder.Ui("Text_Short", row.transform, "Text");
				item.iconTrue = (Sprite)MainBuilder.Blank(typeof(Sprite), "iconTrue");
				item.iconFalse = (Sprite)MainBuilder.Blank(typeof(Sprite), "iconFalse");
			}

			GameObject[] gui = main.GetComponent<mainScript>().prefabsGUI;
			Transform release = gui.Length > 5 && gui[5] ? gui[5].transform.Find("workGame[11]") : null;
			if (!release) return;
			release.gameObject.AddComponent<Button>();
			release.gameObject.AddComponent<setTextScript>().textID = ReleaseLabel;
			var click = release.gameObject.AddComponent<PersistentClick>();
			click.component = "roomButton";
			click.method = "ButtonSpielVeroeffentlichen";
		}

		// The game's own label script where it reads the table, else the host's (no setTextScript case
		// reads the language names).
		private static void Label(GameObject element, string table, int id)
		{
			if (table == "sprache")
			{
				element.AddComponent<SpracheLabel>().id = id;
				return;
			}
			var st = element.AddComponent<setTextScript>();
			st.textArray = table;
			st.textID = id;
		}
	}

	// Shows the language name textScript.sprache[id] (Languages_<language>.txt) on its object's text.
	public class SpracheLabel : MonoBehaviour
	{
		public int id;

		public void Update()
		{
			GameObject main = GameObject.Find("Main");
			textScript tS_ = main ? main.GetComponent<textScript>() : null;
			if (tS_ && tS_.sprache != null && tS_.sprache[id] != null) GetComponent<Text>().text = tS_.sprache[id];
		}
	}
}
