using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Work on games in development and on released games as a user plays
// it through the host: alpha test, polish and game reports in their rooms, patches, translations,
// add-ons, sequels and remasters from the development office, MMO and free-to-play games in the
// server room, budget re-releases and bundles from the production room.
public class LiveGameTests
{
	// A new company with every room and option unlocked (start condition 2), no tutorial, no random
	// events; `big` starts in the 16 x 12 office "scene001" instead of the 12 x 10 garage. 1980 on
	// normal: 100,000; 1990 on easy: 1.5 million; 2000 on easy: 3 million and online servers.
	static string Company(string year, string level, bool big = false)
		=> TestMain.NewCompany(year, level, accelerated: big, unlockAll: true);

	// A room of the type on the button labelled `label` from cell (x1, z1) to (x2, z2), furnished by
	// the game, its door on the wall cell (dx, dz).
	static string Room(string label, int x1, int z1, int x2, int z2, int dx, int dz) => TestMain.Room(label, x1, z1, x2, z2, dx, dz);

	// The first applicants of the list hired, one dropped on each cell.
	static string Hire(params (int x, int z)[] cells) => "click interfaceScript.GUI_MainButtons PERSONAL\n"
		+ "click neuesPersonalScript.GUI_MainPersonal EINSTELLEN\nwait 1\n"
		+ string.Concat(cells.Select(c => $"press itemPersonal\npress EINSTELLEN\nmouse {c.x} {c.z} down\nmouse {c.x} {c.z} up\nwait 4\n"))
		+ "click neuesPersonalScript.GUI_NeuesPersonal CANCEL\npress Close\n";

	// The garage's development office (2,2)-(6,6) with two staff, and its quality assurance room
	// (8,2)-(11,6) with one.
	static readonly string DevRoom = Room("Development office", 2, 2, 6, 6, 4, 2) + Hire((4, 4), (5, 4));
	static readonly string QaRoom = Room("Quality assurance", 8, 2, 11, 6, 8, 4) + Hire((10, 4));

	// The panel of the room covering cell (x, z) with its options.
	static string Options(int x, int z) => $"click @{x},{z}/roomButton.Action\nwait 1\n";

	// The development office's "Develop game" and the shortest draft the wizard accepts (as
	// GameDevTests has it, named): topic, genre, target group, the owned platform, the weighting at
	// 100 %; development starts.
	static string NewGame(string name, int x = 4, int z = 4) => Options(x, z) + "press Develop game\n" + $"type GUI_NewGame_Seite1_Objects[1] {name}\n" + @"click newGameScript.GUI_NewGame_Seite1 THEMA
wait 1
press Hospital
click newGameScript.GUI_NewGame_Seite1 MAINGENRE
wait 1
press Arcade
click newGameScript.GUI_NewGame_Seite1 ZIELGRUPPE
click newGameScript.GUI_NewGame_Zielgruppe TEEN
click newGameScript.GUI_NewGame_Seite1 JA
click newGameScript.GUI_NewGame_Seite2 P1
wait 1
press Home Computer
click newGameScript.GUI_NewGame_Seite2 JA
" + Page3To5;

	const string Page3To5 = TestMain.WizardPages3To5;

	const string Fast = "click interfaceScript.GUI_RenderBars speed3\n";

	// From the completion window (236): through the first publisher of the list, experience,
	// competitors and both review pages.
	const string Release = @"click gameMenuScripts.GUI_Fertig JA
click gameMenuScripts.GUI_GameFertig PUBLISHER
wait 1
press itemPublisherSuche
" + Reviews;

	// Self-published: released at once at the default price.
	const string SelfPublish = @"click gameMenuScripts.GUI_Fertig JA
click gameMenuScripts.GUI_GameFertig VERTRIEB
click gameMenuScripts.GUI_VeroeffentlichungsDatum JA
click gameMenuScripts.GUI_Packung JA
" + Reviews;

	const string Reviews = @"click gameMenuScripts.GUI_XP JA
click gameMenuScripts.GUI_GameKonkurrenz JA
wait 60
click gameMenuScripts.GUI_Review CANCEL
click gameMenuScripts.GUI_Review CANCEL
";

	// A game of the garage's development office, developed and released through a publisher.
	static object[] Released(string name) => new object[] { NewGame(name), Fast, Until(() => Main().menuState == 236), Release };

