/*
 * Plays the bank, the bankruptcy notice, world events, statistics, the company screen, the awards,
 * the fair, the tutorial, console development and a released game's statistics through the host,
 * each test in a temporary folder. Every test builds one script from the shared text pieces
 * (NewCompany, Room, Carry, NewGame), often changed with Replace, and hands it to Play. Lines
 * expands the test's own @ lines into host commands or direct changes to mainScript. Lines is an
 * iterator read as the host runs, so each @ line sees the game as the commands before it left it.
 * Each test then checks the printed lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The bank, the notices and world events, the statistics, the fair and the awards, the tutorial and
// console development, as a user plays them through the host.
public class WorldTests
{
	// A new company in 1990 at the easy level (money 1.5 million, credit limit 11 years x 1 million).
	static readonly string NewCompany = TestMain.PressedNewCompany() + @"wait 50
@notices
";

	// A furnished development office from cell (2, 2) to (7, 6), its door at (4, 2), the founder
	// (who stands at (2, 2)) carried into it.
	const string DevRoom = Room + Carry;

	/// <summary>
	/// The Replace calls in the tutorial and console tests match the exact text of the set line,
	/// the room label and the "mouse 2 2", "mouse 7 6" and "mouse 4 2" lines. For example, the
	/// console lab becomes (8,2)-(12,6) with its door at (10,2), so these lines must keep their
	/// wording.
	/// </summary>
	const string Room = @"press RAUM
set GUI_SelectRoom_Objects[64] true
press Development office
mouse 2 2 down
mouse 7 6
mouse 7 6 up
press GUI_BuildRoom_Size(JA)
mouse 4 2 down
mouse 4 2 up
wait 2
";

	/// <summary>
	/// Picks the founder up at (2,2) and drops him at (4,4) inside the office. The tutorial inserts
	/// a step read right after "mouse 2 2 up", so that line must keep its text.
	/// </summary>
	const string Carry = @"mouse 2 2 down
mouse 2 2 up
mouse 4 4
wait 1
mouse 4 4 down
mouse 4 4 up
wait 2
";

	// The first topic and genre offered, every target group, the first platform, the focus spread
	// evenly; development starts.
	const string NewGame = @"click CanvasRoomButtons/0/roomButton.Action
wait 1
press Develop game
press THEMA
wait 1
press itemThema
press MAINGENRE
wait 1
press itemGenre
press ZIELGRUPPE
press ALL
press GUI_NewGame_Seite1(JA)
press P1
wait 1
press DevKit_KaufenButton
press GUI_NewGame_Seite2(JA)
press GUI_NewGame_Seite3(JA)
set GUI_NewGame_Seite4_Objects[1] 5
set GUI_NewGame_Seite4_Objects[2] 5
set GUI_NewGame_Seite4_Objects[3] 5
set GUI_NewGame_Seite4_Objects[4] 5
wait 1
press GUI_NewGame_Seite4(JA)
press GUI_NewGame_Seite5(JA)
";

	/// <summary>
	/// Returns null when no object named Main exists, which lets the @ lines read the game only
	/// once a company is running.
	/// </summary>
	static mainScript Main()
	{
		GameObject main = GameObject.Find("Main");
		return main ? main.GetComponent<mainScript>() : null;
	}

	// Runs the commands through the host; lines of the test itself, between the host's commands:
	//   @notices         answer the notices that stop time until none is open (Yes; No to the fair)
	//   @until WHAT N    at the fastest speed until menu state N opens (WHAT = state), the month
	//                    or year is N (WHAT = monat / jahr) or no room researches (WHAT = research, N
	//                    unused), answering the other notices
	//   @money N         the company's cash is N (as after spending it)
	static string Play(string script)
	{
		// Removing "\r" leaves only '\n' separators, so the expected strings can be written with
		// '\n' alone.
		string shown = Host.Program.Run(Lines(script), Application.persistentDataPath).Replace("\r", "");
		// A script error fails the test even when the printed lines match.
		Assert.Equal(0, Engine.ErrorCount);
		return shown;
	}

	static IEnumerable<string> Lines(string script)
	{
		// Each line is either one of the test's own @ lines, which is expanded or acted on here,
		// or passed to the host unchanged.
		foreach (string line in script.Replace("\r", "").Split('\n'))
		{
			string[] p = line.Split(' ');
			if (p[0] == "@notices")
				foreach (string c in Answer(-1)) yield return c;
			else if (p[0] == "@money")
				Main().money = long.Parse(p[1]);
			else if (p[0] == "@until")
			{
				// The third word is parsed even for "research", so that case must be written with
				// a number, as "@until research 0".
				int n = int.Parse(p[2]);
				// The monat and jahr cases also need menu state 0, so the next commands start with
				// no window open. Any WHAT other than state, monat or jahr falls to the research
				// check.
				Func<mainScript, bool> done = p[1] == "state" ? m => m.menuState == n
					: p[1] == "monat" ? m => m.monat == n && m.menuState == 0
					: p[1] == "jahr" ? m => m.jahr == n && m.menuState == 0
					: m => m.menuState == 0 && GameObject.FindGameObjectsWithTag("Room").All(r => !r.GetComponent<roomScript>().afS_);
				// Pressed once, before the loop, so the waiting runs at the fastest speed.
				yield return "press speed3";
				// The condition is checked before each wait, for at most 1000 rounds of 10 frames.
				for (int i = 0; i < 1000 && !done(Main()); i++)
				{
					yield return "wait 10";
					// When waiting for a state, that state is passed as the one to keep, so Answer
					// leaves its window open. The other cases pass -1, so only state 0 stops the
					// answering.
					foreach (string c in Answer(p[1] == "state" ? n : -1)) yield return c;
				}
				// The @until line is the failure message, so a timeout names the condition that
				// never held.
				Assert.True(done(Main()), line);
			}
			else yield return line;
		}
	}

	// The notices a year brings without own games: welcome, unlocks, world events, awards, fair.
	static IEnumerable<string> Answer(int keep)
	{
		// At most 20 answers. One answer can open the next window, and the awards need two Yes.
		for (int i = 0; i < 20; i++)
		{
			// Waiting a frame before each read gives a window opened by the previous command time
			// to show.
			yield return "wait 1";
			int state = Main().menuState;
			if (state == 0 || state == keep) yield break;
			// Any window outside these five states fails the test instead of getting a blind Yes.
			Assert.Contains(state, new[] { 14, 28, 87, 119, 291 });
			yield return state == 119 ? "press No" : "press Yes";
		}
	}

	/// <summary>
	/// On 1990 easy the limit is 11 million. Borrowing 1 million and 100,000 shows 1.1 million
	/// owed. The maximum is 11,000,000, repaying 1 million leaves 10,000,000, and repaying
	/// everything leaves 0. Repaying 100,000 with nothing owed changes nothing, and cash is back at
	/// 1,500,000.
	/// </summary>
	[Fact]
	public void TheBankLendsUpToTheLimitTakesRepaymentsAndChargesInterestMonthly()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = Play(NewCompany + @"press BANK
show GUI_Bank_Objects
press Borrow 1 million
press Borrow 100,000
show GUI_Bank_Objects
press Borrow the maximum
get mainScript.kredit
press Repay 1 million
get mainScript.kredit
press Repay everything
press Repay 100,000
get mainScript.kredit
get mainScript.money
press Borrow 1 million
press Cancel
get mainScript.menuState
@until monat 2
get mainScript.jbAusgabenSonstiges
get mainScript.kredit
@until jahr 12
@until monat 2
get mainScript.kreditLimit");
			// The 1 million borrowed before Cancel stays owed: month 2 books 2560 under other
			// expenses. In year 12 the limit reads 12,000,000.
			Assert.Equal("GUI_Bank_Objects[0]: $ 11 million\nGUI_Bank_Objects[1]: $ 0\nGUI_Bank_Objects[2]: $ 0\n"
				+ "GUI_Bank_Objects[0]: $ 11 million\nGUI_Bank_Objects[1]: $ 1.1 million\nGUI_Bank_Objects[2]: $ 2,816\n"
				+ "11000000\n10000000\n0\n1500000\n0\n2560\n1000000\n12000000\n", shown);
		});
	}

	/// <summary>
	/// Cash of -400,000 opens nothing (state 0), and -600,000 opens state 134. A 1 million loan
	/// from the bank closes the notice. Back at -600,000, "Leave game" and No keeps state 134,
	/// while Yes leads to state 37.
	/// </summary>
	[Fact]
	public void BelowMinusHalfAMillionTheBankruptcyNoticeOffersTheBankOrTheEnd()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = Play(NewCompany + @"@money -400000
wait 1
get mainScript.menuState
@money -600000
wait 1
get mainScript.menuState
wait 1
press Sell shares
press Take a loan
press Borrow 1 million
press Cancel
wait 1
get mainScript.menuState
@money -600000
wait 2
press Leave game
press No
get mainScript.menuState
press Leave game
press Yes
wait 5
get mainScript.menuState");
			Assert.Equal("0\n134\nerror: press Sell shares: no active button labelled Sell shares\n0\n134\n37\n", shown);
		});
	}

	[Fact]
	public void AWorldEventStopsTheCalendarUntilAnsweredAndRunsForSomeMonths()
	{
		TestMain.InTempFolder(() =>
		{
			// Without @notices the welcome event's state 14 is printed before being answered.
			string[] shown = Play(NewCompany.Replace("@notices\n", "") + @"get mainScript.menuState
show GUI_Event_Objects[0]
press Yes
@notices
@until state 291
wait 1
show GUI_Zufall_Objects
show interface_Objects[7]
wait 50
show interface_Objects[7]
press Yes
get mainScript.menuState
wait 50
show GUI_Zufall_Objects
show interface_Objects[7]").Split('\n');
			// Maps each popup title to the mainScript counter that its event sets.
			var events = new Dictionary<string, Func<mainScript, int>>
			{
				{ "Bank crisis", m => m.bankenkrise }, { "Legends seek work", m => m.legenden },
				{ "Staff shortage", m => m.mitarbeitermangel }, { "Market slump", m => m.gameCrash },
				{ "Games boom", m => m.gameBoom }, { "Power prices up", m => m.strom },
				{ "Few contracts", m => m.auftragsflaute }, { "Parts get dearer", m => m.konsoleProdCosts },
			};
			Assert.Equal(new[] { "14", "GUI_Event_Objects[0]: Welcome! Your studio opens its doors today." }, shown.Take(2));
			string title = shown[2].Substring("GUI_Zufall_Objects[0]: ".Length);
			Assert.Contains(title, events.Keys);
			Assert.StartsWith("GUI_Zufall_Objects[1]: ", shown[3]);
			// The date shown before and after 50 frames with the popup open must match: the
			// calendar stands still.
			Assert.Equal(shown[4], shown[5]);
			Assert.Equal("0", shown[6]);
			Assert.NotEqual(shown[5], shown[7]);
			// The chosen event's counter must lie between 1 and 14.
			Assert.InRange(events[title](Main()), 1, 14);

			// While another event's popup is open, dearer parts show no popup of their own; the
			// platforms' production costs still rise by 100 and fall back when the months are over.
			mainScript m = Main();
			// Setting the state by hand stands for another popup being open. The loops call
			// UpdateZufall directly without running frames, and the first loop lets a running
			// parts event expire.
			m.menuState = (int)MenuStates.ZUFALL;
			while (m.konsoleProdCosts > 0) m.monS_.UpdateZufall();
			// Setting every platform to 300 makes the rise measurable: 300 + 100 = 400.
			foreach (platformScript p in m.lS_.scriptPlatforms) p.produktionsKosten = 300;
			while (m.konsoleProdCosts == 0) m.monS_.UpdateZufall();
			Assert.All(m.lS_.scriptPlatforms, p => Assert.Equal(400, p.produktionsKosten));
			while (m.konsoleProdCosts > 0) m.monS_.UpdateZufall();
			Assert.All(m.lS_.scriptPlatforms, p => Assert.Equal(300, p.produktionsKosten));
		});
	}

	[Fact]
	public void EveryStatisticsScreenOpensFromTheTabsWithTheMarketsData()
	{
		TestMain.InTempFolder(() =>
		{
			string[] shown = Play(NewCompany + @"@until monat 3
press STATISTIK
press PUBLISHER
wait 1
show Text_Name
press Cancel
press DEVKIT
press Cancel
press ENGINE
press Cancel
press NPC
wait 1
show Text_Name
press Cancel
press KONSOLE
press GEWINN
press Cancel
press VERKAUFT
press Cancel
press BEWERTUNG
press Cancel
press SPIELE
press Cancel
press KOMPONENTE
press Cancel
press Charts
press WOCHE
wait 1
show objects[1]
press Cancel
press ALLTIME
press Budget release
wait 2
get statistikScript.filterAlltimeCharts
press Cancel
press DOWNLOAD
press Cancel
press MMOSPIELER
press Cancel
press My games
press REVIEW
press Cancel
press UMSATZ
press Cancel
press BUNDLE
press Cancel
press KONZEPT
press Cancel
press FAN
press Cancel
press TOCHTER
press Cancel
press BERICHTE
press Cancel
press Finances
press MONAT
show GUI_Monatsbilanz_Objects[17]
show GUI_Monatsbilanz_Objects[18]
press Finances
press JAHR
press Finances
press ALLE
press Cancel
press Information
press HISTORY
wait 1
show Text
press Cancel
press ANALYSE
press Cancel
press FAN
press Cancel
press Company
press Close
get mainScript.menuState").Split('\n');
			// The two Text_Name lists print one line per entry, eighteen lines together.
			Assert.Equal(8 + 10, shown.Count(l => l.StartsWith("Text_Name: ")));
			// The line after the last weekly chart line is filterAlltimeCharts, read after
			// pressing "Budget release": 4.
			Assert.Equal("4", shown[Array.FindLastIndex(shown, l => l.StartsWith("objects[1]: ")) + 1]);
			int bilanz = Array.FindIndex(shown, l => l.StartsWith("GUI_Monatsbilanz_Objects[17]: $ "));
			// Field 18 shows field 17's amount negated, for example "$ 2,000" and "$ -2,000".
			Assert.Equal(shown[bilanz].Replace("[17]: $ ", "[18]: $ -"), shown[bilanz + 1]);
			Assert.Contains(shown, l => l.StartsWith("Text: Y1990 M") && l.Contains(" has released "));
			// The last non-empty line is the menu state after Close on the Company screen.
			Assert.Equal("0", shown.Last(l => l.Length > 0));
			Assert.DoesNotContain(shown, l => l.StartsWith("error"));
		});
	}

	/// <summary>
	/// A name typed and dropped with No keeps "Tiny Studio", while Yes renames the company. The
	/// statistics window stays open (117) through the rename, the logo choice (firmenLogo 3) and
	/// the logo window's Cancel. After Close the interface shows the new name.
	/// </summary>
	[Fact]
	public void TheCompanyScreenRenamesTheCompanyAndChangesItsLogo()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = Play(NewCompany + @"press STATISTIK
press Company
press Company name
show GUI_Statistik_CompanyName_Objects
type GUI_Statistik_CompanyName_Objects[0] Wrong Name
press No
get mainScript.companyName
press Company name
type GUI_Statistik_CompanyName_Objects[0] Big Studio
press Yes
get mainScript.menuState
press Logo
wait 1
click logoContenPanel/3/logoButton.Action
get mainScript.menuState
get mainScript.firmenLogo
press Logo
press Cancel
get mainScript.menuState
press Close
wait 1
show interface_Objects[1]");
			Assert.Equal("GUI_Statistik_CompanyName_Objects[0]: Tiny Studio\nTiny Studio\n117\n117\n3\n117\n"
				+ "interface_Objects[1]: Big Studio\n", shown);
		});
	}

	[Fact]
	public void AtTheDecemberAwardsTheFirstYesRevealsTheWinnersAndTheSecondCloses()
	{
		TestMain.InTempFolder(() =>
		{
			string[] shown = Play(NewCompany + @"@until state 87
wait 1
show GUI_GameAwards_Objects
show interface_Objects[7]
press Yes
show GUI_GameAwards_Objects
press Yes
get mainScript.menuState
get mainScript.fans").Split('\n');
			// Before the first Yes the five award fields show ???, and the date is December of
			// 1990.
			Assert.Equal(new[] { "GUI_GameAwards_Objects[0]: ???", "GUI_GameAwards_Objects[2]: ???", "GUI_GameAwards_Objects[4]: ???",
				"GUI_GameAwards_Objects[6]: ???", "GUI_GameAwards_Objects[9]: ???", "interface_Objects[7]: Y1990 M12 W2" }, shown.Take(6));
			// The winners are the market's games and studios of the year: none is the player's.
			Assert.Equal(5, shown.Skip(6).Count(l => l.StartsWith("GUI_GameAwards_Objects[") && !l.Contains("???")));
			// The final empty element, left by the trailing newline, is skipped. The two lines
			// before it are the menu state and the fans, both 0.
			Assert.Equal(new[] { "0", "0" }, shown.Skip(shown.Length - 3).Take(2));
		});
	}

	[Fact]
	public void AFairBoothShowsAGameAndTurnsVisitorsIntoFans()
	{
		TestMain.InTempFolder(() =>
		{
			// The printed lines in order: two booth prices, the state and an interface flag after
			// A3, the no-game error, the G2 error, the selected game, money, state 122, the two
			// result lines, then state, money, fans and the game's ID.
			string[] shown = Play(NewCompany + DevRoom + "@until monat 5\n" + NewGame + @"@until state 119
wait 1
show GUI_GameAwards_Objects[0]
show GUI_GameAwards_Objects[2]
press A3
get mainScript.menuState
get interfaceScript.interface_Objects[49].activeSelf
press A1
press Yes
wait 1
show GUI_Error_Objects
press OK
press G2
press G1
wait 1
press itemMesse
wait 1
show GUI_GameAwards_Games_Objects[0]
get mainScript.money
press Yes
press Yes
get mainScript.menuState
show GUI_GameAwards_Ergebnis_Objects
press Yes
get mainScript.menuState
get mainScript.money
get mainScript.fans
get messeScript.selectedGame1").Split('\n');
			Assert.Equal(new[] { "GUI_GameAwards_Objects[0]: $100,000", "GUI_GameAwards_Objects[2]: $3.5 million", "119", "true",
				"GUI_Error_Objects[0]: Select at least one game or console.", "error: press G2: no active button labelled G2",
				"GUI_GameAwards_Games_Objects[0]: Game 1" }, shown.Take(7));
			// 1990 is year 11: 11 x 2000 visitors and up to 999 more; a fifth of them become fans.
			Assert.Equal("122", shown[8]);
			int visitors = int.Parse(shown[9].Substring("GUI_GameAwards_Ergebnis_Objects[0]: ".Length));
			// Visitors lie between 22,000 and 22,999.
			Assert.InRange(visitors, 22000, 22999);
			Assert.Equal("GUI_GameAwards_Ergebnis_Objects[1]: +" + (int)(visitors * 0.2f) + " Fans", shown[10]);
			// Booth A1 costs 100,000. Fans rise by visitors x 0.2, truncated: for example 22,500
			// visitors give 4,500 fans.
			Assert.Equal(("0", long.Parse(shown[7]) - 100000, (int)(visitors * 0.2f)), (shown[11], long.Parse(shown[12]), int.Parse(shown[13])));
			// selectedGame1 is the game's ID, and the game object is named "GAME_" plus that ID.
			gameScript game = GameObject.Find("GAME_" + shown[14]).GetComponent<gameScript>();
			Assert.Equal((0.1f, false), (game.messe, game.veroeffentlicht));
			Assert.True(game.marketing >= 2500);
		});
	}

	[Fact]
	public void TheTutorialLeadsANewCompanyFromTheFirstRoomToTheFirstReviewAndEnds()
	{
		TestMain.InTempFolder(() =>
		{
			// The start script's "Objects[3] true" becomes false, the year becomes 1980, and
			// @notices is dropped so no window is answered for the tutorial.
			string tutorialCompany = NewCompany.Replace("Objects[3] true", "Objects[3] false").Replace("press 1990", "press 1980")
				.Replace("@notices\n", "");
			// Read after each action, the step shows which actions move the tutorial on.
			const string step = "get tutorialScript.step\n";
			string[] shown = Play(tutorialCompany + "show steps\nget mainScript.kredit\n" + step + "press RAUM\n" + step
				+ "press Toilets\n" + step + Room
					.Replace("set GUI_SelectRoom_Objects[64] true\n", "").Replace("press GUI_BuildRoom_Size(JA)\n", "press GUI_BuildRoom_Size(JA)\n" + step)
				+ step + @"press OBJEKTE
press Desks
wait 1
press Basic desk
" + step + @"mouse 5 4 down
mouse 5 4 up
wait 1
" + step + @"press GUI_PlaceObject(CANCEL)
press GUI_BuildObjects_Items(CANCEL)
press GUI_BuildObjects(CANCEL)
" + step + Carry.Replace("mouse 2 2 up\n", "mouse 2 2 up\n" + step) + step + NewGame + step + @"@until state 236
press Yes
press PUBLISHER
wait 1
press itemPublisherSuche
" + step + @"press Yes
press Yes
" + step + @"wait 1
press Cancel
press Cancel
" + step + @"show steps
press End the tutorial
get mainScript.tutorialDeaktivieren").Split('\n');
			Assert.Equal("steps[0]: Welcome to your studio! Open the room menu (RAUM) to build your first room.", shown[0]);
			Assert.Equal("1000000", shown[1]);
			// Fourteen readings. Choosing Toilets leaves step 1 unchanged, while building, placing
			// a desk, carrying the founder, the game, the publisher and the reviews each move it.
			Assert.Equal(new[] { "0", "1", "1", "3", "4", "7", "8", "11", "12", "13", "20", "24", "26", "27" },
				shown.Skip(2).Take(14));
			// The last step's text, and tutorialDeaktivieren set by "End the tutorial".
			Assert.Equal(new[] { "steps[27]: You know the basics now. Good luck with your studio!", "true" }, shown.Skip(16).Take(2));
		});
	}

	[Fact]
	public void AConsoleBuiltFromResearchedPartsSellsAndLeavesTheMarket()
	{
		TestMain.InTempFolder(() =>
		{
			// Researches the five parts one after another, each run until no room researches
			// before the next is chosen.
			string research = string.Concat(new[] { "8-bit CPU", "Joystick", "Cartridge", "Plain case", "8 KB RAM" }.Select(part =>
				"click CanvasRoomButtons/0/roomButton.Action\nwait 1\npress Research console parts\nwait 1\npress " + part
				+ "\n@until research 0\n"));
			// {0} is the x cell of the hired applicant's drop, so the two staff land at (10,4) and
			// (11,4) in the lab.
			string hire = "press itemPersonal\npress EINSTELLEN\nmouse {0} 4 down\nmouse {0} 4 up\nwait 4\n";
			// The lab is the second room built, so its options sit under CanvasRoomButtons/1.
			string[] shown = Play(NewCompany.Replace("press OK\npress OK", "set GUI_Spielstart_Bedingungen_Objects[2] true\npress OK\npress OK")
				+ Room.Replace("Development office", "Research room") + Carry + research
				+ Room.Replace("Development office", "Console lab").Replace("mouse 2 2", "mouse 8 2").Replace("mouse 7 6", "mouse 12 6")
					.Replace("mouse 4 2", "mouse 10 2")
				+ "click interfaceScript.GUI_MainButtons PERSONAL\nclick neuesPersonalScript.GUI_MainPersonal EINSTELLEN\nwait 1\n"
				+ string.Format(hire, 10) + string.Format(hire, 11)
				+ "click neuesPersonalScript.GUI_NeuesPersonal CANCEL\npress Close\n@notices\n" + @"click CanvasRoomButtons/1/roomButton.Action
wait 1
press Take console off market
wait 1
show GUI_Error_Objects
press OK
click CanvasRoomButtons/1/roomButton.Action
wait 1
press New console
press KONSOLE
wait 1
show GUI_NeueKonsole_Objects
type GUI_NeueKonsole_Objects[0] Nova Box
press Silver
get konsolenEntwicklungScript.pS_.farbe
get mainScript.money
press GUI_NeueKonsole(JA)
get mainScript.money
@until state 271
wait 1
show GUI_Konsole_Fertig_Objects[0]
press Yes
get GUI_Konsole_Preis_Objects[5]/InputField.text
press $199
press Yes
get mainScript.jbUmsatzKonsolen
@until state 119
press No
get mainScript.jbUmsatzKonsolen
click CanvasRoomButtons/1/roomButton.Action
wait 1
press Price
press KONSOLE
get GUI_Konsole_Preis_Objects[0]/InputField.text
press Yes
get mainScript.myPlatform
click CanvasRoomButtons/1/roomButton.Action
wait 1
press Take console off market
press KONSOLE
press Yes
get mainScript.myPlatform").Split('\n');
			Assert.Equal(new[] { "GUI_Error_Objects[0]: You have no console on the market.", "GUI_NeueKonsole_Objects[0]: My Console",
				"GUI_NeueKonsole_Objects[3]: 8-bit CPU", "GUI_NeueKonsole_Objects[5]: Joystick", "GUI_NeueKonsole_Objects[7]: Cartridge",
				"GUI_NeueKonsole_Objects[9]: Plain case", "GUI_NeueKonsole_Objects[10]: 400,000$", "GUI_NeueKonsole_Objects[12]: 8 KB RAM" },
				shown.Take(8));
			// Silver reads as colour 4.
			Assert.Equal("4", shown[8]);
			// Starting the console costs the 400,000 shown in the window.
			Assert.Equal(400000, long.Parse(shown[9]) - long.Parse(shown[10]));
			// The price window opens on the new console's own devkit price, 0.
			Assert.Equal(new[] { "GUI_Konsole_Fertig_Objects[0]: Nova Box", "0", "0" }, shown.Skip(11).Take(3));
			// By the fair in May the console has earned money.
			Assert.True(long.Parse(shown[14]) > 0);
			Assert.Equal("199", shown[15]);
			// myPlatform is set while the console is on sale and reads -1 once it is taken off.
			Assert.NotEqual("-1", shown[16]);
			Assert.Equal("-1", shown[17]);
		});
	}

	[Fact]
	public void AReleasedGameShowsInMyGamesWithItsReviewAndSales()
	{
		TestMain.InTempFolder(() =>
		{
			// The 1980 company develops a game and releases it through the first publisher, then
			// opens its review, sales and yearly balance in May.
			string[] shown = Play(NewCompany.Replace("press 1990", "press 1980") + DevRoom + NewGame + @"@until state 236
press Yes
press PUBLISHER
wait 1
press itemPublisherSuche
press Yes
press Yes
wait 1
press Cancel
press Cancel
@until monat 5
press STATISTIK
press My games
press REVIEW
wait 1
show objects
press Cancel
press UMSATZ
wait 1
show objects
press Cancel
press Finances
press JAHR
show GUI_Jahresbilanz_Objects[0]").Split('\n');
			Assert.Equal(new[] { "objects[0]: 1.", "objects[1]: Game 1" }, shown.Take(2));
			// The rating is a one- or two-digit percentage above zero.
			Assert.Matches(@"^objects\[2\]: [1-9][0-9]?%$", shown[2]);
			Assert.Equal(new[] { "objects[0]: 1.", "objects[1]: Game 1" }, shown.Skip(3).Take(2));
			// Sales and the yearly balance are positive dollar amounts with a nonzero first digit.
			Assert.Matches(@"^objects\[2\]: \$[1-9][0-9,]*$", shown[5]);
			Assert.Matches(@"^GUI_Jahresbilanz_Objects\[0\]: \$ [1-9][0-9,]*$", shown[6]);
		});
	}
}
