using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Rooms and furniture as a user builds them with the menus and the mouse over the floor.
// The garage's floor is cells 1..12 x 1..10 inside its outer walls.
public class RoomsTests
{
	// A new company in the garage (no tutorial, no random events, slowest speed), the welcome and the
	// unlock notices answered.
	static string Company(string year, string level) => TestMain.NewCompany(year, level, "LANGSAM") + @"wait 1
click freischaltungScript.GUI_Freischaltung JA
wait 1
click freischaltungScript.GUI_Freischaltung JA
wait 1
";

	// 1.5 million to spend.
	static readonly string Rich = Company("1990", "LEICHT");

	// A room of the type on the button labelled `type` from cell (x1, z1) to (x2, z2), its door on
	// the wall cell (dx, dz).
	static string Room(string type, int x1, int z1, int x2, int z2, int dx, int dz) => TestMain.Room(type, x1, z1, x2, z2, dx, dz, null);

	// The development room of most tests: 6 x 5 cells from (2, 2), door at (4, 2); 20 inner-size
	// cells × 500 + 2000 = 12000.
	static readonly string DevRoom = Room("Development office", 2, 2, 7, 6, 4, 2);

	// Buys n basic desks from "All objects" and puts them on the cells given, then closes the menus.
	static string Desks(params (int x, int z)[] cells) => "press OBJEKTE\npress All objects\nwait 1\npress Basic desk\n"
		+ string.Concat(cells.Select(c => $"mouse {c.x} {c.z} down\nmouse {c.x} {c.z} up\nwait 1\n"))
		+ "press GUI_PlaceObject(CANCEL)\npress GUI_BuildObjects_Items(CANCEL)\npress GUI_BuildObjects(CANCEL)\n";

	// The first room's panel button: 17 rename, 18 demolish, 19 resize, 21 lock, 22 pause.
	static string Panel(int button) => $"click CanvasRoomButtons/0/gui_objects[{button}]/roomRenameButton.Action\n";

	static roomScript[] Rooms() => GameObject.FindGameObjectsWithTag("Room").Select(r => r.GetComponent<roomScript>()).ToArray();

	static objectScript[] Objects() => GameObject.FindGameObjectsWithTag("Object").Select(o => o.GetComponent<objectScript>()).ToArray();

	static mainScript Main() => GameObject.Find("Main").GetComponent<mainScript>();

