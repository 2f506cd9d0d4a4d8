/*
 * Drives the marketing menus for the player's games and platforms, from choosing a target to
 * starting a campaign in a room. The main, game and platform handlers switch mS_.menuState between
 * a handful of states, and the two list builders fill scrollable lists with prefab items grouped
 * by year, newest first. The selection fields selectedRoomID, selectedGame and selectedKonsole are
 * shared across calls: the menus set them, and ButtonMarketing reads them to charge the price and
 * hand off to SetMarketing or SetMarketingKonsole. Those two spawn an aktivMarketingScript object,
 * link it to the room, and clear the selection afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Lives on the same GameObject as mainScript and textScript, which Start looks up and caches.
/// </summary>
[Serializable]
public class marketingScript : MonoBehaviour
{
	/// <summary>
	/// Cached in Start; every menu handler reaches game state, money, prefabs and menuState through
	/// it, so none of them may run before Start.
	/// </summary>
	private mainScript mS_;

	/// <summary>
	/// Cached in Start and used only for localized fallback labels, looked up by index in tS_.text.
	/// </summary>
	private textScript tS_;

	private Vector2 scroll;

	private int buffer_scroll1;

	/// <summary>
	/// Uses -1 for "no room chosen"; ButtonMarketing charges only when it is set, and SetMarketing
	/// returns early when it is not.
	/// </summary>
	public int selectedRoomID;

	public int selectedGame;

	public int selectedKonsole;

	/// <summary>
	/// Holds one price per campaign type, indexed by the button's i; the two price-label loops read
	/// entries 0 through 5.
	/// </summary>
	public int[] marketing_preis;

	public int[] marketing_stars;

	/// <summary>
	/// Gives the point total per campaign type, copied into marketingpunkteMax of the spawned
	/// campaign.
	/// </summary>
	public int[] marketing_needpoints;

	public Sprite[] spriteMarketing;

	/// <summary>
	/// Slot 0 is the container that GUI_Marketing_SelectGame_Init clears and fills with list items.
	/// </summary>
	public GameObject[] GUI_Marketing_SelectGame_Objects;

	public GameObject[] GUI_Marketing_SelectKonsole_Objects;

	/// <summary>
	/// Slots 0–5 are price labels, 6 the target name, 7 a hint animation, and 8 and 9 the repeat
	/// and max-hype toggles.
	/// </summary>
	public GameObject[] GUI_Marketing_Konsolen_Objects;

	/// <summary>
	/// Uses the same slot layout as GUI_Marketing_Konsolen_Objects, but for the game panel.
	/// </summary>
	public GameObject[] GUI_SelectMarketing_Objects;

	/// <summary>
	/// Starts with all three selections at -1, the "nothing selected" value every method checks
	/// against.
	/// </summary>
	public marketingScript()
	{
		selectedRoomID = -1;
		selectedGame = -1;
		selectedKonsole = -1;
	}

	public virtual void Start()
	{
		mS_ = (mainScript) GetComponent(typeof(mainScript));
		tS_ = (textScript) GetComponent(typeof(textScript));
	}

	/// <summary>
	/// Preselects the first game that belongs to the player, is still selling and is not a contract
	/// job, in FindGameObjectsWithTag order; if none matches, selectedGame keeps its old value.
	/// </summary>
	public virtual void AutoSelect()
	{
		GameObject[] gameObjectArray = null;
		gameObjectArray = GameObject.FindGameObjectsWithTag("Game");
		GameObject[] array = gameObjectArray;
		gameScript gameScript;
		int index = 0;
		GameObject[] array2 = array;
		for (int length = array2.Length; index < length; index++)
		{
			gameScript = (gameScript) array2[index].GetComponent(typeof(gameScript));
			if ((gameScript.playerGame == true) && (!gameScript.verkaufEnde) && (!gameScript.auftrag))
			{
				selectedGame = gameScript.ID;
				break;
			}
		}
	}

	/// <summary>
	/// Works like AutoSelect for platforms: it searches finished and in-work platforms and takes
	/// the first one the player owns that has not been removed.
	/// </summary>
	public virtual void AutoSelectKonsole()
	{
		GameObject[] gameObjectArray = null;
		gameObjectArray = GameObject.FindGameObjectsWithTag("Platform");
		// Appends the in-work platforms after the finished ones, so a finished platform wins when
		// both qualify.
		gameObjectArray =
			(GameObject[])
			Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), (System.Array) gameObjectArray,
				(System.Array) GameObject.FindGameObjectsWithTag("Platform_InWork"));
		GameObject[] array = gameObjectArray;
		platformScript platformScript;
		int index = 0;
		GameObject[] array2 = array;
		for (int length = array2.Length; index < length; index++)
		{
			platformScript = (platformScript) array2[index].GetComponent(typeof(platformScript));
			if ((platformScript.player == true) && (!platformScript.removed))
			{
				selectedKonsole = platformScript.ID;
				break;
			}
		}
	}

	/// <summary>
	/// Rebuilds the game list: it gathers the release years of eligible games, sorts them in
	/// descending order, and for each distinct year instantiates one item per game of that year.
	/// Example: years [2, 1, 2] sort to [2, 2, 1]; the first 2 builds both year-2 games, the second
	/// 2 is skipped, and then 1 builds its game.
	/// </summary>
	public virtual void GUI_Marketing_SelectGame_Init()
	{
		// Clears old items first, so calling this again does not duplicate entries.
		mS_.sS_.RemoveAllChilds(GUI_Marketing_SelectGame_Objects[0]);
		Array array = new Array();
		GameObject[] gameObjectArray = null;
		gameObjectArray = GameObject.FindGameObjectsWithTag("Game");
		GameObject[] array2 = gameObjectArray;
		gameScript gameScript;
		int lastYear;
		object year;
		GameObject instantiated;
		itemMarketing itemMarketing;
		IEnumerator enumerator;
		int index = 0;
		GameObject[] array3 = array2;
		for (int length = array3.Length; index < length; index++)
		{
			gameScript = (gameScript) array3[index].GetComponent(typeof(gameScript));
			// Uses the same eligibility test as AutoSelect, so the preselected game is always one
			// that appears in this list.
			if ((!gameScript.verkaufEnde) && (!gameScript.auftrag) && (gameScript.playerGame == true))
				array.Push(gameScript.jahr);
		}

		// Sorting and then reversing gives newest years first; equal years end up adjacent, which
		// the lastYear check relies on.
		array.Sort();
		array.Reverse();
		lastYear = -1;
		enumerator = UnityRuntimeServices.GetEnumerator(array);
		while (enumerator.MoveNext())
		{
			year = enumerator.Current;
			// Skips a year already handled, because the inner loop has already emitted every game
			// with that year; lastYear starting at -1 lets the first year through.
			if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lastYear, year))
			{
				int index2 = 0;
				GameObject[] array4 = array2;
				for (int length2 = array4.Length; index2 < length2; index2++)
				{
					gameScript = (gameScript) array4[index2].GetComponent(typeof(gameScript));
					if ((gameScript.verkaufEnde == false) && (!gameScript.auftrag) &&
					    (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gameScript.jahr, year)) &&
					    (gameScript.playerGame == true))
					{
						// Each item keeps a reference to its gameScript in gS_, so the item can
						// identify its game later.
						instantiated = Instantiate(mS_.prefabsGUI[44]);
						instantiated.transform.SetParent(GUI_Marketing_SelectGame_Objects[0].transform, false);
						itemMarketing = (itemMarketing) instantiated.GetComponent(typeof(itemMarketing));
						itemMarketing.gS_ = gameScript;
						((Text)
							((Component) instantiated.transform.FindChild("Text_GameName")).GetComponent(typeof(Text)))
							.text = gameScript.gameName;
						((Text) ((Component) instantiated.transform.FindChild("Text_Datum")).GetComponent(typeof(Text)))
							.text = mS_.GetDatum(gameScript.jahr, gameScript.monat, gameScript.woche);
						// Shows the badges for NPC, budget and bundle games independently, so one
						// item can show several of them.
						if ((gameScript.npcID != -1) && (gameScript.playerGame == true))
							((Component) instantiated.transform.FindChild("Image_NPC")).gameObject.SetActive(true);
						if (gameScript.budgetGame == true)
							((Component) instantiated.transform.FindChild("Image_Budget")).gameObject.SetActive(true);
						if (gameScript.bundle == true)
							((Component) instantiated.transform.FindChild("Image_Bundle")).gameObject.SetActive(true);
						// Replaces the date with a fixed text for unreleased games, overwriting
						// the date set just above.
						if (gameScript.veroeffentlicht == false)
							((Text)
								((Component) instantiated.transform.FindChild("Text_Datum")).GetComponent(typeof(Text)))
								.text = tS_.text[327];
					}
				}
			}

			// Records the year just processed so later duplicates of it are skipped.
			lastYear = Convert.ToInt32(year);
			UnityRuntimeServices.Update(enumerator, year);
		}

		// Hands the filled container to mS_.NoEntry as a coroutine once all items exist.
		StartCoroutine_Auto(mS_.NoEntry(GUI_Marketing_SelectGame_Objects[0]));
	}

	/// <summary>
	/// Handles cancel from the game list: it clears the items and returns to state 65, the state
	/// ButtonMarketing expects for game campaigns.
	/// </summary>
	public virtual void GUI_Marketing_SelectGame(string button)
	{
		string command;
		command = button;
		if (command == "CANCEL")
		{
			mS_.sS_.RemoveAllChilds(GUI_Marketing_SelectGame_Objects[0]);
			mS_.menuState = 65;
		}
	}

	/// <summary>
	/// Mirrors GUI_Marketing_SelectGame_Init for platforms: items are grouped by year, newest
	/// first, and each item stores its platformScript in pS_.
	/// </summary>
	public virtual void GUI_Marketing_SelectKonsole_Init()
	{
		mS_.sS_.RemoveAllChilds(GUI_Marketing_SelectKonsole_Objects[0]);
		Array array = new Array();
		GameObject[] gameObjectArray = null;
		gameObjectArray = GameObject.FindGameObjectsWithTag("Platform");
		gameObjectArray =
			(GameObject[])
			Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), (System.Array) gameObjectArray,
				(System.Array) GameObject.FindGameObjectsWithTag("Platform_InWork"));
		GameObject[] array2 = gameObjectArray;
		platformScript platformScript;
		int lastYear;
		object year;
		GameObject instantiated;
		itemMarketing itemMarketing;
		IEnumerator enumerator;
		int index = 0;
		GameObject[] array3 = array2;
		for (int length = array3.Length; index < length; index++)
		{
			platformScript = (platformScript) array3[index].GetComponent(typeof(platformScript));
			// Uses the same ownership and not-removed test as AutoSelectKonsole.
			if ((platformScript.player == true) && (!platformScript.removed)) array.Push(platformScript.jahr);
		}

		array.Sort();
		array.Reverse();
		lastYear = -1;
		enumerator = UnityRuntimeServices.GetEnumerator(array);
		while (enumerator.MoveNext())
		{
			year = enumerator.Current;
			if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lastYear, year))
			{
				int index2 = 0;
				GameObject[] array4 = array2;
				for (int length2 = array4.Length; index2 < length2; index2++)
				{
					platformScript = (platformScript) array4[index2].GetComponent(typeof(platformScript));
					if ((platformScript.player == true) && (!platformScript.removed) &&
					    Boo.Lang.Runtime.RuntimeServices.EqualityOperator(platformScript.jahr, year))
					{
						instantiated = Instantiate(mS_.prefabsGUI[44]);
						instantiated.transform.SetParent(GUI_Marketing_SelectKonsole_Objects[0].transform, false);
						itemMarketing = (itemMarketing) instantiated.GetComponent(typeof(itemMarketing));
						itemMarketing.pS_ = platformScript;
						((Text)
							((Component) instantiated.transform.FindChild("Text_GameName")).GetComponent(typeof(Text)))
							.text = platformScript.platformName;
						((Text) ((Component) instantiated.transform.FindChild("Text_Datum")).GetComponent(typeof(Text)))
							.text = mS_.GetDatum(platformScript.jahr, platformScript.monat, platformScript.woche);
						// Platforms that are not complete show a fixed text instead of their date.
						if (platformScript.complete == false)
							((Text)
								((Component) instantiated.transform.FindChild("Text_Datum")).GetComponent(typeof(Text)))
								.text = tS_.text[610];
					}
				}
			}

			lastYear = Convert.ToInt32(year);
			UnityRuntimeServices.Update(enumerator, year);
		}

		StartCoroutine_Auto(mS_.NoEntry(GUI_Marketing_SelectKonsole_Objects[0]));
	}

	/// <summary>
	/// Cancel returns to state 286, the state ButtonMarketing expects for platform campaigns.
	/// </summary>
	public virtual void GUI_Marketing_SelectKonsole(string button)
	{
		string command;
		command = button;
		if (command == "CANCEL")
		{
			mS_.sS_.RemoveAllChilds(GUI_Marketing_SelectKonsole_Objects[0]);
			mS_.menuState = 286;
		}
	}

	/// <summary>
	/// Entering the game or platform panel also runs the matching auto-select, so a target is
	/// preselected when one exists.
	/// </summary>
	public virtual void GUI_Marketing_Main(string button)
	{
		string command;
		command = button;
		if (command == "CANCEL") mS_.menuState = 0;
		else if (command == "GAMES")
		{
			mS_.menuState = 65;
			mS_.markS_.AutoSelect();
		}
		else if (command == "KONSOLE")
		{
			mS_.menuState = 286;
			mS_.markS_.AutoSelectKonsole();
		}
	}

	/// <summary>
	/// Refreshes the platform panel on every call, whether or not the button matched, so it can be
	/// called just to redraw.
	/// </summary>
	public virtual void GUI_Marketing_Konsolen(string button)
	{
		string command;
		command = button;
		if (command == "CANCEL") mS_.menuState = 285;
		else if (command == "KONSOLE")
		{
			mS_.menuState = 287;
			GUI_Marketing_SelectKonsole_Init();
		}

		GameObject instantiated;
		platformScript platform = null;
		// Looks the platform up by its object name "PLATFORM_" plus ID; platform stays null if no
		// such object exists.
		if (selectedKonsole != -1)
		{
			instantiated =
				GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition("PLATFORM_", selectedKonsole.ToString()));
			if ((bool) instantiated)
				platform = (platformScript) instantiated.GetComponent(typeof(platformScript));
		}

		// Writes the first six prices, formatted by mS_.GetMoney with a "$" prefix.
		for (int i = 0; i < 6; i++)
			((Text)
				GUI_Marketing_Konsolen_Objects[i].GetComponent(typeof(Text))).text =
				Boo.Lang.Runtime.RuntimeServices.op_Addition("$", mS_.GetMoney((long) marketing_preis[i]));
		// With a target chosen, its name is shown and the hint animation stops; without one, a
		// fallback text appears and the animation starts if it is not already playing.
		if (selectedKonsole != -1)
		{
			((Text) GUI_Marketing_Konsolen_Objects[6].GetComponent(typeof(Text))).text = platform.platformName;
			((Animation) GUI_Marketing_Konsolen_Objects[7].GetComponent(typeof(Animation))).Stop();
		}
		else
		{
			((Text) GUI_Marketing_Konsolen_Objects[6].GetComponent(typeof(Text))).text = tS_.text[609];
			if (!((Animation) GUI_Marketing_Konsolen_Objects[7].GetComponent(typeof(Animation))).isPlaying)
				((Animation) GUI_Marketing_Konsolen_Objects[7].GetComponent(typeof(Animation))).Play();
		}

		// The max-hype toggle can only be changed while the repeat toggle is on.
		if (!((Toggle) GUI_Marketing_Konsolen_Objects[8].GetComponent(typeof(Toggle))).isOn)
			((Toggle) GUI_Marketing_Konsolen_Objects[9].GetComponent(typeof(Toggle))).interactable = false;
		else
			((Toggle) GUI_Marketing_Konsolen_Objects[9].GetComponent(typeof(Toggle))).interactable = true;
	}

	/// <summary>
	/// Campaign button i: the price check and the handoff depend on which panel is open, read from
	/// menuState (65 for games, 286 for platforms), and on a target being selected.
	/// </summary>
	public virtual void ButtonMarketing(int i)
	{
		if ((selectedGame != -1) && (mS_.menuState == 65))
		{
			if (mS_.money >= marketing_preis[i])
			{
				mS_.menuState = 0;
				// Charges only when a room is chosen; without a room, SetMarketing returns without
				// spawning anything, so nothing is charged.
				if (selectedRoomID != -1) mS_.AddMoney(10, (long) marketing_preis[i]);
				// Passes the game panel's repeat and max-hype toggle states through unchanged.
				SetMarketing(i,
					((Toggle) GUI_SelectMarketing_Objects[8].GetComponent(typeof(Toggle))).isOn,
					((Toggle) GUI_SelectMarketing_Objects[9].GetComponent(typeof(Toggle))).isOn);
			}
			else
				mS_.Show_NGG();
		}
		else if ((selectedKonsole != -1) && (mS_.menuState == 286))
		{
			if (mS_.money >= marketing_preis[i])
			{
				mS_.menuState = 0;
				if (selectedRoomID != -1) mS_.AddMoney(10, (long) marketing_preis[i]);
				SetMarketingKonsole(i,
					((Toggle) GUI_Marketing_Konsolen_Objects[8].GetComponent(typeof(Toggle))).isOn,
					((Toggle) GUI_Marketing_Konsolen_Objects[9].GetComponent(typeof(Toggle))).isOn);
			}
			else
				mS_.Show_NGG();
		}
	}

	/// <summary>
	/// Game-panel counterpart of GUI_Marketing_Konsolen: it looks up "GAME_" plus selectedGame and
	/// redraws prices, name, hint and toggles.
	/// </summary>
	public virtual void GUI_SelectMarketing(string button)
	{
		string command;
		command = button;
		if (command == "CANCEL") mS_.menuState = 285;
		else if (command == "GAME")
		{
			mS_.menuState = 66;
			GUI_Marketing_SelectGame_Init();
		}

		GameObject instantiated;
		gameScript game = null;
		if (selectedGame != -1)
		{
			instantiated =
				GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition("GAME_", selectedGame.ToString()));
			if ((bool) instantiated)
				game = (gameScript) instantiated.GetComponent(typeof(gameScript));
		}

		for (int i = 0; i < 6; i++)
			((Text)
				GUI_SelectMarketing_Objects[i].GetComponent(typeof(Text))).text =
				Boo.Lang.Runtime.RuntimeServices.op_Addition("$", mS_.GetMoney((long) marketing_preis[i]));
		if (selectedGame != -1)
		{
			((Text) GUI_SelectMarketing_Objects[6].GetComponent(typeof(Text))).text = game.gameName;
			((Animation) GUI_SelectMarketing_Objects[7].GetComponent(typeof(Animation))).Stop();
		}
		else
		{
			((Text) GUI_SelectMarketing_Objects[6].GetComponent(typeof(Text))).text = tS_.text[203];
			if (!((Animation) GUI_SelectMarketing_Objects[7].GetComponent(typeof(Animation))).isPlaying)
				((Animation) GUI_SelectMarketing_Objects[7].GetComponent(typeof(Animation))).Play();
		}

		if (!((Toggle) GUI_SelectMarketing_Objects[8].GetComponent(typeof(Toggle))).isOn)
			((Toggle) GUI_SelectMarketing_Objects[9].GetComponent(typeof(Toggle))).interactable = false;
		else
			((Toggle) GUI_SelectMarketing_Objects[9].GetComponent(typeof(Toggle))).interactable = true;
	}

	/// <summary>
	/// Spawns and configures a campaign for selectedGame in selectedRoomID, then clears both
	/// selections.
	/// </summary>
	public virtual void SetMarketing(int i, bool repeat, bool maxHype)
	{
		// With no room or no game selected it does nothing, and the selections are not cleared.
		if (selectedRoomID == -1) return;
		if (selectedGame == -1) return;
		GameObject instantiated;
		gameScript game;
		float percent;
		// With repeat and max hype both on, no campaign starts once the game's marketing value
		// reaches the 100 percent mark, computed as marketing/40000*100; if the game object is
		// missing, the check is skipped.
		if ((repeat == true) && (maxHype == true))
		{
			instantiated =
				GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition("GAME_", selectedGame.ToString()));
			if ((bool) instantiated)
			{
				game = (gameScript) instantiated.GetComponent(typeof(gameScript));
				percent = game.marketing/40000*100;
				if (!(percent < 100)) return;
			}
		}

		// Instantiates prefabs[9] at a far-off position with no rotation; the object carries the
		// campaign's aktivMarketingScript.
		GameObject marketingObject =
			(GameObject)
			Instantiate(mS_.prefabs[9], new Vector3(9999, 9999, 9999), Quaternion.identity);
		aktivMarketingScript aktivMarketingScript = (aktivMarketingScript) marketingObject.GetComponent(typeof(aktivMarketingScript));
		aktivMarketingScript.typ = i;
		aktivMarketingScript.marketingpunkteMax = marketing_needpoints[i];
		aktivMarketingScript.gameID = selectedGame;
		aktivMarketingScript.autoRepeat = repeat;
		aktivMarketingScript.maxHype = maxHype;
		// Init runs after every field is set, and the campaign's ID is read for the room only
		// after Init.
		aktivMarketingScript.Init();
		GameObject roomGo =
			GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition("ROOM_", selectedRoomID.ToString()));
		// Links the campaign and the room both ways; if the room object or its roomScript is
		// missing, the campaign exists without a room link.
		if ((bool) roomGo)
		{
			roomScript roomScript = (roomScript) roomGo.GetComponent(typeof(roomScript));
			if ((bool) roomScript)
			{
				aktivMarketingScript.roomID = roomScript.ID;
				roomScript.marketing = marketingObject;
				roomScript.amS_ = aktivMarketingScript;
				roomScript.marketingID = aktivMarketingScript.ID;
			}
		}

		// Clears the selections so the next campaign needs a fresh room and target.
		selectedRoomID = -1;
		selectedGame = -1;
	}

	/// <summary>
	/// Platform counterpart of SetMarketing: it stores selectedKonsole in konsoleID and checks the
	/// platform's marketing value for the max-hype limit.
	/// </summary>
	public virtual void SetMarketingKonsole(int i, bool repeat, bool maxHype)
	{
		if (selectedRoomID == -1) return;
		if (selectedKonsole == -1) return;
		GameObject instantiated;
		platformScript platform;
		float percent;
		if ((repeat == true) && (maxHype == true))
		{
			instantiated =
				GameObject.Find(
					Boo.Lang.Runtime.RuntimeServices.op_Addition("PLATFORM_", selectedKonsole.ToString()));
			if ((bool) instantiated)
			{
				platform = (platformScript) instantiated.GetComponent(typeof(platformScript));
				percent = platform.marketing/40000*100;
				if (!(percent < 100)) return;
			}
		}

		GameObject marketingObject =
			(GameObject)
			Instantiate(mS_.prefabs[9], new Vector3(9999, 9999, 9999), Quaternion.identity);
		aktivMarketingScript aktivMarketingScript = (aktivMarketingScript) marketingObject.GetComponent(typeof(aktivMarketingScript));
		aktivMarketingScript.typ = i;
		aktivMarketingScript.marketingpunkteMax = marketing_needpoints[i];
		aktivMarketingScript.konsoleID = selectedKonsole;
		aktivMarketingScript.autoRepeat = repeat;
		aktivMarketingScript.maxHype = maxHype;
		aktivMarketingScript.Init();
		GameObject roomGo =
			GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition("ROOM_", selectedRoomID.ToString()));
		if ((bool) roomGo)
		{
			roomScript roomScript = (roomScript) roomGo.GetComponent(typeof(roomScript));
			if ((bool) roomScript)
			{
				aktivMarketingScript.roomID = roomScript.ID;
				roomScript.marketing = marketingObject;
				roomScript.amS_ = aktivMarketingScript;
				roomScript.marketingID = aktivMarketingScript.ID;
			}
		}

		selectedRoomID = -1;
		// Resets selectedRoomID and selectedGame; selectedKonsole keeps its value.
		selectedGame = -1;
	}

	public virtual void Main()
	{
	}
}
