/*
 * Runs the menus that set up three kinds of room job on the player's games and spawns the job
 * objects (aktiveAlphaTestScript, aktiveGameplayScript, aktiveSpielberichtScript) when a choice is
 * confirmed. Each *_Init method clears a list container, scans every object tagged "Game" for its
 * gameScript, fills the list with prefab items for the games that pass its filter, and then starts
 * mS_.NoEntry on the container. Button handlers switch on a string, move mS_.menuState and redraw
 * their panel. The Set* methods return early without a selected room, attach the new job to the
 * room found by name "ROOM_" + id, and clear selectedRoomID afterwards.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using System.Xml.Serialization;
using ES2Types;
using Vectrosity;
using Array = UnityScript.Lang.Array;

[Serializable]
public class alphaTestScript : MonoBehaviour
{
	/// <summary>
	/// Sibling components cached in Start; every menu method dereferences mS_, so none of them may
	/// run before Start.
	/// </summary>
	private mainScript mS_;
	private textScript tS_;
	private statistikScript sS_;

	/// <summary>
	/// Price of each of the six impGameplay slots, indexed like check; CheckKosten sums the chosen
	/// entries and the panel shows each one as a price label.
	/// </summary>
	public int[] preisImpGameplay;
	public int[] gameplay_stars;

	public Sprite[] spriteGameplay;

	/// <summary>
	/// -1 means no room chosen. SetAlphaTest, SetGameplayVerbessernNew and SetSpielbericht return
	/// without spawning anything while it is -1 and set it back to -1 after spawning.
	/// </summary>
	[HideInInspector] public int selectedRoomID = -1;
	/// <summary>
	/// ID of the chosen game, -1 for none; it is resolved through the object name "GAME_" + ID, and
	/// the improvement panel resets it to -1 as soon as that game turns out to be released.
	/// </summary>
	[HideInInspector] public int selectedGame = -1;

	private Vector2 scrollAlpha;
	private Vector2 scrollGameplay;
	private Vector2 scrollSpielbericht;
	private int buffer_scroll1;

	public GameObject[] GUI_SelectAlphaTest_Objects;
	public GameObject[] GUI_SelectSpielbericht_Objects;

	/// <summary>
	/// Sort key for the list of finished reports: 0 gameName, 1 jahr, 2 maingenre, 3 wertungGesamt,
	/// 4 pin_bericht. Only 0 sorts ascending; the others are reversed to descending.
	/// </summary>
	[HideInInspector] public int filterSpielbericht = 4;

	/// <summary>
	/// Game whose report GUI_ShowSpielbericht renders; while it is null that method returns before
	/// touching the panel.
	/// </summary>
	[HideInInspector] public gameScript showSpielberichtGameScript_;

	public GameObject[] GUI_SelectSpielberichtAlt_Objects;
	public GameObject[] GUI_ShowSpielbericht_Objects;

	public GameObject[] GUI_GameplayVerbessern_SelectGame_Objects;

	private bool all = false;
	private bool alles = false;
	/// <summary>
	/// One flag per impGameplay slot marking it as chosen for the next purchase; ButtonGameplay
	/// toggles entries, CheckKosten prices them and SetGameplayVerbessernNew copies them into the
	/// new job.
	/// </summary>
	[HideInInspector] public bool[] check;

	Vector2 globalPos;

	public GameObject[] GUI_SelectGameplayVerbessern_Objects;

	public alphaTestScript()
	{
		// Sized 6 to match the six slots that every loop over check, preisImpGameplay and
		// impGameplay walks.
		check = new bool[6];
	}

	public virtual void Start()
	{
		// mainScript, textScript and statistikScript must sit on this same GameObject;
		// GetComponent returns null otherwise.
		mS_ = GetComponent<mainScript>();
		tS_ = GetComponent<textScript>();
		sS_ = GetComponent<statistikScript>();
	}

	/// <summary>
	/// Prepares the improvement panel: clears the alles flag and every slot choice, then preselects
	/// the first unreleased player game in the order FindGameObjectsWithTag returns. If no game
	/// qualifies, selectedGame keeps whatever it held before.
	/// </summary>
	public virtual void AutoSelect()
	{

		alles = false;

		for (int i = 0; i < 6; i++)
		{
			check[i] = false;
		}

		GameObject[] games = null;
		games = GameObject.FindGameObjectsWithTag("Game");

		foreach(GameObject ga in games)
		{
			gameScript gS = ga.GetComponent<gameScript>();
			// The break keeps the first match, so later qualifying games are never considered.
			if (gS.playerGame == true && !gS.veroeffentlicht)
			{
				selectedGame = gS.ID;
				break;
			}
		}
	}

	/// <summary>
	/// Rebuilds the alpha test list with one item per player game that is neither bundle, budget
	/// game, ended for sale nor released, showing its name and its pointsBugs formatted through
	/// GetMoney.
	/// </summary>
	public virtual void GUI_SelectAlphaTest_Init()
	{

		mS_.sS_.RemoveAllChilds(GUI_SelectAlphaTest_Objects[0]);

		GameObject[] games = null;
		games = GameObject.FindGameObjectsWithTag("Game");

		foreach(GameObject ga in games)
		{
			gameScript gS = ga.GetComponent<gameScript>();
			if (!gS.bundle && !gS.budgetGame && gS.playerGame == true && !gS.verkaufEnde && !gS.veroeffentlicht)
			{
				GameObject tO = (GameObject)Instantiate(mS_.prefabsGUI[45]);
				tO.transform.SetParent(GUI_SelectAlphaTest_Objects[0].transform, false);
				itemRemoveBugs tS = tO.GetComponent<itemRemoveBugs>();
				tS.gS_ = gS;

				tO.transform.FindChild("Text_GameName").GetComponent<Text>().text = gS.gameName;
				// The cast to long lets GetMoney format the bug count like an amount and drops any
				// fractional part.
				tO.transform.FindChild("Text_Bugs").GetComponent<Text>().text = mS_.GetMoney((long)gS.pointsBugs);

				// The NPC marker is shown for games that carry an npcID.
				if (gS.npcID != -1 && gS.playerGame == true)
				{
					tO.transform.FindChild("Image_NPC").gameObject.SetActive(true);
				}
			}
		}

		StartCoroutine(mS_.NoEntry(GUI_SelectAlphaTest_Objects[0]));
	}

	public virtual void GUI_SelectAlphaTest(string button)
	{
		switch(button)
		{
			case "CANCEL":
				mS_.sS_.RemoveAllChilds(GUI_SelectAlphaTest_Objects[0]);
				mS_.menuState = 0;
				break;
		}
	}

	/// <summary>
	/// Creates an aktiveAlphaTestScript job for gameID at a far-off position and initialises it;
	/// when the room object exists and has a roomScript, the job object, its script and its ID are
	/// stored on the room.
	/// </summary>
	public virtual void SetAlphaTest(int gameID)
	{
		if (selectedRoomID == -1) return;

		GameObject aO = (GameObject)Instantiate(mS_.prefabs[12], new Vector3(9999,9999,9999), Quaternion.identity);
		aktiveAlphaTestScript aS = aO.GetComponent<aktiveAlphaTestScript>();

		aS.gameID = gameID;
		aS.Init();

		// If the room lookup fails, the job is still created and initialised, but no room points
		// to it.
		GameObject rECP = GameObject.Find("ROOM_" + selectedRoomID.ToString());
		if (rECP)
		{
			roomScript rS = rECP.GetComponent<roomScript>();
			if (rS)
			{
				aS.roomID = rS.ID;
				rS.alphaTest = aO;
				rS.alphaS_ = aS;
				rS.alphaID = aS.ID;
			}
		}

		// Cleared even when the room was not found, so the next assignment needs a fresh room
		// choice.
		selectedRoomID = -1;
	}

	/// <summary>
	/// CREATE and SHOW each rebuild their list before switching menuState, so the menu opens
	/// already filled.
	/// </summary>
	public virtual void GUI_SpielberichtMain(string button)
	{
		switch (button)
		{
			case "CREATE":
				GUI_SelectSpielbericht_Init();
				mS_.menuState = 140;
				break;

			case "SHOW":
				GUI_SelectSpielberichtAlt_Init();
				mS_.menuState = 193;
				break;
		}
	}

	/// <summary>
	/// Linear search over every object tagged "Spielbericht"; true when one belongs to game i,
	/// which keeps games with a report job in progress out of the create list.
	/// </summary>
	public virtual bool ExistSpielbericht(int i)
	{
		GameObject[] spielbericht = null;
		spielbericht = GameObject.FindGameObjectsWithTag("Spielbericht");

		foreach (GameObject sb in spielbericht)
		{
			aktiveSpielberichtScript aSS_ = sb.GetComponent<aktiveSpielberichtScript>();

			if (aSS_.gameID == i)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Lists games that may get a new report: released player or contract games without an npcID,
	/// not bundle or budget, with no finished report (hasSpielbericht) and no running job. Items
	/// are ordered by pin_bericht descending, so pinned games come first.
	/// </summary>
	public virtual void GUI_SelectSpielbericht_Init()
	{

		mS_.sS_.RemoveAllChilds(GUI_SelectSpielbericht_Objects[0]);

		gameScript gS = null;

		Array aR = new Array();

        GameObject[] games = null;
        games = GameObject.FindGameObjectsWithTag("Game");

		foreach (GameObject ga in games)
		{
			gS = ga.GetComponent<gameScript>();

            if (gS.playerGame == true || gS.auftrag == true)
            {
                if (gS.veroeffentlicht == true && gS.npcID == -1 && !gS.bundle && !gS.budgetGame && !gS.hasSpielbericht && !ExistSpielbericht(gS.ID))
                {
                    aR.Push(gS.pin_bericht);
                }
            }
		}

		// Sort followed by Reverse gives descending order; pins 0, 1, 0 become 0, 0, 1 and then 1,
		// 0, 0.
		aR.Sort();
		aR.Reverse();

		int i = -1;

		// Each distinct pin value triggers one full scan that adds every eligible game with that
		// value, and i remembers the previous value so repeats are skipped. With 1, 0, 0 the scans
		// run for 1 and for the first 0 only, so each game appears once.
		foreach (object o in aR)
		{
			if (i != (int)o)
			{
				foreach (GameObject ga in games)
				{
					gS = ga.GetComponent<gameScript>();

                    if (gS.playerGame == true || gS.auftrag == true)
                    {
                        // The eligibility test repeats the first pass, so items are created for
                        // exactly the games whose pins were collected.
                        if (gS.pin_bericht == (int)o && gS.veroeffentlicht == true && gS.npcID == -1 && !gS.bundle && !gS.budgetGame && !gS.hasSpielbericht && !ExistSpielbericht(gS.ID))
                        {
                            GameObject tO = (GameObject)Instantiate(mS_.prefabsGUI[47]);
                            tO.transform.SetParent(GUI_SelectSpielbericht_Objects[0].transform, false);
                            itemSpielbericht tS = tO.GetComponent<itemSpielbericht>();
                            tS.gS_ = gS;

                            tO.transform.FindChild("Text_GameName").GetComponent<Text>().text = gS.gameName;
                            tO.transform.FindChild("Text_Wertung").GetComponent<Text>().text = Mathf.RoundToInt(gS.wertungGesamt).ToString() + "%";
                            tO.transform.FindChild("Image_Genre").GetComponent<Image>().sprite = mS_.spriteGenres[gS.maingenre];

                            if (gS.subgenre != -1)
                            {
                                tO.transform.FindChild("Image_Subgenre").GetComponent<Image>().sprite = mS_.spriteGenres[gS.subgenre];
                            }
                            else
                            {
                                // Fallback sprite when there is no subgenre, because -1 cannot
                                // index spriteGenres.
                                tO.transform.FindChild("Image_Subgenre").GetComponent<Image>().sprite = mS_.bmpSprites[222];
                            }

                            // The toggle mirrors whether the game is pinned (pin_bericht equals
                            // 1).
                            if (gS.pin_bericht == 1)
                            {
                                tO.transform.FindChild("Toggle").GetComponent<Toggle>().isOn = true;
                            }
                            else
                            {
                                tO.transform.FindChild("Toggle").GetComponent<Toggle>().isOn = false;
                            }
                        }
                    }
				}
			}
			i = (int)o;
		}

		StartCoroutine(mS_.NoEntry(GUI_SelectSpielbericht_Objects[0]));
	}

	public virtual void GUI_SelectSpielbericht(string button)
	{
		switch (button)
		{
			case "CANCEL":
				mS_.menuState = 191;
				mS_.sS_.RemoveAllChilds(GUI_SelectSpielbericht_Objects[0]);
				break;
		}
	}

	/// <summary>
	/// Lists games with a finished report, ordered by filterSpielbericht. It collects the sort key
	/// of each eligible game, sorts the keys, then for each distinct key gathers every eligible
	/// game with that key into aR2, and finally builds one item per entry of aR2.
	/// </summary>
	public virtual void GUI_SelectSpielberichtAlt_Init()
	{

		mS_.sS_.RemoveAllChilds(GUI_SelectSpielberichtAlt_Objects[0]);

		gameScript gS = null;

		Array aR = new Array();

		GameObject[] games = null;
		games = GameObject.FindGameObjectsWithTag("Game");

		foreach (GameObject ga in games)
		{
			gS = ga.GetComponent<gameScript>();

            if (gS.playerGame == true || gS.auftrag == true)
            {
                if (gS.playerGame == true || gS.auftrag == true)
                {
                    if (gS.veroeffentlicht == true && gS.npcID == -1 && !gS.bundle && !gS.budgetGame && gS.hasSpielbericht == true)
                    {
                        // Only the key chosen by the filter is pushed, so aR holds values of a
                        // single type and sorts consistently.
                        switch (filterSpielbericht)
                        {
                            case 0:
                                aR.Push(gS.gameName);
                                break;

                            case 1:
                                aR.Push(gS.jahr);
                                break;

                            case 2:
                                aR.Push(gS.maingenre);
                                break;

                            case 3:
                                aR.Push(gS.wertungGesamt);
                                break;

                            case 4:
                                aR.Push(gS.pin_bericht);
                                break;
                        }
                    }
                }
            }
		}

		aR.Sort();
		// Names stay ascending; every other key is reversed, so the latest jahr, the highest genre
		// index, the best rating or pinned games come first.
		if (filterSpielbericht != 0) aR.Reverse();

		Array aR2 = new Array();
		object o = null;

		// Keys are boxed objects, so object.Equals compares their values where == would compare
		// references. With filter 3 and ratings 70, 85, 70, the keys become 85, 70, 70: the 85
		// game is added, both 70 games are added on the first 70, and the second 70 is skipped.
		foreach (object o2 in aR)
		{
			if (!object.Equals(o, o2))
			{
				foreach (GameObject ga in games)
				{
					gS = ga.GetComponent<gameScript>();

                    if (gS.playerGame == true || gS.auftrag == true)
                    {
                        if (gS.veroeffentlicht == true && gS.npcID == -1 && !gS.bundle && !gS.budgetGame && gS.hasSpielbericht == true)
                        {
                            switch (filterSpielbericht)
                            {
                                case 0:
                                    if (object.Equals(gS.gameName, o2)) aR2.Push(gS);
                                    break;

                                case 1:
                                    if (object.Equals(gS.jahr, o2)) aR2.Push(gS);
                                    break;

                                case 2:
                                    if (object.Equals(gS.maingenre, o2)) aR2.Push(gS);
                                    break;

                                case 3:
                                    if (object.Equals(gS.wertungGesamt, o2)) aR2.Push(gS);
                                    break;

                                case 4:
                                    if (object.Equals(gS.pin_bericht, o2)) aR2.Push(gS);
                                    break;
                            }
                        }
                    }
				}
			}
			o = o2;
		}

		foreach (object item in aR2)
		{
			gS = (gameScript)item;
			GameObject tO = (GameObject)Instantiate(mS_.prefabsGUI[47]);
			tO.transform.SetParent(GUI_SelectSpielberichtAlt_Objects[0].transform, false);
			itemSpielbericht tS = tO.GetComponent<itemSpielbericht>();
			// The game is stored in gSAlt_, whereas the create list stores its game in gS_.
			tS.gSAlt_ = gS;

			tO.transform.FindChild("Text_GameName").GetComponent<Text>().text = gS.gameName;
			tO.transform.FindChild("Text_Wertung").GetComponent<Text>().text = Mathf.RoundToInt(gS.wertungGesamt).ToString() + "%";
			tO.transform.FindChild("Image_Genre").GetComponent<Image>().sprite = mS_.spriteGenres[gS.maingenre];

			if (gS.subgenre != -1)
			{
				tO.transform.FindChild("Image_Subgenre").GetComponent<Image>().sprite = mS_.spriteGenres[gS.subgenre];
			}
			else
			{
				tO.transform.FindChild("Image_Subgenre").GetComponent<Image>().sprite = mS_.bmpSprites[222];
			}

			if (gS.pin_bericht == 1)
			{
				tO.transform.FindChild("Toggle").GetComponent<Toggle>().isOn = true;
			}
			else
			{
				tO.transform.FindChild("Toggle").GetComponent<Toggle>().isOn = false;
			}
		}

		StartCoroutine(mS_.NoEntry(GUI_SelectSpielberichtAlt_Objects[0]));
	}

	public virtual void GUI_SelectSpielberichtAlt(string button)
	{
		switch (button)
		{
			case "NAME":
				filterSpielbericht = 0;
				GUI_SelectSpielberichtAlt_Init();
				break;

			case "DATUM":
				filterSpielbericht = 1;
				GUI_SelectSpielberichtAlt_Init();
				break;

			case "GENRE":
				filterSpielbericht = 2;
				GUI_SelectSpielberichtAlt_Init();
				break;

			case "QUALI":
				filterSpielbericht = 3;
				GUI_SelectSpielberichtAlt_Init();
				break;

			case "SORT":
				filterSpielbericht = 4;
				GUI_SelectSpielberichtAlt_Init();
				break;

			case "CANCEL":
				mS_.sS_.RemoveAllChilds(GUI_SelectSpielberichtAlt_Objects[0]);
				if (mS_.menuState == 193) mS_.menuState = 191;
				if (mS_.menuState == 195) mS_.menuState = 10;
				if (mS_.menuState == 339) mS_.menuState = 108;
				break;
		}

		// Every call, CANCEL included, re-enables the five sort buttons and then disables the one
		// for the active filter; buttons 1 to 5 match filters 0 to 4, so the current sort cannot
		// be picked again.
		GUI_SelectSpielberichtAlt_Objects[1].GetComponent<Button>().interactable = true;
		GUI_SelectSpielberichtAlt_Objects[2].GetComponent<Button>().interactable = true;
		GUI_SelectSpielberichtAlt_Objects[3].GetComponent<Button>().interactable = true;
		GUI_SelectSpielberichtAlt_Objects[4].GetComponent<Button>().interactable = true;
		GUI_SelectSpielberichtAlt_Objects[5].GetComponent<Button>().interactable = true;

		if (filterSpielbericht == 0) GUI_SelectSpielberichtAlt_Objects[1].GetComponent<Button>().interactable = false;
		if (filterSpielbericht == 1) GUI_SelectSpielberichtAlt_Objects[2].GetComponent<Button>().interactable = false;
		if (filterSpielbericht == 2) GUI_SelectSpielberichtAlt_Objects[3].GetComponent<Button>().interactable = false;
		if (filterSpielbericht == 3) GUI_SelectSpielberichtAlt_Objects[4].GetComponent<Button>().interactable = false;
		if (filterSpielbericht == 4) GUI_SelectSpielberichtAlt_Objects[5].GetComponent<Button>().interactable = false;
	}

	/// <summary>
	/// Handles a button on the report view and then redraws the whole view from
	/// showSpielberichtGameScript_ whatever the button was, so a call with an unmatched button only
	/// refreshes it.
	/// </summary>
	public virtual void GUI_ShowSpielbericht(string button)
	{

		if (!showSpielberichtGameScript_) return;

		// Computed before the switch because COPY hands the same priority vector to
		// CopySpielbericht, and the view shows it as percentages.
		Vector4 prio = showSpielberichtGameScript_.GetPrioritaet(showSpielberichtGameScript_.maingenre);

		switch (button)
		{
			case "CANCEL":
				// CANCEL steps back from each of the three report view states to the list state it
				// was opened from.
				if (mS_.menuState == 194) mS_.menuState = 193;
				if (mS_.menuState == 196) mS_.menuState = 195;
				if (mS_.menuState == 340) mS_.menuState = 339;
				break;

			case "COPY":
				mS_.menuState = 10;
				mS_.ngS_.CopySpielbericht(showSpielberichtGameScript_, prio);
				break;
		}

		GUI_ShowSpielbericht_Objects[0].GetComponent<Text>().text = showSpielberichtGameScript_.gameName;

		GUI_ShowSpielbericht_Objects[1].GetComponent<Text>().text = tS_.genres[showSpielberichtGameScript_.maingenre];
		if (showSpielberichtGameScript_.subgenre != -1) GUI_ShowSpielbericht_Objects[1].GetComponent<Text>().text += " / " + tS_.genres[showSpielberichtGameScript_.subgenre];

		GUI_ShowSpielbericht_Objects[35].GetComponent<Text>().text = mS_.GetDatum(showSpielberichtGameScript_.jahr, showSpielberichtGameScript_.monat, showSpielberichtGameScript_.woche);

		GUI_ShowSpielbericht_Objects[39].GetComponent<Text>().text = tS_.themen[showSpielberichtGameScript_.thema];
		// The theme row gets one sprite when IsThemaPassend accepts the theme for the main genre
		// and another sprite when it does not.
		if (mS_.ltS_.IsThemaPassend(showSpielberichtGameScript_.thema, showSpielberichtGameScript_.maingenre) == true)
		{
			GUI_ShowSpielbericht_Objects[37].GetComponent<Image>().sprite = mS_.bmpSprites[26];
		}
		else
		{
			GUI_ShowSpielbericht_Objects[37].GetComponent<Image>().sprite = mS_.bmpSprites[27];
		}

		if (showSpielberichtGameScript_.subthema != -1)
		{
			GUI_ShowSpielbericht_Objects[36].GetComponent<Text>().text = tS_.themen[showSpielberichtGameScript_.subthema];
			if (mS_.ltS_.IsThemaPassend(showSpielberichtGameScript_.subthema, showSpielberichtGameScript_.maingenre) == true)
			{
				GUI_ShowSpielbericht_Objects[38].GetComponent<Image>().sprite = mS_.bmpSprites[26];
			}
			else
			{
				GUI_ShowSpielbericht_Objects[38].GetComponent<Image>().sprite = mS_.bmpSprites[27];
			}
		}
		else
		{
			// Without a subthema, the row shows "---" and a third sprite instead of a match
			// result.
			GUI_ShowSpielbericht_Objects[36].GetComponent<Text>().text = "---";
			GUI_ShowSpielbericht_Objects[38].GetComponent<Image>().sprite = mS_.bmpSprites[33];
		}

		// Object 24 is shown only in menu state 196.
		if (mS_.menuState != 196) GUI_ShowSpielbericht_Objects[24].SetActive(false);
		else GUI_ShowSpielbericht_Objects[24].SetActive(true);

		int i = 0;
		int j = 0;

		// Resets all eight combination slots (objects 2 to 9) to a default sprite and an empty
		// tooltip, so icons from a previously shown game do not linger.
		for (j = 0; j < 8; j++)
		{
			GUI_ShowSpielbericht_Objects[j + 2].GetComponent<Image>().sprite = mS_.bmpSprites[11];
			GUI_ShowSpielbericht_Objects[j + 2].GetComponent<tooltipScript>().c = String.Empty;
		}

		// Every genre whose GetGenreKombination with the main genre is positive is packed into the
		// next free slot, with i counting the slots used; if genres 3 and 7 qualify, they land in
		// objects 2 and 3.
		for (j = 0; j < mS_.anzGenres; j++)
		{
			if (showSpielberichtGameScript_.GetGenreKombination(showSpielberichtGameScript_.maingenre, j) > 0)
			{
				GUI_ShowSpielbericht_Objects[i + 2].GetComponent<Image>().sprite = mS_.spriteGenres[j];
				GUI_ShowSpielbericht_Objects[i + 2].GetComponent<tooltipScript>().c = tS_.genres[j];
				i++;
			}
		}

		// Objects 25 to 29 and 30 to 34 form one pair per target group. All pairs get the base
		// colour or full transparency, then only zielgruppe's pair is lit white, so zielgruppe
		// must lie in 0 to 4.
		GUI_ShowSpielbericht_Objects[25].GetComponent<Image>().color = mS_.colors[13];
		GUI_ShowSpielbericht_Objects[26].GetComponent<Image>().color = mS_.colors[13];
		GUI_ShowSpielbericht_Objects[27].GetComponent<Image>().color = mS_.colors[13];
		GUI_ShowSpielbericht_Objects[28].GetComponent<Image>().color = mS_.colors[13];
		GUI_ShowSpielbericht_Objects[29].GetComponent<Image>().color = mS_.colors[13];


		GUI_ShowSpielbericht_Objects[30].GetComponent<Image>().color = new Color(1, 1, 1, 0);
		GUI_ShowSpielbericht_Objects[31].GetComponent<Image>().color = new Color(1, 1, 1, 0);
		GUI_ShowSpielbericht_Objects[32].GetComponent<Image>().color = new Color(1, 1, 1, 0);
		GUI_ShowSpielbericht_Objects[33].GetComponent<Image>().color = new Color(1, 1, 1, 0);
		GUI_ShowSpielbericht_Objects[34].GetComponent<Image>().color = new Color(1, 1, 1, 0);

		GUI_ShowSpielbericht_Objects[showSpielberichtGameScript_.zielgruppe + 25].GetComponent<Image>().color = Color.white;
		GUI_ShowSpielbericht_Objects[showSpielberichtGameScript_.zielgruppe + 30].GetComponent<Image>().color = Color.white;

		// The lit marker gets one sprite when GetZielgruppe accepts this group for the main genre
		// and another sprite otherwise.
		if (showSpielberichtGameScript_.GetZielgruppe(showSpielberichtGameScript_.maingenre, showSpielberichtGameScript_.zielgruppe) == true)
		{
			GUI_ShowSpielbericht_Objects[showSpielberichtGameScript_.zielgruppe + 30].GetComponent<Image>().sprite = mS_.bmpSprites[26];
		}
		else
		{
			GUI_ShowSpielbericht_Objects[showSpielberichtGameScript_.zielgruppe + 30].GetComponent<Image>().sprite = mS_.bmpSprites[27];
		}

		// The priority components are fractions shown rounded as percentages; 0.347 becomes 34.7
		// and is displayed as "35%".
		GUI_ShowSpielbericht_Objects[10].GetComponent<Text>().text = Mathf.RoundToInt(prio.x * 100) + "%";
		GUI_ShowSpielbericht_Objects[11].GetComponent<Text>().text = Mathf.RoundToInt(prio.y * 100) + "%";
		GUI_ShowSpielbericht_Objects[12].GetComponent<Text>().text = Mathf.RoundToInt(prio.z * 100) + "%";
		GUI_ShowSpielbericht_Objects[13].GetComponent<Text>().text = Mathf.RoundToInt(prio.w * 100) + "%";

		GUI_ShowSpielbericht_Objects[14].GetComponent<Slider>().value = showSpielberichtGameScript_.gameplay_grafik;
		GUI_ShowSpielbericht_Objects[15].GetComponent<Slider>().value = showSpielberichtGameScript_.story_spiellaenge;
		GUI_ShowSpielbericht_Objects[16].GetComponent<Slider>().value = showSpielberichtGameScript_.atmosphaere_funktionen;
		GUI_ShowSpielbericht_Objects[17].GetComponent<Slider>().value = showSpielberichtGameScript_.spieltiefe_einsteigerfreundlichkeit;
		GUI_ShowSpielbericht_Objects[18].GetComponent<Slider>().value = showSpielberichtGameScript_.coregamer_casual;

		// Each of the five slider settings is compared with GetEinstellung for the main genre.
		// Exact equality gets one sprite and any difference the other; sliders 14 to 18 pair with
		// markers 19 to 23.
		if (showSpielberichtGameScript_.GetEinstellung(0, showSpielberichtGameScript_.maingenre) == showSpielberichtGameScript_.gameplay_grafik) GUI_ShowSpielbericht_Objects[19].GetComponent<Image>().sprite = mS_.bmpSprites[26];
		else GUI_ShowSpielbericht_Objects[19].GetComponent<Image>().sprite = mS_.bmpSprites[27];
		if (showSpielberichtGameScript_.GetEinstellung(1, showSpielberichtGameScript_.maingenre) == showSpielberichtGameScript_.story_spiellaenge) GUI_ShowSpielbericht_Objects[20].GetComponent<Image>().sprite = mS_.bmpSprites[26];
		else GUI_ShowSpielbericht_Objects[20].GetComponent<Image>().sprite = mS_.bmpSprites[27];
		if (showSpielberichtGameScript_.GetEinstellung(2, showSpielberichtGameScript_.maingenre) == showSpielberichtGameScript_.atmosphaere_funktionen) GUI_ShowSpielbericht_Objects[21].GetComponent<Image>().sprite = mS_.bmpSprites[26];
		else GUI_ShowSpielbericht_Objects[21].GetComponent<Image>().sprite = mS_.bmpSprites[27];
		if (showSpielberichtGameScript_.GetEinstellung(3, showSpielberichtGameScript_.maingenre) == showSpielberichtGameScript_.spieltiefe_einsteigerfreundlichkeit) GUI_ShowSpielbericht_Objects[22].GetComponent<Image>().sprite = mS_.bmpSprites[26];
		else GUI_ShowSpielbericht_Objects[22].GetComponent<Image>().sprite = mS_.bmpSprites[27];
		if (showSpielberichtGameScript_.GetEinstellung(4, showSpielberichtGameScript_.maingenre) == showSpielberichtGameScript_.coregamer_casual) GUI_ShowSpielbericht_Objects[23].GetComponent<Image>().sprite = mS_.bmpSprites[26];
		else GUI_ShowSpielbericht_Objects[23].GetComponent<Image>().sprite = mS_.bmpSprites[27];
	}

	/// <summary>
	/// Lists unreleased player games for the improvement panel, sorted by name ascending. Games
	/// sharing a name are all added on that name's first occurrence and its repeats are skipped, so
	/// each game gets exactly one item.
	/// </summary>
	public virtual void GUI_GameplayVerbessern_SelectGame_Init()
	{

		mS_.sS_.RemoveAllChilds(GUI_GameplayVerbessern_SelectGame_Objects[0]);

		Array aR = new Array();

		GameObject[] games = null;
		games = GameObject.FindGameObjectsWithTag("Game");

		foreach (GameObject ga in games)
		{
			gameScript gS = ga.GetComponent<gameScript>();
			if (!gS.veroeffentlicht && gS.playerGame == true)
			{
				aR.Push(gS.gameName);
			}
		}

		aR.Sort();

		string ueA = String.Empty;

		foreach (object o in aR)
		{
			if (!object.Equals(ueA, o))
			{
				foreach (GameObject ga in games)
				{
					gameScript gS = ga.GetComponent<gameScript>();
					if (!gS.veroeffentlicht && object.Equals(gS.gameName, o) && gS.playerGame == true)
					{
						GameObject tO = (GameObject)Instantiate(mS_.prefabsGUI[46]);
						tO.transform.SetParent(GUI_GameplayVerbessern_SelectGame_Objects[0].transform, false);
						itemGameplay tS = tO.GetComponent<itemGameplay>();
						tS.gS_ = gS;

						tO.transform.FindChild("Text_GameName").GetComponent<Text>().text = gS.gameName;

						// Marker images 1 to 6 turn black for the impGameplay slots not yet done
						// on this game.
						if (!gS.impGameplay[0]) tO.transform.FindChild("Image_1").GetComponent<Image>().color = Color.black;
						if (!gS.impGameplay[1]) tO.transform.FindChild("Image_2").GetComponent<Image>().color = Color.black;
						if (!gS.impGameplay[2]) tO.transform.FindChild("Image_3").GetComponent<Image>().color = Color.black;
						if (!gS.impGameplay[3]) tO.transform.FindChild("Image_4").GetComponent<Image>().color = Color.black;
						if (!gS.impGameplay[4]) tO.transform.FindChild("Image_5").GetComponent<Image>().color = Color.black;
						if (!gS.impGameplay[5]) tO.transform.FindChild("Image_6").GetComponent<Image>().color = Color.black;

					}
				}
			}
			ueA = (string)o;
		}

		StartCoroutine(mS_.NoEntry(GUI_GameplayVerbessern_SelectGame_Objects[0]));
	}

	public virtual void GUI_GameplayVerbessern_SelectGame(string button)
	{
		switch (button)
		{
			case "CANCEL":
				mS_.sS_.RemoveAllChilds(GUI_GameplayVerbessern_SelectGame_Objects[0]);
				mS_.menuState = 141;
				break;
		}
	}

	/// <summary>
	/// Toggles slot i for the selected game, re-resolving the game by name on each call and
	/// clearing the selection if the game is released. The toggle happens only when the slot is not
	/// done, its research entry forschung_Sonstiges[i + 5] is positive (slot 0 reads entry 5, slot
	/// 5 reads entry 10), and no job for this game covers the slot.
	/// </summary>
	public virtual void ButtonGameplay(int i)
	{

		gameScript gS = null;

		if (selectedGame != -1)
		{
			GameObject gO = GameObject.Find("GAME_" + selectedGame);
			if (gO)
			{
				gS = gO.GetComponent<gameScript>();
                if(gS.veroeffentlicht == true)
                {
                    selectedGame = -1;
                    gS = null;
                }
			}
		}

		// A null gS also blocks the toggle when no object "GAME_" + selectedGame exists.
		if (selectedGame != -1 && gS && !gS.impGameplay[i] && mS_.forschung_Sonstiges[i + 5] > 0 && !CheckIsInArbeit(gS.ID, i))
		{
			check[i] = !check[i];
		}
	}

	/// <summary>
	/// Handles a button on the improvement panel and then redraws it; the selected game is resolved
	/// first, so the switch and the redraw see the same gS.
	/// </summary>
	public virtual void GUI_SelectGameplayVerbessern(string button)
	{

		gameScript gS = null;

		if (selectedGame != -1)
		{
			GameObject gO = GameObject.Find("GAME_" + selectedGame);
			if (gO)
			{
				gS = gO.GetComponent<gameScript>();
                if(gS.veroeffentlicht == true)
                {
                    selectedGame = -1;
                    gS = null;
                }
			}
		}

		switch (button)
		{
			case "CANCEL":
				mS_.menuState = 0;
				break;

			case "GAME":
				mS_.menuState = 143;
				GUI_GameplayVerbessern_SelectGame_Init();
				break;

			// ALLES runs ButtonGameplay on all six slots, which flips each eligible slot, so a
			// partly chosen set is inverted rather than completed; ineligible slots stay as they
			// were.
			case "ALLES":
				all = true;
				alles = !alles;
				for (int i = 0; i < 6; i++)
				{
					ButtonGameplay(i);
				}
				all = false;
				break;

			case "JA":
				// Payment happens only when money covers the total and a game with at least one
				// chosen slot exists. With enough money but no game or nothing chosen the click
				// does nothing, and only a shortfall calls Show_NGG.
				if (mS_.money >= CheckKosten())
				{
					if (gS && CheckKosten() > 0)
					{
						mS_.menuState = 0;
						// The total is passed to AddMoney with category 6 and added to the game's
						// devKosten before SetGameplayVerbessernNew spawns the job.
						mS_.AddMoney(6, (long)CheckKosten());
						gS.devKosten += CheckKosten();
						SetGameplayVerbessernNew(gS);
					}
				}
				else mS_.Show_NGG();
				break;
		}

		// The cost label reads CheckKosten after the switch, so it reflects any toggles made by
		// this click.
		GUI_SelectGameplayVerbessern_Objects[0].GetComponent<Text>().text = tS_.text[131] + ": $" + mS_.GetMoney((long)CheckKosten());

		if (!gS)
		{
			GUI_SelectGameplayVerbessern_Objects[1].GetComponent<Text>().text = tS_.text[203];
			if (!GUI_SelectGameplayVerbessern_Objects[2].GetComponent<Animation>().isPlaying) GUI_SelectGameplayVerbessern_Objects[2].GetComponent<Animation>().Play();
		}
		else
		{
			GUI_SelectGameplayVerbessern_Objects[1].GetComponent<Text>().text = gS.gameName;
			GUI_SelectGameplayVerbessern_Objects[2].GetComponent<Animation>().Stop();
		}

		// For each slot i the panel uses parallel object ranges: 3+i price text, 9+i research
		// lock, 15+i slot button, 21+i choice image and 27+i marker for done or running.
		for (int i = 0; i < 6; i++)
		{
			GUI_SelectGameplayVerbessern_Objects[3 + i].GetComponent<Text>().text = "$" + mS_.GetMoney((long)preisImpGameplay[i]);
			// Slots without research show the lock and cannot be clicked.
			if (mS_.forschung_Sonstiges[i + 5] <= 0)
			{
				GUI_SelectGameplayVerbessern_Objects[9 + i].SetActive(true);
				GUI_SelectGameplayVerbessern_Objects[15 + i].GetComponent<Button>().interactable = false;
			}
			else
			{
				GUI_SelectGameplayVerbessern_Objects[9 + i].SetActive(false);
				GUI_SelectGameplayVerbessern_Objects[15 + i].GetComponent<Button>().interactable = true;
			}

			if (check[i] == true) GUI_SelectGameplayVerbessern_Objects[21 + i].GetComponent<Image>().color = Color.white;
			else GUI_SelectGameplayVerbessern_Objects[21 + i].GetComponent<Image>().color = Color.black;

			if (gS)
			{
				// A slot that is done or already has a job keeps its button disabled even when
				// researched, and shows its marker.
				if (gS.impGameplay[i] == true || CheckIsInArbeit(gS.ID, i) == true)
				{
					GUI_SelectGameplayVerbessern_Objects[15 + i].GetComponent<Button>().interactable = false;
					GUI_SelectGameplayVerbessern_Objects[27 + i].SetActive(true);
				}
				else GUI_SelectGameplayVerbessern_Objects[27 + i].SetActive(false);
			}

			else GUI_SelectGameplayVerbessern_Objects[27 + i].SetActive(false);

			// Without a game, every slot button is disabled, overriding the research check above.
			if (!gS) GUI_SelectGameplayVerbessern_Objects[15 + i].GetComponent<Button>().interactable = false;
		}
	}

	/// <summary>
	/// Sums preisImpGameplay over the chosen slots; with slots 0 and 2 chosen at prices 100 and 300
	/// the result is 400, and with none chosen it is 0.
	/// </summary>
	public virtual int CheckKosten()
	{

		int i = 0;
		int j = 0;

		for (i = 0; i < 6; i++)
		{
			if (check[i] == true) j += preisImpGameplay[i];
		}

		return j;
	}

	/// <summary>
	/// Spawns the aktiveGameplayScript job for selectedGame and links it to the selected room. The
	/// job gets a copy of every chosen slot, then works on the first chosen one as typ while the
	/// rest stay flagged in its own check array; this class's check is left unchanged.
	/// </summary>
	public virtual void SetGameplayVerbessernNew(gameScript gS_)
	{

		if (selectedRoomID == -1) return;
		if (selectedGame == -1) return;

		GameObject aO = (GameObject)Instantiate(mS_.prefabs[14], new Vector3(9999,9999,9999), Quaternion.identity);
		aktiveGameplayScript aS = aO.GetComponent<aktiveGameplayScript>();

		for (int i = 0; i < 6; i++)
		{
			aS.check[i] = check[i];
		}

		aS.gameID = selectedGame;

		// With 10 features and slots 2 and 4 chosen, typ becomes 2, punkteMax becomes 10 * (2 + 2)
		// = 40, and slot 4 stays flagged in aS.check.
		for (int i = 0; i < 6; i++)
		{
			if (aS.check[i] == true)
			{
				aS.check[i] = false;
				aS.typ = i;
				aS.punkteMax = gS_.AmountFeatures() * (2 + i);
				break;
			}
		}

		aS.Init();

		GameObject rECP = GameObject.Find("ROOM_" + selectedRoomID.ToString());
		if (rECP)
		{
			roomScript rS = rECP.GetComponent<roomScript>();
			if (rS)
			{
				aS.roomID = rS.ID;
				rS.gameplay = aO;
				rS.gameplayS_ = aS;
				rS.gameplayID = aS.ID;
			}
		}

		selectedRoomID = -1;
		// Both selections are cleared, so the next job needs a new room and game choice.
		selectedGame = -1;
	}

	/// <summary>
	/// True when any object tagged "Gameplay" belongs to spielID and either still has slot flagged
	/// in its check array or is working on it as typ; this stops a slot from being bought twice
	/// while it is queued or running.
	/// </summary>
	public virtual bool CheckIsInArbeit(int spielID, int slot)
	{

		GameObject[] gameplays = null;
		gameplays = GameObject.FindGameObjectsWithTag("Gameplay");

		foreach(GameObject ga in gameplays)
		{
			aktiveGameplayScript aSGS_ = ga.GetComponent<aktiveGameplayScript>();

			if (aSGS_.gameID == spielID)
			{
				if (aSGS_.check[slot] == true || aSGS_.typ == slot)
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Spawns an aktiveSpielberichtScript job for selectedGame; punkteMax is the game's
	/// AmountFeatures times 5, so 8 features give 40, and auto is stored as the job's automatic
	/// flag.
	/// </summary>
	public virtual void SetSpielbericht(gameScript gS_, bool auto)
	{
		if (selectedRoomID == -1) return;
		if (selectedGame == -1) return;

		GameObject aO = (GameObject)Instantiate(mS_.prefabs[20], new Vector3(9999,9999,9999), Quaternion.identity);
		aktiveSpielberichtScript aS = aO.GetComponent<aktiveSpielberichtScript>();
		aS.punkteMax = gS_.AmountFeatures() * 5;

		aS.gameID = selectedGame;
		aS.automatic = auto;

		aS.Init();

		// If the room lookup fails, the job still exists and counts for ExistSpielbericht, but no
		// room points to it.
		GameObject rECP = GameObject.Find("ROOM_" + selectedRoomID.ToString());
		if (rECP)
		{
			roomScript rS = rECP.GetComponent<roomScript>();
			if (rS)
			{
				aS.roomID = rS.ID;
				rS.spielbericht = aO;
				rS.asS_ = aS;
				rS.spielberichtID = aS.ID;
			}
		}

		selectedRoomID = -1;
		selectedGame = -1;
	}

	public virtual void Main()
	{
	}
}
