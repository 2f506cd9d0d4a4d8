/*
 * Runs the title scene through the host with text commands and compares the printed output with
 * exact strings. The tests cover the start screen, options kept across runs, quitting, the
 * new-company screens, default names and the founder's point budget. Each test calls TestMain.Play
 * inside InTempFolder, so PlayerPrefs written by one Play are read back by a later Play in the
 * same test.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The title scene as a user plays it through the host: start, options, quit, the new-company screens.
public class TitleTests
{
	[Fact]
	public void AfterAboutThreeSecondsTheTitleShowsItsButtonsWithTheTextsOfData()
	{
		TestMain.InTempFolder(() =>
		{
			// The show after 20 frames prints nothing, so the expected text begins with the menu
			// state; only the show after 30 frames lists the four buttons.
			string shown = TestMain.Play("wait 20\nshow GUI_Startscreen\nwait 10\nget mainScript.menuState\nshow GUI_Startscreen");
			Assert.Equal("37\nGUI_Startscreen(NEW_GAME): New game\nGUI_Startscreen(LOAD_GAME): Load game\n"
				+ "GUI_Startscreen(OPTIONS): Options\nGUI_Startscreen(QUIT): Quit\n", shown);
		});
	}

	[Fact]
	public void OptionsStoredWithOkComeBackAtTheNextStartAndCreditsShowCreditsTxt()
	{
		TestMain.InTempFolder(() =>
		{
			string first = TestMain.Play(@"wait 30
press Options
press Gameplay
set GUI_Options_Gameplay_Objects[0] true
press OK
press Graphics
set GUI_Options_Grafik_Objects[2] true
press Quality
press Very low
press OK
press Resolution
wait 1
press 1280 x 720
press OK
press Sound
set GUI_Options_Sound_Objects[3] 0.75
press OK
press Language
wait 1
press English
press OK
wait 1
press Credits
wait 2
show CreditsText");
			// Credits.txt with trailing spaces cut from each line and trailing newlines cut from
			// the end, matching how the CreditsText line is compared.
			string credits = string.Join("\n", File.ReadAllLines(Path.Combine(Application.dataPath, "Text", "Credits.txt"))
				.Select(l => l.TrimEnd())).TrimEnd('\n');
			Assert.Equal("CreditsText: " + credits + "\n", first);
			// English was chosen, and it is stored as 0 under "sprache"; -1 would mean the key was
			// never written.
			Assert.Equal(0, PlayerPrefs.GetInt("sprache", -1));

			// A second host run in the same folder starts the title again and reads the options
			// stored with OK back from PlayerPrefs.
			string second = TestMain.Play(@"wait 30
press Options
press Gameplay
get GUI_Options_Gameplay_Objects[0]/Toggle.isOn
press OK
press Graphics
get GUI_Options_Grafik_Objects[2]/Toggle.isOn
show GUI_Options_Grafik_Objects
press OK
press Sound
get GUI_Options_Sound_Objects[3]/Slider.value");
			Assert.Equal("true\ntrue\nGUI_Options_Grafik_Objects[5]: Very low\nGUI_Options_Grafik_Objects[6]: 1280 x 720\n0.75\n", second);
		});
	}

	[Fact]
	public void QuitOnTheTitleEndsTheProgram()
	{
		TestMain.InTempFolder(() =>
		{
			// The get after Quit prints nothing, so only the title's menu state appears.
			Assert.Equal("37\n", TestMain.Play("wait 30\nget mainScript.menuState\npress Quit\nget mainScript.menuState"));
		});
	}

	[Fact]
	public void NewCompanyScreensLeadToTheDifficultyWithTheChosenValues()
	{
		TestMain.InTempFolder(() =>
		{
			// The first OK on the founder screen comes before any points are spent and brings up
			// an error. The points are spent 3, 3, 2 after that error is closed.
			string shown = TestMain.Play(@"wait 30
press New game
type inputField_CompanyName Tiny Studio
type inputField_PlayerName Ann
press Logo
wait 1
click logoContenPanel/2/logoButton.Action
press Country
wait 1
press Germany
press Start conditions
set GUI_Spielstart_Bedingungen_Objects[3] true
press OK
press OK
press OK
get mainScript.menuState
show GUI_Error_Objects
press OK
set GUI_Characterwerte_Objects[1] 3
set GUI_Characterwerte_Objects[2] 3
set GUI_Characterwerte_Objects[3] 2
press OK
press Fast
press 1990
get mainScript.menuState
get mainScript.companyName
get mainScript.playerName
get mainScript.firmenStandort
get mainScript.firmenLogo
get mainScript.tutorialDeaktivieren
get mainScript.spielgeschwindigkeit
get mainScript.jahr");
			// The values follow the gets in order; for example, Fast stores spielgeschwindigkeit
			// 0.15 and the tutorial flag reads true.
			Assert.Equal("137\nGUI_Error_Objects[0]: Spend all skill points first.\n"
				+ "49\nTiny Studio\nAnn\n2\n2\ntrue\n0.15\n11\n", shown);
		});
	}

	[Fact]
	public void EmptyNameFieldsGiveTheDefaultNames()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play("wait 30\npress New game\npress OK\nget mainScript.menuState\nget mainScript.companyName\nget mainScript.playerName");
			// OK with both name fields left empty stores the default company and founder names.
			Assert.Equal("61\nMy Studio\nPlayer\n", shown);
		});
	}

	[Fact]
	public void FounderPointsOverTheBudgetAreTakenBackOneAFrame()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(@"wait 30
press New game
press OK
set GUI_Characterwerte_Objects[1] 9
wait 5
get GUI_Characterwerte_Objects[1]/Slider.value
press OK
get mainScript.menuState
get mainScript.charSkill_gamedesign");
			// The value 9 reads 6 after five frames, and the stored charSkill_gamedesign is also
			// 6.
			Assert.Equal("6\n292\n6\n", shown);
		});
	}

	[Fact]
	public void BackFromOptionsAndCancelOnTheLogosReturnToTheirTitleScreens()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(@"wait 30
press Options
press Back
get mainScript.menuState
press New game
press Logo
wait 1
press Cancel
get mainScript.menuState
");
			// Back on the options screen and Cancel on the logos each print the menu state of the
			// screen they return to.
			Assert.Equal("37\n15\n", shown);
		});
	}
}
