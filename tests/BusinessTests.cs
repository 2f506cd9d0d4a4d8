using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Contract work, production contracts, commissioned games, publishing other studios'
// games, marketing, fan campaigns and subsidiaries, as a user plays them through the host.
public class BusinessTests
{
	// A new company in the first office of the accelerated start ("scene001", 16 x 12 cells, room
	// for a management office): all unlocked, no tutorial, no random events; 1990 at Easy has
	// 1.5 million. The slowest speed gives the most work a week.
	static string Company(string year = "1990", string level = "LEICHT", string speed = "LANGSAM")
		=> TestMain.NewCompany(year, level, speed, accelerated: true, unlockAll: true) + "wait 1\n";

	// A room (furnished by the game, unless not asked) of the type labelled `type` from cell (x1, z1) to (x2, z2), its door on the
	// wall cell (dx, dz).
	static string Room(string type, int x1, int z1, int x2, int z2, int dx, int dz, bool furnished = true)
		=> TestMain.Room(type, x1, z1, x2, z2, dx, dz, furnished);

	// The rooms: development office (2,2)-(7,6) and the others beside and below it.
	static readonly string DevRoom = Room("Development office", 2, 2, 7, 6, 4, 2);
	static string RightRoom(string type) => Room(type, 10, 2, 14, 5, 10, 4);

	// The first applicant (of the skill `filter`, if given) hired and put on cell (x, z).
	static string Hire(int x, int z, string filter = null) => "press PERSONAL\nclick neuesPersonalScript.GUI_MainPersonal EINSTELLEN\n"
		+ (filter == null ? "" : "click neuesPersonalScript.GUI_NeuesPersonal " + filter + "\n") + $@"wait 1
press itemPersonal
click neuesPersonalScript.GUI_Personal_Information_Einstellen EINSTELLEN
mouse {x} {z} down
mouse {x} {z} up
wait 1
click neuesPersonalScript.GUI_NeuesPersonal CANCEL
press Close
";

	const string Fast = "click interfaceScript.GUI_RenderBars speed3\n";

	// Runs the parts through the host in order: command text, Func<string> (commands made when it
	// is reached), Func<bool> (the game runs until it holds, at most 4000 frames) or Action (done on
	// the running game between two commands).
	static string Play(params object[] parts)
	{
		string shown = Host.Program.Run(Lines(parts), Application.persistentDataPath).Replace("\r", "");
		Assert.Equal(0, Engine.ErrorCount);
		return shown;
	}

	static IEnumerable<string> Lines(object[] parts)
	{
		foreach (object p in parts)
		{
			if (p is Action a) a();
			else if (p is Func<bool> until)
			{
				for (int n = 0; !until(); n += 10)
				{
					Assert.True(n < 4000, "waited too long in menu " + Main().menuState);
					yield return "wait 10";
				}
			}
			else foreach (string l in (p is Func<string> f ? f() : (string)p).Split('\n')) yield return l;
		}
	}

	static mainScript Main() => GameObject.Find("Main").GetComponent<mainScript>();

	static T[] All<T>(string tag) where T : Component => GameObject.FindGameObjectsWithTag(tag).Select(g => g.GetComponent<T>()).ToArray();

	static roomScript RoomAt(int x, int z) => UnityEngine.Object.FindObjectsOfType(typeof(roomScript)).Cast<roomScript>()
		.First(r => x > Math.Min(r.posX, r.posX + r.sizeX) && x < Math.Max(r.posX, r.posX + r.sizeX) && z > Math.Min(r.posZ, r.posZ + r.sizeZ) && z < Math.Max(r.posZ, r.posZ + r.sizeZ));

