using System;
using System.Linq;
using Xunit;

// Develop, release and sell a game as a user does it through the host:
// the concept wizard in a development room with staff, development until the completion window,
// release through a publisher or self-published, sales, production into warehouses, cancel.
public class GameDevTests
{
	// A new company in the first office of the accelerated start ("scene001", 16 x 12 cells, where a
	// management office can be built): all unlocked, no tutorial, no random events. 1980 at Normal
	// has 100,000; 1990 has a million and dev kits on sale.
	static string Company(string year = "1980", string level = "NORMAL")
		=> TestMain.NewCompany(year, level, accelerated: true, unlockAll: true, player: "Ann");

	// A room of the type labelled `type` from cell (x1, z1) to (x2, z2), furnished by the game
	// (auto-furnish ticked), its door on the wall cell (dx, dz).
	static string Room(string type, int x1, int z1, int x2, int z2, int dx, int dz) => TestMain.Room(type, x1, z1, x2, z2, dx, dz);

	// The development office (2,2)-(7,6); the management office (10,2)-(14,5) that shops for
	// licences, dev kits and copy protection; a production room and a warehouse below them.
	static readonly string DevRoom = Room("Development office", 2, 2, 7, 6, 7, 4);
	static readonly string Office = Room("Management office", 10, 2, 14, 5, 10, 4);
	static readonly string Factory = Room("Production room", 2, 8, 6, 11, 6, 9);
	static readonly string Warehouse = Room("Warehouse", 9, 8, 12, 11, 9, 9);

	// Two applicants hired into the development office, then the founder (first row of the staff
	// overview) carried there too.
	const string Staff = @"press PERSONAL
click neuesPersonalScript.GUI_MainPersonal EINSTELLEN
wait 1
press itemPersonal
click neuesPersonalScript.GUI_Personal_Information_Einstellen EINSTELLEN
mouse 4 4 down
mouse 4 4 up
wait 3
press itemPersonal
click neuesPersonalScript.GUI_Personal_Information_Einstellen EINSTELLEN
mouse 5 4 down
mouse 5 4 up
wait 3
click neuesPersonalScript.GUI_NeuesPersonal CANCEL
click neuesPersonalScript.GUI_MainPersonal ANSICHT
wait 1
press itemPersonal
click neuesPersonalScript.GUI_Personal_Information SELECT
mouse 3 3 down
mouse 3 3 up
wait 1
";

	// The development office's panel, option "Develop game": the wizard's first page (state 3).
	const string NewGame = "click @3,3/roomButton.Action\nwait 1\npress Develop game\n";

	// The shortest draft the wizard accepts: topic, genre, target group, the owned platform, the
	// weighting at 100 %, the company's language; then development starts.
	static readonly string QuickGame = Pick("THEMA", "Hospital") + Pick("MAINGENRE", "Arcade") + @"click newGameScript.GUI_NewGame_Seite1 ZIELGRUPPE
click newGameScript.GUI_NewGame_Zielgruppe TEEN
click newGameScript.GUI_NewGame_Seite1 JA
click newGameScript.GUI_NewGame_Seite2 P1
wait 1
press Home Computer
click newGameScript.GUI_NewGame_Seite2 JA
" + TestMain.WizardPages3To5;

	// A list page of the wizard's first page and the row picked on it.
	static string Pick(string button, string row) => $"click newGameScript.GUI_NewGame_Seite1 {button}\nwait 1\npress {row}\n";

	// The state a check of the wizard sent the draft to, then OK on its message.
	const string Refused = "wait 1\nget mainScript.menuState\nclick startmenuScript.GUI_Error OK\n";

	// Fastest speed until the tiny game is done (about 120 frames): the completion window (236).
	const string Develop = "click interfaceScript.GUI_RenderBars speed3\nwait 150\n";

	// Experience, competitors and both clicks on the review, from the experience window (239).
	const string Reviews = @"click gameMenuScripts.GUI_XP JA
click gameMenuScripts.GUI_GameKonkurrenz JA
wait 1
click gameMenuScripts.GUI_Review CANCEL
click gameMenuScripts.GUI_Review CANCEL
";