	// Runs frames (in steps of 10) until `done` holds or `max` frames have passed, answering the
	// notices that stop time on the way (fair, awards, end of sale, game events, trends, angry fans,
	// unlocks); stops at any other window.
	static IEnumerable<string> Until(Func<bool> done, int max = 1000)
	{
		for (int n = 0; n < max && !done(); n += 10)
		{
			string answer = Main().menuState switch
			{
				119 => "click messeScript.GUI_GameAwards NEIN",
				87 => "click awardsScript.GUI_GameAwards JA\nclick awardsScript.GUI_GameAwards JA",
				232 => "click gameMenuScripts.GUI_VerkaufEnde JA",
				235 => "click gameMenuScripts.GUI_Event JA",
				243 => "click gameMenuScripts.GUI_NeuerTrend JA",
				282 => "click gameMenuScripts.GUI_Fans_Sauer JA",
				28 => "click freischaltungScript.GUI_Freischaltung JA",
				0 => "wait 10",
				_ => null,
			};
			if (answer == null) yield break;
			yield return answer;
		}
	}

	// Runs the parts in order: text is commands, an Action looks at the game when the host gets
	// there, a sequence of commands is read as it runs. No script may fail. The lines printed.
	static string[] Play(params object[] parts)
	{
		string shown = Host.Program.Run(Lines(parts), Application.persistentDataPath).Replace("\r", "");
		Assert.Equal(0, Engine.ErrorCount);
		return shown.Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	static IEnumerable<string> Lines(object[] parts)
	{
		foreach (object p in parts)
		{
			if (p is Action look)
			{
				look();
				continue;
			}
			IEnumerable<string> chunks = p is string text ? new[] { text } : p is object[] more ? Lines(more) : (IEnumerable<string>)p;
			foreach (string chunk in chunks)
				foreach (string line in chunk.Split('\n'))
					yield return line;
		}
	}

	// The alpha-test list offers only games in development (none yet: empty). Started while
	// the game is developed, the QA room's staff take its bug points off; when the finished game
	// waits for release ("not yet") and is free of bugs, the test ends and frees the room.
	[Fact]
	public void AnAlphaTestTakesTheBugsOffAGameInDevelopmentAndEndsWhenTheWaitingGameIsClean()
	{
		TestMain.InTempFolder(() =>
		{
			float bugs = 0;
			string[] shown = Play(Company("1980", "NORMAL"), DevRoom, QaRoom, Options(9, 4), "press Alpha test\nwait 1\nshow Text_GameName\n"
				+ "click alphaTestScript.GUI_SelectAlphaTest CANCEL\nget mainScript.menuState\n", NewGame("Space Cats"),
				Options(9, 4), "press Alpha test\nwait 1\nshow Text_GameName\npress itemRemoveBugs\nget mainScript.menuState\n", Fast,
				Until(() => { bugs = Math.Max(bugs, Game("Space Cats").pointsBugs); return Main().menuState == 236; }),
				"click gameMenuScripts.GUI_Fertig NEIN\nget mainScript.menuState\n",
				Until(() => RoomAt(9, 4).alphaID == -1), Options(9, 4), "show Text\n");
			Assert.Equal(new[] { "0", "Text_GameName: Space Cats", "0", "0" }, shown[..4]);
			Assert.True(bugs > 0);
			gameScript game = Game("Space Cats");
			Assert.Equal((0f, true, false), (game.pointsBugs, game.warteAufAbschluss, game.veroeffentlicht));
			Assert.Equal(new[] { "Text: Quality assurance", "Text: Alpha test", "Text: Game report", "Text: Gameplay" }, shown[4..]);
		});
	}

	// Polishing a game in development in four rooms of the 16 x 12 office. Each package needs
	// its research first ("Research other": 8000 and 150 points each); an unresearched package
	// cannot be ticked and "Yes" with nothing ticked buys nothing. Each package costs 5000 (also
	// added to the game's costs) and is built in by the room's staff.
	[Fact]
	public void GameplaySoundGraphicsAndMotionCaptureArePolishedInTheirRoomsOnceResearched()
	{
		TestMain.InTempFolder(() =>
		{
			long before = 0, devKosten = 0;
			int month = 0;
			string Research(string item) => Options(2, 2) + $"press Research other\nwait 1\npress {item}\n";
			bool Researched(int i) => Main().forschung_Sonstiges[i] > 0;
			string[] shown = Play(Company("1990", "LEICHT", true),
				Room("Research room", 1, 1, 6, 6, 3, 6), Room("Development office", 7, 1, 10, 4, 8, 4),
				Room("Quality assurance", 11, 1, 14, 4, 12, 4), Room("Motion capture", 1, 8, 5, 12, 3, 8),
				Room("Graphics studio", 6, 9, 9, 12, 7, 9), Room("Sound studio", 10, 9, 13, 12, 11, 9),
				// Two applicants and the founder (the staff row without salary) research; one each
				// in QA, graphics and sound.
				Hire((2, 2), (3, 2), (12, 2), (7, 11), (11, 11)),
				"click interfaceScript.GUI_MainButtons PERSONAL\nclick neuesPersonalScript.GUI_MainPersonal ANSICHT\nwait 1\npress $0\n"
				+ "click neuesPersonalScript.GUI_Personal_Information SELECT\nmouse 4 3 down\nmouse 4 3 up\nwait 1\nclick startmenuScript.SetMenuState 0\n",
				Options(12, 2), "press Gameplay\npress Balancing\nclick alphaTestScript.GUI_SelectGameplayVerbessern JA\n"
				+ "get mainScript.menuState\nshow GUI_SelectGameplayVerbessern_Objects[0]\nclick alphaTestScript.GUI_SelectGameplayVerbessern CANCEL\n",
				Fast, Research("Balancing"), Until(() => Researched(5)), Research("Clearer effects"), Until(() => Researched(17)),
				Research("Sharper textures"), Until(() => Researched(11)), Research("Walking"), Until(() => Researched(23)),
				// A month later there are new applicants: two for development, one for motion capture.
				(Action)(() => month = Main().monat), Until(() => Main().monat != month), Hire((8, 2), (9, 2), (3, 10)),
				NewGame("Space Cats", 8, 2), (Action)(() => { before = Money(); devKosten = Game("Space Cats").devKosten; }),
				Options(12, 2), "press Gameplay\npress Better tutorial\nclick alphaTestScript.GUI_SelectGameplayVerbessern JA\n"
				+ "get mainScript.menuState\npress Balancing\nshow GUI_SelectGameplayVerbessern_Objects[0]\n"
				+ "click alphaTestScript.GUI_SelectGameplayVerbessern JA\nget mainScript.menuState\n",
				Options(11, 10), "press Sound\npress Clearer effects\nclick soundstudioScript.GUI_SelectSoundVerbessern JA\n",
				Options(7, 10), "press Graphics\npress Sharper textures\nclick grafikstudioScript.GUI_SelectGrafikVerbessern JA\n",
				Options(3, 10), "press Motion capture\npress Walking\nclick motionCaptureScript.GUI_MotionCapture JA\n",
				(Action)(() => Assert.Equal(before - 20000, Money())),
				"get @12,2/roomScript.gameplayS_.typ\nget @11,10/roomScript.soundS_.typ\nget @7,10/roomScript.grafikS_.typ\nget @3,10/roomScript.motionS_.typ\n",
				Until(() => Main().menuState == 236), "click gameMenuScripts.GUI_Fertig NEIN\n",
				Until(() => new[] { RoomAt(12, 2).gameplayID, RoomAt(11, 10).soundID, RoomAt(7, 10).grafikID, RoomAt(3, 10).motionID }.All(id => id == -1)));
			// Before the research its button is greyed out: nothing bought, the window stays (141).
			string Greyed(string item) => "error: press " + item + ": no active button labelled " + item;
			Assert.Equal(new[] { Greyed("Balancing"), "141", "GUI_SelectGameplayVerbessern_Objects[0]: Cost: $0" }, shown[..3]);
			Assert.Equal(new[] { Greyed("Better tutorial"), "141", "GUI_SelectGameplayVerbessern_Objects[0]: Cost: $5,000", "0", "0", "0", "0", "0" }, shown[3..]);
			gameScript game = Game("Space Cats");
			bool[] first = { true, false, false, false, false, false };
			Assert.Equal(new[] { first, first, first, first }, new[] { game.impGameplay, game.impSound, game.impGrafik, game.impMotionCapture });
			Assert.True(game.devKosten >= devKosten + 20000);
		});
	}

	// A game report on a released game in the QA room; once written the game is no longer
	// offered for a report. The report shows the genre, the topic and the genre's ideal weighting,
	// and the wizard's third page copies it ("Reports") into the fourth page's weighting of the
	// next game.
	[Fact]
	public void AGameReportOnAReleasedGameGivesTheIdealWeightingThatTheWizardCopies()
	{
		TestMain.InTempFolder(() =>
		{
			string[] shown = Play(Company("1980", "NORMAL"), DevRoom, QaRoom, Released("Space Cats"),
				Options(9, 4), "press Game report\nclick alphaTestScript.GUI_SpielberichtMain CREATE\nwait 1\nshow Text_GameName\npress itemSpielbericht\n",
				Until(() => Game("Space Cats").hasSpielbericht),
				Options(9, 4), "press Game report\nclick alphaTestScript.GUI_SpielberichtMain CREATE\nwait 1\nshow Text_GameName\n"
				+ "click alphaTestScript.GUI_SelectSpielbericht CANCEL\nclick alphaTestScript.GUI_SpielberichtMain SHOW\nwait 1\npress itemSpielbericht\n"
				+ "get mainScript.menuState\nshow GUI_ShowSpielbericht_Objects[1\nshow GUI_ShowSpielbericht_Objects[39]\nclick alphaTestScript.GUI_ShowSpielbericht CANCEL\n"
				+ "click alphaTestScript.GUI_SelectSpielberichtAlt CANCEL\npress Close\n",
				NewGame("Space Cats 2").Replace(Page3To5, "click newGameScript.GUI_NewGame_Seite3 BERICHT\nwait 1\npress itemSpielbericht\n"
				+ "click alphaTestScript.GUI_ShowSpielbericht COPY\nget mainScript.menuState\nclick newGameScript.GUI_NewGame_Seite3 JA\n"
				+ "click newGameScript.GUI_NewGame_Seite4 JA\nget newGameScript.gS_.gewichtung_gameplay\nget newGameScript.gS_.gewichtung_grafik\n"
				+ "get newGameScript.gS_.gewichtung_sound\nget newGameScript.gS_.gewichtung_technik\n"));
			Assert.Equal(new[] { "Text_GameName: Space Cats", "194", "GUI_ShowSpielbericht_Objects[1]: Arcade", "GUI_ShowSpielbericht_Objects[10]: 40%", "GUI_ShowSpielbericht_Objects[11]: 20%",
				"GUI_ShowSpielbericht_Objects[12]: 20%", "GUI_ShowSpielbericht_Objects[13]: 20%", "GUI_ShowSpielbericht_Objects[39]: Hospital", "10", "8", "4", "4", "4" },
				shown);
		});
	}

	// The development office's "Update game" menu (200).
	static readonly string UpdateMenu = Options(4, 4) + "press Update game\n";

	// A patch for a released game with bugs: the slider sets the share of bugs to remove; "Yes"
	// pays the price shown (refused while the money falls short); the office's staff work it off. A
	// game without bugs is not offered for a patch.
	[Fact]
	public void APatchTakesTheChosenShareOfBugsOffAReleasedGame()
	{
		TestMain.InTempFolder(() =>
		{
			float bugs = 0;
			int devKosten = 0;
			string[] shown = Play(Company("1980", "NORMAL"), DevRoom, Released("Space Cats"), (Action)(() => bugs = Game("Space Cats").pointsBugs),
				UpdateMenu, "click newGameScript.GUI_Update_Menue PATCH\nwait 1\nshow Text_Name\npress Space Cats\nset GUI_Patch_Objects[3] 100\n"
				+ "wait 1\nshow GUI_Patch_Objects\n", (Action)(() => Main().money = (long)bugs * 125 - 1),
				"click newGameScript.GUI_Patch JA\nget mainScript.menuState\n",
				(Action)(() => { Main().money = 100000; devKosten = Game("Space Cats").devKosten; }),
				"click newGameScript.GUI_Patch JA\nget mainScript.menuState\nget mainScript.money\n",
				(Action)(() => devKosten = Game("Space Cats").devKosten - devKosten),
				Fast, Until(() => RoomAt(4, 4).patchID == -1), UpdateMenu, "click newGameScript.GUI_Update_Menue PATCH\nwait 1\nshow Text_Name\n");
			Assert.True(bugs > 0);
			Assert.Equal(new[] { "Text_Name: Space Cats", $"GUI_Patch_Objects[0]: {bugs} (-{bugs})", "GUI_Patch_Objects[1]: 100%",
				$"GUI_Patch_Objects[2]: $ {bugs * 125}", "GUI_Patch_Objects[4]: Space Cats", "202", "0", $"{100000 - bugs * 125}" }, shown);
			Assert.Equal((int)bugs * 125, devKosten);
			Assert.Equal(0, Game("Space Cats").pointsBugs);
		});
	}

	// A translation of a released game (in English) into languages it lacks, paid at the start (5000 a
	// language here) and worked off by the office's staff. "Yes" with no new language (the game's
	// own languages cannot be ticked) books nothing.
	[Fact]
	public void ATranslationAddsTheTickedLanguagesToAReleasedGame()
	{
		TestMain.InTempFolder(() =>
		{
			long before = 0;
			string[] shown = Play(Company("1980", "NORMAL"), DevRoom, Released("Space Cats"), (Action)(() => before = Money()),
				UpdateMenu, "click newGameScript.GUI_Update_Menue LOKA\nwait 1\npress Space Cats\n"
				+ "press English\nclick newGameScript.GUI_Lokalisierung JA\nget mainScript.menuState\n"
				+ "press French\npress Spanish\nclick newGameScript.GUI_Lokalisierung JA\n"
				+ "get mainScript.menuState\n",
				(Action)(() => Assert.Equal(before - 10000, Money())), Fast, Until(() => RoomAt(4, 4).lokalisierungID == -1, 2000));
			Assert.Equal(new[] { "206", "0" }, shown);
			Assert.Equal(new[] { true, false, true, true, false }, Game("Space Cats").sprache.Take(5));
		});
	}

	// A content add-on for a released game: the ticked contents are priced as shares of the
	// game's development costs and paid at the start; when the office's staff are done the game
	// counts the add-on and gains its points. "Yes" with nothing ticked shows a notice (204).
	[Fact]
	public void AnAddOnWithTheTickedContentsRaisesAReleasedGame()
	{
		TestMain.InTempFolder(() =>
		{
			long before = 0, devKosten = 0;
			float gameplay = 0;
			string[] shown = Play(Company("1980", "NORMAL"), DevRoom, Released("Space Cats"),
				(Action)(() => { before = Money(); devKosten = Game("Space Cats").devKosten; gameplay = Game("Space Cats").pointsGameplay; }),
				UpdateMenu, "click newGameScript.GUI_Update_Menue UPDATE\nwait 1\npress itemUpdate\nclick newGameScript.GUI_SelectAddon JA\n"
				+ "get mainScript.menuState\nclick startmenuScript.GUI_Error OK\nget mainScript.menuState\n"
				+ "press New items\npress Level editor\nclick newGameScript.GUI_SelectAddon JA\n"
				+ "get mainScript.menuState\n",
				// Gameplay content at 20 % and sound at 40 % of the development costs.
				(Action)(() => Assert.Equal(before - (long)Math.Round(devKosten * 0.6), Money())), Fast, Until(() => RoomAt(4, 4).addonID == -1));
			Assert.Equal(new[] { "204", "114", "0" }, shown);
			gameScript game = Game("Space Cats");
			Assert.Equal(1, game.addons);
			Assert.True(game.pointsGameplay > gameplay);
		});
	}

	// A sequel continues a released game: part 2 with its topic, genre, concept and weighting,
	// and hype from its rating; once the sequel is out only the sequel is offered for the next one.
	// A remaster (a new project of the game "- Remastered", or another edition's name) is offered
	// only 100 weeks after release: until then its row is locked.
	[Fact]
	public void ASequelTakesOverAReleasedGameAndARemasterFollowsAHundredWeeksAfterRelease()
	{
		TestMain.InTempFolder(() =>
		{
			const string Sequel = "press Develop sequel\nclick newGameScript.GUI_Nachfolger_Remaster_Main NACHFOLGER\nwait 1\n";
			string[] shown = Play(Company("1980", "NORMAL"), DevRoom, Released("Space Cats"), Options(4, 4),
				"press Develop sequel\nclick newGameScript.GUI_Nachfolger_Remaster_Main REMASTER\nwait 1\nshow Text_Lock_Num\npress itemRemaster\n"
				+ "click newGameScript.GUI_NewGame_SelectRemaster CANCEL\nclick newGameScript.GUI_Nachfolger_Remaster_Main NACHFOLGER\nwait 1\n"
				+ "press itemVorgaenger\nget mainScript.menuState\nshow GUI_NewGame_Seite1_Objects[4]\nget newGameScript.gS_.teil\n"
				+ "get newGameScript.gS_.marketing\ntype GUI_NewGame_Seite1_Objects[1] Space Cats II\nclick newGameScript.GUI_NewGame_Seite1 JA\n"
				+ "click newGameScript.GUI_NewGame_Seite2 P1\nwait 1\npress Home Computer\nclick newGameScript.GUI_NewGame_Seite2 JA\n"
				+ "click newGameScript.GUI_NewGame_Seite3 JA\nclick newGameScript.GUI_NewGame_Seite4 JA\nclick newGameScript.GUI_NewGame_Seite5 JA\n"
				+ "get mainScript.menuState\n",
				Fast, Until(() => Main().menuState == 236), Release, Options(4, 4), Sequel + "show Text_Name\n"
				+ "click newGameScript.GUI_NewGame_SelectVorgaenger CANCEL\npress Cancel\n",
				Until(() => Game("Space Cats").wochenSeitVeroeffentlichung >= 100 && Main().menuState == 0, 6000), Options(4, 4),
				"press Develop sequel\nclick newGameScript.GUI_Nachfolger_Remaster_Main REMASTER\nwait 1\npress Space Cats\nget mainScript.menuState\n"
				+ "get newGameScript.gS_.gameName\nget newGameScript.gS_.remaster\npress HD Edition\nget GUI_NewGame_Seite1_Objects[1]/InputField.text\n");
			// Hype: 50 a rating point and 1000, 2000, 3000 ... over 50, 60, 70 ... points.
			float rating = Game("Space Cats").wertungGesamt;
			float hype = rating * 50 + new[] { 50, 60, 70, 80, 90 }.Select((r, i) => rating > r ? 1000 * (i + 1) : 0).Sum();
			Assert.Equal(new[] { "Text_Lock_Num: 100", "error: press itemRemaster: no active button labelled itemRemaster", "3",
				"GUI_NewGame_Seite1_Objects[4]: Arcade", "2", hype.ToString(), "0", "Text_Name: Space Cats II",
				"3", "Space Cats - Remastered", "true", "Space Cats - HD Edition" }, shown);
			gameScript sequel = Game("Space Cats II");
			Assert.Equal((2, Game("Space Cats").ID, true), (sequel.teil, sequel.nachfolgerID, Game("Space Cats").hasNachfolger));
			Assert.Equal(Game("Space Cats").thema, sequel.thema);
		});
	}

	// An MMO in the garage of 2000 (online servers researched): the development office builds the
	// engine "Netcore" with online servers, then the MMO "Star Realm" on it with that feature (the
	// subscription price set to 12 when it starts), self-published; a server room (8,2)-(11,5)
	// with the game's servers for 1600 players.
	static readonly object[] Mmo =
	{
		Company("2000", "LEICHT"), DevRoom, Options(4, 4), @"press Develop engine
click neueEngineScript.GUI_CreateEngine NEW_ENGINE
type GUI_Seite1_Objects[3] Netcore
click neueEngineScript.GUI_Seite1 GENRE
wait 1
press Arcade
click neueEngineScript.GUI_Seite1 FEATURES
wait 1
press Online servers
click neueEngineScript.GUI_Features JA
click neueEngineScript.GUI_Seite1 JA
", Fast,
		Until(() => GameObject.FindGameObjectsWithTag("Engine").Select(e => e.GetComponent<engineScript>()).Any(e => e.engineName == "Netcore" && e.fertig)),
		NewGame("Star Realm").Replace("MAINGENRE", "TYP\nclick newGameScript.GUI_NewGame_Typ MMO\nclick newGameScript.GUI_NewGame_Seite1 ENGINE\nwait 1\npress Netcore\n"
			+ "click newGameScript.GUI_NewGame_Seite1 MAINGENRE").Replace("click newGameScript.GUI_NewGame_Seite5 JA\n",
			"click newGameScript.GUI_NewGame_Seite5 ENABLE\nwait 1\npress Online servers\nclick newGameScript.GUI_NewGame_Seite5 JA\n"
			+ "set GUI_AboPreis_Single_Objects[1] 12\nclick mmoScript.GUI_AboPreis_Single JA\n"),
		Until(() => Main().menuState == 236), SelfPublish, Room("Server room", 8, 2, 11, 5, 8, 3),
	};

	// An add-on for an own MMO is a new project of the development office ("Star Realm
	// Expansion", the MMO's genre and topic) with the ticked contents, paid when it starts; "Yes"
	// with no content shows a notice (255). It is developed and released like a game.
	[Fact]
	public void AnMmoAddOnIsDevelopedAndReleasedForTheOwnMmo()
	{
		TestMain.InTempFolder(() =>
		{
			long before = 0;
			string[] shown = Play(Mmo, (Action)(() => before = Money()), UpdateMenu,
				"click newGameScript.GUI_Update_Menue MMOADDON\nwait 1\nshow Text_Name\npress itemMMOAddon\nclick newGameScript.GUI_MMO_Seite1 JA\n"
				+ "get mainScript.menuState\nclick startmenuScript.GUI_Error OK\npress New region\npress New quests\n"
				+ "click newGameScript.GUI_MMO_Seite1 JA\nget mainScript.menuState\nshow GUI_MMO_Seite2_Objects[0]\nclick newGameScript.GUI_MMO_Seite2 JA\n"
				+ "get mainScript.menuState\n",
				(Action)(() => Assert.Equal(before - Game("Star Realm Expansion").devKosten, Money())),
				Until(() => Main().menuState == 236), SelfPublish.Replace("click gameMenuScripts.GUI_GameFertig", "show GUI_GameFertig_Objects[30]\nclick gameMenuScripts.GUI_GameFertig"));
			gameScript addon = Game("Star Realm Expansion"), mmo = Game("Star Realm");
			Assert.Equal(new[] { "Text_Name: Star Realm", "255", "254", $"GUI_MMO_Seite2_Objects[0]: Cost: ${addon.devKosten:N0}", "0",
				"GUI_GameFertig_Objects[30]: Add-on finished!" }, shown);
			// On sale at the box window's start price: its slider was not moved.
			Assert.Equal((true, mmo.ID, mmo.maingenre, mmo.thema, true, 19), (addon.mmoAddon, addon.mmoID, addon.maingenre, addon.thema, addon.veroeffentlicht, addon.preis));
			Assert.Equal(new[] { true, false, false, true, false, false }, addon.impMMOAddon);
		});
	}

	// The server room runs the MMO: its subscription price (a slider a game, read as it moves);
	// shutting the servers down; converting the MMO to free-to-play ("No" keeps it) with in-app
	// features chosen at once and changed later ("Free-to-play"). Each week the players take room on
	// running servers: none are left while the servers are down.
	[Fact]
	public void TheServerRoomSetsTheSubscriptionTurnsTheMmoIntoFreeToPlayAndHostsItsPlayers()
	{
		TestMain.InTempFolder(() =>
		{
			int week = 0, downPlayers = -1;
			IEnumerable<string> NextWeek() => new object[] { (Action)(() => week = Main().woche), Until(() => Main().woche != week) }.SelectMany(p => Lines(new[] { p }));
			string[] shown = Play(Mmo, Options(9, 3), "show Text\npress Subscription price\nwait 1\nshow Text_Preis_Num\nset Slider_Preis 20\nwait 1\n"
				+ "show Text_Preis_Num\nclick mmoScript.GUI_AboPreis CANCEL\n",
				(Action)(() => Assert.Equal(20, Game("Star Realm").abopreis)),
				Options(9, 3), "press Shut down server\nget @9,3/roomScript.serverOffline\n",
				Options(9, 3), "press Convert MMO\nwait 1\npress MmoToF2pButton\nclick f2pScript.GUI_Really_MMO_TO_F2P NEIN\nget mainScript.menuState\n"
				+ "wait 1\npress MmoToF2pButton\nclick f2pScript.GUI_Really_MMO_TO_F2P JA\nget mainScript.menuState\n"
				+ "press Cosmetic items\npress Season pass\nclick f2pScript.GUI_F2P JA\n",
				Fast, NextWeek(), NextWeek(), (Action)(() => downPlayers = Game("Star Realm").aktivePlayer),
				Options(9, 3), "press Start server\nget @9,3/roomScript.serverOffline\n", NextWeek(), NextWeek(),
				Options(9, 3), "press Free-to-play\nwait 1\npress f2pButton\nget mainScript.menuState\npress Boosters\n"
				+ "click f2pScript.GUI_F2P JA\nget mainScript.menuState\nclick f2pScript.GUI_F2P_Select CANCEL\n");
			Assert.Equal(new[] { "Text: Server room", "Text: Subscription price", "Text: Shut down server", "Text: Free-to-play",
				"Text: Convert MMO to free-to-play", "Text_Preis_Num: $12", "Text_Preis_Num: $20", "true", "321", "307", "false", "311", "310" }, shown);
			gameScript game = Game("Star Realm");
			Assert.Equal(2, game.typ);
			Assert.Equal(new[] { true, true, true, false, false, false }, game.f2pFeatures);
			Assert.Equal(0, downPlayers);
			Assert.True(game.aktivePlayer > 0);
			Assert.Equal(game.aktivePlayer, RoomAt(9, 3).serverVerbraucht);
		});
	}

	// Second sale of old games from the production room (8,2)-(11,5). An own game off the
	// market gets a budget re-release 100 weeks after its release (before, its row is locked); the
	// budget copy goes on sale at once. Budget games off the market go into a bundle of two to
	// five (one alone shows a notice, 172), released as a new game.
	[Fact]
	public void OldGamesComeBackAsBudgetGamesAndTheBudgetGamesAsABundle()
	{
		TestMain.InTempFolder(() =>
		{
			gameScript[] Budget() => GameObject.FindGameObjectsWithTag("Game").Select(g => g.GetComponent<gameScript>()).Where(g => g.playerGame && g.budgetGame).ToArray();
			string BudgetOf(string name) => Options(9, 3) + $"press Production budget\nclick bueroScript.GUI_Zweitvermarktung BUDGET\nwait 1\npress {name}\n"
				+ "click gameMenuScripts.GUI_VeroeffentlichungsDatumBudget JA\nclick gameMenuScripts.GUI_Packung JA\nget mainScript.menuState\n";
			string[] shown = Play(Company("1980", "NORMAL"), DevRoom, Room("Production room", 8, 2, 11, 5, 8, 3), Released("Space Cats"),
				Released("Moon Pigs"), Until(() => Game("Space Cats").verkaufEnde && Game("Moon Pigs").verkaufEnde && Main().menuState == 0),
				Options(9, 3), "press Production budget\nclick bueroScript.GUI_Zweitvermarktung BUDGET\nwait 1\nshow Text_Name\npress itemBudget\n"
				+ "click bueroScript.GUI_BudgetGame CANCEL\npress Close\n",
				Until(() => Game("Moon Pigs").wochenSeitVeroeffentlichung >= 100 && Main().menuState == 0, 6000), BudgetOf("Space Cats"), BudgetOf("Moon Pigs"),
				(Action)(() => Assert.Equal(new[] { "Moon Pigs", "Space Cats" }, Budget().Select(g => g.gameName).OrderBy(n => n))),
				Fast, Until(() => Budget().All(g => g.verkaufEnde) && Main().menuState == 0, 3000),
				Options(9, 3), "press Production budget\nclick bueroScript.GUI_Zweitvermarktung BUNDLE\nclick bueroScript.GUI_Bundle G1\nwait 1\n"
				+ "press itemBundle\nclick bueroScript.GUI_Bundle JA\nget mainScript.menuState\nclick startmenuScript.GUI_Error OK\n"
				+ "click bueroScript.GUI_Bundle G2\nwait 1\npress itemBundle\nclick bueroScript.GUI_Bundle JA\nget mainScript.menuState\n"
				+ "click gameMenuScripts.GUI_VeroeffentlichungsDatumBundle JA\nclick gameMenuScripts.GUI_Packung JA\nget mainScript.menuState\n");
			Assert.Equal(new[] { "Text_Name: Space Cats", "Text_Name: Moon Pigs", "error: press itemBudget: no active button labelled itemBudget",
				"0", "0", "172", "250", "0" }, shown);
			gameScript bundle = GameObject.FindGameObjectsWithTag("Game").Select(g => g.GetComponent<gameScript>()).Single(g => g.bundle);
			Assert.Equal(Budget().Select(g => g.ID).OrderBy(i => i), bundle.bundleGames.Where(i => i > 0).OrderBy(i => i));
			Assert.True(bundle.veroeffentlicht && bundle.playerGame);
		});
	}

	static mainScript Main() => GameObject.Find("Main").GetComponent<mainScript>();

	static roomScript RoomAt(int x, int z) => GameObject.FindGameObjectsWithTag("Room").Select(r => r.GetComponent<roomScript>())
		.First(r => Math.Min(r.posX, r.posX + r.sizeX) <= x && x <= Math.Max(r.posX, r.posX + r.sizeX)
			&& Math.Min(r.posZ, r.posZ + r.sizeZ) <= z && z <= Math.Max(r.posZ, r.posZ + r.sizeZ));

	// The company's own game of that name (the newest if several share it).
	static gameScript Game(string name) => GameObject.FindGameObjectsWithTag("Game").Select(g => g.GetComponent<gameScript>())
		.Where(g => g.playerGame && g.gameName == name).OrderBy(g => g.ID).Last();

	static long Money() => Main().money;
}
