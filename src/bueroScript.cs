/*
 * Drives the office menu panels for publishing offers, the bank and bankruptcy, engine purchase,
 * features, game lists and removal, licences, dev kits, copy protection, room demolition, contract
 * and project cancellation, budget re-releases and bundles. Each panel has a public GameObject
 * array wired in the Inspector, an Init method that clears a list container and fills it with
 * prefab rows from mS_.prefabsGUI, and a handler that takes a button string, sets mS_.menuState
 * and often rebuilds the list. Sort filters and current selections are fields shared between these
 * handlers and the confirmation dialogs. Start must run before any handler, since every handler
 * goes through mS_, tS_ or lS_.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class bueroScript: MonoBehaviour {
	/// <summary>
	/// Central game state reached by every handler (money, loan, menuState, prefabs, sprite tables,
	/// licence and copy-protection arrays); it stays null until Start fetches it from the same
	/// GameObject.
	/// </summary>
	private mainScript mS_;
	private textScript tS_;
	private logicScript lS_;

	private int kreditSize = 250000;

	/// <summary>
	/// Vertical positions that Update eases toward mid-screen while the matching mS_ counters are
	/// positive.
	/// </summary>
	private float ngg_posY;
	private float sg_posY;

	/// <summary>
	/// Sort key for the publishing offer list: 0 total rating, 1 publisher share, 2 main genre, 3
	/// development cost; set by the sort buttons in GUI_PublishingAngebote_Liste.
	/// </summary>
	private int filterPubAngebot = 0;
	/// <summary>
	/// Element 0 is the list container; elements 1 to 4 are the sort buttons in the same order as
	/// the filterPubAngebot values.
	/// </summary>
	public GameObject[] GUI_PublishingAngebote_Liste_Objects;


	/// <summary>
	/// All three components are looked up on this GameObject, so they must be attached alongside
	/// this script or the handlers fail on first use.
	/// </summary>
	public void Start () {

		mS_ = GetComponent<mainScript>();
		tS_ = GetComponent<textScript>();
		lS_ = GetComponent<logicScript>();

	}

	public void Update () {

		// Lerp with factor 0.2 covers a fifth of the remaining distance each frame, so the speed
		// depends on frame rate; with a 1080-pixel screen the target is 500, and starting from 0
		// the value goes 100, 180, 244 and so on.
		if (mS_.showNichtGenugGeld > 0) {	ngg_posY = Mathf.Lerp(ngg_posY, Screen.height * 0.5f - 40, 0.2f);	}
		if (mS_.showSpielGespeichert > 0) {	sg_posY = Mathf.Lerp(sg_posY, Screen.height * 0.5f - 40, 0.2f);	}

	}


	/// <summary>
	/// Lists finished, unpublished, non-player games not waiting for completion, ordered by the
	/// active sort key from high to low. The key values are collected and sorted first; then for
	/// each distinct value the games are scanned again and every game with that value is appended,
	/// so ties keep the order FindGameObjectsWithTag returned.
	/// </summary>
	public void GUI_PublishingAngebote_Liste_Init () {
		mS_.sS_.RemoveAllChilds (GUI_PublishingAngebote_Liste_Objects[0]);

		GameObject[] games = GameObject.FindGameObjectsWithTag("Game");
		List<double> arr = new List<double>();
		foreach (GameObject nGame in games) {
			gameScript nGameS = nGame.GetComponent<gameScript>();
			// This eligibility test must stay identical to the one in the second scan, or games
			// would be counted here but never listed, or listed without being counted.
			if (!nGameS.playerGame && !nGameS.veroeffentlicht && nGameS.fertig == true && !nGameS.warteAufAbschluss) {
				switch (filterPubAngebot) {
					case 0:	arr.Add(nGameS.wertungGesamt);		break;
					case 1:	arr.Add(nGameS.publisherAnteil);		break;
					case 2:	arr.Add(nGameS.maingenre);		break;
					case 3:	arr.Add(nGameS.devKosten);		break;
				}
			}
		}
		// Sort then Reverse gives descending order, so the highest key comes first.
		arr.Sort();
		arr.Reverse();

		//sort list
		List<gameScript> offers = new List<gameScript>();
		double lastVal = -1;
		foreach (double val in arr) {
			// Sorting puts equal values next to each other, and this check runs the inner scan
			// only once per distinct value; for ratings 80, 80, 60, the first 80 adds both
			// matching games, the second 80 is skipped, and 60 adds its game, so no game appears
			// twice.
			if (lastVal != val) {
				foreach (GameObject game2 in games) {
					gameScript gS2 = game2.GetComponent<gameScript>();
					if (!gS2.playerGame && !gS2.veroeffentlicht && gS2.fertig == true && !gS2.warteAufAbschluss) {
						switch (filterPubAngebot) {
							case 0:	if (gS2.wertungGesamt == val)	offers.Add(gS2);		break;
							case 1:	if (gS2.publisherAnteil == val)	offers.Add(gS2);		break;
							case 2:	if (gS2.maingenre == val)		offers.Add(gS2);		break;
							case 3:	if (gS2.devKosten == val)		offers.Add(gS2);		break;
						}
					}
				}
			}
			lastVal = val;
		}

		//prepare list
		gameScript gameS;
		foreach (gameScript oGame in offers) {
			gameS = oGame;

			if (gameS && gameS.tag == "Game") {
				GameObject go = Instantiate(mS_.prefabsGUI[26]);
				go.transform.SetParent(GUI_PublishingAngebote_Liste_Objects[0].transform, false);
				itemPublishingAngebot itS = go.GetComponent<itemPublishingAngebot>();
				itS.gS_ = gameS;


				go.transform.FindChild("Text_Name").GetComponent<Text>().text = gameS.gameName;
				go.transform.FindChild("Text_Anteil_Num").GetComponent<Text>().text = gameS.publisherAnteil + "%";
				go.transform.FindChild("Text_Datum").GetComponent<Text>().text = mS_.GetDatum(gameS.jahr,gameS.monat,gameS.woche);
				go.transform.FindChild("Image_Screen").GetComponent<Image>().sprite = gameS.GetScreenshot();
				go.transform.FindChild("Image_Logo").GetComponent<Image>().sprite = mS_.sS_.GetNpcLogo(gameS.npcID);

				// The guarantee is development cost times a difficulty factor (0.4, 0.8, 1.2 or
				// 1.6), plus 35000, rounded down to a multiple of 500 by integer division. With
				// difficulty 0 and cost 12345: 4938 + 35000 = 39938, then 39938/500*500 = 39500. A
				// difficulty outside 0 to 3 leaves only the 35000 base.
				int garantie = 0;
				switch (mS_.schwierigkeit) {
					case 0:	garantie = (int)(gameS.devKosten * 0.4f);	break;
					case 1:	garantie = (int)(gameS.devKosten * 0.8f);	break;
					case 2:	garantie = (int)(gameS.devKosten * 1.2f);	break;
					case 3:	garantie = (int)(gameS.devKosten * 1.6f);	break;
				}
				garantie += 35000;
				garantie = garantie/500 * 500;
				go.transform.FindChild("Text_Garantie_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(garantie);


				if (gameS.maingenre > -1) {
					go.transform.FindChild("Image_Genre").GetComponent<Image>().sprite = mS_.spriteGenres[gameS.maingenre];
				}
				if (gameS.subgenre > -1) {
					go.transform.FindChild("Image_Subgenre").GetComponent<Image>().sprite = mS_.spriteGenres[gameS.subgenre];
				} else {
					go.transform.FindChild("Image_Subgenre").gameObject.SetActive(false);
				}


				// A game that has no rating yet is reviewed here before the star count is taken,
				// which also changes the game's stored rating.
				if(gameS.wertungGesamt <= 0)		gameS.CalcReview();

				// One star per full 18 rating points, truncated; a rating of 75 gives 4, which
				// activates S1 to S4.
				int wg = (int)(gameS.wertungGesamt/18);
				for (int i=0; i < wg; i++) {
					go.transform.FindChild("S"+(i+1)).gameObject.SetActive(true);
				}
			}
		}
		StartCoroutine( mS_.NoEntry(GUI_PublishingAngebote_Liste_Objects[0]) );
	}

	/// <summary>
	/// Sort commands store the key and rebuild the list; CANCEL clears the list and returns to menu
	/// state 0.
	/// </summary>
	public void GUI_PublishingAngebote_Liste (string button) {
		switch(button) {
			case "QUALI":
				filterPubAngebot = 0;
				GUI_PublishingAngebote_Liste_Init();
			break;
			case "GEWINN":
				filterPubAngebot = 1;
				GUI_PublishingAngebote_Liste_Init();
			break;
			case "GENRE":
				filterPubAngebot = 2;
				GUI_PublishingAngebote_Liste_Init();
			break;
			case "GARANTIE":
				filterPubAngebot = 3;
				GUI_PublishingAngebote_Liste_Init();
			break;
			case "CANCEL":
				mS_.sS_.RemoveAllChilds (GUI_PublishingAngebote_Liste_Objects[0]);
				mS_.menuState = 0;
			break;
		}
		// These steps run for every command, including CANCEL: all four sort buttons are enabled,
		// then the one matching the current key is disabled so the active sort is visible.
		GUI_PublishingAngebote_Liste_Objects[1].GetComponent<Button>().interactable = true;
		GUI_PublishingAngebote_Liste_Objects[2].GetComponent<Button>().interactable = true;
		GUI_PublishingAngebote_Liste_Objects[3].GetComponent<Button>().interactable = true;
		GUI_PublishingAngebote_Liste_Objects[4].GetComponent<Button>().interactable = true;

		if (filterPubAngebot == 0)	GUI_PublishingAngebote_Liste_Objects[1].GetComponent<Button>().interactable = false;
		if (filterPubAngebot == 1)	GUI_PublishingAngebote_Liste_Objects[2].GetComponent<Button>().interactable = false;
		if (filterPubAngebot == 2)	GUI_PublishingAngebote_Liste_Objects[3].GetComponent<Button>().interactable = false;
		if (filterPubAngebot == 3)	GUI_PublishingAngebote_Liste_Objects[4].GetComponent<Button>().interactable = false;

	}

	public GameObject[] GUI_Bankkrott_Objects;
	/// <summary>
	/// Takes a button string; an empty string only refreshes the share button. The button is
	/// enabled when at least one NPC company still has aktien above zero.
	/// </summary>
	public void GUI_Bankkrott (string button) {
		bool show = false;
		GameObject[] npcs = GameObject.FindGameObjectsWithTag("NPC");
		foreach (GameObject nNpc in npcs) {
			npcScript nNpcS = nNpc.GetComponent<npcScript>();
			if (nNpcS.aktien > 0) {
				show = true;
				break;
			}
		}

		// The search above stops at the first NPC with aktien, since one is enough to enable the
		// button.
		if (show == true)		GUI_Bankkrott_Objects[0].GetComponent<Button>().interactable = true;
		else						GUI_Bankkrott_Objects[0].GetComponent<Button>().interactable = false;

		switch(button) {
			case "KREDIT":mS_.menuState = 133;break;
			case "AKTIEN":AktienAbstossen();break;
			case "BEENDEN":
			mS_.menuState = 135;
			break;
		}
	}

	/// <summary>
	/// Runs only while money is at or below -500000. Each NPC gets up to four passes; each pass
	/// that finds aktien left credits a quarter of firmenwert, takes 25 from aktien and clears
	/// closed. It returns to menu state 0 as soon as money climbs above -500000, so no more is sold
	/// than needed.
	/// </summary>
	public void AktienAbstossen () {
		if (mS_.money > -500000) return;
		GameObject[] npcs = GameObject.FindGameObjectsWithTag("NPC");
		foreach (GameObject nNpc in npcs) {
			npcScript nNpcS = nNpc.GetComponent<npcScript>();
			// Four passes of 25 cover a holding of 100 for one NPC before the loop moves on to the
			// next.
			for (int i=0; i < 4; i++) {
				if (nNpcS.aktien > 0) {
					int aktienWert = (int)(nNpcS.firmenwert * 0.25f);
					mS_.AddMoney (3, aktienWert);
					nNpcS.aktien -= 25;
					nNpcS.closed = false;
					if (mS_.money > -500000) {
						mS_.menuState = 0;
						return;
					}
				}
			}
		}
	}

    /// <summary>
    /// Repays the loan; -1 means repay the whole outstanding amount.
    /// </summary>
    public void BankAbzahlen(int i) {
        if (i == -1)    i = mS_.kredit;
		// A request above the outstanding loan is cut down to the loan, so kredit never drops
		// below zero here; with kredit 100000 and a request of 150000, only 100000 is repaid.
		if (mS_.kredit - i < 0)    i = mS_.kredit;

        // Nothing is paid unless the full, cut-down amount is available in cash; there is no
        // partial repayment.
        if (mS_.money >= i) {
            mS_.money -= i;
            mS_.kredit -= i;
        }
    }

    /// <summary>
    /// Takes out a loan; -1 asks for the full limit. The amount is cut to the room left under
    /// kreditLimit, so with a limit of 250000 and 200000 already borrowed, -1 yields 50000. Cash
    /// and loan rise by the same amount.
    /// </summary>
    public void BankAufnehmen(int i) {
        if (i == -1)    i = mS_.kreditLimit;
        // Compares the new total with the limit, not the request alone, so kredit + i stays at or
        // below kreditLimit.
        if (mS_.kredit + i > mS_.kreditLimit)    i = mS_.kreditLimit - mS_.kredit;

        mS_.money += i;
        mS_.kredit += i;
    }

	public GameObject[] GUI_Bank_Objects;
	/// <summary>
	/// CANCEL returns to whichever screen opened the bank: 133 to 0, 158 to 34, 166 to 29, 176 to
	/// 119, 273 to 219. None of the target states appears as a source later in the chain, so only
	/// one mapping applies per call.
	/// </summary>
	public void GUI_Bank (string button) {
		switch(button) {
			case "CANCEL":
				if (mS_.menuState == 133)	mS_.menuState = 0;
				if (mS_.menuState == 158)	mS_.menuState = 34;
				if (mS_.menuState == 166)	mS_.menuState = 29;
				if (mS_.menuState == 176)	mS_.menuState = 119;
				if (mS_.menuState == 273)	mS_.menuState = 219;
			break;
		}

		// A non-empty command only acts; the empty string refreshes the limit, the loan and the
		// interest from lS_.GetZinsen.
		if (button.Length > 0) return;

		GUI_Bank_Objects[0].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.kreditLimit);
		GUI_Bank_Objects[1].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.kredit);
		GUI_Bank_Objects[2].GetComponent<Text>().text = "$ " + mS_.GetMoney(lS_.GetZinsen());
	}

	public GameObject[] GUI_EngineShowSpiele_Objects;
	[HideInInspector]
	public engineScript selectedEngineScript;
	[HideInInspector]
	public string amountString = "10000";
	private int amount;
	/// <summary>
	/// Lists published games built on selectedEngineScript, newest release year first, numbered in
	/// display order. It uses the same distinct-value scan as the offer list, with the year as key;
	/// a year shared by several games adds them all in one inner scan.
	/// </summary>
	public void GUI_EngineShowSpiele_Init () {
		List<int> arr = null;
		GameObject[] games = null;
		gameScript gS = null;

		int nr = 0;

		mS_.sS_.RemoveAllChilds (GUI_EngineShowSpiele_Objects[0]);

		arr = new List<int>();
		games = GameObject.FindGameObjectsWithTag("Game");
		foreach (GameObject nGame in games) {
			gS = nGame.GetComponent<gameScript>();
			if (gS.veroeffentlicht == true && gS.engine == selectedEngineScript.ID)	arr.Add(gS.jahr);
		}
		arr.Sort();
		arr.Reverse();

		//sort list
		int lastVal = -1;
		// lastVal is set after each value, so only the first of a run of equal years triggers the
		// scan.
		foreach (int val in arr) {
			if (lastVal != val) {
				foreach (GameObject nGame2 in games) {
					gameScript gS2 = nGame2.GetComponent<gameScript>();
					if (gS2.engine == selectedEngineScript.ID && gS2.veroeffentlicht == true && gS2.jahr == val) {
						nr += 1;

						GameObject go = Instantiate(mS_.prefabsGUI[6]);
						go.transform.SetParent(GUI_EngineShowSpiele_Objects[0].transform, false);
						allTimeButton scr = go.GetComponent<allTimeButton>();
						scr.gS_ = gS2;

						scr.objects[0].GetComponent<Text>().text = nr + ".";
						scr.objects[1].GetComponent<Text>().text = gS2.gameName;
						scr.objects[2].GetComponent<Text>().text = mS_.GetMoney(gS2.verkauftInsgesamt);
						if(gS2.playerGame == true) scr.objects[1].GetComponent<Text>().color = Color.blue;
						// Badges are destroyed rather than hidden when they do not apply: object 3
						// when the game has an npcID and is a player game, 5 for budget releases,
						// 4 for bundles, 6 for MMO add-ons.
						if(gS2.npcID != -1 && gS2.playerGame == true)	scr.objects[3].SetActive(true);
						else											Object.Destroy(scr.objects[3]);
						if(gS2.budgetGame == true)						scr.objects[5].SetActive(true);
						else											Object.Destroy(scr.objects[5]);
						if(gS2.bundle == true)							scr.objects[4].SetActive(true);
						else											Object.Destroy(scr.objects[4]);
						if(gS2.mmoAddon == true)						scr.objects[6].SetActive(true);
						else											Object.Destroy(scr.objects[6]);
					}
				}
			}
			lastVal = val;
		}
		StartCoroutine( mS_.NoEntry(GUI_EngineShowSpiele_Objects[0]) );
	}

	/// <summary>
	/// CANCEL returns to the engine detail state each list was opened from: 303 to 69, 304 to 81,
	/// 330 to 329. The title is refreshed for any command.
	/// </summary>
	public void GUI_EngineShowSpiele (string button) {
		switch(button) {
			case "CANCEL":
				if (mS_.menuState == 303)					mS_.menuState = 69;
				if (mS_.menuState == 304) 				mS_.menuState = 81;
				if (mS_.menuState == 330) 				mS_.menuState = 329;
			break;
		}

		GUI_EngineShowSpiele_Objects[1].GetComponent<Text>().text = selectedEngineScript.engineName;

	}


	public GameObject[] GUI_Engine_Features_Objects;
	/// <summary>
	/// Rebuilds the feature list of selectedEngineScript in three passes over all features, one per
	/// features_typ value 0, 1 and 2, so the rows come out grouped by type, each with its own type
	/// icon. The toggle and name field are loaded from the engine first; the name is editable only
	/// for the player's own engines.
	/// </summary>
	public void GUI_Engine_Features_Init () {
		mS_.sS_.RemoveAllChilds (GUI_Engine_Features_Objects[9]);

		engineScript eS = selectedEngineScript;

		GUI_Engine_Features_Objects[7].GetComponent<Toggle>().isOn = eS.engineVerkaufen;
		GUI_Engine_Features_Objects[14].GetComponent<InputField>().interactable = eS.eigenproduktion;
		GUI_Engine_Features_Objects[14].GetComponent<InputField>().text = eS.engineName;

		GameObject go;
		tooltipScript ts;

		//global features
		int i = 0;
		// A feature is listed only when both its type matches this pass and the engine has it.
		for (i=0;i<mS_.anzFeatures;i++) {
			if (mS_.features_typ[i] == 0 && eS.features[i] == true) {
				go = Instantiate(mS_.prefabsGUI[23]);
				go.transform.SetParent(GUI_Engine_Features_Objects[9].transform, false);
				go.transform.FindChild("Image").GetComponent<Image>().sprite = mS_.spriteFeatures[i];
				go.transform.FindChild("Image_Typ").GetComponent<Image>().sprite = mS_.brS_.spriteRooms[14];
				go.transform.FindChild("Text").GetComponent<Text>().text = tS_.features[i];

				ts = go.GetComponent<tooltipScript>();
				ts.c = tS_.hints_features[i];
			}
		}

		//gameplay features
		i = 0;
		for (i=0;i<mS_.anzFeatures;i++) {
			if (mS_.features_typ[i] == 1 && eS.features[i] == true) {
				go = Instantiate(mS_.prefabsGUI[23]);
				go.transform.SetParent(GUI_Engine_Features_Objects[9].transform, false);
				go.transform.FindChild("Image").GetComponent<Image>().sprite = mS_.spriteFeatures[i];
				go.transform.FindChild("Image_Typ").GetComponent<Image>().sprite = mS_.bmpSprites[169];
				go.transform.FindChild("Text").GetComponent<Text>().text = tS_.features[i];

				ts = go.GetComponent<tooltipScript>();
				ts.c = tS_.hints_features[i];
			}
		}

		//design features
		i = 0;
		for (i=0;i<mS_.anzFeatures;i++) {
			if (mS_.features_typ[i] == 2 && eS.features[i] == true) {
				go = Instantiate(mS_.prefabsGUI[23]);
				go.transform.SetParent(GUI_Engine_Features_Objects[9].transform, false);
				go.transform.FindChild("Image").GetComponent<Image>().sprite = mS_.spriteFeatures[i];
				go.transform.FindChild("Image_Typ").GetComponent<Image>().sprite = mS_.bmpSprites[195];
				go.transform.FindChild("Text").GetComponent<Text>().text = tS_.features[i];

				ts = go.GetComponent<tooltipScript>();
				ts.c = tS_.hints_features[i];
			}
		}
	}

	/// <summary>
	/// Engine detail handler. State 69 means it was opened from the buy list, 81 from statistics
	/// and 329 from the new-game buy list; CANCEL returns to the matching list and rebuilds it.
	/// </summary>
	public void GUI_Engine_Features (string button) {
		engineScript eS = selectedEngineScript;

		switch(button) {
			case "CANCEL":
				if (mS_.menuState == 69) {
					mS_.menuState = 68;
					GUI_Engine_kaufen_Init();
				}
				if (mS_.menuState == 81) {
					mS_.menuState = 62;
					mS_.sS_.GUI_Statistik_Engine_Init();
				}
				if (mS_.menuState == 329) {
					mS_.menuState = 328;
					mS_.sS_.GUI_Statistik_Engine_Init();
				}
			break;
			case "BUY":
				// On purchase the price is booked through AddMoney with category 13 and the engine
				// becomes owned; rebuilding the buy list then drops it, because that list skips
				// owned engines. Without enough money, Show_NGG is called and nothing changes.
				if (mS_.money >= eS.preis) {
					if (mS_.menuState == 69)		mS_.menuState = 68;
					if (mS_.menuState == 329)		mS_.menuState = 328;

					mS_.AddMoney (13, eS.preis);
					eS.imBesitz = true;
					GUI_Engine_kaufen_Init();
				} else {
					mS_.Show_NGG();
				}
			break;
			case "REMOVE":
				// Removal goes to confirmation (82) only when lS_ reports the engine unused;
				// otherwise state 86.
				if (!mS_.lS_.CheckIsEngineInUse (eS.ID)) {    	mS_.menuState = 82;   }
				else{                                           mS_.menuState = 86;   }
			break;
			case "SETTINGS":
				mS_.sS_.Engine_Settings_Init();
				mS_.menuState = 218;
			break;
			case "GAMES":
				GUI_EngineShowSpiele_Init ();
				if (mS_.menuState == 69) 	mS_.menuState = 303;
				if (mS_.menuState == 81) 	mS_.menuState = 304;
				if (mS_.menuState == 329)	mS_.menuState = 330;
			break;
		}


		GUI_Engine_Features_Objects[0].GetComponent<Text>().text = string.Empty;
		GUI_Engine_Features_Objects[1].GetComponent<Text>().text = tS_.genres[eS.genre];
		GUI_Engine_Features_Objects[12].GetComponent<Image>().sprite = mS_.spriteGenres[eS.genre];
		GUI_Engine_Features_Objects[2].GetComponent<Text>().text = "$" + mS_.GetMoney(eS.einnahmen);
		GUI_Engine_Features_Objects[3].GetComponent<Text>().text = "$" + mS_.GetMoney(eS.preis);
		GUI_Engine_Features_Objects[4].GetComponent<Text>().text = mS_.GetMoney(Mathf.RoundToInt(eS.lizenzabgaben)) + "%";
		GUI_Engine_Features_Objects[5].GetComponent<Text>().text = mS_.GetMoney(eS.anzahlLizenz);
		GUI_Engine_Features_Objects[6].GetComponent<Text>().text = eS.AmountFeatures().ToString();

			// This uses menuState after the switch has run: the buy contexts show object 10 and
			// hide 7, 8 and 11; all others do the reverse.
			if (mS_.menuState == 69 || mS_.menuState == 329) {
				GUI_Engine_Features_Objects[10].SetActive(true);
				GUI_Engine_Features_Objects[8].SetActive(false);
				GUI_Engine_Features_Objects[11].SetActive(false);
				GUI_Engine_Features_Objects[7].SetActive(false);
			} else {
				GUI_Engine_Features_Objects[10].SetActive(false);
				GUI_Engine_Features_Objects[8].SetActive(true);
				GUI_Engine_Features_Objects[11].SetActive(true);
				GUI_Engine_Features_Objects[7].SetActive(true);
			}

		// The typed engine name is written back only for own engines in the statistics context
		// (81), so the edit is committed on the next call of this handler.
		if (eS.eigenproduktion == true && mS_.menuState == 81) {
			eS.engineName = GUI_Engine_Features_Objects[14].GetComponent<InputField>().text;
		}

		// For licensed engines the sell toggle and buttons 8 and 11 are locked, and the toggle
		// value is not read back; for own engines engineVerkaufen follows the toggle on each call.
		// Button 13 is enabled either way.
		if (!eS.eigenproduktion) {
			GUI_Engine_Features_Objects[7].GetComponent<Toggle>().interactable = false;

			GUI_Engine_Features_Objects[8].GetComponent<Button>().interactable = false;
			GUI_Engine_Features_Objects[11].GetComponent<Button>().interactable = false;
			GUI_Engine_Features_Objects[13].GetComponent<Button>().interactable = true;
		} else {
			GUI_Engine_Features_Objects[7].GetComponent<Toggle>().interactable = true;

			GUI_Engine_Features_Objects[8].GetComponent<Button>().interactable = true;
			GUI_Engine_Features_Objects[11].GetComponent<Button>().interactable = true;
			GUI_Engine_Features_Objects[13].GetComponent<Button>().interactable = true;

			eS.engineVerkaufen = GUI_Engine_Features_Objects[7].GetComponent<Toggle>().isOn;
		}

	}

	public GameObject[] GUI_Wirklich_Engine_loeschen_Objects;
	/// <summary>
	/// Delete confirmation. It does nothing without a selected engine or a scene object named
	/// ENGINE_ followed by its ID.
	/// </summary>
	public void GUI_Wirklich_Engine_loeschen (string button) {
		if(!selectedEngineScript)		return;

		GameObject go = GameObject.Find("ENGINE_"+ selectedEngineScript.ID);
		if(!go)		return;

		GUI_Wirklich_Engine_loeschen_Objects[0].GetComponent<Text>().text = selectedEngineScript.engineName;
		switch(button) {
			case "JA":
				mS_.menuState = 62;
				DeleteEngineFormGames (selectedEngineScript.ID);
				// Object.Destroy completes only at the end of the frame, so the tag is cleared
				// first; otherwise the statistics list rebuilt just below would still find the
				// engine by tag.
				go.tag = "Untagged";
				Object.Destroy(go);
				mS_.sS_.GUI_Statistik_Engine_Init();
			break;
			case "NEIN":
				mS_.menuState = 81;
			break;
		}
	}

	/// <summary>
	/// Every game built on engine id is moved to engine 0, which the buy list treats as the
	/// platform default engine, and its engine fee is reset to 0.
	/// </summary>
	public void DeleteEngineFormGames (int id) {
		GameObject[] games = null;
		games = GameObject.FindGameObjectsWithTag("Game");
		foreach (GameObject nGame in games) {
			gameScript gS = nGame.GetComponent<gameScript>();
			if (gS.engine == id) {
				gS.engine = 0;
				gS.engineabgabe = 0;
			}
		}
	}

	private int filterEngine;
	public GameObject[] GUI_Engine_kaufen_Objects;
	/// <summary>
	/// Lists engines the player can buy (not ID 0, not own developments, not already owned), sorted
	/// from high to low by filterEngine: 0 price, 1 feature count, 2 genre. The skip tests in both
	/// passes must match, as in the offer list.
	/// </summary>
	public void GUI_Engine_kaufen_Init () {
		mS_.sS_.RemoveAllChilds (GUI_Engine_kaufen_Objects[0]);

		List<engineScript> arr = new List<engineScript>();
		GameObject[] engines = null;
		engines = GameObject.FindGameObjectsWithTag("Engine");

		engineScript eS;
		List<int> elist = new List<int>();
		foreach (GameObject eng in engines) {
			eS = eng.GetComponent<engineScript>();
			if(eS.ID == 0)	continue;//Platform Default Engine
			if(eS.eigenproduktion)	continue;//Eigenentwicklungen
			if(eS.imBesitz)	continue;//schon gekauft

			switch (filterEngine) {
				case 0:		elist.Add(eS.preis);	break;
				case 1:		elist.Add(eS.AmountFeatures());	break;
				case 2:		elist.Add(eS.genre);			break;
			}
		}
		elist.Sort();
		elist.Reverse();

		//sort list
		int lastVal = -1;
		// Equal keys are adjacent after sorting, so the inner scan runs once per distinct value
		// and no engine is added twice.
		foreach (int val in elist) {
			if (lastVal != val) {
				foreach (GameObject eng2 in engines) {
					engineScript eS2 = eng2.GetComponent<engineScript>();
					if(eS2.ID == 0)	continue;//Platform Default Engine
					if(eS2.eigenproduktion)	continue;//Eigenentwicklungen
					if(eS2.imBesitz)	continue;//schon gekauft

					switch (filterEngine) {
						case 0:		if(eS2.preis == val) arr.Add(eS2);				break;
						case 1:		if(eS2.AmountFeatures() == val) arr.Add(eS2);	break;
						case 2:		if(eS2.genre == val) arr.Add(eS2);			break;
					}
				}
			}
			lastVal = val;
		}

		//prepare list
		foreach (engineScript oEngine in arr) {
			eS = oEngine;

			GameObject go = Instantiate(mS_.prefabsGUI[21]);
			go.transform.SetParent(GUI_Engine_kaufen_Objects[0].transform, false);
			engineButton itS = go.GetComponent<engineButton>();
			itS.eS_ = eS;

			go.transform.FindChild("Text_Name").GetComponent<Text>().text = eS.engineName;
			go.transform.FindChild("Text_Preis_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(eS.preis);
			go.transform.FindChild("Text_Gewinn_Num").GetComponent<Text>().text = eS.lizenzabgaben + " %";
			go.transform.FindChild("Text_Features_Num").GetComponent<Text>().text = eS.AmountFeatures().ToString();
			go.transform.FindChild("Text_Genre").GetComponent<Text>().text = tS_.genres[eS.genre];
			if (eS.eigenproduktion == true)		go.transform.FindChild("Image_Eigenentwicklung").gameObject.SetActive(true);
		}
		StartCoroutine (mS_.NoEntry(GUI_Engine_kaufen_Objects[0]));
	}

	/// <summary>
	/// CANCEL leaves state 68 for 0, or state 328 for the new-game engine step 7, whose list it
	/// rebuilds. The sort buttons are then reset so only the active sort's button is disabled.
	/// </summary>
	public void GUI_Engine_kaufen (string button) {
		switch(button) {
			case "CANCEL":
				mS_.sS_.RemoveAllChilds (GUI_Engine_kaufen_Objects[0]);
				if (mS_.menuState == 68)		mS_.menuState = 0;
				if (mS_.menuState == 328) {
					mS_.menuState = 7;
					mS_.ngS_.GUI_NewGame_Engine_Init();
				}
			break;
			case "PREIS":
				filterEngine = 0;
				GUI_Engine_kaufen_Init();
			break;
			case "FEATURES":
				filterEngine = 1;
				GUI_Engine_kaufen_Init();
			break;
			case "GENRE":
				filterEngine = 2;
				GUI_Engine_kaufen_Init();
			break;
		}
		GUI_Engine_kaufen_Objects[1].GetComponent<Button>().interactable = true;
		GUI_Engine_kaufen_Objects[2].GetComponent<Button>().interactable = true;
		GUI_Engine_kaufen_Objects[3].GetComponent<Button>().interactable = true;
		if (filterEngine == 0)	GUI_Engine_kaufen_Objects[1].GetComponent<Button>().interactable = false;
		if (filterEngine == 1)	GUI_Engine_kaufen_Objects[2].GetComponent<Button>().interactable = false;
		if (filterEngine == 2)	GUI_Engine_kaufen_Objects[3].GetComponent<Button>().interactable = false;
	}

	/// <summary>
	/// Licence menu: BUY opens the purchase list (17), SELL the sell list (154), each rebuilt on
	/// entry.
	/// </summary>
	public void GUI_Lizenz_Menue (string button) {
		switch (button) {
			case "BUY":
				mS_.menuState = 17;
				GUI_Lizenz_erwerben_Init ();
			break;
			case "SELL":
				mS_.menuState = 154;
				GUI_Lizenz_verkaufen_Init ();
			break;
		}
	}

	/// <summary>
	/// Index into the licence arrays for the confirmation dialogs; -1 means no selection. The
	/// confirm handlers index arrays with it, so it must be valid whenever they are called.
	/// </summary>
	[HideInInspector]
	public int selectedLizenz = -1;
	public GameObject[] GUI_Lizenz_erwerben_Objects;
	/// <summary>
	/// Scans all 1000 licence slots and lists each one that has a name and is currently offered
	/// (lizenz_angebot above 0); the tS_ and mS_ licence arrays must hold at least 1000 entries.
	/// </summary>
	public void GUI_Lizenz_erwerben_Init () {
		int i = 0;
		mS_.sS_.RemoveAllChilds (GUI_Lizenz_erwerben_Objects[0]);

		for (i = 0; i < 1000; i++) {
			if (tS_.lizenz[i].Length > 0 && mS_.lizenz_angebot[i] > 0) {
				GameObject go = Instantiate(mS_.prefabsGUI[24]);
				go.transform.SetParent(GUI_Lizenz_erwerben_Objects[0].transform, false);
				itemLizenz scr = go.GetComponent<itemLizenz>();
				scr.lizenzID = i;


				go.transform.FindChild("Text_Name").GetComponent<Text>().text = tS_.lizenz[i];
				go.transform.FindChild("Text_Preis_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(mS_.lizenz_preis[i]);
				go.transform.FindChild("Text_Games_Num").GetComponent<Text>().text = mS_.lizenz_spielanzahl[i].ToString();
				// Popularity is read as 0 to 100 and scaled to a 0 to 1 fill; 75 fills three
				// quarters.
				go.transform.FindChild("Image_Beliebtheit").GetComponent<Image>().fillAmount = mS_.lizenz_beliebtheit[i] * 0.01f;
				go.transform.FindChild("Text_Beliebtheit_Num").GetComponent<Text>().text = mS_.lizenz_beliebtheit[i].ToString();
				go.transform.FindChild("Image_Logo").GetComponent<Image>().sprite = GetLizenzBMP (mS_.lizenz_art[i]);
			}
		}
		StartCoroutine (mS_.NoEntry(GUI_Lizenz_erwerben_Objects[0]));
	}

	/// <summary>
	/// CANCEL returns to the licence menu (153) from state 17, or to new-game step 11 from state
	/// 105, rebuilding that list.
	/// </summary>
	public void GUI_Lizenz_erwerben (string button) {
		switch (button) {
			case "CANCEL":
				mS_.sS_.RemoveAllChilds (GUI_Lizenz_erwerben_Objects[0]);
				if (mS_.menuState == 17)		mS_.menuState = 153;
				if (mS_.menuState == 105) {
					mS_.menuState = 11;
					mS_.ngS_.GUI_NewGame_Lizenz_Init();
				}
			break;
		}
	}

	/// <summary>
	/// Maps licence art 0 to 3 onto four logo sprites; any other value returns null, which leaves
	/// the Image without a sprite.
	/// </summary>
	public Sprite GetLizenzBMP (int i) {
		switch (i) {
			case 0:	return mS_.bmpSprites[206];
			case 1:	return mS_.bmpSprites[207];
			case 2:	return mS_.bmpSprites[208];
			case 3:	return mS_.bmpSprites[209];
		}
		return null;
	}

	public GameObject[] GUI_Lizenz_verkaufen_Objects;
	/// <summary>
	/// Lists licences the player holds: slots with a name and lizenz above 0.
	/// </summary>
	public void GUI_Lizenz_verkaufen_Init () {
		int i = 0;
		mS_.sS_.RemoveAllChilds (GUI_Lizenz_verkaufen_Objects[0]);

		for (i = 0; i < 1000; i++) {
			if (tS_.lizenz[i].Length > 0 && mS_.lizenz[i] > 0) {
				GameObject go = Instantiate(mS_.prefabsGUI[24]);
				go.transform.SetParent(GUI_Lizenz_verkaufen_Objects[0].transform, false);
				itemLizenz scr = go.GetComponent<itemLizenz>();
				scr.lizenzID = i;

				go.transform.FindChild("Text_Name").GetComponent<Text>().text = tS_.lizenz[i];
				go.transform.FindChild("Text_Preis_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(mS_.lizenz_preis[i]);
				// Unlike the purchase list, the games figure here is lizenz[i], the remaining
				// number of uses, which a purchase sets to lizenz_spielanzahl.
				go.transform.FindChild("Text_Games_Num").GetComponent<Text>().text = mS_.lizenz[i].ToString();
				go.transform.FindChild("Image_Beliebtheit").GetComponent<Image>().fillAmount = mS_.lizenz_beliebtheit[i] * 0.01f;
				go.transform.FindChild("Text_Beliebtheit_Num").GetComponent<Text>().text = mS_.lizenz_beliebtheit[i].ToString();
				go.transform.FindChild("Image_Logo").GetComponent<Image>().sprite = GetLizenzBMP (mS_.lizenz_art[i]);
			}
		}
		StartCoroutine (mS_.NoEntry(GUI_Lizenz_verkaufen_Objects[0]));
	}

	public void GUI_Lizenz_verkaufen (string button) {
		switch (button) {
			case "CANCEL":
			mS_.sS_.RemoveAllChilds (GUI_Lizenz_verkaufen_Objects[0]);

			mS_.menuState = 153;
			break;
		}
	}

	private int filterPlatform;
	private bool devKitAusblenden;
	[HideInInspector]
	public platformScript selectedDevKitScript;
	public GameObject[] GUI_DevKit_erwerben_Objects;
	/// <summary>
	/// Lists dev kits not owned and not removed, sorted high to low by filterPlatform: 0 market
	/// share, 1 year, 2 kit price, 3 game count, using the same distinct-value scan as the other
	/// lists.
	/// </summary>
	public void GUI_DevKit_erwerben_Init () {
		int i = 0;
		mS_.sS_.RemoveAllChilds (GUI_DevKit_erwerben_Objects[0]);

		List<platformScript> arr = new List<platformScript>();
		GameObject[] platforms = null;
		platforms = GameObject.FindGameObjectsWithTag("Platform");

		platformScript oPlatform;
		List<double> plist = new List<double>();
		foreach (GameObject plat in platforms) {
			oPlatform = plat.GetComponent<platformScript>();
			// The same owned/removed test appears in the second scan and must stay identical to
			// it.
			if (!oPlatform.imBesitz && !oPlatform.removed) {
				switch (filterPlatform) {
					case 0:		plist.Add(oPlatform.marketshare);	break;
					case 1:		plist.Add(oPlatform.jahr);			break;
					case 2:		plist.Add(oPlatform.devKitPreis);	break;
					case 3:		plist.Add(oPlatform.games);			break;
				}
			}
		}
		plist.Sort();
		plist.Reverse();

		//sort list
		float lastVal = -1;
		foreach (double val in plist) {
			if (lastVal != val) {
				foreach (GameObject plat in platforms) {
					platformScript oPlatform2 = plat.GetComponent<platformScript>();
					if (!oPlatform2.imBesitz && !oPlatform2.removed) {
						switch (filterPlatform) {
							case 0:		if (oPlatform2.marketshare == val)	arr.Add(oPlatform2);	break;
							case 1:		if (oPlatform2.jahr == val)			arr.Add(oPlatform2);	break;
							case 2:		if (oPlatform2.devKitPreis == val)	arr.Add(oPlatform2);	break;
							case 3:		if (oPlatform2.games == val)			arr.Add(oPlatform2);	break;
						}
					}
				}
			}
			lastVal = (float)val;
		}
		//prepare list

		foreach (platformScript o in arr) {
			oPlatform = o;
			GameObject go = Instantiate(mS_.prefabsGUI[20]);
			DevKit_KaufenButton dkbScr = go.GetComponent<DevKit_KaufenButton>();
			dkbScr.pS_ = oPlatform;

			go.transform.SetParent(GUI_DevKit_erwerben_Objects[0].transform, false);
			go.transform.FindChild("Text_Name").GetComponent<Text>().text = oPlatform.platformName;
			go.transform.FindChild("Text_Preis_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(oPlatform.devKitPreis);
			go.transform.FindChild("Text_Datum_Num").GetComponent<Text>().text = mS_.GetDatum(oPlatform.jahr,oPlatform.monat,oPlatform.woche);
			go.transform.FindChild("Text_Games_Num").GetComponent<Text>().text = mS_.GetMoney(oPlatform.games);

			// The size icon comes from a block of sprites starting at 21, offset by maxSize; star
			// images Image_Star1 up to the platform's star count are switched on.
			go.transform.FindChild("Image_Size").GetComponent<Image>().sprite = mS_.bmpSprites[21 + oPlatform.maxSize];
			go.transform.FindChild("Image_Icon").GetComponent<Image>().sprite = oPlatform.pic_sprite;
			for(i=0;i<oPlatform.stars;i++) {
				go.transform.FindChild("Image_Star"+(i+1)).gameObject.SetActive(true);
			}

			go.transform.FindChild("Text_Markt_Num").GetComponent<Text>().text = mS_.Round(oPlatform.marketshare,1)+"%";

		}
		StartCoroutine (mS_.NoEntry(GUI_DevKit_erwerben_Objects[0]));
	}

	/// <summary>
	/// CANCEL returns from 19 to 0, 126 to 8 or 336 to 299; the other commands pick a sort key and
	/// rebuild. The sort buttons are then reset as in the other lists.
	/// </summary>
	public void GUI_DevKit_erwerben (string button) {
		switch (button) {
			case "CANCEL":
				mS_.sS_.RemoveAllChilds (GUI_DevKit_erwerben_Objects[0]);
				if (mS_.menuState == 19)		mS_.menuState = 0;
				if (mS_.menuState == 126)		mS_.menuState = 8;
				if (mS_.menuState == 336)		mS_.menuState = 299;
			break;
			case "MARKT":
				filterPlatform = 0;
				GUI_DevKit_erwerben_Init();
			break;
			case "DATUM":
				filterPlatform = 1;
				GUI_DevKit_erwerben_Init();
			break;
			case "PREIS":
				filterPlatform = 2;
				GUI_DevKit_erwerben_Init();
			break;
			case "GAMES":
				filterPlatform = 3;
				GUI_DevKit_erwerben_Init();
			break;
		}
		GUI_DevKit_erwerben_Objects[1].GetComponent<Button>().interactable = true;
		GUI_DevKit_erwerben_Objects[2].GetComponent<Button>().interactable = true;
		GUI_DevKit_erwerben_Objects[3].GetComponent<Button>().interactable = true;
		GUI_DevKit_erwerben_Objects[4].GetComponent<Button>().interactable = true;

		if (filterPlatform == 0)	GUI_DevKit_erwerben_Objects[1].GetComponent<Button>().interactable = false;
		if (filterPlatform == 1)	GUI_DevKit_erwerben_Objects[2].GetComponent<Button>().interactable = false;
		if (filterPlatform == 2)	GUI_DevKit_erwerben_Objects[3].GetComponent<Button>().interactable = false;
		if (filterPlatform == 3)	GUI_DevKit_erwerben_Objects[4].GetComponent<Button>().interactable = false;
	}

	/// <summary>
	/// When set by the toggle, the copy-protection list shows only entries whose leistung is above
	/// 1.
	/// </summary>
	private bool hideVeraltetenKopierschutz = false;
	[HideInInspector]
	public int selectedKopierschutz = -1;
	public GameObject[] GUI_Kopierschutz_erwerben_Objects;
	/// <summary>
	/// Walks slots 19 down to 0, so higher slots are listed first. An entry appears when it has a
	/// name, is not owned (kopierschutz at or below 0) and exists (kopierschutz_exist at least 1).
	/// </summary>
	public void GUI_Kopierschutz_erwerben_Init () {
		int i = 0;
		mS_.sS_.RemoveAllChilds (GUI_Kopierschutz_erwerben_Objects[0]);

		for (i = 19; i >= 0; i--) {
			if (tS_.kopierschutz[i].Length > 0 && mS_.kopierschutz[i] <= 0	&& mS_.kopierschutz_exist[i] >= 1) {
				// Reduces to: no hiding, or leistung above 1.
				if (!hideVeraltetenKopierschutz || hideVeraltetenKopierschutz == true && mS_.kopierschutz_leistung[i] > 1) {
					GameObject go = Instantiate(mS_.prefabsGUI[25]);
					go.transform.SetParent(GUI_Kopierschutz_erwerben_Objects[0].transform, false);
					itemCopyProtect scr = go.GetComponent<itemCopyProtect>();
					scr.copyID = i;

					go.transform.FindChild("Text_Name").GetComponent<Text>().text = tS_.kopierschutz[i];
					go.transform.FindChild("Text_Preis_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(mS_.kopierschutz_preis[i]);
					go.transform.FindChild("Text_EntwKosten_Num").GetComponent<Text>().text = "$" + mS_.GetMoney(mS_.kopierschutz_devKosten[i]);
					go.transform.FindChild("Image_Effekt").GetComponent<Image>().fillAmount =  mS_.kopierschutz_leistung[i] * 0.01f;
					go.transform.FindChild("Text_Effekt_Num").GetComponent<Text>().text = mS_.kopierschutz_leistung[i].ToString();
				}
			}
		}
		StartCoroutine (mS_.NoEntry(GUI_Kopierschutz_erwerben_Objects[0]));
	}

	/// <summary>
	/// CANCEL returns from 21 to 0, or from 103 to new-game step 12 with its list rebuilt; TOGGLE
	/// reads the checkbox in object 1 and rebuilds the list.
	/// </summary>
	public void GUI_Kopierschutz_erwerben (string button) {
		switch (button) {
			case "CANCEL":
				mS_.sS_.RemoveAllChilds (GUI_Kopierschutz_erwerben_Objects[0]);
				if (mS_.menuState == 21)		mS_.menuState = 0;
				if (mS_.menuState == 103) {
					mS_.menuState = 12;
					mS_.ngS_.GUI_NewGame_Kopierschutz_Init();
				}
			break;
			case "TOGGLE":
				hideVeraltetenKopierschutz = GUI_Kopierschutz_erwerben_Objects[1].GetComponent<Toggle>().isOn;
				GUI_Kopierschutz_erwerben_Init();
			break;
		}
	}

	public GameObject[] GUI_Wirklich_Room_entfernen_Objects;
	/// <summary>
	/// Room demolition confirmation. It expects mS_.roomAbreissenObject to be set and computes the
	/// refund before acting on the command, so the empty-string refresh shows the same amount that
	/// JA pays.
	/// </summary>
	public void GUI_Wirklich_Room_entfernen (string button) {
		roomScript rs = null;

		if (mS_.roomAbreissenObject)	rs = mS_.roomAbreissenObject.GetComponent<roomScript>();

		int p = 0;
		//für Objekten einen Preis berechnen, wenn der Raum gelöscht wird
		foreach (objectScript oObic in rs.objectScripts) {
			if (oObic) {
				p = (int)(p + mS_.boS_.preisObjects[oObic.typ - 1] * 0.5f);
			}
		}

		switch (button) {
			case "JA":
				mS_.menuState = 0;
				mS_.AddMoney (3, p);
				if (mS_.roomAbreissenObject) {
					StartCoroutine ( mS_.CO_CreateAbreissePartikel(rs.sizeX, rs.sizeZ, rs.posX, rs.posZ) );
					rs.RoomAbreissen();
					mS_.roomAbreissenObject = null;
					
					// The pathfinding rescan runs as a coroutine, one frame after the room has
					// been demolished.
					StartCoroutine ( RecalculatePathfind() );
				}
			break;
			case "NEIN":
				mS_.menuState = 0;
				mS_.roomAbreissenObject = null;
			break;
		}

		if (button.Length > 0) return;
		GUI_Wirklich_Room_entfernen_Objects[0].GetComponent<Text>().text = "$" + mS_.GetMoney(p);
	}

	/// <summary>
	/// Yields one frame, then rescans the active A* graph, so the scan runs in the frame after the
	/// one that started it.
	/// </summary>
	public IEnumerator RecalculatePathfind () {
		yield return null;
		AstarPath.active.Scan();	//Recalculate Pathfind
	}

	public GameObject[] GUI_Wirklich_DevKit_erwerben_Objects;
	/// <summary>
	/// Dev kit purchase confirmation. JA and NEIN both return to the list the dialog came from (20
	/// to 19, 127 to 126, 337 to 336), clear the selection and rebuild the list.
	/// </summary>
	public void GUI_Wirklich_DevKit_erwerben (string button) {
		switch (button) {
			case "JA":

				if (mS_.menuState == 20)		mS_.menuState = 19;
				if (mS_.menuState == 127)		mS_.menuState = 126;
				if (mS_.menuState == 337)		mS_.menuState = 336;

				// Purchase books devKitPreis with AddMoney category 13 and marks the kit owned, so
				// the rebuilt list no longer shows it.
				if (selectedDevKitScript) {
					mS_.AddMoney (13, selectedDevKitScript.devKitPreis);
					selectedDevKitScript.imBesitz = true;
					selectedDevKitScript = null;
				}
				GUI_DevKit_erwerben_Init();
			break;
			case "NEIN":
				if (mS_.menuState == 20)		mS_.menuState = 19;
				if (mS_.menuState == 127)		mS_.menuState = 126;
				if (mS_.menuState == 337)		mS_.menuState = 336;
				selectedDevKitScript = null;
				GUI_DevKit_erwerben_Init();
			break;
		}


		// The empty-string refresh reads selectedDevKitScript, so a kit must be selected before
		// the dialog is shown.
		if (button.Length > 0) return;
		GUI_Wirklich_DevKit_erwerben_Objects[0].GetComponent<Text>().text = selectedDevKitScript.platformName;
		GUI_Wirklich_DevKit_erwerben_Objects[1].GetComponent<Text>().text = "$ " + mS_.GetMoney(selectedDevKitScript.devKitPreis);
		GUI_Wirklich_DevKit_erwerben_Objects[2].GetComponent<Image>().sprite = selectedDevKitScript.pic_sprite;

	}

	public GameObject[] GUI_Wirklich_Lizenz_verkaufen_Objects;
	/// <summary>
	/// Licence sale confirmation: JA clears the held uses, credits a fifth of the price and
	/// rebuilds the sell list; both answers return to state 154 and clear the selection.
	/// </summary>
	public void GUI_Wirklich_Lizenz_verkaufen (string button) {
		switch (button) {
			case "JA":
				mS_.menuState = 154;
				mS_.lizenz[selectedLizenz] = 0;
				// A price of 50000 returns (long)(50000 * 0.2) = 10000, booked as category 3.
				mS_.AddMoney (3, (long)(mS_.lizenz_preis[selectedLizenz] * 0.2f));
				selectedLizenz = -1;
				GUI_Lizenz_verkaufen_Init();
			break;
			case "NEIN":
				mS_.menuState = 154;
				selectedLizenz = -1;
			break;
		}


		if (button.Length > 0) return;
		GUI_Wirklich_Lizenz_verkaufen_Objects[0].GetComponent<Text>().text = tS_.lizenz[selectedLizenz];
		GUI_Wirklich_Lizenz_verkaufen_Objects[1].GetComponent<Text>().text = "$" + mS_.GetMoney(mS_.lizenz_preis[selectedLizenz]);
		GUI_Wirklich_Lizenz_verkaufen_Objects[2].GetComponent<Image>().sprite = GetLizenzBMP (mS_.lizenz_art[selectedLizenz]);
	}

	public GameObject[] GUI_Wirklich_Lizenz_erwerben_Objects;
	/// <summary>
	/// Licence purchase confirmation; both answers return to the list the dialog came from (18 to
	/// 17, 106 to 105) and clear the selection.
	/// </summary>
	public void GUI_Wirklich_Lizenz_erwerben (string button) {
		switch (button) {
			case "JA":
				if (mS_.menuState == 18)		mS_.menuState = 17;
				if (mS_.menuState == 106)		mS_.menuState = 105;
				// The purchase grants lizenz_spielanzahl uses and withdraws the offer, so the slot
				// leaves the purchase list and appears in the sell list.
				mS_.lizenz[selectedLizenz] = mS_.lizenz_spielanzahl[selectedLizenz];
				mS_.lizenz_angebot[selectedLizenz] = 0;
				mS_.AddMoney (13, mS_.lizenz_preis[selectedLizenz]);
				selectedLizenz = -1;
				GUI_Lizenz_erwerben_Init();
			break;
			case "NEIN":
				if (mS_.menuState == 18)		mS_.menuState = 17;
				if (mS_.menuState == 106)		mS_.menuState = 105;
				selectedLizenz = -1;
			break;
		}


		if (button.Length > 0) return;
		GUI_Wirklich_Lizenz_erwerben_Objects[0].GetComponent<Text>().text = tS_.lizenz[selectedLizenz];
		GUI_Wirklich_Lizenz_erwerben_Objects[1].GetComponent<Text>().text = "$" + mS_.GetMoney(mS_.lizenz_preis[selectedLizenz]);
		GUI_Wirklich_Lizenz_erwerben_Objects[2].GetComponent<Image>().sprite = GetLizenzBMP (mS_.lizenz_art[selectedLizenz]);
	}

	public GameObject[] GUI_Wirklich_Kopierschutz_erwerben_Objects;
	/// <summary>
	/// Copy-protection purchase confirmation; both answers return to the list the dialog came from
	/// (22 to 21, 104 to 103).
	/// </summary>
	public void GUI_Wirklich_Kopierschutz_erwerben (string button) {
		switch (button) {
			case "JA":
				if (mS_.menuState == 22)		mS_.menuState = 21;
				if (mS_.menuState == 104)		mS_.menuState = 103;
				// Setting the slot to 1 makes it owned, so the list's at-or-below-0 filter drops
				// it on the rebuild.
				mS_.kopierschutz[selectedKopierschutz] = 1;
				mS_.AddMoney (13, mS_.kopierschutz_preis[selectedKopierschutz]);
				selectedKopierschutz = -1;
				GUI_Kopierschutz_erwerben_Init();
			break;
			case "NEIN":
				if (mS_.menuState == 22)		mS_.menuState = 21;
				if (mS_.menuState == 104)		mS_.menuState = 103;
				selectedKopierschutz = -1;
			break;
		}

		if (button.Length > 0) return;
		GUI_Wirklich_Kopierschutz_erwerben_Objects[0].GetComponent<Text>().text = tS_.kopierschutz[selectedKopierschutz];
		GUI_Wirklich_Kopierschutz_erwerben_Objects[1].GetComponent<Text>().text = "$" + mS_.GetMoney(mS_.kopierschutz_preis[selectedKopierschutz]);
	}

	public GameObject[] GUI_Wirklich_Auftragsspiel_abbrechen_Objects;
	/// <summary>
	/// Cancelling a contract game books a quarter of its contract fee with category 13, for example
	/// 200000 gives 50000; JA cancels the project and NEIN clears the pending room. The room object
	/// must be set, since rs is used without a check.
	/// </summary>
	public void GUI_Wirklich_Auftragsspiel_abbrechen (string button) {
		roomScript rs = null;
		if (mS_.chancelProjectRoomObject)	rs = mS_.chancelProjectRoomObject.GetComponent<roomScript>();

		// Computed before the switch so the confirmation label and the booked amount agree.
		long p = (long) ( rs.gS_.auftrag_gehalt * 0.25f) ;//Auftragsgehalt * 25% EntwPrice
		switch (button) {
			case "JA":
				mS_.AddMoney (13, p);
				mS_.menuState = 0;
				rs.ChancelProject();
			break;
			case "NEIN":
				mS_.menuState = 0;
				mS_.chancelProjectRoomObject = null;
			break;
		}

		if (rs.gS_) {
			GUI_Wirklich_Auftragsspiel_abbrechen_Objects[0].GetComponent<Text>().text = rs.gS_.gameName;
			GUI_Wirklich_Auftragsspiel_abbrechen_Objects[1].GetComponent<Text>().text = "$ " + mS_.GetMoney(p);
		}
	}

	public GameObject[] GUI_Auftragsspiel_Fertig_Objects;
	/// <summary>
	/// Settles a finished contract game selected in gmS_. Success requires both auftrag_wochen at
	/// or above 0 and a total rating at least the required one; the two checkmark images show each
	/// condition on its own.
	/// </summary>
	public void GUI_Auftragsspiel_Fertig (string button) {
		bool c1 = false;
		int geh = 0;
		if (mS_.gmS_.selGameS_) {
			gameScript gS = mS_.gmS_.selGameS_;
			c1 = false;
			// Both conditions must hold together; on time with too low a rating still counts as
			// failure.
			if (gS.auftrag_wochen >= 0 && gS.wertungGesamt >= gS.auftrag_bewertung)		c1 = true;
			GUI_Auftragsspiel_Fertig_Objects[0].GetComponent<Text>().text = gS.gameName;
			if (c1 == true)		GUI_Auftragsspiel_Fertig_Objects[1].GetComponent<Text>().text = tS_.text[630];
			else				GUI_Auftragsspiel_Fertig_Objects[1].GetComponent<Text>().text = tS_.text[631];

			GUI_Auftragsspiel_Fertig_Objects[2].GetComponent<Text>().text = gS.auftrag_wochen + " "+ tS_.text[228];
			GUI_Auftragsspiel_Fertig_Objects[3].GetComponent<Text>().text = gS.auftrag_bewertung + " %";

			if (gS.auftrag_wochen >= 0)			GUI_Auftragsspiel_Fertig_Objects[4].GetComponent<Image>().sprite = mS_.bmpSprites[26];
			else								GUI_Auftragsspiel_Fertig_Objects[4].GetComponent<Image>().sprite = mS_.bmpSprites[27];

			if (gS.wertungGesamt >= gS.auftrag_bewertung)		GUI_Auftragsspiel_Fertig_Objects[5].GetComponent<Image>().sprite = mS_.bmpSprites[26];
			else												GUI_Auftragsspiel_Fertig_Objects[5].GetComponent<Image>().sprite = mS_.bmpSprites[27];

			geh = gS.auftrag_gehalt;
			// A failed contract pays 70% of development cost instead of the fee; cost 100000 pays
			// 70000 and shows a result of -30000 in colors[5], while a result of zero or more uses
			// colors[2].
			if (!c1)	geh = (int) ( gS.devKosten * 0.7f );
			GUI_Auftragsspiel_Fertig_Objects[6].GetComponent<Text>().text = "$ " + mS_.GetMoney(geh);

			GUI_Auftragsspiel_Fertig_Objects[7].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.gmS_.selGameS_.devKosten);
			long endgeh = geh - mS_.gmS_.selGameS_.devKosten;
			GUI_Auftragsspiel_Fertig_Objects[8].GetComponent<Text>().text = "$ " + mS_.GetMoney(endgeh);
			// endgeh is fee minus development cost, so a successful contract can still show a
			// loss.
			if (endgeh < 0) GUI_Auftragsspiel_Fertig_Objects[8].GetComponent<Text>().color = mS_.colors[5];
			else			GUI_Auftragsspiel_Fertig_Objects[8].GetComponent<Text>().color = mS_.colors[2];
		}

		switch (button) {
			case "JA":
				// geh starts at 0, so with no selected game JA pays nothing and c1 stays false,
				// which counts as failure.
				mS_.AddMoney (14, geh);

				if (c1 == true) {
					PlayerPrefs.SetInt("ACH_ASPIEL", 1);
					mS_.auftragsFame += 3;
					if (mS_.auftragsFame > 100) 	mS_.auftragsFame = 100;
				} else {
					mS_.auftragsFame -= 1.5f;
					if (mS_.auftragsFame < 0) 	mS_.auftragsFame = 0;
				}
				mS_.menuState = 0;
			break;
		}
	}

	public GameObject[] GUI_Wirklich_Gameprojekt_abbrechen_Objects;
	/// <summary>
	/// Cancels a running project in the room from chancelProjectRoomObject and refunds the
	/// development cost not yet covered by progress. The cost is divided by 100 before multiplying,
	/// so a cost of 12345 at progress 40 refunds 12345 - 123 * 40 = 7425; negative results become
	/// 0. When the room has an engine project, its figure replaces the game one.
	/// </summary>
	public void GUI_Wirklich_Gameprojekt_abbrechen (string button) {
		roomScript rs = null;
		if (mS_.chancelProjectRoomObject)	rs = mS_.chancelProjectRoomObject.GetComponent<roomScript>();

		long p = 0;
		if (rs.gS_) {
			p = rs.gS_.devKosten;
			// The integer division drops the last two digits of the cost before applying the
			// progress percentage.
			p -= ( p/100 )*rs.gS_.GetFortschritt();
			if (p  < 0) 	p = 0;
		}
		if (rs.eS_) {
			p = rs.eS_.devKosten;
			p = (long)(p - ( p / 100 ) * rs.eS_.GetFortschritt());
			if (p  < 0) 	p = 0;
		}
		switch (button) {
			case "JA":
				mS_.AddMoney (3, p);
				mS_.menuState = 0;
				rs.ChancelProject();
			break;
			case "NEIN":
				mS_.menuState = 0;
				mS_.chancelProjectRoomObject = null;
			break;
		}

		// Later checks override earlier ones, so add-on, patch and localisation projects all show
		// text 288 even if a game is attached.
		string tx = string.Empty;
		if (rs.gS_)		tx = tS_.text[387];
		if (rs.eS_)		tx = tS_.text[389];
		if (rs.addon)	tx = tS_.text[288];
		if (rs.patch)	tx = tS_.text[288];
		if (rs.lokalisierung)	tx = tS_.text[288];
		GUI_Wirklich_Gameprojekt_abbrechen_Objects[0].GetComponent<Text>().text = tx;
		// The refund row is shown only for game and engine projects; other project kinds have no
		// refund line.
		if (rs.gS_ || rs.eS_) {
			GUI_Wirklich_Gameprojekt_abbrechen_Objects[1].gameObject.SetActive(true);
			GUI_Wirklich_Gameprojekt_abbrechen_Objects[2].gameObject.SetActive(true);
			GUI_Wirklich_Gameprojekt_abbrechen_Objects[2].GetComponent<Text>().text = "$" + mS_.GetMoney(p);
		} else {
			GUI_Wirklich_Gameprojekt_abbrechen_Objects[1].gameObject.SetActive(false);
			GUI_Wirklich_Gameprojekt_abbrechen_Objects[2].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// BUDGET opens the budget list (169); BUNDLE opens the bundle editor (170) with a default name
	/// and all five slots emptied.
	/// </summary>
	public void GUI_Zweitvermarktung (string button) {
		switch (button) {
			case "BUDGET":
				mS_.menuState = 169;
				GUI_BudgetGame_Init();
			break;
			case "BUNDLE":
				mS_.menuState = 170;
				b_gameName = tS_.text[431];
				for (int b=0; b < 5; b++) {
					b_gameScripts[b] = null;
				}
			break;
		}
	}


	public GameObject[] GUI_BudgetGame_Objects;
	/// <summary>
	/// Lists player games of typ 0 that are published, out of sale and not yet budget, bundle or
	/// MMO add-on items, and for which no budget version exists.
	/// </summary>
	public void GUI_BudgetGame_Init () {
		mS_.sS_.RemoveAllChilds (GUI_BudgetGame_Objects[0]);

		GameObject[] games = null;
		games = GameObject.FindGameObjectsWithTag("Game");
		foreach (GameObject nGame in games) {
			gameScript gS = nGame.GetComponent<gameScript>();
			if (gS.typ == 0 && gS.playerGame == true && gS.veroeffentlicht == true &&
				gS.verkaufEnde == true && !gS.budgetGame && !gS.budgetGameExist && !gS.bundle && !gS.mmoAddon) {

				GameObject go = Instantiate(mS_.prefabsGUI[41]);
				itemBudget ibScr = go.GetComponent<itemBudget>();
				ibScr.gameS_ = gS;

				go.transform.SetParent(GUI_BudgetGame_Objects[0].transform, false);
				go.transform.FindChild("Text_Name").GetComponent<Text>().text = gS.gameName;
				go.transform.FindChild("Text_Sells_Num").GetComponent<Text>().text = mS_.GetMoney(gS.verkauftInsgesamt);
				// Weeks left until a budget release, floored at 0; the row button stays disabled
				// while any remain, so a game 60 weeks after release shows 40 and cannot be
				// chosen.
				int wdv = 100 - gS.wochenSeitVeroeffentlichung;
				if (wdv < 0)	wdv = 0;
				go.transform.FindChild("Text_Wochen_Num").GetComponent<Text>().text = wdv.ToString();
				if (wdv > 0)	go.GetComponent<Button>().interactable = false;
				go.transform.FindChild("Image_Screen").GetComponent<Image>().sprite = gS.GetScreenshot();
				go.transform.FindChild("Text_Datum").GetComponent<Text>().text = mS_.GetDatum(gS.jahr,gS.monat,gS.woche);
				if (gS.maingenre > -1) go.transform.FindChild("Image_Genre").GetComponent<Image>().sprite = mS_.spriteGenres[gS.maingenre];
				if (gS.subgenre > -1) {
					go.transform.FindChild("Image_Subgenre").gameObject.SetActive(true);
					go.transform.FindChild("Image_Subgenre").GetComponent<Image>().sprite = mS_.spriteGenres[gS.subgenre];
				}
				if (gS.npcID != -1) {
					go.transform.FindChild("Image_Logo").gameObject.SetActive(true);
					go.transform.FindChild("Image_Logo").GetComponent<Image>().sprite = mS_.sS_.GetNpcLogo(gS.npcID);
				}
			}
		}
		StartCoroutine (mS_.NoEntry(GUI_BudgetGame_Objects[0]));
	}

	/// <summary>
	/// CANCEL returns to the re-marketing menu (168) and clears the list.
	/// </summary>
	public void GUI_BudgetGame (string button) {
		switch (button) {
			case "CANCEL":
				mS_.menuState = 168;
				mS_.sS_.RemoveAllChilds (GUI_BudgetGame_Objects[0]);
			break;
		}
	}

	/// <summary>
	/// Slot index 0 to 4 that the game picker fills; set by the G1 to G5 commands.
	/// </summary>
	public int selectGameNr;
	public string b_gameName = string.Empty;
	/// <summary>
	/// Five bundle slots; null marks an empty one, and CreateBundle reads every filled slot.
	/// </summary>
	public gameScript[] b_gameScripts = new gameScript[5];
	public GameObject[] GUI_Bundle_Objects;
	/// <summary>
	/// Bundle editor handler. The quality score ges is computed from the slots as they were before
	/// this command, so changes made by R or G commands show on the next call.
	/// </summary>
	public void GUI_Bundle (string button) {
		//check gameplay
		float ges = 0;
		int gesNr = 0;
		for (int b=0; b < 5; b++) {
			if (b_gameScripts[b]) {
				// Each game scores its rating minus a tenth of its weeks since release, with the
				// deduction capped at 50 and the score floored at 10, then adds half of it; rating
				// 80 at 130 weeks gives (80 - 13) * 0.5 = 33.5.
				float aw = b_gameScripts[b].wochenSeitVeroeffentlichung/10;
				if (aw > 50)	aw = 50;
				float punkte = b_gameScripts[b].wertungGesamt - aw;//etwas Wertungsabzug nach 10 Wochen
				if (punkte < 10)	punkte = 10;
				ges += punkte * 0.5f;
				gesNr += 1;
			}
		}

		switch (button) {
			case "CANCEL":
				mS_.menuState = 168;
			break;
			case "G1":
				mS_.menuState = 171;
				selectGameNr = 0;
				b_gameScripts[0] = null;
				GUI_Bundle_SelectGame_Init();
			break;
			case "G2":
				mS_.menuState = 171;
				selectGameNr = 1;
				b_gameScripts[1] = null;
				GUI_Bundle_SelectGame_Init();
			break;
			case "G3":
				mS_.menuState = 171;
				selectGameNr = 2;
				b_gameScripts[2] = null;
				GUI_Bundle_SelectGame_Init();
			break;
			case "G4":
				mS_.menuState = 171;
				selectGameNr = 3;
				b_gameScripts[3] = null;
				GUI_Bundle_SelectGame_Init();
			break;
			case "G5":
				mS_.menuState = 171;
				selectGameNr = 4;
				b_gameScripts[4] = null;
				GUI_Bundle_SelectGame_Init();
			break;
			case "R1":
				b_gameScripts[0] = null;
			break;
			case "R2":
				b_gameScripts[1] = null;
			break;
			case "R3":
				b_gameScripts[2] = null;
			break;
			case "R4":
				b_gameScripts[3] = null;
			break;
			case "R5":
				b_gameScripts[4] = null;
			break;
			case "JA":
				// A bundle needs at least two filled slots; otherwise state 172 is shown instead.
				if (gesNr >= 2)	CreateBundle();
				else	mS_.menuState = 172;
			break;
		}

		for (int c=0; c < 5; c++) {
			if (b_gameScripts[c])		GUI_Bundle_Objects[c].GetComponent<Text>().text = b_gameScripts[c].gameName;
			else						GUI_Bundle_Objects[c].GetComponent<Text>().text = tS_.text[326];
		}

		// The bundle name is read back from the input field on every call, so CreateBundle uses
		// whatever was typed last.
		b_gameName = GUI_Bundle_Objects[5].GetComponent<InputField>().text;

		GUI_Bundle_Objects[6].SetActive(false);
		GUI_Bundle_Objects[7].SetActive(false);
		GUI_Bundle_Objects[8].SetActive(false);
		GUI_Bundle_Objects[9].SetActive(false);
		GUI_Bundle_Objects[10].SetActive(false);
		// Up to five quality indicators switch on at 15, 30, 45, 60 and 75 points; two games at
		// 33.5 each give 67 and light four.
		if (ges >= 15)	GUI_Bundle_Objects[6].SetActive(true);
		if (ges >= 30)	GUI_Bundle_Objects[7].SetActive(true);
		if (ges >= 45)	GUI_Bundle_Objects[8].SetActive(true);
		if (ges >= 60)	GUI_Bundle_Objects[9].SetActive(true);
		if (ges >= 75)	GUI_Bundle_Objects[10].SetActive(true);
	}

	public GameObject[] GUI_Bundle_SelectGame_Objects;
	/// <summary>
	/// Lists the player's out-of-sale budget games that are not MMO add-ons and not already in a
	/// slot, matched by ID, so one game cannot fill two slots.
	/// </summary>
	public void GUI_Bundle_SelectGame_Init () {

		mS_.sS_.RemoveAllChilds (GUI_Bundle_SelectGame_Objects[0]);

		int ig1 = -1; int ig2 = -1; int ig3 = -1; int ig4 = -1; int ig5 = -1;
		if (b_gameScripts[0])		ig1 = b_gameScripts[0].ID;
		if (b_gameScripts[1])		ig2 = b_gameScripts[1].ID;
		if (b_gameScripts[2])		ig3 = b_gameScripts[2].ID;
		if (b_gameScripts[3])		ig4 = b_gameScripts[3].ID;
		if (b_gameScripts[4])		ig5 = b_gameScripts[4].ID;

		GameObject[] games = null;
		games = GameObject.FindGameObjectsWithTag("Game");
		foreach (GameObject nGame in games) {
			gameScript gS = nGame.GetComponent<gameScript>();
			// Only budget releases are offered here, so a game must have gone through the budget
			// re-release before it can join a bundle.
			if (gS.playerGame == true && gS.verkaufEnde == true && gS.budgetGame == true && !gS.mmoAddon) {
				if (ig1 != gS.ID && ig2 != gS.ID && ig3 != gS.ID && ig4 != gS.ID && ig5 != gS.ID) {
					GameObject go = Instantiate(mS_.prefabsGUI[42]);
					itemBundle ibScr = go.GetComponent<itemBundle>();
					ibScr.gameS_ = gS;

					go.transform.SetParent(GUI_Bundle_SelectGame_Objects[0].transform, false);
					go.transform.FindChild("Text_Name").GetComponent<Text>().text = gS.gameName;
					go.transform.FindChild("Text_Sells_Num").GetComponent<Text>().text = mS_.GetMoney(gS.verkauftInsgesamt);
					go.transform.FindChild("Text_Wochen_Num").GetComponent<Text>().text = gS.bundleSperre.ToString();
					go.transform.FindChild("Image_Screen").GetComponent<Image>().sprite = gS.GetScreenshot();
					go.transform.FindChild("Text_Datum").GetComponent<Text>().text = mS_.GetDatum(gS.jahr,gS.monat,gS.woche);
					if (gS.maingenre > -1) go.transform.FindChild("Image_Genre").GetComponent<Image>().sprite = mS_.spriteGenres[gS.maingenre];
					if (gS.subgenre > -1) {
						go.transform.FindChild("Image_Subgenre").gameObject.SetActive(true);
						go.transform.FindChild("Image_Subgenre").GetComponent<Image>().sprite = mS_.spriteGenres[gS.subgenre];
					}
					if (gS.npcID != -1) {
						go.transform.FindChild("Image_Logo").gameObject.SetActive(true);
						go.transform.FindChild("Image_Logo").GetComponent<Image>().sprite = mS_.sS_.GetNpcLogo(gS.npcID);
					}
				}
			}
		}
		StartCoroutine (mS_.NoEntry(GUI_Bundle_SelectGame_Objects[0]));
	}

	/// <summary>
	/// CANCEL returns to the bundle editor (170) and clears the picker list.
	/// </summary>
	public void GUI_Bundle_SelectGame (string button) {
		int ig1 = -1; int ig2 = -1; int ig3 = -1; int ig4 = -1; int ig5 = -1;
		if (b_gameScripts[0])		ig1 = b_gameScripts[0].ID;
		if (b_gameScripts[1])		ig2 = b_gameScripts[1].ID;
		if (b_gameScripts[2])		ig3 = b_gameScripts[2].ID;
		if (b_gameScripts[3])		ig4 = b_gameScripts[3].ID;
		if (b_gameScripts[4])		ig5 = b_gameScripts[4].ID;

		switch (button) {
			case "CANCEL":
				mS_.menuState = 170;
				mS_.sS_.RemoveAllChilds (GUI_Bundle_SelectGame_Objects[0]);
			break;
		}
	}

	/// <summary>
	/// Builds the bundle game from the filled slots and opens it in state 250. Ratings and scores
	/// are averaged as fifths of each game's value, so two games of 100 reach only 40; ratings are
	/// capped at 100 while the bug and quality points are not. Marketing is 100 times the sum of
	/// the adjusted scores.
	/// </summary>
	public void CreateBundle () {
		//check gameplay
		int i = 0;
		float w = 0;
		float g = 0;
		float gr = 0;
		float s = 0;
		float t = 0;
		float b = 0;

		float pg = 0;
		float grp = 0;
		float st = 0;
		float so = 0;
		float ge = 0;

		for (i=0; i < 5; i++) {
			if (b_gameScripts[i]) {
				// Each source game gets a bundleSperre of 100, the value the game picker shows in
				// its weeks column.
				b_gameScripts[i].bundleSperre = 100;

				// For a rating of 80 at 30 weeks, the adjusted score is 80 - 3 = 77, adding 15.4
				// to w and 7700 to ge; a negative score is replaced by 1.
				float aw = b_gameScripts[i].wochenSeitVeroeffentlichung/10;
				float punkte = b_gameScripts[i].wertungGesamt - aw;//etwas Wertungsabzug nach 10 Wochen
				if (punkte < 0)		punkte = 1;
				// The caps below are applied after each addition, so the running total never
				// exceeds 100.
				w += punkte * 0.2f;
				g += b_gameScripts[i].wertungGameplay * 0.2f;
				gr += b_gameScripts[i].wertungGrafik * 0.2f;
				s += b_gameScripts[i].wertungSound * 0.2f;
				t += b_gameScripts[i].wertungSteuerung * 0.2f;

				if (w > 100)	w = 100;
				if (g > 100)	g = 100;
				if (gr > 100)	gr = 100;
				if (s > 100)	s = 100;
				if (t > 100)	t = 100;

				b += b_gameScripts[i].pointsBugs * 0.2f;
				pg += b_gameScripts[i].pointsGrafik * 0.2f;
				grp += b_gameScripts[i].pointsSound * 0.2f;
				st += b_gameScripts[i].pointsTechnik * 0.2f;
				so += b_gameScripts[i].pointsGameplay * 0.2f;

				// ge becomes the clone's marketing value; two games scoring 77 and 59 give 13600.
				ge += punkte * 100;
			}
		}
		for (i=0; i < 5; i++) {
			if (b_gameScripts[i]) {
				// The first filled slot's game object serves as the template, cloned at the
				// origin; the fields below then overwrite its sales, finance and rating data.
				GameObject go = (GameObject)Instantiate(b_gameScripts[i].gameObject, new Vector3(0,0,0), Quaternion.Euler(0,0,0));
				gameScript gS = go.GetComponent<gameScript>();

				// Random.Range with int bounds excludes the upper bound, so the ID lies between 1
				// and 99999998; the object name is derived from it.
				gS.ID = Random.Range(1,99999999);
				gS.name = "GAME_"+ gS.ID;
				gS.gameName = b_gameName;
				gS.publisherID = -1;
				gS.engine = 0;
				gS.engine_lizenzabgabe = 0;
				gS.bundle = true;
				gS.budgetGame = false;
				gS.verkaufEnde = false;
				gS.wochenImVerkauf = 0;
				gS.verkauftDieseWoche = 0;
				gS.verkauftDieseWoche_Show = 0;
				gS.verkauftInsgesamt = 0;
				gS.verkauftInsgesamt_Show = 0;
				gS.income = 0;
				gS.income_abos = 0;
				gS.abopreis = 0;
				gS.devKosten = 0;
				gS.verkauftArray = new UnityScript.Lang.Array();
				gS.wertungGesamt = w;
				gS.wertungGameplay = g;
				gS.wertungGrafik = gr;
				gS.wertungSound = s;
				gS.wertungSteuerung = t;
				gS.pointsBugs = b;
				gS.pointsGrafik = pg;
				gS.pointsSound = grp;
				gS.pointsTechnik = st;
				gS.pointsGameplay = so;
				gS.messe = 0;
				gS.marketing = ge;
				gS.lagerbestand = 0;
				gS.kopierschutz = 0;
				gS.lizenz = 0;
				gS.maingenre = 0;
				gS.subgenre = -1;
				gS.kopierschutz = 0;
				gS.thema = 0;
				gS.subthema = -1;
				gS.guteGenreKombie = 0;
				gS.nachfolgerID = -1;

				gS.ausgaben_produktion = 0;
				gS.ausgaben_marketing = 0;
				gS.warteliste = 0;
				gS.npcID = -1;
				gS.addons = 0;
				gS.addonValue = 0;
				gS.publisherAnteil = 0;
				gS.publishingAbgaben = 0;
				gS.jahr = mS_.jahr;
				gS.monat = mS_.monat;
				gS.woche = mS_.woche;
				gS.newTrend = false;
				gS.setNewTrend = false;
				gS.engineabgabe = 0;
				gS.tochterfirmaAnteil = 0;
				gS.wochenImGewinnProzentAbzug = 1;
				gS.inappkaeufe = 0;
				gS.income_inApp = 0;
				gS.aktivePlayer = 0;
				gS.zielgruppe = 4;
				gS.pin = 0;
				gS.pin_bericht = 0;
				gS.auftrag = false;
				gS.fansSauer = false;
				gS.genreAbzug = 1;
				gS.mmoAddon = false;

				// Source IDs are stored in bundleGames at their slot positions.
				if (b_gameScripts[0])		gS.bundleGames[0] = b_gameScripts[0].ID;
				if (b_gameScripts[1])		gS.bundleGames[1] = b_gameScripts[1].ID;
				if (b_gameScripts[2])		gS.bundleGames[2] = b_gameScripts[2].ID;
				if (b_gameScripts[3])		gS.bundleGames[3] = b_gameScripts[3].ID;
				if (b_gameScripts[4])		gS.bundleGames[4] = b_gameScripts[4].ID;

				mS_.menuState = 250;
				mS_.gmS_.selGameS_ = gS;

				// Leaving the loop after the first filled slot makes exactly one bundle per call.
				break;
			}
		}
	}
}
