// The office scenes "scene001".."scene012": what the engine's scene files held, built in code
// Each office has Main (MainBuilder in game mode), the named
// objects of every scene, the floor (tiles tagged Ground on the ground layer, under GroundBase), the
// outer walls (tagged Wall, inside 0..199), SPAWNPOINT, the camera's own script, the music, and the
// publishers. No art: the objects are blank placeholders.
using UnityEngine;

namespace Host
{
	internal static class Offices
	{
		// The offices in the order of immobilienScript.selectedImmobilie (immobilienScript.cs:260-270):
		// 0 is the garage "scene002", 1 "scene001", then "scene003".."scene012". Each is larger than
		// the one before: width 12 + 4·k, depth 10 + 2·k cells, from cell (1, 1) (cell 0,0 cannot
		// start a room, buildRoomScript.cs:766).
		public static readonly string[] Names =
		{
			"scene002", "scene001", "scene003", "scene004", "scene005", "scene006",
			"scene007", "scene008", "scene009", "scene010", "scene011", "scene012",
		};

		public const int GroundLayer = 8;

		// The publishers of every office: "ID bmpLogoID marktDominanz anteil mindestSpielspass"
		// (publisherScript; names come from Publisher_EN by ID, logos from Logos/pl_<bmpLogoID>.png).
		private const string Publishers = @"
1 1 0.9 10 20
2 2 0.8 12 30
3 3 0.7 14 40
4 4 0.6 16 50
5 5 0.5 18 55
6 6 0.4 20 60
7 7 0.3 22 65
8 8 0.2 25 70
";

		// The layer masks the office's Main holds: "component.field layers" (OfficePrefabs names the
		// layers: 8 free floor, 9 walls, 10 room floors, 11 doors, 12 objects).
		private const string Masks = @"
buildRoomScript.layerMaskGround 8
buildRoomScript.layerMaskSetDoor 9
mainScript.layerMaskDropCharacters 8,10
";

		public static void Register()
		{
			for (int k = 0; k < Names.Length; k++)
			{
				int office = k;
				Engine.SceneBuilders[Names[k]] = () => Build(office);
			}
		}

		public static int Width(int k) { return 12 + 4 * k; }
		public static int Depth(int k) { return 10 + 2 * k; }

		private static void Build(int k)
		{
			Scenes.BuildNamedObjects();
			GameObject.Find("Camera").AddComponent<cameraScript>();
			GameObject music = new GameObject("Music");
			music.AddComponent<AudioSource>();
			music.AddComponent<musicScript>().musicList = new[] { new AudioClip { name = "music" } };

			int w = Width(k), d = Depth(k);
			Transform groundBase = new GameObject("GroundBase").transform;
			for (int x = 1; x <= w; x++)
				for (int z = 1; z <= d; z++)
				{
					GameObject tile = new GameObject("ground");
					tile.tag = "Ground";
					tile.layer = GroundLayer;
					tile.transform.SetParent(groundBase, false);
					tile.transform.position = new Vector3(x, 0, z);
					tile.transform.rotation = Quaternion.Euler(270, 0, 0);
					tile.AddComponent<BoxCollider>();
				}
			// The outer walls: one piece a cell around the floor.
			for (int x = 0; x <= w + 1; x++)
			{
				Wall(x, 0);
				Wall(x, d + 1);
			}
			for (int z = 1; z <= d; z++)
			{
				Wall(0, z);
				Wall(w + 1, z);
			}
			new GameObject("SPAWNPOINT").transform.position = new Vector3(2, 0, 2);

			foreach (string line in SceneData.Lines(Publishers))
			{
				string[] p = SceneData.Split(line, ' ');
				GameObject go = new GameObject("PUBLISHER_" + p[0]);
				go.tag = "Publisher";
				var pub = (publisherScript)SceneData.Add(go, "publisherScript");
				pub.ID = int.Parse(p[0]);
				pub.bmpLogoID = int.Parse(p[1]);
				pub.marktDominanz = (float)SceneData.Convert(p[2], typeof(float));
				pub.anteil = (float)SceneData.Convert(p[3], typeof(float));
				pub.mindestSpielspass = int.Parse(p[4]);
			}

			GameObject main = MainBuilder.Build(true);
			PropertyButtons();
			PrefabsRooms.Build(main);
			foreach (string line in SceneData.Lines(Masks))
			{
				string[] p = SceneData.Split(line, ' ');
				string[] owner = p[0].Split('.');
				Component c = main.GetComponent(SceneData.FindType(owner[0]));
				int mask = 0;
				foreach (int layer in SceneData.Indices(p[1])) mask |= 1 << layer;
				c.GetType().GetField(owner[1]).SetValue(c, (LayerMask)mask);
			}
		}

		// The property list (menu 55): one immobilienButton a building, with its picture, name, price
		// and rent (immobilienButton.objects[0..3]).
		private static void PropertyButtons()
		{
			GameObject window = GameObject.Find("WINDOW_GUI_SelectImmobilie");
			if (!window) return;
			for (int i = 0; i < Names.Length; i++)
			{
				GameObject b = MainBuilder.Ui("Property_" + i, window.transform, "Button", "Image");
				var button = (immobilienButton)SceneData.Add(b, "immobilienButton");
				button.immobilie = i;
				button.objects = new[]
				{
					b, MainBuilder.Ui("Text_Name", b.transform, "Text"), MainBuilder.Ui("Text_Preis", b.transform, "Text"),
					MainBuilder.Ui("Text_Miete", b.transform, "Text"),
				};
			}
		}

		private static void Wall(int x, int z)
		{
			GameObject wall = new GameObject("wall");
			wall.tag = "Wall";
			wall.transform.position = new Vector3(x, 0, z);
		}
	}
}
