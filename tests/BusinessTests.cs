using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Issue 13: contract work, production contracts, commissioned games, publishing other studios'
// games, marketing, fan campaigns and subsidiaries, as a user plays them through the host
// (jobs.md J39-J45).
public class BusinessTests
{
	// A new company in the first office of the accelerated start ("scene001", 16 x 12 cells, room
	// for a management office): all unlocked, no tutorial, no random events; 1990 at Easy has
	// 1.5 million. The slowest speed gives the most work a week.
	static string Company(string year = "1990", string level = "LEICHT", string speed = "LANGSAM") => @"wait 30
click startmenuScript.GUI_Startscreen NEW_GAME
type inputField_CompanyName Tiny Studio
click startmenuScript.GUI_Spielstart BEDINGUNGEN
set GUI_Spielstart_Bedingungen_Objects[0] true
set GUI_Spielstart_Bedingungen_Objects[2] true
set GUI_Spielstart_Bedingungen_Objects[3] true
set GUI_Spielstart_Bedingungen_Objects[4] true
click startmenuScript.GUI_Spielstart_Bedingungen OK
click startmenuScript.GUI_Spielstart OK
set GUI_Characterwerte_Objects[1] 3
set GUI_Characterwerte_Objects[2] 3
set GUI_Characterwerte_Objects[3] 2
click startmenuScript.GUI_Characterwerte OK
click startmenuScript.GUI_Speed " + speed + @"
click startmenuScript.GUI_Startjahr " + year + @"
click startmenuScript.GUI_Schwierigkeit " + level + @"
wait 5
click eventScript.GUI_Event JA
wait 1
";

	// A furnished room of the type labelled `type` from cell (x1, z1) to (x2, z2), its door on the
	// wall cell (dx, dz).
	static string Room(string type, int x1, int z1, int x2, int z2, int dx, int dz) => $@"press RAUM
set GUI_SelectRoom_Objects[64] true
press {type}
mouse {x1} {z1} down
mouse {x2} {z2}
mouse {x2} {z2} up
press GUI_BuildRoom_Size(JA)
mouse {dx} {dz} down
mouse {dx} {dz} up
wait 2
";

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
click startmenuScript.SetMenuState 0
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
					Assert.True(n < 4000, "waited too long");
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

	// J39: no development room, no contract list; in one with a programmer the smallest offer is
	// accepted, worked off and paid (fame +0.25); the first offer of the list is deleted.
	[Fact]
	public void ContractWorkIsTakenWorkedOffAndPaid()
	{
		TestMain.InTempFolder(() =>
		{
			int offers = 0, pay = 0;
			auftragScript job = null;
			string shown = Play(Company() + "press contract_programmierung\nget mainScript.menuState\nclick startmenuScript.SetMenuState 0\n"
				+ DevRoom + Hire(5, 4) + "press contract_programmierung\nwait 1\nget mainScript.menuState\n",
				(Action)(() => offers = All<auftragScript>("Auftrag").Length),
				"press Button_Kill\nwait 1\n",
				Row<itemAuftrag>("GUI_ChooseAuftragsarbeit_Objects[0]", i => i.aS_.auftragspunkteMax, "itemAuftrag"),
				(Action)(() => { job = Main().ngS_.selectedAuftrag.GetComponent<auftragScript>(); pay = job.gehalt; }),
				"get mainScript.menuState\npress GUI_AuftragWirklichAnnehmen(JA)\nget mainScript.menuState\n" + Fast,
				(Func<bool>)(() => !job || Main().menuState > 0),
				"get mainScript.jbUmsatzAuftrag\nget mainScript.auftragsFame\nget @4,4/roomScript.auftragID");
			Assert.Equal($"197\n42\n43\n0\n{pay}\n0.25\n-1\n", shown);
			Assert.Equal(offers - 2, All<auftragScript>("Auftrag").Length);
		});
	}

	// J39 rules: a contract whose deadline passes unworked charges its penalty (menu 83, fame stays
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

	// J45: a quarter of a studio costs a quarter of its value; bought whole (4 x 250,000 for the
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
				(Action)(() => { Main().lS_.CreateNPCGame(cheap.ID, -1); game = All<gameScript>("Game").Single(g => g.npcID == cheap.ID); }),
				(Func<bool>)(() => Main().menuState == 234),
				"wait 1\nshow GUI_GameVonTochterfirmerFertig_Objects[2]\npress GUI_GameVonTochterfirmerFertig(TOCHTER)\nwait 1\n",
				(Action)(() => costs = Main().jbAusgabenSonstiges),
				(Func<bool>)(() => Main().jbAusgabenSonstiges > costs),
				(Action)(() => Assert.Equal(costs + 5000, Main().jbAusgabenSonstiges)),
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
		});
	}
}
