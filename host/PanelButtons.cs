// Scene part for the unlock list and the release button (not engine): the unlock list's
// rows in interface_Objects[17] (itemUnlock id 0-20) and the room panel's release button
// (prefabsGUI[5]'s workGame[11], which roomScript switches on when a held-back game is finished).
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	internal static class PanelButtons
	{
		public const int Unlocks = 21, ReleaseLabel = 932;

		public static void Wire(GameObject main)
		{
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
	}
}
