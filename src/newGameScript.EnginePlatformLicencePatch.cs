/*
 * Drives the new-game dialog pages for engine, platform and licence choice, plus the update menu
 * and the patch and localisation pickers, on a partial newGameScript. Each list page has an Init
 * method that clears its container, builds one prefab row per matching scene object and starts
 * mS_.NoEntry on the container, and a button handler that reads a command string, changes
 * mS_.menuState and re-runs Init when the sort filter changes. The handlers share the current game
 * (gS_), the sort filters filterEngine and filterPlatform, and the slot index
 * newGamePlatformBuffer. SetPatch creates an active patch that GUI_Patch later finds by name to
 * price and confirm.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class newGameScript : MonoBehaviour
{

	public virtual void GUI_NewGame_Engine (string button)
	{

		//KEIN GAMESCRIPT GEFUNDEN
		if (!gS_)
			return;

		// Unknown button strings, including an empty one, change nothing here and only refresh the
		// cost label and sort buttons below.
		switch (button) {
		case "CANCEL":
			mS_.sS_.RemoveAllChilds (GUI_NewGame_Engine_Objects [0]);
			mS_.menuState = 3;
			break;
		case "PREIS":
			filterEngine = 0;
			GUI_NewGame_Engine_Init ();
			break;
		case "FEATURES":
			filterEngine = 1;
			GUI_NewGame_Engine_Init ();
			break;
		case "GENRE":
			filterEngine = 2;
			GUI_NewGame_Engine_Init ();
			break;
		case "BUY":
			// Buying an engine needs a boss office; otherwise the menu switches to state 327
			// instead of opening the purchase list.
			if (mS_.lS_.ExistAnChefbuero() == true) {
				mS_.menuState = 328;
				mS_.bueroS_.GUI_Engine_kaufen_Init ();
			} else {
				mS_.menuState = 327;
			}
			break;
		}

		//INFORMATIONEN
		//ENGINEKOSTEN
		GUI_NewGame_Engine_Objects [1].GetComponent<Text> ().text = tS_.text [30] + " $" + mS_.GetMoney (gS_.devKosten);

		// All three sort buttons are enabled first, then only the one matching filterEngine is
		// greyed out, so the active sort cannot be picked again.
		GUI_NewGame_Engine_Objects [2].GetComponent<Button> ().interactable = true;
		GUI_NewGame_Engine_Objects [3].GetComponent<Button> ().interactable = true;
		GUI_NewGame_Engine_Objects [4].GetComponent<Button> ().interactable = true;
		//Preis
		if (filterEngine == 0)
			GUI_NewGame_Engine_Objects [2].GetComponent<Button> ().interactable = false;
		//Features
		if (filterEngine == 1)
			GUI_NewGame_Engine_Objects [3].GetComponent<Button> ().interactable = false;
		//Genre
		if (filterEngine == 2)
			GUI_NewGame_Engine_Objects [4].GetComponent<Button> ().interactable = false;
		
	}

	//PLATFORM
	public virtual void GUI_NewGame_Platform_Init ()
	{

		// Platform game counts are refreshed first so the "games" sort key and column use current
		// numbers.
		mS_.lS_.UpdateGamesForPlatforms ();

		//OBJEKTE ENTFERNEN
		mS_.sS_.RemoveAllChilds (GUI_NewGame_Platform_Objects [0]);

		UnityScript.Lang.Array bufferArray = new UnityScript.Lang.Array ();
		GameObject[] platform = null;
		platform = GameObject.FindGameObjectsWithTag ("Platform");
		// Released platforms and those still in development are merged into one array so both
		// kinds can be listed.
		platform = (GameObject[])Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), platform, GameObject.FindGameObjectsWithTag ("Platform_InWork"));

		{
			UnityScript.Lang.Array bufferArray2 = new UnityScript.Lang.Array ();

			// First pass collects only the sort key of each eligible platform: not removed, owned,
			// and not already in any of the game's four platform slots.
			for (int i = 0; i < platform.Length; i++) {

				platformScript pS_ = (platformScript)platform [i].GetComponent (typeof(platformScript));

				if (pS_.removed != true) {

					if (pS_.imBesitz == true) {

						if (gS_.platform [0] != pS_.ID && gS_.platform [1] != pS_.ID && gS_.platform [2] != pS_.ID && gS_.platform [3] != pS_.ID) {

							//FILTER
							//Marktanteil
							switch (filterPlatform) {
							case 0:
								bufferArray2.Push (pS_.marketshare);
								break;
							//Datum
							case 1:
								bufferArray2.Push (pS_.jahr);
								break;
							//Preis
							case 2:
								bufferArray2.Push (pS_.devKitPreis);
								break;
							//Games
							case 3:
								bufferArray2.Push (pS_.games);
								break;
							}

						}

					}

				}

			}

			// Sorting ascending and then reversing gives a descending order, so the largest market
			// share, latest year, highest price or most games comes first.
			bufferArray2.Sort ();
			bufferArray2.Reverse ();

			//SORTIERUNG
			float bufferNr = -1;
			// Second pass walks the sorted keys and, for each new key, adds every eligible
			// platform with that value. Equal keys sit next to each other, so bufferNr skips
			// repeats and each platform is added once. Example: shares 30, 10, 30 sort to 30, 30,
			// 10; the first 30 adds both 30 % platforms, the second 30 is skipped, and 10 adds the
			// last one.
			foreach (object entrys in bufferArray2) {
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator (bufferNr, entrys)) {
				
					for (int i = 0; i < platform.Length; i++) {

						platformScript pS_ = (platformScript)platform [i].GetComponent (typeof(platformScript));

						if (pS_.removed != true) {

							if (pS_.imBesitz == true) {

								// This eligibility check must match the first pass exactly, or
								// keys and platforms would no longer line up.
								if (gS_.platform [0] != pS_.ID && gS_.platform [1] != pS_.ID && gS_.platform [2] != pS_.ID && gS_.platform [3] != pS_.ID) {

									//FILTER
									//Marktanteil
									switch (filterPlatform) {
									case 0:
										if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator (pS_.marketshare, entrys))
											bufferArray.Push (pS_);
										break;
									//Datum
									case 1:
										if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator (pS_.jahr, entrys))
											bufferArray.Push (pS_);
										break;
									//Preis
									case 2:
										if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator (pS_.devKitPreis, entrys))
											bufferArray.Push (pS_);
										break;
									//Games
									case 3:
										if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator (pS_.games, entrys))
											bufferArray.Push (pS_);
										break;
									}

								}

							}

						}

					}

				}

				// Remembers the key just handled so the next equal key is skipped.
				bufferNr = Boo.Lang.Runtime.RuntimeServices.UnboxSingle (entrys);
			}

		}


		foreach (platformScript pS_ in bufferArray) {

			//ITEM
			GameObject go = (GameObject)Instantiate (mS_.prefabsGUI [20]);
			DevKit_KaufenButton kaufenButton = (DevKit_KaufenButton)go.GetComponent (typeof(DevKit_KaufenButton));
			kaufenButton.pS_ = pS_;
			kaufenButton.gS_ = gS_;
			// The row is told which of the game's platform slots it fills, taken from
			// newGamePlatformBuffer.
			kaufenButton.slot = newGamePlatformBuffer;
			go.transform.SetParent (GUI_NewGame_Platform_Objects [0].transform, false);

			//NAME
			go.transform.FindChild ("Text_Name").GetComponent<Text> ().text = pS_.platformName;
			if (pS_.player == true)
				go.transform.FindChild ("Text_Name").GetComponent<Text> ().color = mS_.colors [5];

			//PREIS
			go.transform.FindChild ("Text_Preis_Num").GetComponent<Text> ().text = "$" + mS_.GetMoney (pS_.devKosten);
			go.transform.FindChild ("Text_Preis").GetComponent<Text> ().text = tS_.text [30];
			// The text-setting component is removed so it cannot replace the label just written.
			Destroy (go.transform.FindChild ("Text_Preis").GetComponent<setTextScript> ());

			//DATUM
			go.transform.FindChild ("Text_Datum_Num").GetComponent<Text> ().text = mS_.GetDatum (pS_.jahr, pS_.monat, pS_.woche);

			//GAMES
			go.transform.FindChild ("Text_Games_Num").GetComponent<Text> ().text = mS_.GetMoney (pS_.games);

			//ICON
			go.transform.FindChild ("Image_Icon").GetComponent<Image> ().sprite = pS_.pic_sprite;

			//STARS
			for (int i = 0; i < pS_.stars; i++) {
				// Star images are numbered from 1, so a platform with 3 stars turns on Image_Star1
				// to Image_Star3.
				go.transform.FindChild ("Image_Star" + (i + 1).ToString ()).gameObject.SetActive (true);
			}

			//MARKETSHARE
			go.transform.FindChild ("Text_Markt_Num").GetComponent<Text> ().text = mS_.Round (pS_.marketshare, 1) + "%";

			//GAMESIZE
			go.transform.FindChild ("Image_Size").GetComponent<Image> ().sprite = mS_.bmpSprites [21 + pS_.maxSize];
			//GAMESIZE -> NICHT WÄHLBAR
			if (gS_.gameSize > pS_.maxSize) {
				// A platform whose maximum size is below the game's size stays listed but cannot
				// be clicked, and its size icon turns red.
				go.GetComponent<Button> ().interactable = false;
				go.transform.FindChild ("Image_Size").GetComponent<Image> ().color = Color.red;
			}

			//EIGENENE PLATTFORM, NOCH NICHT VERÖFFENTLICHT
			if (pS_.player == true && pS_.complete != true) {
				// The player's own platform that is not yet complete has no release date, market
				// share or game count, so placeholders are shown.
				go.transform.FindChild ("Text_Datum_Num").GetComponent<Text> ().text = tS_.text [585];
				go.transform.FindChild ("Text_Markt_Num").GetComponent<Text> ().text = "---";
				go.transform.FindChild ("Text_Games_Num").GetComponent<Text> ().text = "---";
			}

		}

		StartCoroutine (mS_.NoEntry (GUI_NewGame_Platform_Objects [0]));

	}

	public virtual void GUI_NewGame_Platform (string button)
	{

		//KEIN GAMESCRIPT GEFUNDEN
		if (!gS_)
			return;

		// menuState 9 means the picker was opened from game development and 300 from engine
		// development; CANCEL and REMOVE return to 8 or 299.
		switch (button) {
		case "CANCEL":
			mS_.sS_.RemoveAllChilds (GUI_NewGame_Platform_Objects [0]);
			//Research Menü
			if (mS_.menuState == 9)
				mS_.menuState = 8;
			//Engine-Entwicklung
			if (mS_.menuState == 300)
				mS_.menuState = 299;
			break;
		case "MARKT":
			filterPlatform = 0;
			GUI_NewGame_Platform_Init ();
			break;
		case "DATUM":
			filterPlatform = 1;
			GUI_NewGame_Platform_Init ();
			break;
		case "PREIS":
			filterPlatform = 2;
			GUI_NewGame_Platform_Init ();
			break;
		case "GAMES":
			filterPlatform = 3;
			GUI_NewGame_Platform_Init ();
			break;
		case "REMOVE":
			//Research Menü
			if (mS_.menuState == 9) {
				// -1 marks the slot as empty; in game development the costs are recalculated
				// because the platform set changed.
				gS_.platform [newGamePlatformBuffer] = -1;
				gS_.CalculateDevCosts ();
				mS_.menuState = 8;
				mS_.sS_.RemoveAllChilds (GUI_NewGame_Platform_Objects [0]);
			}
			//Engine-Entwicklung
			if (mS_.menuState == 300) {
				// In engine development the slot is cleared without a cost recalculation.
				gS_.platform [newGamePlatformBuffer] = -1;
				mS_.menuState = 299;
				mS_.sS_.RemoveAllChilds (GUI_NewGame_Platform_Objects [0]);
			}
			break;
		}

		//GAMESENTWICKLUNG
		if (mS_.menuState == 9) {
		//GROESSE + KOSTEN
			GUI_NewGame_Platform_Objects [6].SetActive (true);
			// The state checks below run after the switch, so after CANCEL or REMOVE the state has
			// already moved to 8 or 299 and neither panel block runs.
			GUI_NewGame_Platform_Objects [7].SetActive (false);
			GUI_NewGame_Platform_Objects [5].GetComponent<Text> ().text = tS_.text [30] + " $" + mS_.GetMoney (gS_.devKosten);
		}
		//ENGINEENTWICKLUNG
		if (mS_.menuState == 300) {
			GUI_NewGame_Platform_Objects [6].SetActive (false);
			GUI_NewGame_Platform_Objects [7].SetActive (true);
			GUI_NewGame_Platform_Objects [5].GetComponent<Text> ().text = "";
		}
			
		// Same scheme as the engine page: enable all four sort buttons, then grey out the active
		// one.
		GUI_NewGame_Platform_Objects [1].GetComponent<Button> ().interactable = true;
		GUI_NewGame_Platform_Objects [2].GetComponent<Button> ().interactable = true;
		GUI_NewGame_Platform_Objects [3].GetComponent<Button> ().interactable = true;
		GUI_NewGame_Platform_Objects [4].GetComponent<Button> ().interactable = true;
		//Marktanteil
		if (filterPlatform == 0)
			GUI_NewGame_Platform_Objects [1].GetComponent<Button> ().interactable = false;
		//Datum
		if (filterPlatform == 1)
			GUI_NewGame_Platform_Objects [2].GetComponent<Button> ().interactable = false;
		//Preis
		if (filterPlatform == 2)
			GUI_NewGame_Platform_Objects [3].GetComponent<Button> ().interactable = false;
		//Games
		if (filterPlatform == 3)
			GUI_NewGame_Platform_Objects [4].GetComponent<Button> ().interactable = false;

	}

	//LIZENZIERUNG
	public virtual void GUI_NewGame_Lizenz_Init ()
	{

		//OBJEKTE ENTFERNEN
		mS_.sS_.RemoveAllChilds (GUI_NewGame_Lizenz_Objects [1]);


		// Licence IDs 0 to 999 are scanned; a row is made only when the licence has a name and
		// mS_.lizenz[i] is above zero, the value also shown as its licensed-games count.
		for (int i = 0; i < 1000; i++) {

			if (tS_.lizenz [i].Length > 0 && mS_.lizenz [i] > 0) {

				//ITEM
				GameObject go = (GameObject)Instantiate (mS_.prefabsGUI [24]);
				go.transform.SetParent (GUI_NewGame_Lizenz_Objects [1].transform, false);
				itemLizenz template = (itemLizenz)go.GetComponent (typeof(itemLizenz));
				template.lizenzID = i;
				template.gS_ = gS_;

				//NAME
				go.transform.FindChild ("Text_Name").GetComponent<Text> ().text = tS_.lizenz [i];

				//PREIS
				go.transform.FindChild ("Text_Preis_Num").GetComponent<Text> ().text = "$" + mS_.GetMoney (mS_.lizenz_preis [i]);

				//LIEZENZIERTE GAMES
				go.transform.FindChild ("Text_Games_Num").GetComponent<Text> ().text = mS_.lizenz [i].ToString ();

				//BELIEBTHEIT
				go.transform.FindChild ("Image_Beliebtheit").GetComponent<Image> ().fillAmount = mS_.lizenz_beliebtheit [i] * 0.01f;
				// Popularity is scaled by 0.01 for the fill bar, so a popularity of 75 fills 0.75
				// of it.
				go.transform.FindChild ("Text_Beliebtheit_Num").GetComponent<Text> ().text = mS_.lizenz_beliebtheit [i].ToString ();

				//LOGO
				go.transform.FindChild ("Image_Logo").GetComponent<Image> ().sprite = mS_.bueroS_.GetLizenzBMP (mS_.lizenz_art [i]);

			}

		}

		StartCoroutine (mS_.NoEntry (GUI_NewGame_Lizenz_Objects [1]));

	}

	public virtual void GUI_NewGame_Lizenz (string button)
	{

		//KEIN GAMESCRIPT GEFUNDEN
		if (!gS_)
			return;

		// REMOVE sets the game's licence to -1 and returns to menu state 3; CANCEL returns there
		// without changing it.
		switch (button) {
		case "CANCEL":
			mS_.sS_.RemoveAllChilds (GUI_NewGame_Lizenz_Objects [1]);
			mS_.menuState = 3;
			break;
		case "BUY":
			// Like the engine purchase, acquiring a licence needs a boss office; otherwise state
			// 129 is shown.
			if (mS_.lS_.ExistAnChefbuero() == true) {
				mS_.menuState = 105;
				mS_.bueroS_.GUI_Lizenz_erwerben_Init ();
			} else {
				mS_.menuState = 129;
			}
			break;
		case "REMOVE":
			mS_.sS_.RemoveAllChilds (GUI_NewGame_Lizenz_Objects [1]);
			gS_.lizenz = -1;
			mS_.menuState = 3;
			break;
		}

		//KOSTEN
		GUI_NewGame_Lizenz_Objects [0].GetComponent<Text> ().text = tS_.text [30] + " $" + mS_.GetMoney (gS_.devKosten);

	}

	public virtual void GUI_Lizenzname_Uebernehmen (string button)
	{

		// JA copies the licence name into both the game and the name input field. gS_.lizenz must
		// be a valid index at that point.
		switch (button) {
		case "JA":
			gS_.gameName = tS_.lizenz [gS_.lizenz];
			GUI_NewGame_Seite1_Objects [1].GetComponent<InputField> ().text = gS_.gameName;
			mS_.menuState = 3;
			break;
		case "NEIN":
			mS_.menuState = 3;
			break;
		}
	}

	//VERSCHIEDENE UPDATES
	public virtual bool IsEngineReadyForMMO (int engineID)
	{

		// The engine is found by its object name "ENGINE_" plus the ID, and feature 16 decides MMO
		// readiness; a missing object or component gives false.
		GameObject go = GameObject.Find ("ENGINE_" + engineID);
		if (go) {
			engineScript eS_ = (engineScript)go.GetComponent (typeof(engineScript));
			if (eS_) {
				if (eS_.features [16] == true)
					return true;
				else
					return false;
			}
		}
		
		return false;
	}

	public virtual bool IsGameReadyForMMO (gameScript script_)
	{

		// Same feature 16 check as for engines, made directly on the game's own feature list.
		if (script_.features [16] == true)
			return true;
		
		return false;
	}

	public virtual void GUI_Update_Menue (string button)
	{
		// Each button fills its list before switching the menu state, so the page opens already
		// populated.
		switch (button) {
		case "UPDATE":
			GUI_NewGame_SelectGameAddon_Init ();
			mS_.menuState = 112;
			break;
		case "PATCH":
			GUI_NewGame_SelectGamePatch_Init ();
			mS_.menuState = 201;
			break;
		case "LOKA":
			GUI_NewGame_SelectLokalisierung_Init ();
			mS_.menuState = 205;
			break;
		case "MMOADDON":
			GUI_Select_MMOAddon_Init ();
			mS_.menuState = 252;
			break;
		}

		// Without the server room unlock, the first object's button is disabled and the second
		// object is shown; with it, the reverse.
		if (mS_.freischaltungRoomServerRaum != true) {
			GUI_Update_Menue_Objects [0].GetComponent <Button> ().interactable = false;
			GUI_Update_Menue_Objects [1].SetActive (true);
		} else {
			GUI_Update_Menue_Objects [0].GetComponent <Button> ().interactable = true;
			GUI_Update_Menue_Objects [1].SetActive (false);
		}

	}

	//PATCHMENU
	public virtual void GUI_NewGame_SelectGamePatch_Init ()
	{

		//OBJEKTE ENTFERNEN
		mS_.sS_.RemoveAllChilds (GUI_NewGame_SelectGamePatch_Objects [0]);


		GameObject[] games = null;
		games = GameObject.FindGameObjectsWithTag ("Game");

		//ERSTELLE ITEMS
		foreach (GameObject go in games) {

			// The local gS_ hides the class field, so rows refer to each listed game and not to
			// the game being created.
			gameScript gS_ = (gameScript)go.GetComponent (typeof(gameScript));

			// Only the player's released games still on sale, not budget or bundle editions, with
			// bug points left can be patched.
			if (gS_.playerGame == true && gS_.veroeffentlicht == true && gS_.verkaufEnde != true && gS_.budgetGame != true && gS_.bundle != true && gS_.pointsBugs > 0) {
			
				GameObject itemClone = Instantiate (mS_.prefabsGUI [30]);
				itemPatch template = (itemPatch)itemClone.GetComponent (typeof(itemPatch));
				template.gS_ = gS_;
				itemClone.transform.SetParent (GUI_NewGame_SelectGamePatch_Objects [0].transform, false);

				//NAME
				itemClone.transform.FindChild ("Text_Name").GetComponent<Text> ().text = gS_.gameName;
				//BUGS
				itemClone.transform.FindChild ("Text_Bugs").GetComponent<Text> ().text = mS_.GetMoney ((long)gS_.pointsBugs);
				//NPC
				if (gS_.npcID != -1)
					itemClone.transform.FindChild ("Image_NPC").gameObject.SetActive (true);
				else
					Destroy (itemClone.transform.FindChild ("Image_NPC").gameObject);
			}

		}

		//DELAY
		StartCoroutine (mS_.NoEntry (GUI_NewGame_SelectGamePatch_Objects [0]));

	}

	public virtual void GUI_NewGame_SelectGamePatch (string button)
	{

		switch (button) {
		case "CANCEL":
			mS_.sS_.RemoveAllChilds (GUI_NewGame_SelectGamePatch_Objects [0]);
			mS_.menuState = 200;
			break;
		}

	}

	public virtual void GUI_Patch (string button)
	{

		//HOLE PATCHSCRIPT SELECTED PATCH
		GameObject selectedPatchObj = GameObject.Find ("PATCH_" + selectedPatch);
		aktivePatchScript aPS_ = default(aktivePatchScript);
		if (selectedPatchObj)
			aPS_ = (aktivePatchScript)selectedPatchObj.GetComponent (typeof(aktivePatchScript));

		//ABBRUCH, KEIN PATCH
		if (!selectedPatchObj)
			return;

		//HOLE GAMESCRIPT
		GameObject gameObj = GameObject.Find ("GAME_" + aPS_.gameID);
		gameScript gS_ = default(gameScript);
		if (gameObj)
			gS_ = (gameScript)gameObj.GetComponent (typeof(gameScript));

		//SUMME REDUZIEREN
		int reduce = (int)(gS_.pointsBugs / 100f * aPS_.patchProzente);
		if (reduce <= 0)
			reduce = 1;

		//PATCH KOSTEN
		int patchPrice = reduce * 125;

		switch (button) {
		case "CANCEL":
			// CANCEL destroys the pending patch object and returns to the patchable-games list.
			Destroy (selectedPatchObj);
			mS_.menuState = 201;
			break;
		//KOSTENPFLICHTIG
		case "JA":
			// Confirming needs enough money. Otherwise the not-enough-money notice is shown and
			// the patch stays pending.
			if (mS_.money >= patchPrice) {
				//ADD MONEY
				mS_.menuState = 0;
				mS_.AddMoney (6, patchPrice);

				//COSTS
				gS_.devKosten += patchPrice;
				//SUMME REDUZIEREN
				float calculation = gS_.pointsBugs / 100 * aPS_.patchProzente;
				// punkteMax is set to half of the reduction, so the example above gives 100.
				calculation *= 0.5f;
				if (calculation < 0)
					calculation = 0;
				aPS_.punkteMax = (int)calculation;

			} else {
				mS_.Show_NGG ();
			}
			break;
		}
			
		// Any button press ends here; only a call with an empty string refreshes the labels and
		// reads the slider.
		if (button.Length > 0)
			return;
		GUI_Patch_Objects [4].GetComponent<Text> ().text = gS_.gameName;
		GUI_Patch_Objects [0].GetComponent<Text> ().text = mS_.GetMoney ((long)gS_.pointsBugs) + " (-" + reduce.ToString () + ")";
		GUI_Patch_Objects [1].GetComponent<Text> ().text = mS_.GetMoney (aPS_.patchProzente) + "%";
		GUI_Patch_Objects [2].GetComponent<Text> ().text = "$ " + mS_.GetMoney (patchPrice);
		//SLIDER
		aPS_.patchProzente = (int)GUI_Patch_Objects [3].GetComponent <Slider> ().value;

	}

	public virtual int SetPatch (int roomID, int gameID)
	{

		//GENERATE PATCH
		GameObject patch = (GameObject)Instantiate (mS_.prefabs [21], new Vector3 (0, 0, 0), Quaternion.identity);
		// A new active patch prefab is created at the origin and given its game and room before
		// Init runs.
		aktivePatchScript aPS_ = (aktivePatchScript)patch.GetComponent (typeof(aktivePatchScript));
		aPS_.gameID = gameID;
		aPS_.roomID = roomID;
		aPS_.Init ();

		//ATTACH TO ROOM
		GameObject roomObj = GameObject.Find ("ROOM_" + roomID);
		// The patch is linked to its room only if an object named "ROOM_" plus the room ID exists.
		// The ID is returned either way.
		if (roomObj) {
			roomScript rS_ = (roomScript)roomObj.GetComponent (typeof(roomScript));
			if (rS_) {
				rS_.patch = patch;
				rS_.apS_ = aPS_;
				rS_.patchID = aPS_.ID;
			}
		}

		// The returned ID is read after Init, which the room link also uses.
		return aPS_.ID;
	}

	public virtual void GUI_NewGame_SelectLokalisierung_Init ()
	{

		//OBJEKTE ENTFERNEN
		mS_.sS_.RemoveAllChilds (GUI_NewGame_SelectLokalisierung_Objects [0]);


		GameObject[] games = null;
		games = GameObject.FindGameObjectsWithTag ("Game");

		//ERSTELLE ITEMS
		foreach (GameObject go in games) {

			gameScript gS_ = (gameScript)go.GetComponent (typeof(gameScript));

			// Lists the player's released, on-sale, non-budget, non-bundle games that support
			// fewer languages than mS_.anzSprachen.
			if (gS_.playerGame == true && gS_.veroeffentlicht == true && gS_.verkaufEnde != true && gS_.budgetGame != true && gS_.bundle != true && gS_.GetSprachen () < mS_.anzSprachen) {
			
				GameObject itemClone = Instantiate (mS_.prefabsGUI [32]);
				itemLoka template = (itemLoka)itemClone.GetComponent (typeof(itemLoka));
				template.gS_ = gS_;
				itemClone.transform.SetParent (GUI_NewGame_SelectLokalisierung_Objects [0].transform, false);

				//NAME
				itemClone.transform.FindChild ("Text_Name").GetComponent<Text> ().text = gS_.gameName;
				//SPRACHEN
				Color col = new Color (0.4f, 0.4f, 0.4f, 0.3f);
				// Languages 0 to 9 map to icons Image_S1 to Image_S10; each language the game
				// lacks is dimmed to translucent grey.
				if (!gS_.sprache [0])
					itemClone.transform.FindChild ("Image_S1").GetComponent<Image> ().color = col;
				if (!gS_.sprache [1])
					itemClone.transform.FindChild ("Image_S2").GetComponent<Image> ().color = col;
				if (!gS_.sprache [2])
					itemClone.transform.FindChild ("Image_S3").GetComponent<Image> ().color = col;
				if (!gS_.sprache [3])
					itemClone.transform.FindChild ("Image_S4").GetComponent<Image> ().color = col;
				if (!gS_.sprache [4])
					itemClone.transform.FindChild ("Image_S5").GetComponent<Image> ().color = col;
				if (!gS_.sprache [5])
					itemClone.transform.FindChild ("Image_S6").GetComponent<Image> ().color = col;
				if (!gS_.sprache [6])
					itemClone.transform.FindChild ("Image_S7").GetComponent<Image> ().color = col;
				if (!gS_.sprache [7])
					itemClone.transform.FindChild ("Image_S8").GetComponent<Image> ().color = col;
				if (!gS_.sprache [8])
					itemClone.transform.FindChild ("Image_S9").GetComponent<Image> ().color = col;
				if (!gS_.sprache [9])
					itemClone.transform.FindChild ("Image_S10").GetComponent<Image> ().color = col;
			}

		}

		//DELAY
		StartCoroutine (mS_.NoEntry (GUI_NewGame_SelectLokalisierung_Objects [0]));

	}

	public virtual void GUI_NewGame_SelectLokalisierung (string button)
	{

		// CANCEL clears the list and returns to menu state 200, the same state the patch picker
		// returns to.
		switch (button) {
		case "CANCEL":
			mS_.sS_.RemoveAllChilds (GUI_NewGame_SelectLokalisierung_Objects [0]);
			mS_.menuState = 200;
			break;
		}

	}

}
