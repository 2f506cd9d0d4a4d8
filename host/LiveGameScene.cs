// Scene part for work on released games (not engine): what the engine's scene held in the windows
// for released games beyond blank UI objects. The budget release's name field
// (gameMenuScripts.GUI_VeroeffentlichungsDatumBudget_objects[3]) starts with "---", the mark the
// code replaces with the game's name when the window opens and puts back on confirm. The box
// window's price slider (GUI_Packung_Objects[7]) starts at the game's default price, 19.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	internal static class LiveGameScene
	{
		public static void Wire(GameObject main)
		{
			var gmS = main.GetComponent<gameMenuScripts>();
			if (!gmS || gmS.GUI_VeroeffentlichungsDatumBudget_objects == null || gmS.GUI_VeroeffentlichungsDatumBudget_objects.Length < 4) return;
			InputField name = gmS.GUI_VeroeffentlichungsDatumBudget_objects[3].GetComponent<InputField>();
			if (name) name.text = "---";
			gmS.GUI_Packung_Objects[7].GetComponent<Slider>().value = 19;
		}
	}
}
