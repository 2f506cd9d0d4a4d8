/*
 * Drives the game host with scripted command lines, then checks both the printed output and the
 * live Unity objects left in the scene. The areas covered are hiring, salaries, firing, sending
 * staff and groups between rooms, automatic desk assignment, training courses, and moving,
 * assisting or coordinating work between rooms. Each test builds one command sequence from the
 * static helpers inside TestMain.InTempFolder and hands it to Play. Lines defers every
 * Func<string> call and every step of the HireUntilOneAsksTooMuch iterator until the enumeration
 * reaches it. The assertions index the returned lines by position, so the order and count of get
 * and show commands in a script fix which entry is which.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Staff as a user handles them through the host: hiring, the overview and firing,
// assigning to rooms and groups, training, and moving work between rooms.
public class StaffTests
{
	// A new company in the garage, no tutorial, no random events, the founder's points not spent; [2]
	// unlocks every room.
	private static string NewCompany(bool allUnlocked = false, string difficulty = "NORMAL")
		=> TestMain.NewCompany("1980", difficulty, unlockAll: allUnlocked, player: "Ann", spendPoints: false);

	// A furnished room of the type labelled LABEL from cell (x1,z1) to (x2,z2), its door at (dx,dz).
	private static string Room(string label, int x1, int z1, int x2, int z2, int dx, int dz) => TestMain.Room(label, x1, z1, x2, z2, dx, dz);

	// The hiring list is open: hire its first applicant and drop her on cell (x,z).
	private static string HireFirst(int x, int z)
	{
		// Down and up on the same cell make the drop a click on (x,z) rather than a drag, and each
		// call adds five command lines ending in a four-frame wait.
		return $"press itemPersonal\npress EINSTELLEN\nmouse {x} {z} down\nmouse {x} {z} up\nwait 4\n";
	}

	/// <summary>
	/// OpenHiring goes through the staff menu to its hiring list and waits one frame. CloseHiring
	/// cancels that list and presses Close, so the two bracket any HireFirst calls.
	/// </summary>
	private const string OpenHiring = "click interfaceScript.GUI_MainButtons PERSONAL\nclick neuesPersonalScript.GUI_MainPersonal EINSTELLEN\nwait 1\n";
	private const string CloseHiring = "click neuesPersonalScript.GUI_NeuesPersonal CANCEL\npress Close\n";
	// The third person (the founder counts) unlocks the lounge: its notice is answered.
	private const string LoungeNotice = "click freischaltungScript.GUI_Freischaltung JA\n";

	// A development room from (2,2) to (6,6) with two staff hired into it (the README's example).
	private static readonly string DevRoomWithTwo = Room("Development office", 2, 2, 6, 6, 4, 2)
		+ OpenHiring + HireFirst(4, 4) + HireFirst(5, 4) + CloseHiring + LoungeNotice;

	// Runs the commands; a Func<string> part is read only when the host gets there, as a user
	// decides from what the screen shows at that moment (names and numbers the game rolled).
	private static string[] Play(params object[] parts)
	{
		// Carriage returns are stripped before the split so each output line becomes one entry.
		// RemoveEmptyEntries drops blank lines, so a get that prints nothing leaves no entry and
		// shifts every later index.
		string shown = Host.Program.Run(Lines(parts), Application.persistentDataPath).Replace("\r", "");
		// A nonzero count fails the test here, before any of the caller's assertions run, even
		// when the printed output would have matched.
		Assert.Equal(0, Engine.ErrorCount);
		return shown.Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	private static IEnumerable<string> Lines(object[] parts)
	{
		foreach (object p in parts)
		{
			// Each part must be a string, a Func<string> or an IEnumerable<string>; anything else
			// throws InvalidCastException at the cast when the enumeration reaches it. The Func is
			// invoked only at that point, so its body sees the scene as the earlier lines left it.
			IEnumerable<string> chunks = p is string text ? new[] { text } : p is Func<string> f ? new[] { f() } : (IEnumerable<string>)p;
			// A chunk may hold many commands joined by '\n'. A trailing '\n' yields one empty
			// final line, which is passed on to the host as well.
			foreach (string chunk in chunks)
				foreach (string line in chunk.Split('\n'))
					yield return line;
		}
	}

	private static characterScript[] Employees()
	{
		// ID 1 is left out as the founder: one hire gives Assert.Single, and firing both hires
		// gives an empty array. Sorting by ID makes Employees()[0] the earliest remaining hire.
		return UnityEngine.Object.FindObjectsOfType(typeof(characterScript)).Cast<characterScript>()
			.Where(c => c.ID != 1).OrderBy(c => c.ID).ToArray();
	}

	private static mainScript Main()
	{
		// GameObject.Find returns null when no active object has this name, and GetComponent would
		// then throw.
		return GameObject.Find("Main").GetComponent<mainScript>();
	}

	[Fact]
	public void HiringSortsApplicantsBySkillAndTheHiredWalkToTheDesksOfTheRoomTheyAreDroppedIn()
	{
		TestMain.InTempFolder(() =>
		{
			// Captured inside the Func while the applicants still exist, so that the assertions
			// after the run can compare the hires against it.
			float best = 0;
			string[] shown = Play(NewCompany(), Room("Development office", 2, 2, 6, 6, 4, 2), OpenHiring,
				"click neuesPersonalScript.GUI_NeuesPersonal PROGRAMM\nwait 1\nshow Text_Wert\n",
				(Func<string>)(() =>
				{
					// The applicants' values are rolled by the game on each run, so the test
					// checks relations between them rather than fixed numbers.
					freePersonalScript[] applicants = UnityEngine.Object.FindObjectsOfType(typeof(freePersonalScript)).Cast<freePersonalScript>().ToArray();
					best = applicants.Max(a => a.programmierung);
					// Photos 1 to 3 are men's: those applicants have a man's first name, the others a woman's.
					string[] men = System.IO.File.ReadAllLines(System.IO.Path.Combine(Application.dataPath, "Text", "NamesMale.txt"));
					// For each applicant, being in slots 1 to 3 must coincide with the first
					// space-separated word of the name appearing in the male names file.
					Assert.All(applicants, a => Assert.Equal(a.slot >= 1 && a.slot <= 3, men.Contains(a.characterName.Split(' ')[0])));
					return HireFirst(4, 4) + HireFirst(5, 4) + CloseHiring + LoungeNotice;
				}),
				"wait 60\nget @4,4/roomScript.amountWorkers\nget mainScript.menuState\n");
			// Substring(15) skips the 15-character prefix "Text_Wert_Num: ", and float.Parse reads
			// the rest in the current culture.
			float[] values = shown.Where(l => l.StartsWith("Text_Wert_Num: ")).Select(l => float.Parse(l.Substring(15))).ToArray();
			Assert.Equal(5, values.Length);
			// The list equals its own descending order, so the rows are sorted by programming with
			// the highest first; equal values still pass.
			Assert.Equal(values.OrderByDescending(v => v), values);
			Assert.All(shown.Where(l => l.StartsWith("Text_Wert: ")), l => Assert.Equal("Text_Wert: Programming", l));
			// The last two entries come from the last two gets: two workers in the room at (4,4)
			// and menu state 0 after the 60-frame wait.
			Assert.Equal(new[] { "2", "0" }, shown.Skip(shown.Length - 2));

			characterScript[] hired = Employees();
			Assert.Equal(2, hired.Length);
			// HireFirst always takes the top row of the sorted list, so one of the two hires must
			// carry the best value.
			Assert.Contains(hired, c => c.programmierung == best);
			roomScript room = hired[0].rS_;
			Assert.Equal(0, room.typ);
			Assert.All(hired, c =>
			{
				Assert.Same(room, c.rS_);
				Assert.True(c.isOnWork);
				// Each hire's desk records that hire's ID as its worker. The desks differ in the
				// check that follows, so no desk is shared.
				Assert.Equal(c.ID, c.oS_.workerID);
				Assert.True(c.oS_.isDesk);
			});
			Assert.NotEqual(hired[0].oS_, hired[1].oS_);
		});
	}

	private static freePersonalScript AskingTooMuch()
	{
		// Returns the first listed applicant whose verlangt exceeds roomQualitaet, or null.
		// Callers test the result through UnityEngine.Object's bool conversion, which is false for
		// null.
		int quality = Main().roomQualitaet;
		return UnityEngine.Object.FindObjectsOfType(typeof(freePersonalScript)).Cast<freePersonalScript>()
			.FirstOrDefault(a => a.verlangt > quality);
	}

	// Month after month the user hires everyone on the list (so that new applicants come) until one
	// asks for more than the office quality; the list is then left open.
	private static IEnumerable<string> HireUntilOneAsksTooMuch()
	{
		// The cell counter runs across all months so every hire lands on a new cell, ten per row
		// from x=2 and rows from z=7. For example, cell 12 drops at (2+2, 7+1) = (4,8).
		int cell = 0;
		for (int month = 0; month < 8; month++)
		{
			yield return OpenHiring;
			// Evaluated only when the enumeration asks for the line after OpenHiring. Breaking
			// here leaves the list open for the Func that follows, which presses the refused
			// applicant.
			if (AskingTooMuch()) yield break;
			// n is read before any hire, so the inner loop hires exactly as many applicants as
			// were listed, each time taking the top row.
			int n = UnityEngine.Object.FindObjectsOfType(typeof(freePersonalScript)).Length;
			for (int i = 0; i < n; i++, cell++) yield return HireFirst(2 + cell % 10, 7 + cell / 10);
			// Runs at speed3 for 250 frames and then returns to speed1, so a new month starts
			// before the list is opened again; the loop allows eight months at most.
			yield return CloseHiring + LoungeNotice + "click interfaceScript.GUI_RenderBars speed3\nwait 250\nclick interfaceScript.GUI_RenderBars speed1\n";
		}
	}

	[Fact]
	public void MonthlySalariesAreBookedNewApplicantsComeAndOneAskingMoreThanTheOfficeQualityCannotBeHired()
	{
		TestMain.InTempFolder(() =>
		{
			long salaries = 0;
			int staff = 0;
			string refused = null;
			string[] shown = Play(NewCompany(), OpenHiring, HireFirst(6, 6), HireFirst(7, 6), HireFirst(8, 6), CloseHiring,
				LoungeNotice, "get mainScript.jbAusgabenPersonal\nclick interfaceScript.GUI_RenderBars speed3\nwait 250\n"
				+ "click interfaceScript.GUI_RenderBars speed1\nshow interface_Objects[7]\n",
				(Func<string>)(() =>
				{
					// Summed as long over every employee's gehalt after the first month's wait, to
					// compare with the booked expense that was read just before it.
					salaries = Employees().Sum(c => (long)c.gehalt);
					return "get mainScript.jbAusgabenPersonal\n" + OpenHiring + "show Text_Name\n" + CloseHiring;
				}),
				HireUntilOneAsksTooMuch(),
				(Func<string>)(() =>
				{
					staff = Employees().Length;
					Assert.True(AskingTooMuch(), "in eight months no applicant asked for more than the office quality");
					refused = AskingTooMuch().characterName;
					return "press " + refused;
				}),
				"get GUI_Personal_Information_Einstellen_Objects[21]/Button.interactable\npress EINSTELLEN\nget mainScript.menuState\n"
				+ "click neuesPersonalScript.GUI_Personal_Information_Einstellen CANCEL\nget mainScript.menuState\n");

			// The expense total is 0 before a month passes. After the wait the shown date has
			// moved on, and the booked expense equals the salary sum.
			Assert.Equal(new[] { "0", "interface_Objects[7]: Y1980 M2 W1", salaries.ToString() }, shown.Take(3));
			// The count of the new applicants is random, but it must fall between three and seven.
			Assert.InRange(shown.Count(l => l.StartsWith("Text_Name: ")), 3, 7);
			// The hire button at index 21 is not interactable, so pressing EINSTELLEN prints an
			// error line instead of hiring. The menu states before and after CANCEL come next.
			Assert.Equal(new[] { "false", "error: press EINSTELLEN: no active button labelled EINSTELLEN", "146", "30" },
				shown.Skip(shown.Length - 4));
			// Nobody joined: the staff count matches the count taken before the refusal, and the
			// refused name is absent.
			Assert.Equal(staff, Employees().Length);
			Assert.DoesNotContain(Employees(), c => c.characterName == refused);
		});
	}

	[Fact]
	public void TheOverviewCountsAndSortsTheStaffAndFiringAnEmployeePaysASalaryAsSeverance()
	{
		TestMain.InTempFolder(() =>
		{
			characterScript fired = null, last = null;
			string[] shown = Play(NewCompany(), DevRoomWithTwo,
				"get mainScript.money\nclick interfaceScript.GUI_MainButtons PERSONAL\nclick neuesPersonalScript.GUI_MainPersonal ANSICHT\n"
				+ "wait 1\nclick neuesPersonalScript.GUI_PersonalUebersicht GRAFIK\nwait 1\nshow Text_Wert\nshow GUI_PersonalUebersicht_Objects\n",
				(Func<string>)(() =>
				{
					// Read after the overview has opened, so it names the earliest hire, whose
					// panel the next command opens.
					fired = Employees()[0];
					return "press " + fired.characterName;
				}),
				"get mainScript.menuState\nshow GUI_Personal_Information_Objects[0]\npress ENTLASSEN\nget mainScript.menuState\n"
				+ "click neuesPersonalScript.GUI_Really_Personal_Entlassen JA\nwait 1\nget mainScript.menuState\nget mainScript.money\n"
				+ "get @4,4/roomScript.amountWorkers\nshow Text_Name\n",
				// The other employee picked up: the panel shown over them has a fire button.
				(Func<string>)(() => "press " + (last = Employees()[0]).characterName + "\nclick neuesPersonalScript.GUI_Personal_Information SELECT\n"
					+ "wait 6\npress Fire\nwait 1\nget mainScript.money\n"));

			// Money before firing; both severance checks subtract salaries from this value.
			long money = long.Parse(shown[0]);
			float[] values = shown.Where(l => l.StartsWith("Text_Wert_Num: ")).Select(l => float.Parse(l.Substring(15))).ToArray();
			// Three rows are shown: the founder and the two hires.
			Assert.Equal(3, values.Length);
			Assert.Equal(values.OrderByDescending(v => v), values);
			Assert.Contains("Text_Wert: Graphics", shown);
			// Objects 6..17: all, development, graphics, sound, QA, motion capture, research, console,
			// marketing, support, training, without a room.
			Assert.Equal(new[] { "3", "2", "0", "0", "0", "0", "0", "0", "0", "0", "0", "1" },
				shown.Where(l => l.StartsWith("GUI_PersonalUebersicht_Objects[")).Select(l => l.Substring(l.IndexOf(": ") + 2)));
			// Finds the menu state printed after pressing the fired employee's name and reads the
			// next entries relative to it, relying on this being the first entry equal to "40".
			int at = Array.IndexOf(shown, "40");
			Assert.Equal("GUI_Personal_Information_Objects[0]: " + fired.characterName, shown[at + 1]);
			// After the confirmation the money has dropped by exactly the fired employee's gehalt,
			// and the room at (4,4) holds one worker.
			Assert.Equal(new[] { "326", "39", (money - fired.gehalt).ToString(), "1" }, shown.Skip(at + 2).Take(4));
			Assert.DoesNotContain("Text_Name: " + fired.characterName, shown);
			Assert.Contains("Text_Name: Ann", shown);
			// The second firing through the picked-up panel costs another salary. For example,
			// money 10000 with salaries 500 and 600 ends at 8900.
			Assert.Equal((money - fired.gehalt - last.gehalt).ToString(), shown.Last());
			Assert.Empty(Employees());
		});
	}

	[Fact]
	public void TheFounderCannotBeFiredAndNoOnTheConfirmationKeepsTheEmployee()
	{
		TestMain.InTempFolder(() =>
		{
			// The founder's row is the one without a salary ($0); her name is on the bars too.
			string[] shown = Play(NewCompany(), OpenHiring, HireFirst(6, 6), CloseHiring,
				"get mainScript.money\nclick interfaceScript.GUI_MainButtons PERSONAL\nclick neuesPersonalScript.GUI_MainPersonal ANSICHT\nwait 1\n"
				+ "press $0\nshow GUI_Personal_Information_Objects[3]\npress ENTLASSEN\nget mainScript.menuState\n"
				+ "click neuesPersonalScript.GUI_Personal_Information CANCEL\nwait 1\n",
				(Func<string>)(() => "press " + Employees()[0].characterName),
				"press ENTLASSEN\nclick neuesPersonalScript.GUI_Really_Personal_Entlassen NEIN\nget mainScript.menuState\nget mainScript.money\n");

			// The whole output is compared. The founder's panel shows "---" and has no active
			// ENTLASSEN button, and NEIN keeps the employee, so the first and last money entries
			// are equal.
			Assert.Equal(new[] { shown[0], "GUI_Personal_Information_Objects[3]: ---",
				"error: press ENTLASSEN: no active button labelled ENTLASSEN", "40", "40", shown[0] }, shown);
			Assert.Single(Employees());
		});
	}

	[Fact]
	public void StaffAreSentFromRoomToRoomAndAGroupIsPickedUpAndDroppedTogether()
	{
		TestMain.InTempFolder(() =>
		{
			string[] shown = Play(NewCompany(), DevRoomWithTwo, Room("Development office", 8, 2, 11, 6, 8, 4),
				"click @4,4/roomButton.Action\nwait 1\nclick @4,4/gui_objects[20]/roomRenameButton.Action\nget mainScript.menuState\nwait 1\nshow Text_Name\n"
				+ "press VERSENDEN\nget mainScript.menuState\nget @9,4/roomButton.gui_objects[5].activeSelf\n"
				+ "click @9,4/roomButton.DoZuweisen\nwait 60\nget @4,4/roomScript.amountWorkers\nget @9,4/roomScript.amountWorkers\n"
				+ "click interfaceScript.GUI_MainButtons PERSONAL\nclick neuesPersonalScript.GUI_MainPersonal GROUPS\n"
				+ "press Group 3\nwait 1\n",
				(Func<string>)(() => string.Join("", Employees().Select(c => "press " + c.characterName + "\nwait 1\n"))),
				"press SELECT\nget mainScript.menuState\nmouse 4 4 down\nmouse 4 4 up\nwait 60\nget mainScript.menuState\n"
				+ "get @4,4/roomScript.amountWorkers\nget @9,4/roomScript.amountWorkers\nget @4,4/roomScript.ID\n");

			// The menu state after the rename button; only its value is fixed here, and the two
			// Text_Name entries follow.
			Assert.Equal("76", shown[0]);
			Assert.Equal(2, shown.Count(l => l.StartsWith("Text_Name: ")));
			// VERSENDEN then DoZuweisen moves both hires from room A to room B (0 and 2). The
			// group picked up and dropped at (4,4) moves them back (2 and 0).
			Assert.Equal(new[] { "182", "true", "0", "2", "23", "0", "2", "0" }, shown.Skip(3).Take(8));
			Assert.All(Employees(), c =>
			{
				Assert.Equal(3, c.group);
				// The last entry is room A's ID, so both group members must have ended with that
				// roomID.
				Assert.Equal(shown[11], c.roomID.ToString());
				Assert.True(c.isOnWork);
			});
		});
	}

	[Fact]
	public void WithAutomaticAssignmentAnEmployeeLeftOnTheFloorTakesAFreeDesk()
	{
		TestMain.InTempFolder(() =>
		{
			// The hire is dropped at (10,9), outside the room. With mitarbeiterKI off the room
			// stays empty after 30 frames; once toggled on, it fills with the hire and the
			// founder.
			string[] shown = Play(NewCompany(), Room("Development office", 2, 2, 6, 6, 4, 2), OpenHiring, HireFirst(10, 9), CloseHiring,
				"get mainScript.mitarbeiterKI\nwait 30\nget @4,4/roomScript.amountWorkers\n"
				+ "click interfaceScript.GUI_RenderBars mitarbeiterKI\nget mainScript.mitarbeiterKI\nwait 60\nget @4,4/roomScript.amountWorkers\n");

			// The founder has no desk either: both take one.
			Assert.Equal(new[] { "false", "0", "true", "2" }, shown);
			// Every character, the founder included, ends up at work in a typ 0 room.
			Assert.All(UnityEngine.Object.FindObjectsOfType(typeof(characterScript)).Cast<characterScript>(), c =>
			{
				Assert.True(c.isOnWork);
				Assert.Equal(0, c.rS_.typ);
			});
		});
	}

	// A training room from (2,2) to (6,6) in the garage (all rooms unlocked) with two staff in it.
	private static readonly string TrainingRoomWithTwo = Room("Training room", 2, 2, 6, 6, 4, 2)
		+ OpenHiring + HireFirst(4, 4) + HireFirst(5, 4) + CloseHiring;

	/// <summary>
	/// Both open the action menu of the room at (4,4), which is the training room built by
	/// TrainingRoomWithTwo.
	/// </summary>
	private const string OpenTraining = "click @4,4/roomButton.Action\nwait 1\npress Training\n";
	private const string StopTraining = "click @4,4/roomButton.Action\nwait 1\npress Stop training\n";

	[Fact]
	public void ACourseRaisesItsSkillCancellingRefundsTheRestAndEachCourseHasThreeBookingsAYearAndAStartYear()
	{
		TestMain.InTempFolder(() =>
		{
			float[] before = null;
			// A course not open yet or booked up is greyed out.
			static string Locked(string course) => $"error: press Programming {course}: no active button labelled Programming {course}";
			string[] shown = Play(NewCompany(allUnlocked: true), TrainingRoomWithTwo,
				"get mainScript.money\n" + OpenTraining + "get mainScript.menuState\nshow GUI_SelectTraining_Objects[0]\n"
				+ "show GUI_SelectTraining_Objects[15]\npress Programming advanced\n"
				+ "get mainScript.menuState\nget mainScript.money\n",
				(Func<string>)(() =>
				{
					before = Employees().Select(c => c.programmierung).ToArray();
					return "press Programming basics\nget mainScript.menuState\nget mainScript.money\nwait 100\n";
				}),
				"get @4,4/roomScript.atS_.trainingpunkte\n" + StopTraining + "get mainScript.money\nget @4,4/roomScript.trainingID\n"
				+ OpenTraining + "press Programming basics\n" + StopTraining
				+ OpenTraining + "press Programming basics\n" + StopTraining
				+ OpenTraining + "wait 1\nshow GUI_SelectTraining_Objects[0]\npress Programming basics\n"
				+ "get mainScript.money\nget @4,4/roomScript.trainingID\n");

			long money = long.Parse(shown[0]);
			// Opening gives menu state 59, three uses left, a price of $2,000 and advanced greyed
			// out. Pressing advanced leaves state and money unchanged; basics then gives state 0
			// and money lower by 2000.
			Assert.Equal(new[] { "59", "GUI_SelectTraining_Objects[0]: Uses this year: 3 / 3", "GUI_SelectTraining_Objects[15]: $2,000",
				Locked("advanced"), "59", money.ToString(), "0", (money - 2000).ToString() }, shown.Skip(1).Take(8));
			// 100 frames: the points of the course so far and the skill the two gained with them.
			int points = int.Parse(shown[9]);
			// After 100 frames the course has gathered some, but not all, of its points.
			Assert.InRange(points, 1, 99);
			characterScript[] staff = Employees();
			for (int i = 0; i < 2; i++) Assert.True(staff[i].programmierung > before[i], "programming did not rise");
			// The refund is the share not done yet; the course goes on in the frames until the stop.
			long refunded = long.Parse(shown[10]) - (money - 2000);
			// For example, points 40 allows a refund of 1200, 1180 or 1160, which is (100 - p)
			// percent of 2000 for p = 40, 41 or 42.
			Assert.Contains(refunded, Enumerable.Range(points, 3).Select(p => (long)((100f - p) * 0.01f * 2000)));
			Assert.Equal("-1", shown[11]);
			long left = long.Parse(shown[14]);
			// Basics has been booked three times this year, so the counter reads 0 / 3, a fourth
			// press is greyed out, and trainingID stays -1.
			Assert.Equal(new[] { "GUI_SelectTraining_Objects[0]: Uses this year: 0 / 3", Locked("basics") }, shown.Skip(12).Take(2));
			Assert.Equal("-1", shown[15]);
			// Three bookings of 2000, each partly refunded, leave the money above the start minus
			// 6000 and below the start.
			Assert.InRange(left, money - 3 * 2000 + 1, money - 1);
		});
	}

	[Fact]
	public void ACourseNeedsTheMoneyForIt()
	{
		TestMain.InTempFolder(() =>
		{
			string[] shown = Play(NewCompany(allUnlocked: true, difficulty: "LEGEND"), TrainingRoomWithTwo,
				"click interfaceScript.GUI_RenderBars speed3\nwait 250\nclick interfaceScript.GUI_RenderBars speed1\nget mainScript.money\n"
				+ OpenTraining + "press Programming basics\nget mainScript.menuState\nget mainScript.money\n"
				+ "get interfaceScript.interface_Objects[49].activeSelf\nget @4,4/roomScript.trainingID\n");

			// On LEGEND, 250 frames at speed3 leave less than the course's price of 2000.
			Assert.True(long.Parse(shown[0]) < 2000, "money left: " + shown[0]);
			// Pressing basics keeps menu state 59 and the money unchanged, makes interface object
			// 49 active and books no course.
			Assert.Equal(new[] { "59", shown[0], "true", "-1" }, shown.Skip(1));
		});
	}

	[Fact]
	public void WorkMovesToAnotherRoomARoomAssistsAnotherAndTheManagementCoordinatesOneEachUntilCancelled()
	{
		TestMain.InTempFolder(() =>
		{
			// The first office with a management room: dev rooms A (2,2)-(5,5) and B (8,2)-(11,5),
			// management M (2,8)-(5,11) with a desk; two staff in A, one in M; a contract in A.
			string[] shown = Play(NewCompany(),
				"click interfaceScript.GUI_MainButtons IMMOBILIE\nwait 1\nclick Property_1/immobilienButton.Action\n"
				+ "click immobilienScript.GUI_Wirklich_Immobilie_erwerben JA\nwait 20\nclick freischaltungScript.GUI_Freischaltung JA\n",
				Room("Development office", 2, 2, 5, 5, 3, 2), Room("Development office", 8, 2, 11, 5, 9, 2),
				Room("Management office", 2, 8, 5, 11, 3, 8),
				"click interfaceScript.GUI_MainButtons OBJEKTE\nclick buildObjectScript.ButtonSelectTyp 1\nwait 1\npress Basic desk\n"
				+ "mouse 4 9\nmouse 4 9 down\nmouse 4 9 up\nwait 2\nclick buildObjectScript.GUI_PlaceObject CANCEL\nclick startmenuScript.SetMenuState 0\n",
				OpenHiring, HireFirst(3, 4), HireFirst(4, 4), HireFirst(3, 10), CloseHiring, LoungeNotice,
				"click @3,3/roomButton.Action\nwait 1\npress Contract\nclick newGameScript.GUI_Auftrag_Main NORMAL\nwait 1\npress itemAuftrag\n"
				+ "click newGameScript.GUI_AuftragWirklichAnnehmen JA\nget @3,3/roomScript.auftragID\nwait 20\n"
				// Move A's work: only the other development room offers to take it; cancel once.
				+ "click @3,3/roomButton.Action\nwait 1\npress Move\nget mainScript.menuState\nget @9,3/roomButton.gui_objects[5].activeSelf\n"
				+ "get @3,9/roomButton.gui_objects[5].activeSelf\nclick statistikScript.GUI_Aufgabe_Verschieben CANCEL\n"
				+ "get @3,3/roomScript.auftragID\nclick @3,3/roomButton.Action\nwait 1\npress Move\nclick @9,3/roomButton.DoZuweisen\n"
				+ "get mainScript.menuState\nget @3,3/roomScript.auftragID\nget @9,3/roomScript.auftragID\n"
				// A assists B, which works; cancel once, then assist, then stop.
				+ "click @3,3/roomButton.Action\nwait 1\npress Assist\nget mainScript.menuState\nget @9,3/roomButton.gui_objects[5].activeSelf\n"
				+ "click statistikScript.GUI_SuppDevelopment CANCEL\nget @3,3/roomScript.suppDev\n"
				+ "click @3,3/roomButton.Action\nwait 1\npress Assist\nclick @9,3/roomButton.DoZuweisen\nget @3,3/roomScript.suppDev\n"
				+ "get @3,3/roomScript.auftragID\nclick @3,3/roomButton.Action\nwait 1\npress Stop assisting\nget @3,3/roomScript.suppDev\n"
				+ "get @3,3/roomScript.auftragID\nget @9,3/roomScript.auftragID\n"
				// M coordinates B; cancel once, then coordinate, then stop.
				+ "click @3,9/roomButton.Action\nwait 1\npress Coordinate\nget mainScript.menuState\nclick statistikScript.GUI_Koordinieren CANCEL\n"
				+ "get @3,9/roomScript.koordinieren\nclick @3,9/roomButton.Action\nwait 1\npress Coordinate\nclick @9,3/roomButton.DoZuweisen\n"
				+ "wait 20\nget @9,3/roomScript.koordinierenBonus_Speed\nclick @3,9/roomButton.Action\nwait 1\npress Stop coordinating\n"
				+ "get @3,9/roomScript.koordinieren\nwait 5\nget @9,3/roomScript.koordinierenBonus_Speed\nget @9,3/roomScript.ID\n");

			// Room A's auftragID right after accepting the contract; it must be a real job, not
			// -1.
			string job = shown[0];
			Assert.NotEqual("-1", job);
			string b = shown[shown.Length - 1];
			// The only employee in a typ 1 room, the management office; that employee's office
			// value sets B's coordination bonus.
			characterScript manager = Employees().Single(c => c.rS_.typ == 1);
			// While A assists B, A's suppDev is B's ID and its auftragID reads B's job, and both
			// return to -1 on the stop. While M coordinates, B's speed bonus is half the manager's
			// office value, e.g. 40 gives 20, compared as an invariant-culture string, and it
			// reads 0 five frames after the stop.
			Assert.Equal(new[]
			{
				job, "319", "true", "false", job, "0", "-1", job,
				"320", "true", "-1", b, job, "-1", "-1", job,
				"331", "-1", (manager.office * 0.5f).ToString(System.Globalization.CultureInfo.InvariantCulture), "-1", "0", b,
			}, shown);
		});
	}
}