	// The types the garage allows, furnished (all furniture costs 500), each room tagged Room with
	// its floor, walls and door; locked types (research not unlocked, management not in a garage)
	// have no working button.
	[Fact]
	public void RoomsOfTheAllowedKindsAreDraggedOutGetTheirDoorAndTheirFurniture()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(Rich + "press RAUM\nset GUI_SelectRoom_Objects[64] true\npress GUI_SelectRoom(CANCEL)\n"
				+ DevRoom + Room("Toilets", 9, 2, 12, 5, 9, 4) + Room("Production room", 9, 7, 12, 10, 9, 8)
				+ "press RAUM\npress Research room\npress Management office\nget mainScript.menuState\nget mainScript.money");
			Assert.Contains("error: press Research room: no active button labelled Research room\n", shown);
			Assert.Contains("error: press Management office: no active button labelled Management office\n", shown);
			roomScript[] rooms = Rooms().OrderBy(r => r.typ).ToArray();
			Assert.Equal(new[] { 0, 3, 6 }, rooms.Select(r => r.typ));
			Assert.Equal(new[] { (4, 2), (9, 8), (9, 4) }, rooms.Select(r => (r.doorX, r.doorZ)));
			Assert.All(rooms, r => Assert.Contains(Objects(), o => o.roomID == r.ID));
			Assert.All(rooms, r => Assert.Single(r.GetComponentsInChildren<doorScript>()));
			int furniture = Objects().Length;
			Assert.Equal("1\n" + (1500000 - 12000 - (9 * 500 + 2000) * 2 - furniture * 500) + "\n", shown.Split("\n", 3)[2]);
			Assert.Equal(furniture, Main().roomQualitaet);
			// The development room's cells: walls (1) around its ID, the door cell and the floor in
			// front of it blocked (3).
			int[,] map = Main().mapArray;
			Assert.Equal((1, rooms[0].ID, 3, 3), (map[2, 4], map[4, 4], map[4, 2], map[4, 1]));
		});
	}

	// Refused: a room over another room or too small cannot be confirmed; with too little
	// money a room, a second desk and a property are not bought ("not enough money" shows).
	[Fact]
	public void BusyAreasAndTooLittleMoneyAreRefused()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(Company("1980", "LEGEND") + Room("Development office", 1, 1, 6, 10, 6, 5) + @"get mainScript.money
press RAUM
press Toilets
mouse 5 5 down
mouse 9 8
mouse 9 8 up
get buildRoomScript.cantCreateRoom
press GUI_BuildRoom_Size(JA)
mouse 9 2 down
mouse 10 3
mouse 10 3 up
get buildRoomScript.cantCreateRoom
mouse 8 1 down
mouse 12 10
mouse 12 10 up
get buildRoomScript.cantCreateRoom
press GUI_BuildRoom_Size(JA)
get mainScript.menuState
get mainScript.showNichtGenugGeld
press GUI_BuildRoom_Size(NEIN)
get mainScript.menuState
press GUI_SelectRoom(CANCEL)
" + Desks((3, 3), (4, 3)) + @"get mainScript.money
get mainScript.showNichtGenugGeld
press IMMOBILIE
wait 1
press Property_1
press GUI_Wirklich_Immobilie_erwerben(JA)
wait 2
get mainScript.menuState
get mainScript.showNichtGenugGeld");
			string[] lines = shown.Split('\n');
			// After each refusal the notice is up (showNichtGenugGeld counts its 2 s down).
			Assert.Equal(new[] { "500", "true", "true", "false", "222", "+", "1", "0", "+", "56", "+", "" },
				lines.Select(l => l.StartsWith("1.") || l.StartsWith("0.") ? "+" : l));
			Assert.Single(Rooms());
			Assert.Single(Objects(), o => o.roomID > 0);
			Assert.Equal("scene002", SceneManager.GetActiveScene().name);
		});
	}

	// The room panel's buttons. Growing the room pays 500 a new inner-size cell (20 -> 28); the
	// door is dragged to another wall; demolishing refunds half the furniture.
	[Fact]
	public void ARoomIsRenamedLockedPausedResizedGetsItsDoorMovedAndIsDemolished()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(Rich + DevRoom + Desks((6, 5)) + Panel(17) + @"type GUI_RoomName_Objects[0] Dev One
press GUI_RoomName(JA)
" + Panel(21) + Panel(22) + "get mainScript.money\n" + Panel(19) + @"get mainScript.menuState
mouse 2 2 down
mouse 9 6
mouse 9 6 up
show GUI_BuildRoom_Resize_Objects
press GUI_BuildRoom_Resize(JA)
mouse 5 2 down
mouse 5 2 up
wait 2
get mainScript.money
mouse 5 2 down
mouse 5 2 up
get mainScript.menuState
mouse 9 4 down
mouse 9 4 up
wait 2
get mainScript.menuState
");
			roomScript room = Rooms().Single();
			Assert.Equal(("Dev One", true, true), (room.roomName, room.@lock, room.pause));
			Assert.Equal((9, 6, -7, -4, 9, 4), (room.posX, room.posZ, room.sizeX, room.sizeZ, room.doorX, room.doorZ));
			Assert.Equal(40 + 22, room.GetComponentsInChildren<Transform>().Count(t => t.name == "GROUND_" + room.ID || t.name == "WALL_" + room.ID));
			Assert.Equal("1487500\n289\nGUI_BuildRoom_Resize_Objects[1]: $4,000\nGUI_BuildRoom_Resize_Objects[2]: Development office\n"
				+ "GUI_BuildRoom_Resize_Objects[4]: 8x5\n1483500\n224\n0\n", shown);

			shown = TestMain.Play(Rich + DevRoom + Desks((6, 5)) + Panel(18) + "show GUI_Wirklich_Room_entfernen_Objects\n"
				+ "press GUI_Wirklich_Room_entfernen(JA)\nwait 2\nget mainScript.money");
			Assert.Equal("GUI_Wirklich_Room_entfernen_Objects[0]: $250\n" + (1500000 - 12000 - 500 + 250) + "\n", shown);
			Assert.Empty(Rooms());
			Assert.All(GameObject.FindGameObjectsWithTag("Ground"), g => Assert.Equal(8, g.layer));
			Assert.Equal(120, GameObject.FindGameObjectsWithTag("Ground").Length);
		});
	}

	// Shrinking frees the cells left over as plain floor and picks up the furniture outside the
	// new walls for placing again (menu 227); cancelling a resize puts the room back as it was.
	[Fact]
	public void ShrinkingARoomPicksUpTheFurnitureOutsideAndCancellingRestoresIt()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(Rich + DevRoom + Desks((6, 5), (3, 3)) + Panel(19) + @"mouse 2 2 down
mouse 10 8
mouse 10 8 up
press GUI_BuildRoom_Resize(NEIN)
wait 2
get mainScript.menuState
" + Panel(19) + @"mouse 2 2 down
mouse 5 6
mouse 5 6 up
press GUI_BuildRoom_Resize(JA)
mouse 3 2 down
mouse 3 2 up
wait 2
get mainScript.menuState
get mainScript.money");
			Assert.Equal("0\n227\n" + (1500000 - 12000 - 1000) + "\n", shown);
			roomScript room = Rooms().Single();
			Assert.Equal((5, 6, -3, -4, 3, 2), (room.posX, room.posZ, room.sizeX, room.sizeZ, room.doorX, room.doorZ));
			Assert.Equal(new[] { 0, room.ID }, Objects().Select(o => o.roomID).OrderBy(i => i));
			Assert.Equal(0, Main().mapArray[6, 5]);
			Assert.Equal(120 - 20, GameObject.FindGameObjectsWithTag("Ground").Count(g => g.layer == 8));
		});
	}

	// Two desks bought and placed in the room (500 each, quality 1 each; one dropped on the first
	// desk's cell in between is refused, unpaid), one picked up and put elsewhere, the other picked up
	// and sold for half its price.
	[Fact]
	public void FurnitureIsBoughtPlacedMovedAndSold()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(Rich + DevRoom + Desks((4, 4), (4, 4), (5, 4)) + @"get mainScript.money
get mainScript.roomQualitaet
mouse 4 4 down
mouse 4 4 up
get mainScript.menuState
mouse 6 5 down
mouse 6 5 up
wait 2
mouse 5 4 down
mouse 5 4 up
press GUI_PlaceObject_Verschieben(SELL)
wait 2
get mainScript.menuState
get mainScript.money
get mainScript.roomQualitaet");
			Assert.Equal("1487000\n2\n227\n0\n1487250\n1\n", shown);
			objectScript desk = Objects().Single();
			Assert.Equal((6f, 5f, Rooms().Single().ID), (desk.transform.position.x, desk.transform.position.z, desk.roomID));
		});
	}

	// By the keys: a desk turned with n before it is placed stands turned, the next one turned back
	// with m does not; Escape leaves the placing and then the object menus through their cancel buttons.
	[Fact]
	public void ADeskTurnedWithNStandsTurnedAndEscapeLeavesTheMenus()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(Rich + DevRoom + @"press OBJEKTE
press All objects
wait 1
press Basic desk
mouse 4 4
key n
mouse 4 4 down
mouse 4 4 up
wait 1
key m
mouse 5 4 down
mouse 5 4 up
wait 1
key Escape
get mainScript.menuState
key Escape
key Escape
get mainScript.menuState");
			Assert.Equal("225\n0\n", shown);
			float[] turns = Objects().OrderBy(o => o.transform.position.x).Select(o => o.transform.eulerAngles.y).ToArray();
			Assert.Equal(new[] { 90f, 0f }, turns);
		});
	}

	// The company buys the third property: price × (difficulty + 1) paid, half the furniture and
	// half the old building credited; the game goes on in the new, larger office without the old rooms.
	[Fact]
	public void MovingToAnotherPropertyGoesOnInItsOfficeWithTheCompany()
	{
		TestMain.InTempFolder(() =>
		{
			string shown = TestMain.Play(Rich + DevRoom + Desks((4, 4)) + @"press IMMOBILIE
wait 1
press Property_2
press GUI_Wirklich_Immobilie_erwerben(JA)
wait 20
click freischaltungScript.GUI_Freischaltung JA
get mainScript.money
show interface_Objects[1]
" + DevRoom + "get mainScript.money");
			Assert.Equal("scene003", SceneManager.GetActiveScene().name);
			Assert.Equal((1500000 - 12500 - 40000 + 250) + "\ninterface_Objects[1]: Tiny Studio\n" + (1500000 - 12500 - 40000 + 250 - 12000) + "\n", shown);
			Assert.Single(Rooms());
			Assert.Equal(280, Main().anzGrounds);
		});
	}
}
