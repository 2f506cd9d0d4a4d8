using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// A new company in the garage, time passing there, leaving to the title or the desktop, speed
// and view toggles.
public class OfficeTests
{
	// The title to the garage with clicks (no tutorial, no random events), "very fast" and 1980 at
	// Normal; the welcome event answered. A game week is then 100 frames at speed1, 25 at speed3.
	static readonly string Garage = TestMain.NewCompany(speed: "SEHR_SCHNELL", player: "Ann");
	const string Date = "get interface_Objects[7]/Text.text\n";

	static int Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

	[Fact]
	public void NewCompanyOpensTheGarageWithTheWelcomeThePlayerApplicantsAndContractOffers()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(@"wait 30
press New game
type inputField_CompanyName Tiny Studio
press Country
wait 1
press Germany
press Start conditions
set GUI_Spielstart_Bedingungen_Objects[3] true
press OK
press OK
set GUI_Characterwerte_Objects[1] 3
set GUI_Characterwerte_Objects[2] 3
set GUI_Characterwerte_Objects[3] 2
press OK
press Fast
press 1990
press Easy
wait 5
get mainScript.menuState
show GUI_Event_Objects
click eventScript.GUI_Event JA
wait 1
show GUI_Freischaltung_Objects
click freischaltungScript.GUI_Freischaltung JA
wait 1
show GUI_Freischaltung_Objects
click freischaltungScript.GUI_Freischaltung JA
get mainScript.menuState
show interface_Objects[1]
show interface_Objects[4]
" + Date);
			Assert.Equal("14\nGUI_Event_Objects[0]: Welcome! Your studio opens its doors today.\n"
				+ "GUI_Freischaltung_Objects[0]: You can now buy licences.\n"
				+ "GUI_Freischaltung_Objects[0]: You can now build a production room.\n0\n"
				+ "interface_Objects[1]: Tiny Studio\ninterface_Objects[4]: $ 1.5 million\nY1990 M1 W1\n", shown);

			Assert.Equal("scene002", SceneManager.GetActiveScene().name);
			characterScript player = GameObject.FindGameObjectsWithTag("Character").Single().GetComponent<characterScript>();
			Assert.Equal(1, player.ID);
			Assert.Equal(GameObject.Find("SPAWNPOINT").transform.position.x, player.transform.position.x, 1);
			Assert.Equal(5, Tagged("freePersonal"));
			// Five offers of each kind forced, five more at 40 %, each unforced call may drop one at 10 %.
			Assert.InRange(Tagged("Auftrag"), 1, 10);
			Assert.InRange(Tagged("Auftragsspiel"), 1, 10);
			Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "savegame99.txt")));
		});
	}

	// Start money = the start year's factor (1980 1, 1990 10, 2000 20, 2010 30) × the difficulty's base
	// (150000, 100000, 50000, 25000).
	[Fact]
	public void StartMoneyIsTheYearFactorTimesTheBaseOfTheDifficulty()
	{
		TestMain.InTempFolder(() =>
		{
			string setup = Garage.Substring(0, Garage.IndexOf("click startmenuScript.GUI_Startjahr"));
			foreach (var (year, level, money) in new[] { ("1980", "LEICHT", 150000), ("1990", "NORMAL", 1000000),
				("2000", "SCHWER", 1000000), ("2010", "LEGEND", 750000) })
			{
				string shown = TestMain.Play(setup + "click startmenuScript.GUI_Startjahr " + year
					+ "\nclick startmenuScript.GUI_Schwierigkeit " + level + "\nwait 1\nget mainScript.money");
				Assert.Equal(money + "\n", shown);
			}
		});
	}

	// Time runs only with no window open (the staff list, the fair, the awards stop it): weeks, months,
	// and at the year's end the autosave in slot 6, listed under "Autosave". With no staff the year's
	// only cost is the garage rent, 12 × 1000.
	[Fact]
	public void AYearInTheGaragePassesBooksTheRentAndAutosavesInSlot6()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(Garage + @"press speed3
wait 110
" + Date + @"click interfaceScript.GUI_MainButtons PERSONAL
wait 110
" + Date + @"press Close
wait 500
get mainScript.menuState
" + Date + @"wait 100
" + Date + @"click messeScript.GUI_GameAwards NEIN
wait 600
get mainScript.menuState
" + Date + @"click awardsScript.GUI_GameAwards JA
click awardsScript.GUI_GameAwards JA
wait 90
" + Date + @"get mainScript.money
press OPTIONS
press Load game
wait 1
show Text_Savename");
			string[] lines = shown.Split('\n');
			Assert.Equal(new[] { "Y1980 M2 W1", "Y1980 M2 W1", "119", "Y1980 M6 W3", "Y1980 M6 W3", "87", "Y1980 M12 W2",
				"Y1981 M1 W1", "88000" }, lines.Take(9));
			Assert.Equal("Text_Savename: Ann / Tiny Studio [Y1981 M1 W1 | Normal]", lines[9 + 6]);
			Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "savegame6.txt")));
		});
	}

	// The month's roll books each hired worker's salary (the founder, ID 1, draws none) and the rent,
	// monatskostenImmobilie of the office × (difficulty + 1), into the new month's figures.
	[Fact]
	public void AMonthsEndBooksTheSalariesOfTheStaffAndTheRent()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(Garage + @"click interfaceScript.GUI_MainButtons PERSONAL
click neuesPersonalScript.GUI_MainPersonal EINSTELLEN
wait 1
press itemPersonal
click neuesPersonalScript.GUI_Personal_Information_Einstellen EINSTELLEN
mouse 6 5 down
mouse 6 5 up
click neuesPersonalScript.GUI_NeuesPersonal CANCEL
press Close
press speed3
wait 105
" + Date + @"get mainScript.money
get mainScript.mbAusgabenPersonal
get mainScript.mbAusgabenBuero");
			int salary = GameObject.FindGameObjectsWithTag("Character").Select(c => c.GetComponent<characterScript>())
				.Where(c => c.ID != 1).Single().gehalt;
			Assert.True(salary > 0);
			int rent = GameObject.Find("Main").GetComponent<immobilienScript>().monatskostenImmobilie[0] * 2;
			Assert.Equal("Y1980 M2 W1\n" + (100000 - salary - rent) + "\n" + salary + "\n" + rent + "\n", shown);
		});
	}

	// Leave game and Quit in the office's options each ask first; No goes back to the options.
	[Fact]
	public void LeaveGameGoesToTheTitleAndQuitEndsTheProgram()
	{
		TestMain.InTempFolder(() =>
		{
			string left = TestMain.Play(Garage + @"press OPTIONS
press Leave game
click statistikScript.GUI_Wirklich_Spiel_beenden NEIN
get mainScript.menuState
press Leave game
click statistikScript.GUI_Wirklich_Spiel_beenden JA
wait 1
get mainScript.menuState
show GUI_Startscreen(NEW");
			Assert.Equal("209\n37\nGUI_Startscreen(NEW_GAME): New game\n", left);
			Assert.Equal("sceneMain", SceneManager.GetActiveScene().name);

			string quit = TestMain.Play(Garage + @"press OPTIONS
press Quit
click statistikScript.GUI_Wirklich_Back_To_Windows NEIN
get mainScript.menuState
press Quit
click statistikScript.GUI_Wirklich_Back_To_Windows JA
get mainScript.menuState");
			Assert.Equal("209\n", quit);
			Assert.True(Engine.QuitRequested);
		});
	}

	// At "very fast" a week is 2 / (0.1 s × 0.2 × speed) frames: 100 at speed1, 50 at speed2, 25 at
	// speed3; pause stops the date. The view toggles are kept in PlayerPrefs for the next start. The
	// top bar opens and closes the list of unlocks, where nothing is unlocked yet.
	[Fact]
	public void SpeedsSetHowFastTheDateRunsAndViewTogglesAreKeptForTheNextStart()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(Garage + "press pause\nwait 110\n" + Date + "press speed1\nwait 110\n" + Date
				+ "press speed2\nwait 110\n" + Date + "press speed3\nwait 110\n" + Date + @"press lockGames
press invisWalls
press mitarbeiterKI
press mitarbeiterKI
press Unlocks
wait 1
get itemUnlock_13/Text_Title/Text.text
get itemUnlock_13/Image/Image.sprite
press Unlocks
get interfaceScript.interface_Objects[17].activeSelf");
			Assert.Equal("Y1980 M1 W1\nY1980 M1 W2\nY1980 M1 W4\nY1980 M2 W4\nLounge\niconFalse\nfalse\n", shown);

			string next = TestMain.Play("wait 30\nget mainScript.lockGames\nget mainScript.invisWalls\nget mainScript.mitarbeiterKI");
			Assert.Equal("true\nfalse\nfalse\n", next);
		});
	}
}
