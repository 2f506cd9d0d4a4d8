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
	const string NewCompany = @"wait 30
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
wait 50
@notices
";

	// A furnished development office from cell (2, 2) to (7, 6), its door at (4, 2), the founder
	// (who stands at (2, 2)) carried into it.
	const string DevRoom = @"press RAUM
set GUI_SelectRoom_Objects[64] true
press Development office
mouse 2 2 down
mouse 7 6
mouse 7 6 up
press GUI_BuildRoom_Size(JA)
mouse 4 2 down
mouse 4 2 up
wait 2
mouse 2 2 down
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

	static mainScript Main()
	{
		GameObject main = GameObject.Find("Main");
		return main ? main.GetComponent<mainScript>() : null;
	}

	// Runs the commands through the host; lines of the test itself, between the host's commands:
	//   @notices         answer the notices that stop time until none is open (Yes; No to the fair)
	//   @until WHAT N    at the fastest speed until menu state N opens (WHAT = state) or the month
	//                    or year is N (WHAT = monat / jahr), answering the other notices
	//   @money N         the company's cash is N (as after spending it)
	static string Play(string script)
	{
		string shown = Host.Program.Run(Lines(script), Application.persistentDataPath).Replace("\r", "");
		Assert.Equal(0, Engine.ErrorCount);
		return shown;
	}

	static IEnumerable<string> Lines(string script)
	{
		foreach (string line in script.Replace("\r", "").Split('\n'))
		{
			string[] p = line.Split(' ');
			if (p[0] == "@notices")
				foreach (string c in Answer(-1)) yield return c;
			else if (p[0] == "@money")
				Main().money = long.Parse(p[1]);
			else if (p[0] == "@until")
			{
				int n = int.Parse(p[2]);
				Func<mainScript, bool> done = p[1] == "state" ? m => m.menuState == n
					: p[1] == "monat" ? m => m.monat == n && m.menuState == 0 : m => m.jahr == n && m.menuState == 0;
				yield return "press speed3";
				for (int i = 0; i < 1000 && !done(Main()); i++)
				{
					yield return "wait 10";
					foreach (string c in Answer(p[1] == "state" ? n : -1)) yield return c;
				}
				Assert.True(done(Main()), line);
			}
			else yield return line;
		}
	}

	// The notices a year brings without own games: welcome, unlocks, world events, awards, fair.
	static IEnumerable<string> Answer(int keep)
	{
		for (int i = 0; i < 20; i++)
		{
			yield return "wait 1";
			int state = Main().menuState;
			if (state == 0 || state == keep) yield break;
			Assert.Contains(state, new[] { 14, 28, 87, 119, 291 });
			yield return state == 119 ? "press No" : "press Yes";
		}
	}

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
			Assert.Equal("GUI_Bank_Objects[0]: $ 11 million\nGUI_Bank_Objects[1]: $ 0\nGUI_Bank_Objects[2]: $ 0\n"
				+ "GUI_Bank_Objects[0]: $ 11 million\nGUI_Bank_Objects[1]: $ 1.1 million\nGUI_Bank_Objects[2]: $ 2,816\n"
				+ "11000000\n10000000\n0\n1500000\n0\n2560\n1000000\n12000000\n", shown);
		});
	}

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
press KREDIT
press Borrow 1 million
press Cancel
wait 1
get mainScript.menuState
@money -600000
wait 2
press BEENDEN
press No
get mainScript.menuState
press BEENDEN
press Yes
wait 5
get mainScript.menuState");
			Assert.Equal("0\n134\n0\n134\n37\n", shown);
		});
	}

	[Fact]
	public void AWorldEventStopsTheCalendarUntilAnsweredAndRunsForSomeMonths()
	{
		TestMain.InTempFolder(() =>
		{
			string[] shown = Play(NewCompany + @"@until state 291
show GUI_Zufall_Objects
show interface_Objects[7]
wait 50
show interface_Objects[7]
press Yes
get mainScript.menuState
wait 50
show interface_Objects[7]").Split('\n');
			var events = new Dictionary<string, Func<mainScript, int>>
			{
				{ "Bank crisis", m => m.bankenkrise }, { "Legends seek work", m => m.legenden },
				{ "Staff shortage", m => m.mitarbeitermangel }, { "Market slump", m => m.gameCrash },
				{ "Games boom", m => m.gameBoom }, { "Power prices up", m => m.strom },
				{ "Few contracts", m => m.auftragsflaute }, { "Parts get dearer", m => m.konsoleProdCosts },
			};
			string title = shown[0].Substring("GUI_Zufall_Objects[0]: ".Length);
			Assert.Contains(title, events.Keys);
			Assert.StartsWith("GUI_Zufall_Objects[1]: ", shown[1]);
			Assert.Equal(shown[2], shown[3]);
			Assert.Equal("0", shown[4]);
			Assert.NotEqual(shown[3], shown[5]);
			Assert.InRange(events[title](Main()), 1, 14);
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
			Assert.Equal(8 + 10, shown.Count(l => l.StartsWith("Text_Name: ")));
			Assert.Contains(shown, l => l.StartsWith("objects[1]: "));
			int bilanz = Array.FindIndex(shown, l => l.StartsWith("GUI_Monatsbilanz_Objects[17]: $ "));
			Assert.Equal(shown[bilanz].Replace("[17]: $ ", "[18]: $ -"), shown[bilanz + 1]);
			Assert.Contains(shown, l => l.StartsWith("Text: Y1990 M") && l.Contains(" has released "));
			Assert.Equal("0", shown.Last(l => l.Length > 0));
			Assert.DoesNotContain(shown, l => l.StartsWith("error"));
		});
	}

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
			Assert.Equal(new[] { "GUI_GameAwards_Objects[0]: ???", "GUI_GameAwards_Objects[2]: ???", "GUI_GameAwards_Objects[4]: ???",
				"GUI_GameAwards_Objects[6]: ???", "GUI_GameAwards_Objects[9]: ???", "interface_Objects[7]: Y1990 M12 W2" }, shown.Take(6));
			// The winners are the market's games and studios of the year: none is the player's.
			Assert.Equal(5, shown.Skip(6).Count(l => l.StartsWith("GUI_GameAwards_Objects[") && !l.Contains("???")));
			Assert.Equal(new[] { "0", "0" }, shown.Skip(shown.Length - 3).Take(2));
		});
	}

	[Fact]
	public void AFairBoothShowsAGameAndTurnsVisitorsIntoFans()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = Play(NewCompany + DevRoom + "@until monat 5\n" + NewGame + @"@until state 119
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
get mainScript.money
press Yes
get mainScript.menuState
get mainScript.fans
get GAME_" + "{id}" + @"/gameScript.messe
get GAME_{id}/gameScript.marketing");
			Assert.Equal(0, 1);
		});
	}
}
