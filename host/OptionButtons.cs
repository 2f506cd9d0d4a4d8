// Scene part for the option buttons of the windows for staff groups, training, the wizard's
// languages and remaster names, released games, polish, marketing, fan campaigns, consoles and the
// all-time charts (not engine): in the engine's scene each option of such a window is a button that
// calls the script's Button...(i) with its index and shows the option's name from a text table
// (setTextScript's tables; the language names, which it has no table for, through TableLabel).
// Where the code colours, greys out or hides an element of the window's UI array for an option,
// that element is the button; else the button is made in the window.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	internal static class OptionButtons
	{
		// "component.array indices | component.Method arguments | table ids": the elements are the
		// buttons; "window | component.Method arguments | table ids": one new button per id in the
		// window. Lists: "0-5", "39,40" or "12*930" (12 times 930); the k-th button passes the k-th
		// argument. A table name ending in "#" adds the argument after the label (the group number).
		private const string Table = @"
neuesPersonalScript.GUI_PersonalGroups_Objects 7-18 | neuesPersonalScript.SelectGroup 1-12 | text# 12*930
interfaceScript.personal_Objects 21 | logicScript.CharacterEntlassen | text 931
trainingScript.GUI_SelectTraining_Objects 45-59 | trainingScript.ButtonTraining 0-14 | training 0-14
newGameScript.GUI_NewGame_Seite4_Objects 11-20 | newGameScript.Button_SetSprache 0-9 | sprache 0-9
newGameScript.GUI_MMO_Seite2_Objects 11-20 | newGameScript.Button_SetSprache 0-9 | sprache 0-9
newGameScript.GUI_NewGame_Seite1_Objects 32-35 | newGameScript.SetRemasterName 0-3 | text 731-734
newGameScript.GUI_SelectAddon_Objects 0-7 | newGameScript.GUI_SelectAddon_Button 0-7 | addons 0-7
GUI_Lokalisierung | newGameScript.GUI_Lokalisierung_Button 0-9 | sprache 0-9
GUI_MMO_Seite1 | newGameScript.ButtonAddon 0-5 | addonsMMO 0-5
GUI_F2P | f2pScript.ButtonActivateFeature 0-5 | f2p 0-5
alphaTestScript.GUI_SelectGameplayVerbessern_Objects 15-20 | alphaTestScript.ButtonGameplay 0-5 | impGameplay 0-5
soundstudioScript.GUI_SelectSoundVerbessern_Objects 15-20 | soundstudioScript.ButtonSound 0-5 | impSound 0-5
grafikstudioScript.GUI_SelectGrafikVerbessern_Objects 15-20 | grafikstudioScript.ButtonGrafik 0-5 | impGrafik 0-5
motionCaptureScript.GUI_MotionCapture_Objects 0-5 | motionCaptureScript.ButtonMotionCapture 0-5 | impMotion 0-5
motionCaptureScript.GUI_MotionCapture_Objects 39,40 | motionCaptureScript.ButtonNothing 0,1 | text 943,943
GUI_SelectMarketing | marketingScript.ButtonMarketing 0-5 | marketing 0-5
GUI_Marketing_Konsolen | marketingScript.ButtonMarketing 0-5 | marketing 0-5
GUI_SelectFanAktion | supportScript.ButtonFankampagne 0-5 | fanAktion 0-5
GUI_NeueKonsole | konsolenEntwicklungScript.SetKonsolenFarbe 0-4 | text 945-949
statistikScript.GUI_AllTimeCharts_Objects 1 | statistikScript.SetFilterAllTimeCharts 0 | text 168
statistikScript.GUI_AllTimeCharts_Objects 2-3 | statistikScript.SetFilterAllTimeCharts 1-2 | gameTyp 0-1
statistikScript.GUI_AllTimeCharts_Objects 4-7 | statistikScript.SetFilterAllTimeCharts 3-6 | text 424,423,731,547
interfaceScript.interface_Objects 82 | interfaceScript.SwitchKonsole | text 944
";

		public static void Wire(GameObject main)
		{
			Transform[] all = main.GetComponentsInChildren<Transform>(true);
			var tS = main.GetComponent<textScript>();
			foreach (string line in SceneData.Lines(Table))
			{
				string[][] p = line.Split('|').Select(s => SceneData.Split(s, ' ')).ToArray();
				string[] call = p[1][0].Split('.');
				Component target = main.GetComponent(SceneData.FindType(call[0]));
				List<string> args = p[1].Length > 1 ? List(p[1][1]) : null, ids = List(p[2][1]);
				for (int k = 0; k < ids.Count; k++)
				{
					GameObject b;
					if (p[0].Length > 1)
					{
						string[] f = p[0][0].Split('.');
						Component c = main.GetComponent(SceneData.FindType(f[0]));
						b = ((GameObject[])c.GetType().GetField(f[1]).GetValue(c))[int.Parse(List(p[0][1])[k])];
					}
					else
						b = MainBuilder.Ui(p[0][0] + "(" + k + ")", all.First(t => t.name == "WINDOW_" + p[0][0]), "Button", "Text");
					string arg = args?[k], table = p[2][0].TrimEnd('#');
					if (table == "sprache") { var l = b.AddComponent<TableLabel>(); l.tS = tS; l.id = int.Parse(ids[k]); }
					else { var st = b.AddComponent<setTextScript>(); st.textArray = table; st.textID = int.Parse(ids[k]); }
					if (table != p[2][0]) MainBuilder.Ui("Text_Num", b.transform, "Text").GetComponent<Text>().text = arg;
					b.GetComponent<Button>().onClick.AddListener(() => Commands.Call(target, call[1], arg));
				}
			}
		}

		// "0-5,9" -> 0 1 2 3 4 5 9; "3*7" -> 7 7 7
		private static List<string> List(string s)
		{
			var r = new List<string>();
			foreach (string part in s.Split(','))
			{
				string[] times = part.Split('*');
				if (times.Length == 2) r.AddRange(Enumerable.Repeat(times[1], int.Parse(times[0])));
				else r.AddRange(SceneData.Indices(part).Select(i => i.ToString()));
			}
			return r;
		}
	}

	// A button's label from textScript.sprache (the language names), read at Awake and each frame
	// as setTextScript reads its tables.
	public class TableLabel : MonoBehaviour
	{
		public textScript tS;
		public int id;

		public void Awake()
		{
			Update();
		}

		public void Update()
		{
			if (tS && tS.sprache != null && id < tS.sprache.Length) GetComponent<Text>().text = tS.sprache[id];
		}
	}
}