	// The row of the list `list` whose item `pick` is the smallest, clicked as the user clicks it.
	static Func<string> Row<T>(string list, Func<T, float> pick, string item) where T : Component => () =>
	{
		Transform rows = GameObject.Find(list).transform;
		var items = Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i).GetComponent<T>()).ToList();
		return $"click {list}/{items.IndexOf(items.OrderBy(pick).First())}/{item}.Action";
	};

	// No development room, no contract list; in one with an employee the smallest offer is
	// accepted, worked off and paid (fame +0.25); the first offer of the list is deleted.
	[Fact]
	public void ContractWorkIsTakenWorkedOffAndPaid()
	{
		TestMain.InTempFolder(() =>
		{
			int pay = 0;
			auftragScript job = null, killed = null;
			string shown = Play(Company() + "press contract_programmierung\nget mainScript.menuState\nclick startmenuScript.SetMenuState 0\n"
				+ DevRoom + Hire(5, 4) + "press contract_programmierung\nwait 1\nget mainScript.menuState\n",
				(Action)(() => killed = GameObject.Find("GUI_ChooseAuftragsarbeit_Objects[0]").transform.GetChild(0).GetComponent<itemAuftrag>().aS_),
				"press Button_Kill\nwait 1\n",
				Row<itemAuftrag>("GUI_ChooseAuftragsarbeit_Objects[0]", i => i.aS_.auftragspunkteMax, "itemAuftrag"),
				(Action)(() => { job = Main().ngS_.selectedAuftrag.GetComponent<auftragScript>(); pay = job.gehalt; }),
				"get mainScript.menuState\npress GUI_AuftragWirklichAnnehmen(JA)\nget mainScript.menuState\n" + Fast,
				(Func<bool>)(() => !job || Main().menuState > 0),
				"get mainScript.jbUmsatzAuftrag\nget mainScript.auftragsFame\nget @4,4/roomScript.auftragID");
			Assert.Equal($"197\n42\n43\n0\n{pay}\n0.25\n-1\n", shown);
			Assert.True(!killed && !job);
		});
	}

	// Rules: a contract whose deadline passes unworked charges its penalty (menu 83, fame stays
	// at 0); one given up in the room is charged at once and goes back to the list with a new
	// deadline.
	[Fact]
	public void AContractRunOutOrGivenUpCostsThePenalty()
	{
		TestMain.InTempFolder(() =>
		{
			auftragScript first = null, second = null;
			long penalties = 0, penalty = 0;
			string shown = Play(Company(speed: "SEHR_SCHNELL") + DevRoom + "press contract_programmierung\nwait 1\n",
				Row<itemAuftrag>("GUI_ChooseAuftragsarbeit_Objects[0]", i => i.aS_.wochen, "itemAuftrag"),
				(Action)(() => { first = Main().ngS_.selectedAuftrag.GetComponent<auftragScript>(); penalty = first.strafe; penalties = Main().jbAusgabenSonstiges; }),
				"press GUI_AuftragWirklichAnnehmen(JA)\n" + Fast,
				(Func<bool>)(() => Main().menuState == 83),
				(Action)(() => Assert.Equal(penalties + penalty, Main().jbAusgabenSonstiges)),
				"wait 1\npress GUI_Show_Strafzahlung(JA)\nget mainScript.auftragsFame\n"
				+ "click @4,4/roomScript.GUI_Development_Options Auftragsarbeit\npress GUI_Auftrag_Main(NORMAL)\nwait 1\npress itemAuftrag\n",
				(Action)(() => { second = Main().ngS_.selectedAuftrag.GetComponent<auftragScript>(); penalties = Main().jbAusgabenSonstiges; }),
				"press GUI_AuftragWirklichAnnehmen(JA)\nclick @4,4/roomScript.GUI_Development_Options AuftragAbbrechen\nget mainScript.menuState\npress GUI_Show_Strafzahlung(JA)\nget mainScript.menuState");
			Assert.Equal("0\n83\n0\n", shown);
			Assert.False(first);
			Assert.Equal(penalties + second.strafe, Main().jbAusgabenSonstiges);
			Assert.True(second.roomID == -1 && second.wochen >= 4 && second.auftragspunkte == 0);
			Assert.Equal(-1, RoomAt(4, 4).auftragID);
		});
	}

	// A quarter of a studio costs a quarter of its value; bought whole (4 x 250,000 for the
	// 1 million studio) it is run from the CEO screen: renamed, its topic and genre set; its finished
	// game goes out through a publisher with them, and the month charges its running costs. Selling
	// a quarter pays it back; a share of a 5 million studio or more funding than the cash is refused.
	[Fact]
	public void AStudioIsBoughtRunAsASubsidiaryAndPartlySold()
	{
		TestMain.InTempFolder(() =>
		{
			npcScript cheap = null, dear = null;
			gameScript game = null;
			long costs = 0;
			const string Buy = "press GUI_Statistik_NPCs_Detail(BUY)\n";
			string shown = Play(Company() + "press STATISTIK\npress GUI_Statistik_Main(NPC)\nwait 1\n",
				(Func<string>)(() =>
				{
					var studios = All<npcScript>("NPC").OrderBy(n => n.firmenwert).ToArray();
					(cheap, dear) = (studios[0], studios[studios.Length - 1]);
					return "press " + cheap.npcName;
				}),
				Buy + Buy + Buy + Buy + Buy + "get mainScript.money\nshow GUI_Statistik_NPCs_Detail_Objects[4]\nshow GUI_Statistik_NPCs_Detail_Objects[5]\n"
				+ "press GUI_Statistik_NPCs_Detail(CEO)\npress GUI_NPC_CEO(NAME)\ntype GUI_NPC_CompanyName_Objects[0] Lamp Works\npress GUI_NPC_CompanyName(JA)\n"
				+ "press GUI_NPC_CEO(THEMA)\nwait 1\npress itemNpcThema\npress GUI_NPC_CEO(GENRE)\nwait 1\npress itemNpcGenre\n"
				+ "press GUI_NPC_CEO(FINANZ)\npress GUI_Wirklich_NPC_Finanzieren(JA)\nget mainScript.showNichtGenugGeld\npress GUI_Wirklich_NPC_Finanzieren(NEIN)\n"
				+ "show GUI_NPC_CEO_Objects\npress GUI_NPC_CEO(CANCEL)\npress GUI_Statistik_NPCs_Detail(CANCEL)\nwait 1\n",
				(Func<string>)(() => "press " + dear.npcName + "\n" + Buy + "show GUI_Statistik_NPCs_Detail_Objects[4]\nclick startmenuScript.SetMenuState 0\n" + Fast),
				(Action)(() => costs = Main().jbAusgabenSonstiges),
				(Func<bool>)(() => Main().jbAusgabenSonstiges > costs || Main().menuState > 0),
				(Action)(() => Assert.Equal(costs + 5000, Main().jbAusgabenSonstiges)),
				(Action)(() => { Main().lS_.CreateNPCGame(cheap.ID, -1); game = All<gameScript>("Game").Single(g => g.npcID == cheap.ID); }),
				(Func<bool>)(() => Main().menuState == 234),
				"wait 1\nshow GUI_GameVonTochterfirmerFertig_Objects[2]\npress GUI_GameVonTochterfirmerFertig(TOCHTER)\n",
				(Func<string>)(() => "click startmenuScript.SetMenuState 0\npress STATISTIK\npress GUI_Statistik_Main(NPC)\nwait 1\npress Lamp Works\nget mainScript.money\n"
					+ "press GUI_Statistik_NPCs_Detail(SELL)\nget mainScript.money\nshow GUI_Statistik_NPCs_Detail_Objects[4]"));
			string[] lines = shown.Split('\n');
			Assert.Equal(new[] { "500000", "GUI_Statistik_NPCs_Detail_Objects[4]: 100%", "GUI_Statistik_NPCs_Detail_Objects[5]: $5,000", "1.9" },
				lines.Take(4));
			Assert.Equal(new[] { "GUI_NPC_CEO_Objects[0]: Lamp Works", "GUI_NPC_CEO_Objects[7]: Active" }, lines.Skip(4).Take(2));
			Assert.Equal(new[] { "GUI_Statistik_NPCs_Detail_Objects[4]: 0%", "GUI_GameVonTochterfirmerFertig_Objects[2]: " + Main().tS_.text[306].Replace("<name>", "Lamp Works") },
				lines.Skip(8).Take(2));
			Assert.Equal(long.Parse(lines[10]) + 250000, long.Parse(lines[11]));
			Assert.Equal("GUI_Statistik_NPCs_Detail_Objects[4]: 75%", lines[12]);
			Assert.True(game.veroeffentlicht && !game.playerGame && game.publisherID > 0);
			Assert.Equal((cheap.ceo_topic, cheap.ceo_maingenre), (game.thema, game.maingenre));
			Assert.True(cheap.ceo_topic > -1 && cheap.ceo_maingenre > -1 && !cheap.closed);

			// A wholly owned studio's free-to-play game pays a fifth of the week's in-app takings,
			// not of all those it ever made.
			(cheap.aktien, game.typ, game.verkaufEnde, game.income_inApp) = (100, 2, false, 1000000000);
			long before = Main().jbUmsatzTochterfirmen;
			game.UpdateVerkauf();
			Assert.InRange(Main().jbUmsatzTochterfirmen - before, 0, 100000000);
		});
	}

	// No production room, no production contracts; a production line in one makes the smallest
	// order's amount and the order is paid once (fame +0.25); a second one given up is charged at
	// once (menu 161) and goes back to the list.
	[Fact]
	public void AProductionRoomManufacturesOrdersForOthers()
	{
		TestMain.InTempFolder(() =>
		{
			produktionsAuftragScript order = null, second = null;
			int pay = 0;
			long penalties = 0;
			const string List = "click @4,10/roomScript.GUI_Produktion_Options Auftrag\nwait 1\n";
			string shown = Play(Company() + "press contract_produktion\nget mainScript.menuState\nclick startmenuScript.SetMenuState 0\n"
				+ Room("Production room", 2, 8, 6, 11, 6, 9, false) + "press OBJEKTE\npress Production room\nwait 1\npress Production line\n"
				+ "mouse 4 10 down\nmouse 4 10 up\nwait 1\npress GUI_PlaceObject(CANCEL)\npress GUI_BuildObjects_Items(CANCEL)\npress GUI_BuildObjects(CANCEL)\n",
				(Action)(() => { while (All<produktionsAuftragScript>("Produktionsauftrag").Length < 2) Main().monS_.Produktionsauftrag(); }),
				"wait 1\npress contract_produktion\nwait 1\nget mainScript.menuState\n",
				Row<itemAuftrag>("GUI_ChooseProduktionsauftrag_Objects[0]", i => i.paS_.auftragspunkteMax, "itemAuftrag"),
				(Action)(() => { order = Main().pS_.selectedAuftrag.GetComponent<produktionsAuftragScript>(); pay = order.gehalt; }),
				"get mainScript.menuState\npress GUI_ProduktionsauftragWirklichAnnehmen(JA)\n" + Fast,
				(Func<bool>)(() => !order || Main().menuState > 0),
				"get mainScript.jbUmsatzAuftrag\nget mainScript.auftragsFame\n" + List + "press itemAuftrag\n",
				(Action)(() => { second = Main().pS_.selectedAuftrag.GetComponent<produktionsAuftragScript>(); penalties = Main().jbAusgabenSonstiges; }),
				"press GUI_ProduktionsauftragWirklichAnnehmen(JA)\nclick @4,10/roomScript.GUI_Produktion_Options AuftragAbbrechen\nget mainScript.menuState\n"
				+ "wait 1\npress GUI_Show_Strafzahlung_Produktionsauftrag(JA)\nget @4,10/roomScript.produktionsauftragID");
			Assert.Equal($"198\n159\n160\n{pay}\n0.25\n161\n-1\n", shown);
			Assert.False(order);
			Assert.Equal(penalties + second.strafe, Main().jbAusgabenSonstiges);
			Assert.True(second.roomID == -1 && second.wochen >= 4 && second.auftragspunkte == 0);
		});
	}

	// A fan campaign in the support room, booked with repeat: the office worker's points become
	// fans, and when it is done the next one is booked and paid; cancelled it is refunded in full.
	// Fans beyond what the support staff can serve are lost each week (two are needed from 50,000);
	// without the price in cash no campaign starts.
	[Fact]
	public void FanCampaignsWinFansAndTooFewSupportStaffLoseThem()
	{
		TestMain.InTempFolder(() =>
		{
			fanaktionScript first = null;
			int week = 0;
			string shown = Play(Company() + RightRoom("Support") + Hire(12, 3, "BUERO")
				+ "click @12,3/roomScript.GUI_Support_Options Support\nget mainScript.menuState\nshow GUI_SelectFanAktion_Objects[0]\n"
				+ "set GUI_SelectFanAktion_Objects[6] true\npress Answer fan mail\nget mainScript.jbAusgabenSupport\n" + Fast,
				(Action)(() => first = RoomAt(12, 3).faS_),
				(Func<bool>)(() => !first),
				"get mainScript.fans\nget mainScript.jbAusgabenSupport\nclick @12,3/roomScript.GUI_Support_Options EndAuto\nget @12,3/roomScript.faS_.autoRepeat\n"
				+ "click @12,3/roomScript.GUI_Support_Options Abbrechen\nget mainScript.jbUmsatzSonstiges\nget @12,3/roomScript.fanaktionID\n",
				(Action)(() => { Main().fans = 60000; week = Main().woche; }),
				(Func<bool>)(() => Main().woche != week),
				"get mainScript.fansHappy\n",
				(Action)(() => { Assert.InRange(Main().fans, 60000 - 39, 59999); Main().fans = 30000; week = Main().woche; }),
				(Func<bool>)(() => Main().woche != week),
				"get mainScript.fans\nget mainScript.fansHappy\n",
				(Action)(() => Main().money = 500),
				"click @12,3/roomScript.GUI_Support_Options Support\npress Answer fan mail\nget mainScript.showNichtGenugGeld\nget @12,3/roomScript.fanaktionID");
			string[] lines = shown.Split('\n');
			Assert.Equal(new[] { "53", "GUI_SelectFanAktion_Objects[0]: $1,000", "1000" }, lines.Take(3));
			Assert.InRange(int.Parse(lines[3]), 100, 199);
			Assert.Equal(new[] { "2000", "false", "1000", "-1", "false", "30000", "true", "1.9", "-1", "" }, lines.Skip(4));
		});
	}

	// Publishing offers need a management office; a studio's finished game offered for a
	// share is taken (refused while the cash is short of 45 % of its costs + 35,000), paid on its
	// release date and goes on sale as the company's own.
	[Fact]
	public void AnotherStudiosGameIsPublished()
	{
		TestMain.InTempFolder(() =>
		{
			gameScript game = null;
			long money = 0;
			int cost = 0;
			string shown = Play(Company() + "press publishings\nget mainScript.menuState\nclick startmenuScript.SetMenuState 0\n" + RightRoom("Management office"),
				(Action)(() =>
				{
					for (int n = 0; n < 1000 && !All<gameScript>("Game").Any(g => g.publisherAnteil > 0 && !g.veroeffentlicht); n++) Main().lS_.CreateNPCGame(-1, -1);
				}),
				"wait 1\nclick @12,3/roomScript.GUI_Buero_Options Publishing\nwait 1\nget mainScript.menuState\npress itemPublishingAngebot\nget mainScript.menuState\n",
				(Action)(() =>
				{
					game = Main().gmS_.selGameS_;
					cost = (int)(game.devKosten * 0.45f + 35000) / 500 * 500;
					money = Main().money;
					Main().money = cost - 1;
				}),
				"press GUI_PublishingAngebot(JA)\nget mainScript.menuState\nget mainScript.showNichtGenugGeld\n",
				(Action)(() => Main().money = money),
				"press GUI_PublishingAngebot(JA)\nget mainScript.menuState\npress GUI_VeroeffentlichungsDatum(JA)\nget mainScript.menuState\n",
				"get mainScript.money\n",
				"press GUI_Packung(JA)\npress GUI_XP(JA)\nwait 1\npress GUI_Review(CANCEL)\npress GUI_Review(CANCEL)\nget mainScript.menuState");
			Assert.Equal($"199\n190\n230\n230\n1.9\n248\n244\n{money - cost}\n0\n", shown);
			Assert.True(game.playerGame && game.veroeffentlicht && game.publisherID == -1 && game.npcID > 0);
			Assert.Equal(cost, game.devKosten);
		});
	}

	// The concept wizard for the game in the development room at (4, 4): a topic, teenagers, the
	// platform and size as given, the focus sliders in the middle.
	const string Wizard = @"click newGameScript.GUI_NewGame_Seite1 THEMA
