/*
 * Drives the contract-work screens and creates new game objects for the player. CreateGame
 * instantiates a game prefab, marks its first release language from the company location, sets its
 * copy protection and returns its ID. The two list builders collect tagged contract objects, order
 * them by the chosen sort key from largest to smallest, and fill a container with item prefabs;
 * the sort-button handlers change the key and rebuild. The confirm dialogs read the selected
 * contract, either assign it to the selected room or turn it into a new game, and refresh their
 * labels on every call. Every method uses mS_ and tS_, which Start caches, so Start must run
 * first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public partial class newGameScript : MonoBehaviour
{
	private mainScript mS_;
	private textScript tS_;
	/// <summary>
	/// Contract read by GUI_AuftragWirklichAnnehmen; it must be set before that dialog is used,
	/// otherwise the dialog closes at once.
	/// </summary>
	[HideInInspector] public GameObject selectedAuftrag;
	/// <summary>
	/// Game contract read by GUI_AuftragsspielWirklichAnnehmen, with the same early exit when it is
	/// missing or destroyed.
	/// </summary>
	[HideInInspector] public GameObject selectedAuftragsspiel;
	/// <summary>
	/// Both hold the most recent game made by CreateGame and are overwritten on each call.
	/// </summary>
	[HideInInspector] public GameObject game;
	[HideInInspector] public gameScript gS_;
	[HideInInspector] public int newGamePlatformBuffer;
	/// <summary>
	/// Amount shown by GUI_Show_Strafzahlung, which reads it on every call.
	/// </summary>
	[HideInInspector] public int strafzahlungBuffer;
	public GameObject[] GUI_Show_Strafzahlung_Objects;
	/// <summary>
	/// Sort key for the game-contract list: 0 gehalt, 1 bewertung, 2 wochen, 3 size. It also picks
	/// which sort button is disabled.
	/// </summary>
	private int filterAuftragsspiel;
	public GameObject[] GUI_ChooseAuftragsspiel_Objects;
	public GameObject[] GUI_AuftragWirklichAnnehmen_Objects;
	public GameObject[] GUI_AuftragsspielWirklichAnnehmen_Objects;
	/// <summary>
	/// Sort key for the work-contract list: 0 auftragspunkteMax, 1 wochen, 2 gehalt.
	/// </summary>
	private int filterAuftrag;
	public GameObject[] GUI_ChooseAuftragsarbeit_Objects;
	[HideInInspector] public int selectedRoomID_Addon = -1;
	[HideInInspector] public int selectedAddon = -1;
	public GameObject[] GUI_NewGame_SelectGameAddon_Objects;
	private bool GUI_SelectAddon_Alle = false;
	public GameObject[] GUI_SelectAddon_Objects;
	public GameObject[] GUI_NewGame_SelectVorgaenger_Objects;
	private bool hideVeraltetenKopierschutz = false;
	public GameObject[] GUI_NewGame_Kopierschutz_Objects;
	public GameObject[] GUI_NewGame_Seite1_Objects;
	private int remasterGameNameID;
	public int[] platform_buf = new int[4];
	public GameObject[] GUI_Change_Platform_Objects;
	public GameObject[] GUI_NewGame_Seite2_Objects;
	public GameObject[] GUI_NewGame_Seite3_Object;
	[HideInInspector] public int gewichtung_used;
	public GameObject[] GUI_NewGame_Seite4_Objects;
	private bool enableAllFeatures = true;
	public GameObject[] GUI_NewGame_Seite5_Objects;
	public GameObject[] GUI_NewGame_Size_Objects;
	public GameObject[] GUI_NewGame_Typ_Objects;
	public GameObject[] GUI_NewGame_Zielgruppe_Objects;
	public GameObject[] GUI_NewGame_Thema_Objects;
	public GameObject[] GUI_NewGame_Maingenre_Objects;
	public GameObject[] GUI_NewGame_Subgenre_Objects;
	private int filterEngine = 1;
	public GameObject[] GUI_NewGame_Engine_Objects;
	private int filterPlatform;
	public GameObject[] GUI_NewGame_Platform_Objects;
	public GameObject[] GUI_NewGame_Lizenz_Objects;
	private Array arrBuffer;
	[HideInInspector] public Array arrComplete;
	public GameObject[] GUI_Update_Menue_Objects;
	[HideInInspector] public int selectedPatch = -1;
	public GameObject[] GUI_NewGame_SelectGamePatch_Objects;
	public GameObject[] GUI_Patch_Objects;
	[HideInInspector] public int selectedLokalisierung = -1;
	public GameObject[] GUI_NewGame_SelectLokalisierung_Objects;
	private bool GUI_Lokalisierung_Alle = false;
	public GameObject[] GUI_Lokalisierung_Objects;
	public GameObject[] GUI_Select_MMOAddon_Objects;
	private bool GUI_MMO_Seite1_Alle = false;
	public int[] mmoAddonDevCosts;
	private int mmoAddon_Grundkosten;
	public GameObject[] GUI_MMO_Seite1_Objects;
	public GameObject[] GUI_MMO_Seite2_Objects;
	public GameObject[] GUI_Nachfolger_Remaster_Main_Objects;
	public GameObject[] GUI_NewGame_SelectRemaster_Objects;
	private string remasterGameName = "";
	private int remasterGameSize;

	/// <summary>
	/// Builds a new player game for the given room and returns its gameScript ID. The caller finds
	/// the object by the name "GAME_" plus this ID.
	/// </summary>
	public int CreateGame(int roomID)
	{
		mS_.gameNummer = mS_.gameNummer + 1;

		game = (GameObject)Object.Instantiate (mS_.prefabs[0], new Vector3(0, 0, 0), Quaternion.identity);

		// InitNewGame runs before the fields below are set, so these assignments are not
		// overwritten by its defaults.
		gS_ = game.GetComponent<gameScript>();
		gS_.InitNewGame();
		gS_.roomID = roomID;
		gS_.playerGame = true;

		// Erstveröffentlichung für eigene Firmenstandort
		if(mS_.firmenStandort == 0 || mS_.firmenStandort == 1 || mS_.firmenStandort == 9)
			gS_.sprache[0] = true;

		// With the check above, locations 2 to 8 map to one index lower, 10 and 11 map to 8 and 9,
		// and 0, 1 and 9 all map to index 0. For example, location 10 sets sprache[8]. Any other
		// location leaves every flag as InitNewGame left it.
		if(mS_.firmenStandort == 2)
			gS_.sprache[1] = true;

		if(mS_.firmenStandort == 3)
			gS_.sprache[2] = true;

		if(mS_.firmenStandort == 4)
			gS_.sprache[3] = true;

		if(mS_.firmenStandort == 5)
			gS_.sprache[4] = true;

		if(mS_.firmenStandort == 6)
			gS_.sprache[5] = true;

		if(mS_.firmenStandort == 7)
			gS_.sprache[6] = true;

		if(mS_.firmenStandort == 8)
			gS_.sprache[7] = true;

		if(mS_.firmenStandort == 10)
			gS_.sprache[8] = true;

		if(mS_.firmenStandort == 11)
			gS_.sprache[9] = true;

		// Such und gebe nächsten Kopierschutz frei
		for(int i = 0; i <= 19; i++)
		{
			// The loop does not stop at a match, so the highest index among slots 0 to 19 with
			// non-empty text and a positive count wins. If no slot qualifies, kopierschutz keeps
			// its initial value.
			if(tS_.kopierschutz[i].Length > 0 && mS_.kopierschutz[i] > 0)
				gS_.kopierschutz = i;
		}

		return gS_.ID;
	}

	public void Start()
	{
		// Both components sit on this same GameObject, and every other method here dereferences
		// them.
		mS_ = (mainScript)GetComponent(typeof(mainScript));
		tS_ = (textScript)GetComponent(typeof(textScript));
	}

	// GUI Show Strafzahlung
	public void GUI_Show_Strafzahlung(string button)
	{
		// Only "JA" closes the menu; any other string only refreshes the amount below.
		switch(button)
		{
			case "JA":
				mS_.menuState = 0;
				break;
		}

		// Aktualisiere Kosten
		((Text)GUI_Show_Strafzahlung_Objects[0].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(strafzahlungBuffer);
	}

	// GUI Auftrag Main
	public void GUI_Auftrag_Main(string button)
	{
		// Each choice switches the menu and rebuilds its list right away, so the list reflects the
		// current contract objects and filter.
		switch(button)
		{
			case "NORMAL":
				mS_.menuState = 42;
				GUI_ChooseAuftragsarbeit_Init();
				break;

			case "GAME":
				mS_.menuState = 295;
				GUI_ChooseAuftragsspiel_Init();
				break;
		}
	}

	// GUI Auftragsspiel Choose Init
	public void GUI_ChooseAuftragsspiel_Init()
	{
		// Clearing the container first keeps repeated rebuilds, such as re-sorting, from stacking
		// duplicate items.
		mS_.sS_.RemoveAllChilds(GUI_ChooseAuftragsspiel_Objects[0]);

		GameObject[] arrAuftragsspiel;
		arrAuftragsspiel = GameObject.FindGameObjectsWithTag("Auftragsspiel");

		// Array erstellen
		Array arrBuffer = new Array();

		// Only the key selected by filterAuftragsspiel is collected, one entry per contract, in
		// the order FindGameObjectsWithTag returns them.
		foreach(GameObject t in arrAuftragsspiel)
		{
			auftragsspielScript s_ = (auftragsspielScript)t.GetComponent(typeof(auftragsspielScript));

			// Auftrag Gehalt
			if(filterAuftragsspiel == 0)
				arrBuffer.Push(s_.gehalt);

			// Auftrag Bewertung
			if(filterAuftragsspiel == 1)
				arrBuffer.Push(s_.bewertung);

			// Auftrag Abgabe
			if(filterAuftragsspiel == 2)
				arrBuffer.Push(s_.wochen);

			// Auftrag Size
			if(filterAuftragsspiel == 3)
				arrBuffer.Push(s_.size);
		}
		// Enddedekl Array
		arrBuffer.Sort();
		// Sorting then reversing gives descending order, so the largest salary, rating, deadline
		// or size comes first.
		arrBuffer.Reverse();

		// Array erstellen
		Array arrComplete = new Array();

		// Auftrag Array erstellen
		int sortedValue = -1;
		// Each distinct key pulls in every contract with that key. Repeats are skipped because
		// sortedValue holds the previous key. Example: salaries 500, 300, 500 become 500, 500,
		// 300. The first 500 adds both 500 contracts, the second 500 is skipped, and 300 adds the
		// last one, giving three items.
		foreach(var i in arrBuffer)
		{
			if(!RuntimeServices.EqualityOperator(sortedValue, i))
			{
				foreach(GameObject t in arrAuftragsspiel)
				{
					auftragsspielScript s_ = (auftragsspielScript)t.GetComponent(typeof(auftragsspielScript));

					// Auftrag Gehalt
					switch(filterAuftragsspiel)
					{
						case 0:
							if(RuntimeServices.EqualityOperator(s_.gehalt, i))
								arrComplete.Push(s_);
							break;

						// Auftrag Bewertung
						case 1:
							if(RuntimeServices.EqualityOperator(s_.bewertung, i))
								arrComplete.Push(s_);
							break;

						// Auftrag Abgabe
						case 2:
							if(RuntimeServices.EqualityOperator(s_.wochen, i))
								arrComplete.Push(s_);
							break;

						// Auftrag Size
						case 3:
							if(RuntimeServices.EqualityOperator(s_.size, i))
								arrComplete.Push(s_);
							break;
					}
				}
			}

			// Records the key just handled. After sorting, equal keys are adjacent, so comparing
			// with the previous key is enough to detect every repeat.
			sortedValue = RuntimeServices.UnboxInt32(i);
		}

		// Endedekl Array erstellen
		auftragsspielScript saS_ = null;
		// arrComplete is already in display order, so items are added in that order under the
		// container.
		foreach(var i in arrComplete)
		{
			saS_ = (auftragsspielScript)i;

			// Add Item
			GameObject itemInstance = (GameObject)Object.Instantiate(mS_.prefabsGUI[70]);
			// Passing false keeps the prefab's local layout values instead of its world position.
			itemInstance.transform.SetParent(GUI_ChooseAuftragsspiel_Objects[0].transform, false);

			itemAuftragsspiel iAS_ = (itemAuftragsspiel)itemInstance.GetComponent(typeof(itemAuftragsspiel));
			iAS_.aS_ = saS_;

			((Text)(itemInstance.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = saS_.gameName;
			((Text)(itemInstance.transform.FindChild("Text_Abgabe_Num")).GetComponent(typeof(Text))).text = mS_.GetMoney(saS_.wochen) + " " + tS_.text[228];
			((Text)(itemInstance.transform.FindChild("Text_Gehalt_Num")).GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(saS_.gehalt);
			((Text)(itemInstance.transform.FindChild("Text_Spielspass_Num")).GetComponent(typeof(Text))).text = saS_.bewertung + "%";
			((Text)(itemInstance.transform.FindChild("Text_Typ")).GetComponent(typeof(Text))).text = tS_.gameSize[saS_.size] + " (" + tS_.gameTyp[saS_.typ] + ")";
			((Text)(itemInstance.transform.FindChild("Text_Genre")).GetComponent(typeof(Text))).text = tS_.genres[saS_.genre];

			((Image)(itemInstance.transform.FindChild("Image_Logo")).GetComponent(typeof(Image))).sprite = mS_.sS_.GetPublisherLogo(saS_.publisher);
			((Image)(itemInstance.transform.FindChild("Image_Genre")).GetComponent(typeof(Image))).sprite = mS_.spriteGenres[saS_.genre];

			// Setze Platform-Pic
			GameObject pf_ = GameObject.Find("PLATFORM_" + saS_.platform);
			// If no "PLATFORM_" object matches, the platform image keeps the prefab's sprite and
			// the item stays clickable unless the research check below disables it.
			if(pf_)
			{
				((Image)(itemInstance.transform.FindChild("Image_Platform")).GetComponent(typeof(Image))).sprite = ((platformScript)pf_.GetComponent(typeof(platformScript))).pic_sprite;
				((tooltipScript)(itemInstance.transform.FindChild("Image_Platform")).GetComponent(typeof(tooltipScript))).c = ((platformScript)pf_.GetComponent(typeof(platformScript))).platformName;

				// Auftrag Ausblenden wenn keine Platform im Besitz
				if(((platformScript)pf_.GetComponent(typeof(platformScript))).imBesitz == false)
				{
					((Button)itemInstance.GetComponent(typeof(Button))).interactable = false;
					((Image)(itemInstance.transform.FindChild("Image_Platform")).GetComponent(typeof(Image))).color = mS_.colors[5];
				}
			}

			// The kill button gets the same contract reference as the item, so both act on one
			// object.
			GameObject button_kill = itemInstance.transform.FindChild("Button_Kill").gameObject;
			killAuftrag KAS_ = (killAuftrag)button_kill.GetComponent(typeof(killAuftrag));
			KAS_.saS_ = saS_;

			// Auftrag ausblenden wenn Genre nicht freigeschaltet
			if(mS_.forschung_Sonstiges[saS_.size] <= 0 || mS_.forschung_Genre[saS_.genre] <= 0)
			{
				((Button)itemInstance.GetComponent(typeof(Button))).interactable = false;

				// The item is disabled if either research value is zero or below. Only the text
				// for the failing requirement is recolored, so both may be marked.
				if(mS_.forschung_Sonstiges[saS_.size] <= 0)
					((Text)(itemInstance.transform.FindChild("Text_Typ")).GetComponent(typeof(Text))).color = mS_.colors[5];

				if(mS_.forschung_Genre[saS_.genre] <= 0)
					((Text)(itemInstance.transform.FindChild("Text_Genre")).GetComponent(typeof(Text))).color = mS_.colors[5];
			}
		}

		StartCoroutine(mS_.NoEntry(GUI_ChooseAuftragsspiel_Objects[0]));
	}

	// GUI Auftragsspiel Choose
	public void GUI_ChooseAuftragsspiel(string button)
	{
		// The four sort cases store the key and rebuild at once. CANCEL clears the list so stale
		// items are not shown when the menu reopens.
		switch(button)
		{
			case "GEHALT":
				filterAuftragsspiel = 0;
				GUI_ChooseAuftragsspiel_Init();
				break;

			case "BEWERTUNG":
				filterAuftragsspiel = 1;
				GUI_ChooseAuftragsspiel_Init();
				break;

			case "ABGABE":
				filterAuftragsspiel = 2;
				GUI_ChooseAuftragsspiel_Init();
				break;

			case "SIZE":
				filterAuftragsspiel = 3;
				GUI_ChooseAuftragsspiel_Init();
				break;

			case "CANCEL":
				mS_.menuState = 294;
				mS_.sS_.RemoveAllChilds(GUI_ChooseAuftragsspiel_Objects[0]);
				break;
		}

		// Buttons aktivieren
		((Button)GUI_ChooseAuftragsspiel_Objects[1].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_ChooseAuftragsspiel_Objects[2].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_ChooseAuftragsspiel_Objects[3].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_ChooseAuftragsspiel_Objects[4].GetComponent(typeof(Button))).interactable = true;

		// After all four buttons are enabled, the one for the active key is disabled. Objects 1 to
		// 4 match keys 0 to 3, so the current sort shows as unclickable.
		if(filterAuftragsspiel == 0)
			((Button)GUI_ChooseAuftragsspiel_Objects[1].GetComponent(typeof(Button))).interactable = false;

		if(filterAuftragsspiel == 1)
			((Button)GUI_ChooseAuftragsspiel_Objects[2].GetComponent(typeof(Button))).interactable = false;

		if(filterAuftragsspiel == 2)
			((Button)GUI_ChooseAuftragsspiel_Objects[3].GetComponent(typeof(Button))).interactable = false;

		if(filterAuftragsspiel == 3)
			((Button)GUI_ChooseAuftragsspiel_Objects[4].GetComponent(typeof(Button))).interactable = false;
	}

	// GUI Auftrag Wirklich Annehmen
	public void GUI_AuftragWirklichAnnehmen(string button)
	{
		// Unity's bool conversion treats a destroyed object as false, so a contract removed
		// meanwhile closes the dialog too.
		if(!selectedAuftrag)
		{
			mS_.menuState = 0;
			return;
		}

		auftragScript s_ = (auftragScript)selectedAuftrag.GetComponent(typeof(auftragScript));

		// Only JA and NEIN change state. The label refresh after the switch runs for any button
		// string, so another string just fills the dialog from selectedAuftrag.
		switch(button)
		{
			case "JA":
				// Auftrag annehmen
				mS_.menuState = 0;

				// With no room selected, JA closes the menu but assigns nothing.
				if(mS_.selectedRoomID > -1)
				{
					// Auftrag dem Raum zuweisen
					s_.roomID = mS_.selectedRoomID;

					// Auftrag in GS_ setzen
					GameObject roomInstance = GameObject.Find("ROOM_" + mS_.selectedRoomID);
					if(roomInstance)
					{
						roomScript r_ = (roomScript)roomInstance.GetComponent(typeof(roomScript));
						r_.auftragID = s_.ID;

						// The automatic flag is copied from the toggle on the work-contract list,
						// at index 4, only when the room object is found.
						s_.automatic = ((Toggle)GUI_ChooseAuftragsarbeit_Objects[4].GetComponent(typeof(Toggle))).isOn;
					}

					// Neuberechnung Amount Auftraege
					mS_.monS_.CalcAmountAuftraege();
				}

				break;

			// This returns to the same menu state that the NORMAL choice in GUI_Auftrag_Main
			// opens.
			case "NEIN":
				// Auftrag nicht annehmen
				mS_.menuState = 42;
				break;
		}

		// Update GUI
		((Image)(GUI_AuftragWirklichAnnehmen_Objects[0].GetComponent(typeof(Image)))).sprite = mS_.sS_.GetPublisherLogo(s_.auftraggeberID);	//Logo
		((Text)GUI_AuftragWirklichAnnehmen_Objects[1].GetComponent(typeof(Text))).text = tS_.auftragsarbeit[s_.typ];                   			//Name
		((Text)GUI_AuftragWirklichAnnehmen_Objects[2].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(s_.gehalt);						//Fixgehalt
	}

	// GUI Auftragsspiel Wirklich Annehmen
	public void GUI_AuftragsspielWirklichAnnehmen(string button)
	{
		// Same guard as the work-contract dialog: a missing or destroyed selection closes the
		// menu.
		if(!selectedAuftragsspiel)
		{
			mS_.menuState = 0;
			return;
		}

		auftragsspielScript s_ = (auftragsspielScript)selectedAuftragsspiel.GetComponent(typeof(auftragsspielScript));

		switch(button)
		{
			case "JA":
				// Auftrag dem Raum zuweisen
				GameObject roomInstance = GameObject.Find("ROOM_" + mS_.selectedRoomID);
				// The room is found by the name "ROOM_" plus selectedRoomID. If it is not found,
				// nothing is created and menuState stays as it was.
				if(roomInstance)
				{
					// CreateGame's return value becomes the room's workID, which is then used to
					// look up the new game object.
					roomScript r_ = (roomScript)roomInstance.GetComponent(typeof(roomScript));

					// Neues Spiel erstellen
					r_.workID = CreateGame(r_.ID);

					// GS_ ermitteln
					GameObject gameInstance = GameObject.Find("GAME_" + r_.workID);
					// If the game object cannot be found by name, the contract data is not copied
					// and the menu does not open.
					if(gameInstance)
					{
						gameScript g_ = (gameScript)gameInstance.GetComponent(typeof(gameScript));

						// Game Data setzen
						g_.gameName = s_.gameName;
						g_.maingenre = s_.genre;
						g_.typ = s_.typ;
						g_.gameSize = s_.size;
						g_.platform[0] = s_.platform;

							// These fields mark the game as contract work and copy the salary,
							// publisher, required rating and deadline from the contract.
							g_.auftrag = true;
							g_.auftrag_gehalt = s_.gehalt;
							g_.auftrag_publisher = s_.publisher;
							g_.auftrag_bewertung = s_.bewertung;
							g_.auftrag_wochen = s_.wochen;

						// CalculateDevCosts is called only after name, genre, type, size and
						// platform are copied in. Page one of the new-game screen is then
						// initialised before its menu state opens.
						g_.CalculateDevCosts();

						// Setze Daten im GUI
						mS_.ngS_.GUI_NewGame_Seite1_Init();

						// Oeffne GUI Menue
						mS_.menuState = 3;
					}
				}

				break;

			// This returns to the game-contract list state, which GUI_Auftrag_Main also uses.
			case "NEIN":
				// Auftrag nicht annehmen
				mS_.menuState = 295;
				break;
		}

		// Update GUI
		((Image)(GUI_AuftragsspielWirklichAnnehmen_Objects[0].GetComponent(typeof(Image)))).sprite = mS_.sS_.GetPublisherLogo(s_.publisher);	//Logo
		((Text)GUI_AuftragsspielWirklichAnnehmen_Objects[1].GetComponent(typeof(Text))).text = s_.gameName;                   				//Name
		((Text)GUI_AuftragsspielWirklichAnnehmen_Objects[2].GetComponent(typeof(Text))).text = tS_.genres[s_.genre];                   				//Genre
		((Text)GUI_AuftragsspielWirklichAnnehmen_Objects[3].GetComponent(typeof(Text))).text = s_.bewertung + "%";                   				//Bewertung
		((Text)GUI_AuftragsspielWirklichAnnehmen_Objects[4].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(s_.gehalt);						//Gehalt
	}

	// GUI Auftrag Choose Init
	public void GUI_ChooseAuftragsarbeit_Init()
	{
		// Same rebuild scheme as GUI_ChooseAuftragsspiel_Init, but with three sort keys and only
		// contracts not yet assigned to a room.
		mS_.sS_.RemoveAllChilds(GUI_ChooseAuftragsarbeit_Objects[0]);

		GameObject[] arrAuftrag;
		arrAuftrag = GameObject.FindGameObjectsWithTag("Auftrag");

		// Array erstellen
		Array arrBuffer = new Array();

		foreach(GameObject t in arrAuftrag)
		{
			auftragScript s_ = (auftragScript)t.GetComponent(typeof(auftragScript));

			// A roomID of -1 marks an unassigned contract. Assigned contracts add no key and never
			// appear in the list.
			if(s_.roomID == -1)
			{
				// Auftrag Preis
				if(filterAuftrag == 0)
					arrBuffer.Push(s_.auftragspunkteMax);

				// Auftrag Abgabe
				if(filterAuftrag == 1)
					arrBuffer.Push(s_.wochen);

				// Auftrag Gehalt
				if(filterAuftrag == 2)
					arrBuffer.Push(s_.gehalt);
			}
		}
		// Endedekl Array
		arrBuffer.Sort();
		arrBuffer.Reverse();

		// Array erstellen
		Array arrComplete = new Array();

		// Auftrag Array erstellen
		int sortedValue = -1;
		// Deduplicates the same way as the game-contract list: each distinct key adds every
		// matching unassigned contract once, in descending key order.
		foreach(var i in arrBuffer)
		{
			if(!RuntimeServices.EqualityOperator(sortedValue, i))
			{
				foreach(GameObject t in arrAuftrag)
				{
					auftragScript s_ = (auftragScript)t.GetComponent(typeof(auftragScript));

					if(s_.roomID == -1)
					{
						// Auftrag Preis
						switch(filterAuftrag)
						{
							case 0:
								if(RuntimeServices.EqualityOperator(s_.auftragspunkteMax, i))
									arrComplete.Push(s_);
								break;

							// Auftrag Abgabe
							case 1:
								if(RuntimeServices.EqualityOperator(s_.wochen, i))
									arrComplete.Push(s_);
								break;

							// Auftrag Gehalt
							case 2:
								if(RuntimeServices.EqualityOperator(s_.gehalt, i))
									arrComplete.Push(s_);
								break;
						}
					}
				}
			}

			sortedValue = RuntimeServices.UnboxInt32(i);
		}

		// Endedekl Array erstellen
		auftragScript sAS_ = null;
		foreach(var i in arrComplete)
		{
			sAS_ = (auftragScript)i;

			// Only unassigned contracts reach arrComplete, so this repeated check holds for every
			// entry.
			if(sAS_.roomID == -1)
			{
				// Add Item
				GameObject itemInstance = (GameObject)Object.Instantiate(mS_.prefabsGUI[33]);
				itemInstance.transform.SetParent(GUI_ChooseAuftragsarbeit_Objects[0].transform, false);

				itemAuftrag iAS_ = (itemAuftrag)itemInstance.GetComponent(typeof(itemAuftrag));
				iAS_.aS_ = sAS_;

				((Text)(itemInstance.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = tS_.auftragsarbeit[sAS_.typ];
				((Text)(itemInstance.transform.FindChild("Text_Abgabe_Num")).GetComponent(typeof(Text))).text = mS_.GetMoney(sAS_.wochen) + " " + tS_.text[228];
				((Text)(itemInstance.transform.FindChild("Text_Gehalt_Num")).GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(sAS_.gehalt);
				((Text)(itemInstance.transform.FindChild("Text_Strafe_Num")).GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(sAS_.strafe);
				((Text)(itemInstance.transform.FindChild("Text_Aufwand_Num")).GetComponent(typeof(Text))).text = mS_.GetMoney(sAS_.auftragspunkteMax) + " " + tS_.text[637];

				((Image)(itemInstance.transform.FindChild("Image_Logo")).GetComponent(typeof(Image))).sprite = mS_.sS_.GetPublisherLogo(sAS_.auftraggeberID);

				GameObject button_kill = itemInstance.transform.FindChild("Button_Kill").gameObject;
				killAuftrag k_ = (killAuftrag)button_kill.GetComponent(typeof(killAuftrag));
				k_.aS_ = sAS_;
			}
		}

		StartCoroutine(mS_.NoEntry(GUI_ChooseAuftragsarbeit_Objects[0]));
	}
}
