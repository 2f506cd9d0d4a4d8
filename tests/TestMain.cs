using System;
using System.IO;
using UnityEngine;
using Xunit;

// What the tests share: a temporary persistentDataPath, the host run on a list of commands, and the
// title scene's Main.
static class TestMain
{
	// The title scene's Main, as the program starts it (its Awake has loaded the English texts and the
	// platforms from data/).
	public static GameObject Build()
	{
		Play("wait 30");
		return GameObject.Find("Main");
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

	// Runs the host on the commands (one a line) with the test's temporary folder for PlayerPrefs and
	// saves; no script may have failed on the way (the engine logs those and goes on).
	public static string Play(string commands)
	{
		string shown = Host.Program.Run(commands.Split('\n'), Application.persistentDataPath).Replace("\r", "");
		Assert.Equal(0, Engine.ErrorCount);
		return shown;
	}
}
