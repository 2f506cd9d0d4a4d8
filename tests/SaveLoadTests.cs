using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Save, load and delete games through the host as a user does.
public class SaveLoadTests
{
	// A new company in the garage (1990, Easy, no random events), the welcome and the two unlock
	// notices answered.
	static readonly string NewCompany = TestMain.PressedNewCompany(false) + @"wait 5
press GUI_Event(JA)
wait 1
press GUI_Freischaltung(JA)
wait 1
press GUI_Freischaltung(JA)
wait 1
";
	// A 4x4 development office from cell 2,2 with its door at 5,3.
	const string BuildRoom = @"press RAUM
wait 1
press Development office
wait 1
mouse 2 2
wait 1
mouse 2 2 down
wait 1
mouse 5 5
wait 1
mouse 5 5 up
wait 1
press GUI_BuildRoom_Size(JA)
wait 1
mouse 5 3
wait 1
mouse 5 3 down
wait 1
mouse 5 3 up
wait 1
";
	const string SaveMenu = "press OPTIONS\nwait 1\npress Save game\nwait 1\n";
	const string LoadFromTitle = "wait 30\npress Load game\nwait 1\n";

	static readonly string[] Labels =
		{ "Savegame 1", "Savegame 2", "Savegame 3", "Savegame 4", "Savegame 5", "Savegame 6", "Autosave",
		  "Savegame 7", "Savegame 8", "Savegame 9", "Savegame 10", "Savegame 11" };

	// The names the slot list shows: the given slots used, the others empty.
	static string Names(params (int slot, string name)[] used) => string.Concat(Enumerable.Range(0, 12)
		.Select(i => "Text_Savename: " + used.Where(u => u.slot == i).Select(u => u.name).DefaultIfEmpty("---").First() + "\n"));

	// What a save holds of the world, one line a thing: the company's values and the saved fields of
	// the player, applicants, contract offers, NPC studios, games, platforms and rooms.
	static string World()
	{
		mainScript mS_ = GameObject.Find("Main").GetComponent<mainScript>();
		string s = string.Join(" ", mS_.playerName, mS_.companyName, mS_.money, mS_.fans, mS_.jahr, mS_.monat, mS_.woche,
			string.Join(",", mS_.forschung_Genre), string.Join(",", mS_.forschung_Features), string.Join(",", mS_.forschung_themen)) + "\n";
		foreach (var (tag, fields) in new[]
		{
			("Character", "ID characterName gamedesign programmierung grafik sound office"),
			("freePersonal", "ID characterName gehalt gamedesign programmierung"),
			("Auftrag", "ID gehalt strafe wochen auftraggeber"),
			("Auftragsspiel", "ID gameName gehalt genre platform"),
			("NPC", "ID npcName firmenwert stars entwickelteSpiele"),
			("Game", "ID gameName maingenre thema"),
			("Platform", "ID platformName games verkauftInsgesamt"),
			("Room", "ID typ posX posZ sizeX sizeZ doorX doorZ"),
		})
			foreach (GameObject go in GameObject.FindGameObjectsWithTag(tag))
			{
				Component c = go.GetComponents<MonoBehaviour>().First(m => m.GetType().GetField(fields.Split(' ')[1]) != null);
				s += tag + ": " + string.Join(" ", fields.Split(' ').Select(f => c.GetType().GetField(f).GetValue(c))) + "\n";
			}
		return string.Join("\n", s.Split('\n').OrderBy(l => l, StringComparer.Ordinal));
	}

