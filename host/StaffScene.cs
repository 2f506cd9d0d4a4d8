// Scene part for the staff windows (not engine): in the engine's scene the hire and fire buttons are
// themselves elements of their window's UI array, so the code's Button.interactable on that element
// (an applicant asking for more than the office quality, the founder who cannot be fired; also the
// bankrupt company's shares and the fair's second and third game and console slots) is what the
// user meets. Here the element takes over the click and label of the handler's button, which goes.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	internal static class StaffScene
	{
		// "handler's button   element that is that button"
		private const string ElementButtons = @"
GUI_Personal_Information_Einstellen(EINSTELLEN) GUI_Personal_Information_Einstellen_Objects[21]
GUI_Personal_Information(ENTLASSEN) GUI_Personal_Information_Objects[22]
GUI_Bankkrott(AKTIEN) GUI_Bankkrott_Objects[0]
GUI_GameAwards_Games(G2) GUI_GameAwards_Games_Objects[4]
GUI_GameAwards_Games(G3) GUI_GameAwards_Games_Objects[5]
GUI_GameAwards_Games(K1) GUI_GameAwards_Games_Objects[7]
";

		public static void Wire(GameObject main)
		{
			Transform[] all = main.GetComponentsInChildren<Transform>(true);
			foreach (string line in SceneData.Lines(ElementButtons))
			{
				string[] p = SceneData.Split(line, ' ');
				GameObject button = Named(all, p[0]), element = Named(all, p[1]);
				if (!button || !element) continue;
				element.GetComponent<Button>().onClick = button.GetComponent<Button>().onClick;
				setTextScript label = button.GetComponent<setTextScript>();
				if (label) element.AddComponent<setTextScript>().textID = label.textID;
				else element.GetComponent<Text>().text = button.GetComponent<Text>().text;
				button.transform.SetParent(null, false);
				Object.Destroy(button);
			}
		}

		private static GameObject Named(Transform[] all, string name)
		{
			foreach (Transform t in all)
				if (t.name == name) return t.gameObject;
			return null;
		}
	}
}
