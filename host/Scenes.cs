// The scene builders: what the engine's scene files held, built in code. The splash scene holds the
// object with splashScript (it loads "sceneMain" by itself); "sceneMain" holds Main (title and start
// menus) and the named objects the scripts look up. The offices ("scene001".."scene012") reuse
// MainBuilder and NamedObjects.
using UnityEngine;

namespace Host
{
	internal static class Scenes
	{
		public const string Splash = "splash";

		// Named objects of every scene with Main: "name: components" (type names, - = none).
		private const string NamedObjects = @"
EventSystem: EventSystem
Camera: Camera, Blur, AmplifyColorEffect
CameraOutline: Camera, ColorCorrectionCurves
SoundProduktion: AudioSource
SoundArcade: AudioSource
SoundDrink: AudioSource
SoundWC: AudioSource
SoundGamePoint: AudioSource
SoundBug: AudioSource
Blob: AudioSource
SoundBuild: AudioSource
SoundCoin: AudioSource
SoundFanfare: AudioSource
SoundFreischaltung: AudioSource
SoundGameRemove: AudioSource
SoundGrabChar: AudioSource
SoundMitarbeiterHinweis: AudioSource
SoundNachricht: AudioSource
SoundRemoveRoom: AudioSource
SoundXP: AudioSource
StormRain_AudioSource: AudioSource
DAX_Rain_Storm(mobile): -
DAX_SoftSnow: -
Background_MGT: MeshRenderer
SunlightNoShadow: Light
";

		public static void Register()
		{
			Engine.SceneBuilders[Splash] = () => new GameObject("Splash").AddComponent<splashScript>();
			Engine.SceneBuilders["sceneMain"] = BuildMenu;
			Offices.Register();
			// The engine's script execution order: mainScript after the other components on Main, the
			// cancel buttons last (a window that Escape closes does not open the options in that frame).
			Engine.ExecutionOrder[typeof(mainScript)] = 1000;
			Engine.ExecutionOrder[typeof(cancelScript)] = 1001;
			foreach (string line in SceneData.Lines(SceneValues.IgnoredLayerCollisions))
				foreach (int layer in SceneData.Indices(line.Substring(line.IndexOf(':') + 1)))
					Physics.IgnoreLayerCollision(int.Parse(line.Substring(0, line.IndexOf(':'))), layer);
		}

		private static void BuildMenu()
		{
			BuildNamedObjects();
			MainBuilder.Build(false);
		}

		public static void BuildNamedObjects()
		{
			foreach (string line in SceneData.Lines(NamedObjects))
			{
				int colon = line.LastIndexOf(':');
				GameObject go = new GameObject(line.Substring(0, colon).Trim());
				string comps = line.Substring(colon + 1).Trim();
				if (comps != "-")
					foreach (string c in SceneData.Split(comps, ',')) SceneData.Add(go, c);
			}
		}
	}
}
