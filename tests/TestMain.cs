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

	// The title's "New game" clicked through to a new company "Tiny Studio" (founder `player` if given),
	// no tutorial ([3]) and no random events ([4]); the start conditions [0] (the accelerated start's
	// office "scene001") and [2] (all unlocked) ticked or unticked if given, else left alone; the
	// founder's points spent (3, 3, 2) unless not asked; the speed, year and difficulty buttons by
	// their codes; the welcome event answered.
	public static string NewCompany(string year = "1980", string difficulty = "NORMAL", string speed = "NORMAL",
		bool? accelerated = null, bool? unlockAll = null, string player = null, bool spendPoints = true)
	{
		static string Tick(int i, bool? on) => on == null ? "" : $"set GUI_Spielstart_Bedingungen_Objects[{i}] {(on.Value ? "true" : "false")}\n";
		return "wait 30\nclick startmenuScript.GUI_Startscreen NEW_GAME\ntype inputField_CompanyName Tiny Studio\n"
			+ (player == null ? "" : "type inputField_PlayerName " + player + "\n")
			+ "click startmenuScript.GUI_Spielstart BEDINGUNGEN\n" + Tick(0, accelerated) + Tick(2, unlockAll) + Tick(3, true) + Tick(4, true)
			+ "click startmenuScript.GUI_Spielstart_Bedingungen OK\nclick startmenuScript.GUI_Spielstart OK\n"
			+ (spendPoints ? "set GUI_Characterwerte_Objects[1] 3\nset GUI_Characterwerte_Objects[2] 3\nset GUI_Characterwerte_Objects[3] 2\n" : "")
			+ $@"click startmenuScript.GUI_Characterwerte OK
click startmenuScript.GUI_Speed {speed}
click startmenuScript.GUI_Startjahr {year}
click startmenuScript.GUI_Schwierigkeit {difficulty}
click eventScript.GUI_Event JA
";
	}

	// Runs the host on the commands (one a line) with the test's temporary folder for PlayerPrefs and
	// saves; no script may have failed on the way (the engine logs those and goes on).
	public static string Play(string commands)
	{
		string shown = Host.Program.Run(commands.Split('\n'), Application.persistentDataPath).Replace("\r", "");
		Assert.Equal(0, Engine.ErrorCount);
		return shown;
	}

	// A room of the type on the button labelled `type` from cell (x1, z1) to (x2, z2), its door on the
	// wall cell (dx, dz); furnished by the game unless asked not to (null: the toggle is left as it is).
	public static string Room(string type, int x1, int z1, int x2, int z2, int dx, int dz, bool? furnished = true)
		=> "press RAUM\n" + (furnished == null ? "" : "set GUI_SelectRoom_Objects[64] " + (furnished.Value ? "true" : "false") + "\n") + $@"press {type}
mouse {x1} {z1} down
mouse {x2} {z2}
mouse {x2} {z2} up
press GUI_BuildRoom_Size(JA)
mouse {dx} {dz} down
mouse {dx} {dz} up
wait 2
";

	// The new-company screens by their labels, 1990 at the easy level, up to the difficulty chosen
	// (the random events stay on unless turned off).
	public static string PressedNewCompany(bool randomEvents = true) => @"wait 30
press New game
type inputField_CompanyName Tiny Studio
press Country
wait 1
press Germany
press Start conditions
set GUI_Spielstart_Bedingungen_Objects[3] true
" + (randomEvents ? "" : "set GUI_Spielstart_Bedingungen_Objects[4] true\n") + @"press OK
press OK
set GUI_Characterwerte_Objects[1] 3
set GUI_Characterwerte_Objects[2] 3
set GUI_Characterwerte_Objects[3] 2
press OK
press Fast
press 1990
press Easy
";

	// The game wizard's last pages with their defaults: the concept, the weighting at 100 %, the
	// company's language, then development starts.
	public const string WizardPages3To5 = @"click newGameScript.GUI_NewGame_Seite3 JA
set GUI_NewGame_Seite4_Objects[1] 5
set GUI_NewGame_Seite4_Objects[2] 5
set GUI_NewGame_Seite4_Objects[3] 5
set GUI_NewGame_Seite4_Objects[4] 5
click newGameScript.GUI_NewGame_Seite4 JA
click newGameScript.GUI_NewGame_Seite5 JA
";
}