wait 1
press itemThema
click newGameScript.GUI_NewGame_Seite1 ZIELGRUPPE
click newGameScript.GUI_NewGame_Zielgruppe TEEN
click newGameScript.GUI_NewGame_Seite1 JA
click newGameScript.GUI_NewGame_Seite2 JA
" + TestMain.WizardPages3To5;

	// An offered commissioned game the company can make (its row enabled: platform owned, size and
	// genre researched) of the standard type.
	static readonly Func<string> Commission = () =>
	{
		Transform rows = GameObject.Find("GUI_ChooseAuftragsspiel_Objects[0]").transform;
		int k = Enumerable.Range(0, rows.childCount).First(i => rows.GetChild(i).GetComponent<UnityEngine.UI.Button>().interactable
			&& rows.GetChild(i).GetComponent<itemAuftragsspiel>().aS_.typ == 0);
		return $"click GUI_ChooseAuftragsspiel_Objects[0]/{k}/itemAuftragsspiel.Action";
	};

	const string Commissions = "click @4,4/roomScript.GUI_Development_Options Auftragsarbeit\npress GUI_Auftrag_Main(GAME)\nwait 1\n";

	// A commissioned game is taken, made in the wizard to the publisher's name, genre, size and
	// platform, and delivered when done: paid the fee if the rating and deadline were met, else 70 %
	// of its costs (fame +3 / -1.5). A second one cancelled in development costs a quarter of its fee.
	[Fact]
	public void ACommissionedGameIsMadeToOrderAndDeliveredOrCancelled()
	{
		TestMain.InTempFolder(() =>
		{
			auftragsspielScript offer = null;
			gameScript game = null, second = null;
			long income = 0, penalties = 0;
			string shown = Play(Company("2010") + DevRoom + Hire(5, 4) + Hire(6, 5) + Commissions + "get mainScript.menuState\n", Commission,
				(Action)(() => offer = Main().ngS_.selectedAuftragsspiel.GetComponent<auftragsspielScript>()),
				"get mainScript.menuState\npress GUI_AuftragsspielWirklichAnnehmen(JA)\nget mainScript.menuState\n",
				(Action)(() =>
				{
					game = RoomAt(4, 4).gS_;
					Assert.Equal((offer.gameName, offer.genre, offer.size, offer.platform, true), (game.gameName, game.maingenre, game.gameSize, game.platform[0], game.auftrag));
				}),
				Wizard + "get mainScript.menuState\n" + Fast,
				(Func<bool>)(() => Main().menuState == 236),
				"wait 1\npress GUI_Fertig(JA)\nget mainScript.menuState\npress GUI_XP(JA)\nwait 1\npress GUI_Review(CANCEL)\npress GUI_Review(CANCEL)\nget mainScript.menuState\n",
				(Action)(() => income = Main().jbUmsatzAuftrag),
				"wait 1\npress GUI_Auftragsspiel_Fertig(JA)\nget mainScript.auftragsFame\n" + Commissions, Commission,
				"press GUI_AuftragsspielWirklichAnnehmen(JA)\n" + Wizard,
				(Action)(() => { penalties = Main().jbAusgabenSonstiges; second = RoomAt(4, 4).gS_; }),
				"click @4,4/roomScript.GUI_Development_Options ProjektAbbrechen\nget mainScript.menuState\nwait 1\npress GUI_Wirklich_Auftragsspiel_abbrechen(JA)\nget @4,4/roomScript.workID");
			bool met = game.auftrag_wochen >= 0 && game.wertungGesamt >= game.auftrag_bewertung;
			Assert.Equal($"295\n296\n3\n0\n239\n298\n{(met ? 3 : 0)}\n297\n-1\n", shown);
			Assert.Equal(income + (met ? offer.gehalt : (int)(game.devKosten * 0.7f)), Main().jbUmsatzAuftrag);
			Assert.True(game.veroeffentlicht && !game.playerGame && game.publisherID == offer.publisher);
			Assert.False(offer);
			Assert.Equal(penalties + (long)(second.auftrag_gehalt * 0.25f), Main().jbAusgabenSonstiges);
			Assert.False(second);
		});
	}

	// A game in development is marketed from the marketing room: the campaign, booked with
	// repeat, raises its marketing value when done and books the next; the repeat is ended and the
	// running one cancelled for its full price. Without an own console, no console campaign is
	// booked; without the price in cash, none at all.
	[Fact]
	public void AGameIsMarketedWithRepeatUntilCancelled()
	{
		TestMain.InTempFolder(() =>
		{
			aktivMarketingScript first = null;
			gameScript game = null;
			float marketing = 0;
			string shown = Play(Company() + DevRoom + Hire(5, 4) + "click @4,4/roomScript.GUI_Development_Options Game\n"
				+ Wizard.Replace("TEEN\n", "TEEN\nclick newGameScript.GUI_NewGame_Seite1 MAINGENRE\nwait 1\npress itemGenre\n")
					.Replace("Seite2 JA", "Seite2 P1\nwait 1\npress Home Computer\nclick newGameScript.GUI_NewGame_Seite2 JA")
				+ RightRoom("Marketing") + Hire(12, 3)
				+ "click @12,3/roomScript.GUI_Marketing_Options Marketing\nget mainScript.menuState\npress GUI_Marketing_Main(KONSOLE)\nget mainScript.menuState\n"
				+ "press Press release\nget mainScript.jbAusgabenMarketing\npress GUI_Marketing_Konsolen(CANCEL)\n"
				+ "press GUI_Marketing_Main(GAMES)\npress GUI_SelectMarketing(GAME)\nwait 1\nget mainScript.menuState\npress itemMarketing\nshow GUI_SelectMarketing_Objects[6]\n"
				+ "set GUI_SelectMarketing_Objects[8] true\npress Press release\nget mainScript.jbAusgabenMarketing\n" + Fast,
				(Action)(() => { first = RoomAt(12, 3).amS_; game = RoomAt(4, 4).gS_; marketing = game.marketing; }),
				(Func<bool>)(() => !first),
				(Action)(() => Assert.InRange(game.marketing, marketing + 500 - 4, marketing + 500)),
				"get mainScript.jbAusgabenMarketing\nclick @12,3/roomScript.GUI_Marketing_Options EndAuto\nget @12,3/roomScript.amS_.autoRepeat\n"
				+ "click @12,3/roomScript.GUI_Marketing_Options Abbrechen\nget mainScript.jbUmsatzSonstiges\nget @12,3/roomScript.marketingID\n",
				(Action)(() => Main().money = 500),
				"click @12,3/roomScript.GUI_Marketing_Options Marketing\npress GUI_Marketing_Main(GAMES)\npress Press release\nget mainScript.showNichtGenugGeld\nget @12,3/roomScript.marketingID");
			Assert.Equal("285\n286\n0\n66\nGUI_SelectMarketing_Objects[6]: " + game.gameName + "\n1000\n2000\nfalse\n1000\n-1\n1.9\n-1\n", shown);
			Assert.Equal(game.ID, RoomAt(4, 4).gS_.ID);
		});
	}
}
