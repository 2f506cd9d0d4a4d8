/*
 * Drives pages three to five of the new-game setup menu. Each page method first syncs its widgets
 * with the shared game object gS_, then handles the button string by setting mS_.menuState to
 * switch pages or open dialogs. Page three copies the design sliders into gS_ and shows genre
 * hints. Page four copies the weight sliders, trims the weights to 20 units (100%) and shows which
 * languages are selected. Page five shows the engine feature list built by GUI_NewGame_Seite5_Init
 * and, on confirm, checks the weight total, languages, feature cap and money before starting
 * development. Page four's JA builds the page-five list, and page five reads the gewichtung_used
 * value that page four stores.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class newGameScript : MonoBehaviour {

	////////

	public void GUI_NewGame_Seite3(string button) {
	
		// A game with no first platform is sent to state 96 before any widget is touched.
		if (gS_.platform[0] == -1) {
			mS_.menuState = 96;
			return;
		}
	
		if (!gS_) return;
		
		// Cost label: the localized prefix, then the formatted development cost of the current
		// setup.
		GUI_NewGame_Seite3_Object[0].GetComponent<Text>().text = tS_.text[30]+" $"+mS_.GetMoney(gS_.devKosten);
		
		
		

		// Copy protection controls: when it is unlocked, object 3 is hidden and button 1 is
		// enabled. When it is locked, object 3 is shown and button 1 is disabled.
		if (mS_.freischaltungKopierschutz == true) {
			GUI_NewGame_Seite3_Object[3].SetActive(false);
			GUI_NewGame_Seite3_Object[1].GetComponent<Button>().interactable = true;
		} else {
			GUI_NewGame_Seite3_Object[3].SetActive(true);
			GUI_NewGame_Seite3_Object[1].GetComponent<Button>().interactable = false;
		}
		
		// A value of -1 means no copy protection is chosen, so text 12 is shown. Any other value
		// indexes the copy protection names.
		if (gS_.kopierschutz == -1) GUI_NewGame_Seite3_Object[2].GetComponent<Text>().text = tS_.text[12];
		else GUI_NewGame_Seite3_Object[2].GetComponent<Text>().text = tS_.kopierschutz[gS_.kopierschutz];
		
		
		
		
		float einstellungWert;
		
		// Hints depend on the main genre's star count: settings 0 and 1 need one star, settings 2
		// and 3 need two, and setting 4 needs three. For each unlocked setting, exactly one of a
		// pair is shown, e.g. GetEinstellung(0) = 3 shows object 9 and hides 14, and 7 shows 14
		// and hides 9. Locked settings hide both.
		if (mS_.stars_Genre[gS_.maingenre] >= 1) {
			einstellungWert = gS_.GetEinstellung(0, gS_.maingenre);

			if (einstellungWert <= 5) GUI_NewGame_Seite3_Object[9].SetActive(true); else GUI_NewGame_Seite3_Object[9].SetActive(false);
			if (einstellungWert > 5) GUI_NewGame_Seite3_Object[14].SetActive(true); else GUI_NewGame_Seite3_Object[14].SetActive(false);
			
		} else {
			GUI_NewGame_Seite3_Object[9].SetActive(false);
			GUI_NewGame_Seite3_Object[14].SetActive(false);
		}
	

		if (mS_.stars_Genre[gS_.maingenre] >= 1) {
			einstellungWert = gS_.GetEinstellung(1, gS_.maingenre);

			if (einstellungWert <= 5) GUI_NewGame_Seite3_Object[10].SetActive(true); else GUI_NewGame_Seite3_Object[10].SetActive(false);
			if (einstellungWert > 5) GUI_NewGame_Seite3_Object[15].SetActive(true); else GUI_NewGame_Seite3_Object[15].SetActive(false);
			
		} else {
			GUI_NewGame_Seite3_Object[10].SetActive(false);
			GUI_NewGame_Seite3_Object[15].SetActive(false);
		}
		
		if (mS_.stars_Genre[gS_.maingenre] >= 2) {
			einstellungWert = gS_.GetEinstellung(2, gS_.maingenre);

			if (einstellungWert <= 5) GUI_NewGame_Seite3_Object[11].SetActive(true); else GUI_NewGame_Seite3_Object[11].SetActive(false);
			if (einstellungWert > 5) GUI_NewGame_Seite3_Object[16].SetActive(true); else GUI_NewGame_Seite3_Object[16].SetActive(false);
			
		} else {
			GUI_NewGame_Seite3_Object[11].SetActive(false);
			GUI_NewGame_Seite3_Object[16].SetActive(false);
		}
		
		if (mS_.stars_Genre[gS_.maingenre] >= 2) {
			einstellungWert = gS_.GetEinstellung(3, gS_.maingenre);

			if (einstellungWert <= 5) GUI_NewGame_Seite3_Object[12].SetActive(true); else GUI_NewGame_Seite3_Object[12].SetActive(false);
			if (einstellungWert > 5) GUI_NewGame_Seite3_Object[17].SetActive(true); else GUI_NewGame_Seite3_Object[17].SetActive(false);
			
		} else {
			GUI_NewGame_Seite3_Object[12].SetActive(false);
			GUI_NewGame_Seite3_Object[17].SetActive(false);
		}
		
		
		if (mS_.stars_Genre[gS_.maingenre] >= 3) {
			einstellungWert = gS_.GetEinstellung(4, gS_.maingenre);

			if (einstellungWert <= 5) GUI_NewGame_Seite3_Object[13].SetActive(true); else GUI_NewGame_Seite3_Object[13].SetActive(false);
			if (einstellungWert > 5) GUI_NewGame_Seite3_Object[18].SetActive(true); else GUI_NewGame_Seite3_Object[18].SetActive(false);
			
		} else {
			GUI_NewGame_Seite3_Object[13].SetActive(false);
			GUI_NewGame_Seite3_Object[18].SetActive(false);
		}
		
		
		
		// The five slider values are copied into gS_ on every call, so gS_ only matches the
		// sliders after this method has run.
		gS_.gameplay_grafik = GUI_NewGame_Seite3_Object[4].GetComponent<Slider>().value;
		gS_.story_spiellaenge = GUI_NewGame_Seite3_Object[5].GetComponent<Slider>().value;
		gS_.atmosphaere_funktionen = GUI_NewGame_Seite3_Object[6].GetComponent<Slider>().value;
		gS_.spieltiefe_einsteigerfreundlichkeit = GUI_NewGame_Seite3_Object[7].GetComponent<Slider>().value;
		gS_.coregamer_casual = GUI_NewGame_Seite3_Object[8].GetComponent<Slider>().value;
		

		// Remasters lock all five design sliders and buttons 19 and 20. Other games unlock them.
		if (gS_.remaster == true) {
			GUI_NewGame_Seite3_Object[4].GetComponent<Slider>().interactable = false;
			GUI_NewGame_Seite3_Object[5].GetComponent<Slider>().interactable = false;
			GUI_NewGame_Seite3_Object[6].GetComponent<Slider>().interactable = false;
			GUI_NewGame_Seite3_Object[7].GetComponent<Slider>().interactable = false;
			GUI_NewGame_Seite3_Object[8].GetComponent<Slider>().interactable = false;
			GUI_NewGame_Seite3_Object[19].GetComponent<Button>().interactable = false;
			GUI_NewGame_Seite3_Object[20].GetComponent<Button>().interactable = false;
		} else {
			GUI_NewGame_Seite3_Object[4].GetComponent<Slider>().interactable = true;
			GUI_NewGame_Seite3_Object[5].GetComponent<Slider>().interactable = true;
			GUI_NewGame_Seite3_Object[6].GetComponent<Slider>().interactable = true;
			GUI_NewGame_Seite3_Object[7].GetComponent<Slider>().interactable = true;
			GUI_NewGame_Seite3_Object[8].GetComponent<Slider>().interactable = true;
			GUI_NewGame_Seite3_Object[19].GetComponent<Button>().interactable = true;
			GUI_NewGame_Seite3_Object[20].GetComponent<Button>().interactable = true;
		}



		// Button codes map to menu states. BACK goes to 8, JA to 13, COPY to 12 (only when copy
		// protection is unlocked), KONZEPT to 147, FAN to 156 and BERICHT to 195, each with its
		// screen initialized.
		switch (button) {
			case "BACK":
				mS_.menuState = 8;
				// The tutorial follows the page: at step 17 it steps back on BACK and forward on
				// JA.
				if (mS_.tutS_.step == 17) mS_.tutS_.PrevStep();
			break;
			
			case "JA":
				mS_.menuState = 13;
				if (mS_.tutS_.step == 17) mS_.tutS_.NextStep();
			break;
			
			case "COPY":
				if (mS_.freischaltungKopierschutz == true) {
					mS_.menuState = 12;
					GUI_NewGame_Kopierschutz_Init();
				}
			break;

			case "KONZEPT":
				mS_.menuState = 147;
				mS_.sS_.GUI_MeineGames_Konzepte_Init();
			break;

			case "FAN":
				mS_.menuState = 156;
				mS_.sS_.GUI_MeineGames_Fanbriefe_Init();
			break;

			case "BERICHT":
				mS_.menuState = 195;
				mS_.alphaTestS_.GUI_SelectSpielberichtAlt_Init();
			break;

			case "CANCEL":
				// CANCEL destroys the game object under construction and returns to state 0.
				Destroy(game);
				mS_.menuState = 0;
			break;
		}

	}








	////////

	public void Button_SetSprache(int i) {
		// Flips the language flag, then recomputes the development cost, so the cost labels show
		// the change on their next refresh.
		if (gS_.sprache[i] == true) gS_.sprache[i] = false; else gS_.sprache[i] = true;
		gS_.CalculateDevCosts();
	}
	
	
	
	
	////////

	public void GUI_NewGame_Seite4(string button) {
		
		if (!gS_) return;

		// Sums the four weights held in gS_ at this point, before the sliders below are read. Page
		// five requires this total to be at least 20.
		gewichtung_used = gS_.gewichtung_grafik + gS_.gewichtung_sound + gS_.gewichtung_technik + gS_.gewichtung_gameplay;
		


		GUI_NewGame_Seite4_Objects[0].GetComponent<Text>().text = tS_.text[30]+" $"+mS_.GetMoney(gS_.devKosten);
		
		// Slider values are floats and are cast to whole weight units.
		gS_.gewichtung_grafik = (int)GUI_NewGame_Seite4_Objects[1].GetComponent<Slider>().value;
		gS_.gewichtung_sound = (int)GUI_NewGame_Seite4_Objects[2].GetComponent<Slider>().value;
		gS_.gewichtung_technik = (int)GUI_NewGame_Seite4_Objects[3].GetComponent<Slider>().value;
		gS_.gewichtung_gameplay = (int)GUI_NewGame_Seite4_Objects[4].GetComponent<Slider>().value;
		
		// One unit shows as 5%, so 20 units make 100%, e.g. a grafik weight of 6 shows "30%".
		GUI_NewGame_Seite4_Objects[5].GetComponent<Text>().text = (gS_.gewichtung_grafik*5)+"%";
		GUI_NewGame_Seite4_Objects[6].GetComponent<Text>().text = (gS_.gewichtung_sound*5)+"%";
		GUI_NewGame_Seite4_Objects[7].GetComponent<Text>().text = (gS_.gewichtung_technik*5)+"%";
		GUI_NewGame_Seite4_Objects[8].GetComponent<Text>().text = (gS_.gewichtung_gameplay*5)+"%";
		
		// The fill bar is units × 5 × 0.01, e.g. 20 units gives a fillAmount of 1.0 and 10 units
		// gives 0.5.
		GUI_NewGame_Seite4_Objects[9].GetComponent<Image>().fillAmount = gewichtung_used * 5 * 0.01f;
		GUI_NewGame_Seite4_Objects[10].GetComponent<Text>().text = (gewichtung_used * 5)+"%";
		
		
		
		
		
		
		

		
		// Brings the total down to 20 by taking units from grafik first, then sound, technik and
		// gameplay. For example, weights 8, 6, 5, 4 sum to 23, so grafik drops three times to 5
		// and i reaches 20 before sound is touched.
		int i=gewichtung_used;
		while (i > 20 && gS_.gewichtung_grafik > 0) {
			gS_.gewichtung_grafik = gS_.gewichtung_grafik - 1;
			// The slider is lowered together with the stored weight, so the next read returns the
			// trimmed value.
			GUI_NewGame_Seite4_Objects[1].GetComponent<Slider>().value = GUI_NewGame_Seite4_Objects[1].GetComponent<Slider>().value -1;
			i--;
			
		}
		
		while (i > 20 && gS_.gewichtung_sound > 0) {
			gS_.gewichtung_sound = gS_.gewichtung_sound - 1;
			GUI_NewGame_Seite4_Objects[2].GetComponent<Slider>().value = GUI_NewGame_Seite4_Objects[2].GetComponent<Slider>().value -1;
			i--;
			
		}
		
		while (i > 20 && gS_.gewichtung_technik > 0) {
			gS_.gewichtung_technik = gS_.gewichtung_technik - 1;
			GUI_NewGame_Seite4_Objects[3].GetComponent<Slider>().value = GUI_NewGame_Seite4_Objects[3].GetComponent<Slider>().value -1;
			i--;
		}
		
		while (i > 20 && gS_.gewichtung_gameplay > 0) {
			gS_.gewichtung_gameplay = gS_.gewichtung_gameplay - 1;
			GUI_NewGame_Seite4_Objects[4].GetComponent<Slider>().value = GUI_NewGame_Seite4_Objects[4].GetComponent<Slider>().value -1;
			i--;
		}
		
		

		int j;

		// Ten language icons sit at objects 11 to 20. Selected languages are drawn white and the
		// rest in a dim, semi-transparent grey.
		for (j=0; j < 10; j++) if (gS_.sprache[j] == true) GUI_NewGame_Seite4_Objects[11+j].GetComponent<Image>().color = Color.white; else GUI_NewGame_Seite4_Objects[11+j].GetComponent<Image>().color = new Color(0.3f, 0.3f, 0.3f, 0.3f);

		// Remasters lock the four weight sliders.
		if (gS_.remaster == true) {
			GUI_NewGame_Seite4_Objects[1].GetComponent<Slider>().interactable = false;
			GUI_NewGame_Seite4_Objects[2].GetComponent<Slider>().interactable = false;
			GUI_NewGame_Seite4_Objects[3].GetComponent<Slider>().interactable = false;
			GUI_NewGame_Seite4_Objects[4].GetComponent<Slider>().interactable = false;
		} else {
			GUI_NewGame_Seite4_Objects[1].GetComponent<Slider>().interactable = true;
			GUI_NewGame_Seite4_Objects[2].GetComponent<Slider>().interactable = true;
			GUI_NewGame_Seite4_Objects[3].GetComponent<Slider>().interactable = true;
			GUI_NewGame_Seite4_Objects[4].GetComponent<Slider>().interactable = true;
		}
		

		switch (button) {
				
			case "BACK":
				mS_.menuState = 10;
				// At tutorial step 18 the tutorial follows BACK and JA.
				if (mS_.tutS_.step == 18) mS_.tutS_.PrevStep();
			break;
			
			case "JA":
				// Builds the page-five feature list before that page is shown.
				mS_.menuState = 34;

				GUI_NewGame_Seite5_Init();

				if (mS_.tutS_.step == 18) mS_.tutS_.NextStep();
			break;
			
			case "CANCEL":
				Destroy(game);
				mS_.menuState = 0;
			break;
			
			case "SPRACHE":		// ALL SPRACHE
				
				// The toggle-all button works from the first language only: if it is off, all
				// anzSprachen languages are switched on, otherwise all are switched off. Either
				// way the costs are recomputed.
				if (gS_.sprache[0] == false) {
					for (i = 0; i < mS_.anzSprachen; i++)gS_.sprache[i] = true;
					
				} else {
					for (i = 0; i < mS_.anzSprachen; i++) gS_.sprache[i] = false;
				}
				
				gS_.CalculateDevCosts();
				
			break;
		}
		
	}
	
	
	
	
	////////

	public void GUI_NewGame_Seite5_Init() {
		
		// Clears the list container first, so calling this again (e.g. after ENABLE) does not
		// duplicate rows.
		mS_.sS_.RemoveAllChilds(GUI_NewGame_Seite5_Objects[0]);
			
		Color transparent;
		transparent = Color.white;
		
		int i = 0;
		
		// If no engine is found for gS_.engine, nothing is added and the list stays empty.
		engineScript tempEngineScript = mS_.lS_.FindEngine(gS_.engine);

				
		if (tempEngineScript) {
		
			GameObject temp;
			
			
			// Two spacer rows from prefab 53 come before the first group. Only the first spacer
			// gets header text 33.
			for (i = 0; i < 2; i++) {
				temp = Instantiate(mS_.prefabsGUI[53]);
				temp.transform.SetParent(GUI_NewGame_Seite5_Objects[0].transform, false);
				if (i == 0) temp.GetComponent<Text>().text = tS_.text[33];
			}
			
			
			
			bool hasFeats = false;
		
			// The first group holds type-0 features that the engine offers. Each gets a row with
			// its icon, type sprite, name, cost and tooltip.
			for (i = 0; i < mS_.anzFeatures; i++) if (mS_.features_typ[i] == 0 && tempEngineScript.features[i] == true) {
			
				hasFeats = !hasFeats;
			
				temp = Instantiate(mS_.prefabsGUI[52]);
				temp.transform.SetParent(GUI_NewGame_Seite5_Objects[0].transform, false);
				
				itemFeatureSelect tempInts = temp.GetComponent<itemFeatureSelect>();
				// featureID ties the row back to its index in the feature arrays.
				tempInts.featureID = i;
				
				temp.transform.Find("Image_Icon").GetComponent<Image>().sprite = mS_.spriteFeatures[i];
				temp.transform.Find("Image_Typ").GetComponent<Image>().sprite = mS_.brS_.spriteRooms[14];
				
				temp.transform.Find("Text").GetComponent<Text>().text = tS_.features[i];
				temp.transform.Find("Text_Preis").GetComponent<Text>().text = "$"+mS_.GetMoney(mS_.featuresCosts[i]);
				
				
				// Rows for features that are not selected get the colour held in transparent.
				if (gS_.features[i] == false) temp.GetComponent<Image>().color = transparent;
				
				temp.GetComponent<tooltipScript>().c = tS_.hints_features[i];
				
			}
			
			// Spacing before the next header depends on hasFeats: three rows with the header on
			// the middle one, or two rows with the header on the first.
			if (hasFeats == true)
				for (i = 0; i < 3; i++) {
					temp = Instantiate(mS_.prefabsGUI[53]);
					temp.transform.SetParent(GUI_NewGame_Seite5_Objects[0].transform, false);
					if (i == 1) temp.GetComponent<Text>().text = tS_.text[34];
				}
			else
				for (i = 0; i < 2; i++) {
					temp = Instantiate(mS_.prefabsGUI[53]);
					temp.transform.SetParent(GUI_NewGame_Seite5_Objects[0].transform, false);
					if (i == 0) temp.GetComponent<Text>().text = tS_.text[34];
				}
						
			
			hasFeats = false;
		
			// The second group holds type-1 features, drawn the same way with a different type
			// sprite.
			for (i = 0; i < mS_.anzFeatures; i++) if (mS_.features_typ[i] == 1 && tempEngineScript.features[i] == true) {
			
				hasFeats = !hasFeats;
			
				temp = Instantiate(mS_.prefabsGUI[52]);
				temp.transform.SetParent(GUI_NewGame_Seite5_Objects[0].transform, false);
				
				itemFeatureSelect tempInts = temp.GetComponent<itemFeatureSelect>();
				tempInts.featureID = i;
				
				temp.transform.Find("Image_Icon").GetComponent<Image>().sprite = mS_.spriteFeatures[i];
				temp.transform.Find("Image_Typ").GetComponent<Image>().sprite = mS_.bmpSprites[169];
				
				temp.transform.Find("Text").GetComponent<Text>().text = tS_.features[i];
				temp.transform.Find("Text_Preis").GetComponent<Text>().text = "$"+mS_.GetMoney(mS_.featuresCosts[i]);
				
				
				
				if (gS_.features[i] == false) temp.GetComponent<Image>().color = transparent;
				
				temp.GetComponent<tooltipScript>().c = tS_.hints_features[i];
			}
			
			
			if (hasFeats == true)
				for (i = 0; i < 3; i++) {
					temp = Instantiate(mS_.prefabsGUI[53]);
					temp.transform.SetParent(GUI_NewGame_Seite5_Objects[0].transform, false);
					if (i == 1) temp.GetComponent<Text>().text = tS_.text[35];
				}
			else
				for (i = 0; i < 2; i++) {
					temp = Instantiate(mS_.prefabsGUI[53]);
					temp.transform.SetParent(GUI_NewGame_Seite5_Objects[0].transform, false);
					if (i == 0) temp.GetComponent<Text>().text = tS_.text[35];
				}
			
			
			// The third group holds type-2 features, again with its own type sprite.
			for (i = 0; i < mS_.anzFeatures; i++) if (mS_.features_typ[i] == 2 && tempEngineScript.features[i] == true) {
			
				hasFeats = !hasFeats;
			
				temp = Instantiate(mS_.prefabsGUI[52]);
				temp.transform.SetParent(GUI_NewGame_Seite5_Objects[0].transform, false);

				itemFeatureSelect tempInts = temp.GetComponent<itemFeatureSelect>();
				tempInts.featureID = i;
				
				temp.transform.Find("Image_Icon").GetComponent<Image>().sprite = mS_.spriteFeatures[i];
				temp.transform.Find("Image_Typ").GetComponent<Image>().sprite = mS_.bmpSprites[195];

				temp.transform.Find("Text").GetComponent<Text>().text = tS_.features[i];
				temp.transform.Find("Text_Preis").GetComponent<Text>().text = "$"+mS_.GetMoney(mS_.featuresCosts[i]);
				
				if (gS_.features[i] == false) temp.GetComponent<Image>().color = transparent;
				
				temp.GetComponent<tooltipScript>().c = tS_.hints_features[i];
			}
			
		}
		
	}
	
	
	
	
	////////

	public void GUI_NewGame_Seite5(string button) {
		
		int i =0;
		
		// Page five refuses to proceed until at least 20 weight units (100%) are set, sending the
		// player to state 98 instead.
		if (gewichtung_used < 20) {
			mS_.menuState = 97;
			return;
		}
		
		bool hasFavorites = false;
		// At least one of the first anzSprachen languages must be selected, otherwise state 98 is
		// shown.
		for (i = 0; i < mS_.anzSprachen; i++) if (gS_.sprache[i] == true) { hasFavorites = true; break; }
		
		if (hasFavorites == false) {
			mS_.menuState = 98;
			return;
		}

		i = 0;

		if (!gS_) return;
		
		GUI_NewGame_Seite5_Objects[1].GetComponent<Text>().text = tS_.text[30]+" $"+mS_.GetMoney(gS_.devKosten);
		
		// Shows the selected feature count against the cap for the game's size.
		GUI_NewGame_Seite5_Objects[2].GetComponent<Text>().text = tS_.text[29]+" ["+gS_.AmountFeatures()+" / "+mS_.maxFeaturesSize[gS_.gameSize]+"]";
		
		// Over the cap the label turns red and pulses. Play is only called when the animation is
		// not already running, so repeated calls do not restart it.
		if (gS_.AmountFeatures() > mS_.maxFeaturesSize[gS_.gameSize]) {
			GUI_NewGame_Seite5_Objects[2].GetComponent<Text>().color = Color.red;
			if (GUI_NewGame_Seite5_Objects[2].GetComponent<Animation>().isPlaying == false) GUI_NewGame_Seite5_Objects[2].GetComponent<Animation>().Play();
		} else {
			GUI_NewGame_Seite5_Objects[2].GetComponent<Text>().color = Color.black;
			GUI_NewGame_Seite5_Objects[2].GetComponent<Animation>().Stop();
		}


		switch (button) {
			case "BANK":
				mS_.menuState = 158;
			break;
			
			case "JA":
			
				// Games of type 1 or 2 must pass IsGameReadyForMMO first, otherwise state 309 is
				// shown.
				if (gS_.typ == 1 || gS_.typ == 2) if (IsGameReadyForMMO(gS_) == false) {mS_.menuState = 309; return;}

				// Development cannot start while the feature count exceeds the cap. State 132 is
				// shown instead.
				if (gS_.AmountFeatures() > mS_.maxFeaturesSize[gS_.gameSize]) {
					mS_.menuState = 132;
					return;
				}

				// Development starts only if the money covers the cost. Otherwise Show_NGG is
				// called.
				if (mS_.money >= gS_.devKosten) {

					gS_.StartDevelopment();

					mS_.menuState = 0;
					mS_.sS_.RemoveAllChilds(GUI_NewGame_Seite5_Objects[0]);

					if (mS_.tutS_.step == 19) mS_.tutS_.NextStep();
					// For contract games, the selected contract object is destroyed once
					// development starts.
					if (gS_.auftrag == true && selectedAuftragsspiel) Destroy(selectedAuftragsspiel);
					
					// Type 2 continues to state 307 with the game marked in the f2p script, and
					// type 1 continues to state 99 with it marked in the MMO script. Other types
					// stay at state 0.
					if (gS_.typ == 2) {
						mS_.menuState = 307;
						mS_.f2pS_.selectedF2PGame = gS_.ID;
					}
					
					if (gS_.typ == 1) {
						mS_.menuState = 99;
						mS_.mmoS_.selectedMMOGame = gS_.ID;
					}

				} else {
					mS_.Show_NGG();
				}

			break;
			
			case "BACK":
				// BACK clears the list and returns to state 13, the state page three's JA opens.
				mS_.sS_.RemoveAllChilds(GUI_NewGame_Seite5_Objects[0]);
				mS_.menuState = 13;
				if (mS_.tutS_.step == 19) mS_.tutS_.PrevStep();
			break;
				
			case "ENABLE":
				// ENABLE toggles between all features on and a reset. The reset keeps features 20
				// and 30 on and recomputes the cost. The list is rebuilt afterwards so the row
				// tints match.
				if (enableAllFeatures == false) {
					enableAllFeatures = true;
					gS_.ActivateAllFeatures();
				} else {
					enableAllFeatures = false;
					gS_.ResetAllFeatures();
					gS_.features[20] = true;
					gS_.features[30] = true;
					gS_.CalculateDevCosts();
				}
				GUI_NewGame_Seite5_Init();
			break;
			
			case "CANCEL":
				Destroy(game);
				mS_.menuState = 0;
			break;
			
		}
		
	}


	////

	public void RemovePlattformCheckSize() {
		// Checks each of the four platform slots, skipping empty ones (-1). It looks up the scene
		// object named PLATFORM_ plus the id and clears the slot when the game size exceeds that
		// platform's maxSize. Slots whose object or script is not found are kept.
		for (int i=0; i < 4; i++) if (gS_.platform[i] != -1) {
			GameObject currPlatform = GameObject.Find("PLATFORM_"+gS_.platform[i]);
			if (currPlatform) {
				platformScript temp = currPlatform.GetComponent<platformScript>();
				if (temp) {
					if (gS_.gameSize > temp.maxSize) gS_.platform[i] = -1;
				}
			}
		}
	}



}
