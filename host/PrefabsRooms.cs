// Scene parts of the rooms and the furniture, as the office scenes held them: the
// room-type buttons of the room menu (menu 1), the category buttons of the furniture menu (menu 2),
// the small buttons on each room's panel (prefabsGUI[5]: rename, demolish, resize, staff, lock,
// pause) and the object that picks up staff, objects and doors with the mouse (grabScript).
// Layers as OfficePrefabs names them: 11 doors, 12 objects; staff on 13.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	internal static class PrefabsRooms
	{
		// The room type each button of the room menu builds: GUI_SelectRoom_Objects[30 + k] builds
		// RoomButtons[k], [47] the console lab (buildRoomScript.GUI_SelectRoom pairs the prices,
		// counts and locks of these buttons with these types).
		private static readonly int[] RoomButtons = { 0, 1, 2, 10, 14, 13, 8, 5, 4, 3, 11, 12, 9, 7, 6 };

		// The furniture categories (buildObjectScript.ButtonSelectTyp 0..15), labelled as the item
		// list's header (buildObjectScript.GUI_BuildObjects_Items): text table and line.
		private static readonly (string table, int id)[] Categories =
		{
			("text", 540), ("text", 541), ("rooms", 1), ("rooms", 14), ("rooms", 13), ("text", 208), ("text", 209),
			("text", 210), ("rooms", 12), ("rooms", 7), ("rooms", 9), ("rooms", 3), ("rooms", 11), ("rooms", 6),
			("rooms", 8), ("rooms", 15),
		};

		// roomButton.gui_objects[17..22] and the roomRenameButton flag each sets
		// (roomButton.EnableSmallRoomOption).
		private static readonly string[] SmallOptions = { "rename", "abreissen", "resize", "personal", "lock", "pause" };

		public const int StaffLayer = 13;

		public static void Build(GameObject main)
		{
			var brS = main.GetComponent<buildRoomScript>();
			for (int k = 0; k <= RoomButtons.Length; k++)
			{
				int typ = k < RoomButtons.Length ? RoomButtons[k] : 15;
				GameObject b = brS.GUI_SelectRoom_Objects[k < RoomButtons.Length ? 30 + k : 47];
				Label(b, "rooms", typ);
				b.GetComponent<Button>().onClick.AddListener(() => brS.ButtonRoom(typ));
			}

			var boS = main.GetComponent<buildObjectScript>();
			GameObject window = GameObject.Find("WINDOW_GUI_BuildObjects");
			for (int i = 0; i < Categories.Length; i++)
			{
				int cat = i;
				GameObject b = MainBuilder.Ui("Category_" + i, window ? window.transform : null, "Button", "Text");
				Label(b, Categories[i].table, Categories[i].id);
				b.GetComponent<Button>().onClick.AddListener(() => boS.ButtonSelectTyp(cat));
			}

			GameObject panel = main.GetComponent<mainScript>().prefabsGUI[5];
			for (int k = 0; k < SmallOptions.Length; k++)
			{
				GameObject b = panel.transform.Find("gui_objects[" + (17 + k) + "]").gameObject;
				Component c = SceneData.Add(b, "roomRenameButton");
				c.GetType().GetField(SmallOptions[k], BindingFlags.Public | BindingFlags.Instance).SetValue(c, true);
			}

			var grab = (grabScript)SceneData.Add(new GameObject("Grab"), "grabScript");
			grab.layerMaskCharacters = 1 << StaffLayer;
			grab.layerMaskObjects = 1 << 12;
			grab.layerMaskDoor = 1 << 11;
		}

		private static void Label(GameObject b, string table, int id)
		{
			var st = (setTextScript)SceneData.Add(b, "setTextScript");
			st.textArray = table;
			st.textID = id;
		}
	}
}