	[Fact]
	public void SaveIntoAnEmptySlotOverwriteAUsedOneAfterAskingAndDeleteOneOrAll()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(NewCompany + "press pause\n" + SaveMenu + @"
press Savegame 2
get mainScript.menuState
" + SaveMenu + @"
show Text_Save
press Back
wait 1
press Back
press speed3
wait 40
press pause
" + SaveMenu + @"
press Savegame 2
wait 1
get mainScript.menuState
show GUI_Save_Game_Really_Objects
press GUI_Save_Game_Really(NEIN)
get mainScript.menuState
press Savegame 2
wait 1
press GUI_Save_Game_Really(JA)
" + SaveMenu + @"
press Savegame 4
" + SaveMenu + @"
show Text_Savename
press deleteSaveButton_savegameButton_0
get mainScript.menuState
press deleteSaveButton_savegameButton_1
wait 1
show wl_
press GUI_Save_Loeschen(NEIN)
get mainScript.menuState
press deleteSaveButton_savegameButton_1
wait 1
press GUI_Save_Loeschen(JA)
wait 1
get mainScript.menuState
show Text_Savename
press Delete all saves
wait 1
press GUI_Wirklich_Alle_Saves_Loeschen(JA)
wait 1
get mainScript.menuState
show Text_Savename");
			string week1 = "Player / Tiny Studio [Y1990 M1 W1 | Easy]", week2 = "Player / Tiny Studio [Y1990 M1 W2 | Easy]";
			string today = "Text_Savedate: " + DateTime.Now.ToString("d MMM yyyy") + " / ";
			Assert.Contains(today, shown);
			shown = Regex.Replace(shown, "Text_Savedate: [^-].*", "Text_Savedate: TODAY");
			// The empty slot is written at once and the menu closes; the list shows each slot's
			// player, company, game date and the day it was saved.
			string list = string.Concat(Labels.Select((label, i) => "Text_Savegame: " + label + "\nText_Savename: "
				+ (i == 1 ? week1 : "---") + "\nText_Savedate: " + (i == 1 ? "TODAY" : "---") + "\n"));
			Assert.Equal("0\n" + list
				// A used slot asks first; No goes back to the list, Yes overwrites it.
				+ "100\nGUI_Save_Game_Really_Objects[0]: Savegame 2\nGUI_Save_Game_Really_Objects[1]: " + week1 + "\n78\n"
				+ Names((1, week2), (3, week2))
				// The delete button of an empty slot does nothing; a used one asks, No keeps the slot.
				+ "78\nwl_saveSlot: Savegame 2\nwl_saveName: " + week2 + "\n78\n78\n" + Names((3, week2))
				+ "78\n" + Names(), shown);
			// Deleting all removes the scene-change buffer (99) too.
			Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "savegame*"));
		});
	}

	[Fact]
	public void ASavedGameComesBackAsSavedFromTheTitleAndFromTheOptions()
	{
		TestMain.InTempFolder(() =>
		{
			TestMain.Play(NewCompany + BuildRoom + "press speed3\nwait 215\npress pause\n" + SaveMenu + "press Savegame 3\n");
			string saved = World();
			Assert.Contains("Room: ", saved);
			string money = GameObject.Find("Main").GetComponent<mainScript>().money.ToString();

			string shown = TestMain.Play(LoadFromTitle + @"press Savegame 3
wait 5
get mainScript.menuState
get mainScript.money
show interface_Objects[7]
press speed3
wait 300
get mainScript.money
show interface_Objects[7]
press OPTIONS
wait 1
press Load game
wait 1
press Savegame 3
wait 5
get mainScript.menuState");
			// Loaded from the title the saved date and money are back; played on, they change; loaded
			// from the options the whole saved world is back.
			string[] lines = shown.Split('\n');
			Assert.Equal(new[] { "0", money, "interface_Objects[7]: Y1990 M2 W3" }, lines.Take(3));
			Assert.NotEqual(money, lines[3]);
			Assert.NotEqual(lines[2], lines[4]);
			Assert.Equal(new[] { "0", "" }, lines.Skip(5));
			Assert.Equal(saved, World());
		});
	}

	[Fact]
	public void AnOutdatedOrCorruptedSlotShowsItsNoticeAndAnEmptyOneDoesNothing()
	{
		TestMain.InTempFolder(() =>
		{
			// Slot 2 (index 1) from an older version of the game, slot 3 without the player's name.
			ES2Writer writer = ES2Writer.Create("savegame1.txt");
			writer.Write<int>(7, "saveGameVersion");
			writer.Save();
			writer.Dispose();
			writer = ES2Writer.Create("savegame2.txt");
			writer.Write<int>(8, "saveGameVersion");
			writer.Save();
			writer.Dispose();

			string shown = TestMain.Play(LoadFromTitle + @"show Text_Savename
press Savegame 2
wait 1
get mainScript.menuState
show GUI_Error_Objects
press OK
wait 1
get mainScript.menuState
press Savegame 3
wait 1
get mainScript.menuState
show GUI_Error_Objects
press OK
wait 1
get mainScript.menuState
press Savegame 4
wait 1
get mainScript.menuState
press deleteSaveButton_loadgameButton_2
wait 1
get mainScript.menuState
press GUI_Save_Loeschen(JA)
wait 1
get mainScript.menuState
show Text_Savename");
			Assert.Equal(Names((1, "Savegame outdated"), (2, "Corrupted"))
				+ "256\nGUI_Error_Objects[0]: This savegame is outdated.\n79\n"
				+ "341\nGUI_Error_Objects[0]: This savegame is damaged.\n79\n"
				// An empty slot does nothing; the load list deletes a slot as the save list does.
				+ "79\n151\n79\n" + Names((1, "Savegame outdated")), shown);
		});
	}

	[Fact]
	public void TheAutosaveOfANewYearLoadsLikeAnyOtherSlot()
	{
		TestMain.InTempFolder(() =>
		{
			// A year at speed 3: the trade fair (June) declined, the awards (December) seen.
			TestMain.Play(NewCompany + @"press speed3
wait 800
press GUI_GameAwards(NEIN)
wait 900
press GUI_GameAwards(JA)
press GUI_GameAwards(JA)
wait 200");
			string shown = TestMain.Play(LoadFromTitle + "show Text_Savename\npress Autosave\nwait 5\nget mainScript.menuState\nshow interface_Objects[7]");
			Assert.Equal(Names((6, "Player / Tiny Studio [Y1991 M1 W1 | Easy]")) + "0\ninterface_Objects[7]: Y1991 M1 W1\n", shown);
		});
	}
}