	// Self-published: release next week at $25 (the box costs $2 a copy).
	const string SelfPublish = @"click gameMenuScripts.GUI_Fertig JA
click gameMenuScripts.GUI_GameFertig VERTRIEB
set GUI_VeroeffentlichungsDatum_Objects[1] 1
click gameMenuScripts.GUI_VeroeffentlichungsDatum JA
set GUI_Packung_Objects[7] 25
click gameMenuScripts.GUI_Packung JA
" + Reviews;

	// The production room's "Produce" for the first game in the list, n copies.
	static string Produce(int n) => $@"click @3,9/roomButton.Action
wait 1
press Produce
wait 1
press itemProduktion
type GUI_Wieviel_Produzieren_Objects[0] {n}
wait 1
click produktionScript.GUI_Wieviel_Produzieren OK
";

	// Runs the commands; no command may have failed. The lines printed.
	static string[] Play(string commands)
	{
		string shown = TestMain.Play(commands);
		Assert.DoesNotContain("error:", shown);
		return shown.Substring(0, shown.Length - 1).Split('\n');
	}

	static long Num(string line) => (long)double.Parse(line, System.Globalization.CultureInfo.InvariantCulture);

	[Fact]
	public void ConceptWizardStartsAGameWithEveryPage()
	{
		TestMain.InTempFolder(() =>
		{
			string[] l = Play(Company("1990") + DevRoom + Office + Staff + NewGame + @"get mainScript.menuState
get mainScript.money
click newGameScript.GUI_NewGame_Seite1 RANDOM
show GUI_NewGame_Seite1_Objects[1]
type GUI_NewGame_Seite1_Objects[1] Space Cats
click newGameScript.GUI_NewGame_Seite1 SIZE
click newGameScript.GUI_NewGame_Size B
click newGameScript.GUI_NewGame_Seite1 TYP
click newGameScript.GUI_NewGame_Typ RETAIL
" + Pick("THEMA", "Hospital") + Pick("SUBTHEMA", "Vampires") + Pick("MAINGENRE", "Arcade") + Pick("SUBGENRE", "Puzzle") + @"click newGameScript.GUI_NewGame_Seite1 ZIELGRUPPE
click newGameScript.GUI_NewGame_Zielgruppe TEEN
" + Pick("ENGINE", "Kettle Engine") + @"click newGameScript.GUI_NewGame_Seite1 LIZENZ
click newGameScript.GUI_NewGame_Lizenz BUY
wait 1
press The Quiet Orchard 2
click bueroScript.GUI_Wirklich_Lizenz_erwerben JA
click bueroScript.GUI_Lizenz_erwerben CANCEL
wait 1
press The Quiet Orchard 2
click newGameScript.GUI_Lizenzname_Uebernehmen NEIN
show GUI_NewGame_Seite1_Objects
click newGameScript.GUI_NewGame_Seite1 JA
click newGameScript.GUI_NewGame_Seite2 P1
wait 1
press Home Computer
click newGameScript.GUI_NewGame_Seite2 BUY
wait 1
press Pixel Crate
click bueroScript.GUI_Wirklich_DevKit_erwerben JA
click bueroScript.GUI_DevKit_erwerben CANCEL
click newGameScript.GUI_NewGame_Seite2 P2
wait 1
press Pixel Crate
show GUI_NewGame_Seite2_Objects
click newGameScript.GUI_NewGame_Seite2 JA
click newGameScript.GUI_NewGame_Seite3 COPY
click newGameScript.GUI_NewGame_Kopierschutz BUY
wait 1
press Dongle
click bueroScript.GUI_Wirklich_Kopierschutz_erwerben JA
click bueroScript.GUI_Kopierschutz_erwerben CANCEL
wait 1
press Dongle
set GUI_NewGame_Seite3_Object[4] 7
set GUI_NewGame_Seite3_Object[8] 3
show GUI_NewGame_Seite3_Object
click newGameScript.GUI_NewGame_Seite3 JA
set GUI_NewGame_Seite4_Objects[1] 5
set GUI_NewGame_Seite4_Objects[2] 3
set GUI_NewGame_Seite4_Objects[3] 4
set GUI_NewGame_Seite4_Objects[4] 8
press German
wait 1
show GUI_NewGame_Seite4_Objects
click newGameScript.GUI_NewGame_Seite4 JA
click newGameScript.GUI_NewGame_Seite5 ENABLE
wait 1
show GUI_NewGame_Seite5_Objects
get newGameScript.gS_.devKosten
get mainScript.money
click newGameScript.GUI_NewGame_Seite5 JA
get mainScript.menuState
get mainScript.money
get logicScript.scriptGames[0].gameName
get logicScript.scriptGames[0].platform
get logicScript.scriptGames[0].startDevelopment
get @3,3/roomScript.workID
get logicScript.scriptGames[0].ID
");
			string shown = string.Join("\n", l);
			Assert.Equal("3", l[0]);                                   // the wizard opened
			Assert.NotEqual("GUI_NewGame_Seite1_Objects[1]: Game 1", l[2]);  // a random name
			foreach (string s in new[] { "[1]: Space Cats", "[3]: Hospital", "[26]: Vampires", "[4]: Arcade", "[5]: Puzzle",
				"[21]: Teenagers", "[6]: Kettle Engine", "[7]: The Quiet Orchard 2", "[8]: Standard" })
				Assert.Contains("GUI_NewGame_Seite1_Objects" + s, shown);
			Assert.Contains("GUI_NewGame_Seite2_Objects[5]: Home Computer", shown);
			Assert.Contains("GUI_NewGame_Seite2_Objects[6]: Pixel Crate", shown);
			Assert.Contains("GUI_NewGame_Seite3_Object[2]: Dongle", shown);
			Assert.Contains("GUI_NewGame_Seite4_Objects[10]: 100%", shown);
			Assert.Contains("GUI_NewGame_Seite5_Objects[2]: Features [2 / 6]", shown);
			int n = l.Length;
			long cost = Num(l[n - 9]), before = Num(l[n - 8]);
			Assert.Equal("0", l[n - 7]);                               // development started, window closed
			Assert.Equal(before - cost, Num(l[n - 6]));                // the whole cost paid at the start
			Assert.Equal("Space Cats", l[n - 5]);
			Assert.Equal("17 1 -1 -1", l[n - 4]);                      // Home Computer and the bought dev kit
			Assert.Equal("true", l[n - 3]);
			Assert.Equal(l[n - 1], l[n - 2]);                          // the room works on it
		});
	}

	[Fact]
	public void WizardRefusesIncompleteOrUnaffordableDrafts()
	{
		TestMain.InTempFolder(() =>
		{
			// Hard: 50,000 to start, costs three times the base.
			string[] l = Play(Company("1980", "SCHWER") + DevRoom + Staff + NewGame + @"click newGameScript.GUI_NewGame_Seite1 TYP
click newGameScript.GUI_NewGame_Typ MMO
click newGameScript.GUI_NewGame_Seite1 JA
" + Refused + @"click newGameScript.GUI_NewGame_Seite1 TYP
click newGameScript.GUI_NewGame_Typ RETAIL
click newGameScript.GUI_NewGame_Seite1 JA
" + Refused + Pick("MAINGENRE", "Arcade") + @"click newGameScript.GUI_NewGame_Seite1 JA
" + Refused + Pick("THEMA", "Hospital") + @"click newGameScript.GUI_NewGame_Seite1 JA
" + Refused + @"click newGameScript.GUI_NewGame_Seite1 ZIELGRUPPE
click newGameScript.GUI_NewGame_Zielgruppe ALL
click newGameScript.GUI_NewGame_Seite1 LIZENZ
click newGameScript.GUI_NewGame_Lizenz BUY
" + Refused + @"click newGameScript.GUI_NewGame_Lizenz CANCEL
click newGameScript.GUI_NewGame_Seite1 JA
click newGameScript.GUI_NewGame_Seite2 JA
" + Refused + @"click newGameScript.GUI_NewGame_Seite2 P1
wait 1
press Home Computer
click newGameScript.GUI_NewGame_Seite2 JA
click newGameScript.GUI_NewGame_Seite3 JA
set GUI_NewGame_Seite4_Objects[4] 10
click newGameScript.GUI_NewGame_Seite4 JA
" + Refused + @"set GUI_NewGame_Seite4_Objects[1] 10
click newGameScript.GUI_NewGame_Seite4 SPRACHE
click newGameScript.GUI_NewGame_Seite4 JA
" + Refused + @"click newGameScript.GUI_NewGame_Seite4 SPRACHE
click newGameScript.GUI_NewGame_Seite4 JA
get newGameScript.gS_.devKosten
get mainScript.money
click newGameScript.GUI_NewGame_Seite5 JA
get mainScript.menuState
get interfaceScript.interface_Objects[49].activeSelf
click newGameScript.GUI_NewGame_Seite5 BACK
click newGameScript.GUI_NewGame_Seite4 SPRACHE
press English
click newGameScript.GUI_NewGame_Seite4 JA
click newGameScript.GUI_NewGame_Seite5 CANCEL
get mainScript.menuState
wait 1
get @3,3/roomScript.workID
get logicScript.scriptGames
get mainScript.money
");
			Assert.Equal(new[] { "93", "94", "95", "284", "129", "96", "97", "98" }, l.Take(8));
			long cost = Num(l[8]), money = Num(l[9]);
			Assert.True(cost > money);     // every language: more than the company has
			Assert.Equal("34", l[10]);     // not enough money: the wizard stays open
			Assert.Equal("true", l[11]);   // with the warning
			Assert.Equal("0", l[12]);      // cancel drops the draft
			Assert.Equal("-1", l[13]);
			Assert.Equal("", l[14]);
			Assert.Equal(money, Num(l[15]));
		});
	}

	[Fact]
	public void StaffDevelopTheGameUntilTheCompletionWindow()
	{
		TestMain.InTempFolder(() =>
		{
			string[] l = Play(Company() + DevRoom + Staff + NewGame + QuickGame + @"click interfaceScript.GUI_RenderBars speed3
wait 40
get CHAR_1/characterScript.isOnWork
get logicScript.scriptChars[1].isOnWork
get logicScript.scriptChars[2].isOnWork
get logicScript.scriptGames[0].pointsGameplay
get logicScript.scriptGames[0].pointsGrafik
click @3,3/roomButton.Action
wait 1
press Project info
get mainScript.menuState
show GUI_Entwicklungsbericht_Objects
click gameMenuScripts.GUI_Entwicklungsbericht JA
wait 110
get mainScript.menuState
show GUI_Fertig_Objects
click gameMenuScripts.GUI_Fertig NEIN
wait 5
get mainScript.menuState
press Release
get mainScript.menuState
click gameMenuScripts.GUI_Wirklich_Spiel_veroeffentlichen JA
get mainScript.menuState
show GUI_GameFertig_Objects
get @3,3/roomScript.workID
click gameMenuScripts.GUI_GameFertig VERWERFEN
click gameMenuScripts.GUI_Wirklich_Game_verwerfen NEIN
get mainScript.menuState
click gameMenuScripts.GUI_GameFertig VERWERFEN
click gameMenuScripts.GUI_Wirklich_Game_verwerfen JA
wait 1
get logicScript.scriptGames
");
			string shown = string.Join("\n", l);
			Assert.Equal(new[] { "true", "true", "true" }, l.Take(3));   // founder and both hires at their desks
			Assert.True(Num(l[3]) + Num(l[4]) > 0);                       // earning points
			Assert.Equal("231", l[5]);                                     // the development report
			Assert.Contains("GUI_Entwicklungsbericht_Objects[3]: Game 1", shown);
			Assert.Contains("GUI_Entwicklungsbericht_Objects[4]: Genre: Arcade", shown);
			Assert.Matches(@"GUI_Entwicklungsbericht_Objects\[2\]: \d+%", shown);
			int i = Array.IndexOf(l, "236");                               // done: the completion window
			Assert.Equal("GUI_Fertig_Objects[0]: Game 1", l[i + 1]);
			Assert.Equal("GUI_Fertig_Objects[2]: Development finished!", l[i + 2]);
			Assert.Equal(new[] { "0", "229", "237" }, l.Skip(i + 3).Take(3)); // "later", then the room's release button
			Assert.Equal("GUI_GameFertig_Objects[0]: Game 1", l[i + 6]);
			Assert.Equal("-1", l[l.Length - 3]);                           // the game left the room
			Assert.Equal("237", l[l.Length - 2]);                          // not discarded on "no"
			Assert.Equal("", l[l.Length - 1]);                             // discarded on "yes"
		});
	}

	[Fact]
	public void ReleaseThroughAPublisherThenSalesUntilTheyEnd()
	{
		TestMain.InTempFolder(() =>
		{
			string[] l = Play(Company() + DevRoom + Staff + NewGame + QuickGame + Develop + @"click gameMenuScripts.GUI_Fertig JA
click gameMenuScripts.GUI_GameFertig PUBLISHER
click gameMenuScripts.GUI_PublisherSuchen MARKT
wait 1
show Text_Name
press itemPublisherSuche
get mainScript.menuState
show GUI_XP_Objects
click gameMenuScripts.GUI_XP JA
get mainScript.menuState
show GUI_GameKonkurrenz_Objects
click gameMenuScripts.GUI_GameKonkurrenz JA
wait 1
get mainScript.menuState
click gameMenuScripts.GUI_Review CANCEL
show GUI_Review_Objects
click gameMenuScripts.GUI_Review CANCEL
get mainScript.menuState
get logicScript.scriptGames[0].publisherID
get mainScript.money
wait 100
get logicScript.scriptGames[0].verkauftInsgesamt
get mainScript.money
get mainScript.jbUmsatzVerkauf
wait 520
get mainScript.menuState
show GUI_VerkaufEnde_Objects
click gameMenuScripts.GUI_VerkaufEnde JA
get mainScript.menuState
");
			string shown = string.Join("\n", l);
			int i = Array.IndexOf(l, "239");                   // a publisher picked from the list: experience
			Assert.True(i >= 2);                               // the list had more than one publisher
			Assert.Contains("GUI_XP_Objects[22]: Arcade", shown);
			Assert.Contains("GUI_GameKonkurrenz_Objects[1]: Arcade / Hospital", shown);
			Assert.Contains("GUI_Review_Objects[7]: Game 1", shown);
			Assert.Matches(@"GUI_Review_Objects\[9\]: Tiny Studio \[.+ Publishing\]", shown);
			Assert.Matches(@"GUI_Review_Objects\[16\]: [1-9]\d*%", shown);   // the overall score
			int j = Array.IndexOf(l, "GUI_Review_Objects[7]: Game 1");
			j = Array.IndexOf(l, "0", j);                      // reviews closed
			Assert.NotEqual("-1", l[j + 1]);                   // published by the publisher
			long money = Num(l[j + 2]);
			Assert.True(Num(l[j + 3]) > 0);                    // copies sold in the first weeks
			Assert.True(Num(l[j + 4]) > money);                // the publisher pays the studio's share
			Assert.True(Num(l[j + 5]) > 0);                    // booked as sales income
			Assert.Equal("232", l[j + 6]);                     // sales ran out: taken off the market
			Assert.Contains("GUI_VerkaufEnde_Objects[2]: Game 1", shown);
			Assert.Equal("0", l[l.Length - 1]);
		});
	}

	[Fact]
	public void SelfPublishedGameSellsFromStockUntilTakenOffTheMarket()
	{
		TestMain.InTempFolder(() =>
		{
			string[] l = Play(Company() + DevRoom + Office + Factory + Warehouse + Staff + NewGame + QuickGame + Develop
				+ SelfPublish + @"get mainScript.menuState
get logicScript.scriptGames[0].preis
wait 100
get logicScript.scriptGames[0].warteliste
get logicScript.scriptGames[0].verkauftInsgesamt
click @3,9/roomButton.Action
wait 1
press Price
wait 1
press itemPreis
set GUI_Packung_Objects[7] 35
wait 1
click gameMenuScripts.GUI_Packung JA
get mainScript.menuState
show GUI_Stornieren_Objects
click gameMenuScripts.GUI_Stornieren JA
get mainScript.menuState
get logicScript.scriptGames[0].warteliste
get logicScript.scriptGames[0].preis
click produktionScript.GUI_SelectPreis CANCEL
" + Produce(10000) + @"get mainScript.money
wait 60
get mainScript.money
get logicScript.scriptGames[0].lagerbestand
get logicScript.scriptGames[0].verkauftInsgesamt
get logicScript.scriptGames[0].warteliste
show gui_objects[10]
press gameItem
wait 1
show gui_objects[10]
click statistikScript.GUI_Statistik_MyGamesOverview UMSATZ
wait 1
press MG_Umsatz
get mainScript.menuState
show GUI_ShowUmsatz_Objects[11]
click gameMenuScripts.GUI_ShowUmsatz CANCEL
get mainScript.menuState
click startmenuScript.SetMenuState 0
click @11,3/roomButton.Action
wait 1
press Take game off market
wait 1
press itemVomMarkt
click lagerraumScript.GUI_Wirklich_Spiel_vom_Markt_nehmen JA
get mainScript.menuState
show GUI_VerkaufEnde_Objects[2]
click gameMenuScripts.GUI_VerkaufEnde JA
get logicScript.scriptGames[0].lagerbestand
get mainScript.money
click @10,9/roomButton.Action
wait 1
press Sell remaining stock
wait 1
show Text_GameName
click lagerraumScript.GUI_Lagerraum_SelectGame SELLALL
show GUI_Wirklich_Lagerbestand_verkaufen_Objects[1]
click lagerraumScript.GUI_Wirklich_Lagerbestand_verkaufen JA
get mainScript.money
get logicScript.scriptGames[0].lagerbestand
");
			Assert.Equal(new[] { "0", "25" }, l.Take(2));      // released at $25
			Assert.True(Num(l[2]) > 0);                          // no stock yet: pre-orders wait
			Assert.Equal("0", l[3]);
			Assert.Equal("242", l[4]);                           // raising the price to $35 cancels some
			Assert.Matches(@"GUI_Stornieren_Objects\[1\]: -[\d,]+ pre-orders cancelled", l[6]);
			Assert.Equal("52", l[7]);
			Assert.True(Num(l[8]) < Num(l[2]));
			Assert.Equal("35", l[9]);
			long stock = Num(l[12]), sold = Num(l[13]);
			Assert.True(stock > 0 && sold > 0);                  // produced into the warehouse, sold from it
			Assert.Equal(Num(l[10]) + sold * 35 - (stock + sold) * 2, Num(l[11]));   // $35 a copy in, $2 a copy out
			Assert.Equal("gui_objects[10]: " + stock.ToString("N0", System.Globalization.CultureInfo.InvariantCulture), l[15]);
			Assert.Equal(new[] { "251", "GUI_ShowUmsatz_Objects[11]: Game 1", "50" }, l.Skip(16).Take(3));   // the row folded, the sales chart
			Assert.Equal(new[] { "232", "GUI_VerkaufEnde_Objects[2]: Game 1" }, l.Skip(19).Take(2));
			long left = Num(l[21]), money = Num(l[22]);
			Assert.Equal("Text_GameName: Game 1", l[23]);
			Assert.Equal(money + (long)(left * 1.5f), Num(l[25]));   // the rest sold at $1.50 a copy
			Assert.Equal("0", l[26]);
		});
	}

	[Fact]
	public void ProductionNeedsWarehouseSpaceAndBooksEachBatch()
	{
		TestMain.InTempFolder(() =>
		{
			string[] l = Play(Company() + DevRoom + Factory + Staff + NewGame + QuickGame + Develop + SelfPublish
				+ "click interfaceScript.GUI_RenderBars speed1\n" + Produce(3000) + @"get mainScript.money
wait 20
get interfaceScript.interface_Objects[19].activeSelf
get logicScript.scriptGames[0].lagerbestand
get mainScript.money
" + Warehouse + @"get mainScript.money
get @10,9/roomScript.lagerplatz
wait 40
get interfaceScript.interface_Objects[19].activeSelf
get logicScript.scriptGames[0].lagerbestand
get mainScript.money
get logicScript.scriptGames[0].ausgaben_produktion
wait 100
get logicScript.scriptGames[0].lagerbestand
get logicScript.scriptGames[0].verkauftInsgesamt
get logicScript.scriptGames[0].ausgaben_produktion
get @3,9/roomScript.produktionID
");
			long money = Num(l[0]);
			Assert.Equal(new[] { "true", "0", money.ToString() }, l.Skip(1).Take(3));   // no warehouse: the warning, nothing made or paid
			Assert.True(Num(l[5]) > 0);                          // the new warehouse's space
			Assert.Equal("false", l[6]);
			long made = Num(l[7]);
			Assert.True(made > 0 && made % 1000 == 0 && made < 3000);   // whole batches of 1000
			Assert.Equal(Num(l[4]) - made * 2, Num(l[8]));       // each batch booked at $2 a copy
			Assert.Equal(made * 2, Num(l[9]));
			Assert.Equal(new[] { "3000", "0", "6000", "-1" }, l.Skip(10));   // the order done, the room free again
		});
	}

	[Fact]
	public void ChangePlatformsDuringDevelopmentThenCancelWithRefund()
	{
		TestMain.InTempFolder(() =>
		{
			string[] l = Play(Company("1990") + DevRoom + Office + Staff + NewGame + QuickGame + @"click interfaceScript.GUI_RenderBars speed3
wait 20
click interfaceScript.GUI_RenderBars pause
click @3,3/roomButton.Action
wait 1
press Target platforms
get mainScript.menuState
click newGameScript.GUI_Change_Platform P1
click newGameScript.GUI_NewGame_Platform REMOVE
click newGameScript.GUI_Change_Platform JA
" + Refused + @"click newGameScript.GUI_Change_Platform P1
wait 1
press Home Computer
get mainScript.money
click newGameScript.GUI_Change_Platform BUY
wait 1
press Pixel Crate
click bueroScript.GUI_Wirklich_DevKit_erwerben JA
click bueroScript.GUI_DevKit_erwerben CANCEL
get mainScript.menuState
get mainScript.money
click newGameScript.GUI_Change_Platform P2
wait 1
press Pixel Crate
show GUI_Change_Platform_Objects
click newGameScript.GUI_Change_Platform JA
get mainScript.menuState
get mainScript.money
get logicScript.scriptGames[0].platform
click @3,3/roomButton.Action
wait 1
press Cancel project
click bueroScript.GUI_Wirklich_Gameprojekt_abbrechen NEIN
get logicScript.scriptGames[0].gameName
click @3,3/roomButton.Action
wait 1
press Cancel project
get mainScript.menuState
show GUI_Wirklich_Gameprojekt_abbrechen_Objects
get mainScript.money
click bueroScript.GUI_Wirklich_Gameprojekt_abbrechen JA
wait 1
get mainScript.money
get logicScript.scriptGames
get @3,3/roomScript.workID
");
			Assert.Equal(new[] { "299", "301", "299" }, new[] { l[0], l[1], l[3] });   // slot 1 may not stay empty
			long money = Num(l[2]);
			Assert.True(Num(l[4]) < money);                      // the Pixel Crate dev kit bought
			Assert.Contains("GUI_Change_Platform_Objects[6]: Pixel Crate", l);
			Assert.Contains("GUI_Change_Platform_Objects[17]: $ 20,000", l);
			Assert.Equal("0", l[10]);
			Assert.Equal(Num(l[4]) - 20000, Num(l[11]));         // its development costs paid on "yes"
			Assert.Equal("17 1 -1 -1", l[12]);
			Assert.Equal(new[] { "Game 1", "101" }, l.Skip(13).Take(2));   // "no" keeps the project
			long refund = Num(l[16].Substring(l[16].IndexOf('$') + 1).Replace(",", ""));
			Assert.True(refund > 0 && refund <= 8000 + 20000);   // at most what was paid in
			Assert.Equal(Num(l[17]) + refund, Num(l[18]));
			Assert.Equal(new[] { "", "-1" }, l.Skip(19));        // the game gone, the room free
		});
	}
}
