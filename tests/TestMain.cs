using System;
using System.IO;
using UnityEngine;

// What the tests share: a temporary persistentDataPath, and a Main with the components that load the
// English texts (mainScript.Awake), save a slot and list the slots.
static class TestMain
{
	// Inside Engine.Build, Awake runs once all components are added. The arrays are inspector fields
	// in the game (the scene sets them); Awake and LoadGlobals read their lengths.
	public static GameObject Build()
	{
		GameObject main = null;
		Engine.Build(() =>
		{
			main = new GameObject("Main");
			main.AddComponent<mainScript>();
			main.AddComponent<textScript>();
			main.AddComponent<loadTextFiles>();
			main.AddComponent<trainingScript>();
			main.AddComponent<forschungScript>();
			main.AddComponent<saveScript>();
			main.AddComponent<statistikScript>();
			main.AddComponent<logicScript>().konkurrenz_Themen = new int[0];
			mainScript m = main.GetComponent<mainScript>();
			m.forschung_Features = new int[m.anzFeatures];
			m.forschung_FeaturesExist = new bool[m.anzFeatures];
			m.forschung_Konsolen = new int[m.anzKonsolenforschung];
			m.forschung_KonsolenExist = new bool[m.anzKonsolenforschung];
			m.forschung_themen = new int[m.anzThemen];
			m.stars_Themen = new int[m.anzThemen];
		});
		return main;
	}

	public static void InTempFolder(Action test)
	{
		Engine.Reset();
		string dir = Path.Combine(Path.GetTempPath(), "GameTests-" + Guid.NewGuid().ToString("N"));
		Application.persistentDataPath = dir;
		try
		{
			test();
		}
		finally
		{
			if (Directory.Exists(dir)) Directory.Delete(dir, true);
		}
	}
}
