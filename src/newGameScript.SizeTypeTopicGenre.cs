/*
 * Drives the new-game setup dialogs for size, type, audience, topic, genre and engine. Each
 * GUI_NewGame_X(button) handler applies a button choice to the game being configured in gS_,
 * usually sets mS_.menuState back to 3, and then redraws that dialog's labels. A string that
 * matches no case therefore only refreshes the dialog. The _Init methods clear a list container
 * and fill it with one prefab button per selectable entry, reading unlock state, stars and trends
 * from mS_ and display strings from tS_. The handlers return early when gS_ is missing; the _Init
 * methods have no such check.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class newGameScript : MonoBehaviour
{
	public void GUI_NewGame_Size(string button)
    {
		if(!gS_){ return; }
		
    	// Sizes B through AAA map to gameSize 0 to 4, the same index the loop below uses for the
    	// per-size arrays and buttons. CalculateDevCosts runs after gameSize and
    	// RemovePlattformCheckSize, so the total shown below is computed after the change. CANCEL
    	// only closes the dialog.
    	switch(button)
    	{
    		case "CANCEL":
			mS_.menuState = 3;
			break;
    				
			case "B":
			gS_.gameSize = 0;
			RemovePlattformCheckSize();
			mS_.menuState = 3;
			gS_.CalculateDevCosts();
			break;
			
			case "B+":
			gS_.gameSize = 1;
			RemovePlattformCheckSize();
			mS_.menuState = 3;
			gS_.CalculateDevCosts();
			break;
			
			case "A":
			gS_.gameSize = 2;
			RemovePlattformCheckSize();
			mS_.menuState = 3;
			gS_.CalculateDevCosts();
			break;
			
			case "AA":
			gS_.gameSize = 3;
			RemovePlattformCheckSize();
			mS_.menuState = 3;
			gS_.CalculateDevCosts();
			break;
			
			case "AAA":
			gS_.gameSize = 4;
			RemovePlattformCheckSize();
			mS_.menuState = 3;
			gS_.CalculateDevCosts();
			break;
		}
		
		
      	// Object layout: 0 is the total-cost label, 1 to 5 the size buttons, 6 to 10 their lock
      	// overlays, 11 to 15 the feature-limit labels and 16 to 20 the per-size cost labels, each
      	// offset by size index i.
      	GUI_NewGame_Size_Objects[0].GetComponent<Text>().text = tS_.text[30] + " $" + mS_.GetMoney(gS_.devKosten);

			for(int i=0; i<5; i++)
			{
				GUI_NewGame_Size_Objects[11+i].GetComponent<Text>().text = tS_.text[339] + " " + mS_.maxFeaturesSize[i];
				
				if(!gS_.remaster)
				{
					// Per-size cost is the base cost times (schwierigkeit + 1), so a base of 1000
					// with schwierigkeit 2 shows 3000.
					GUI_NewGame_Size_Objects[16+i].GetComponent<Text>().text = tS_.text[131] + " $" + mS_.GetMoney((long)(mS_.devKostenSize[i]*(mS_.schwierigkeit+1)));
				}else
				{
					// Remasters show half of that: the same base of 1000 at schwierigkeit 2
					// becomes 1500.
					GUI_NewGame_Size_Objects[16+i].GetComponent<Text>().text = tS_.text[131] + " $" + mS_.GetMoney((long)(mS_.devKostenSize[i]*(mS_.schwierigkeit+1)*0.5f));
				}
			

				// A size counts as unlocked when its forschung_Sonstiges entry is positive, which
				// hides its lock overlay. Zero or less disables the button and shows the overlay,
				// whether or not the game is a remaster.
				if(mS_.forschung_Sonstiges[i]>0)
				{
					GUI_NewGame_Size_Objects[6+i].SetActive(false);
						
						if(gS_.remaster==true)
						{
							// For a remaster, sizes smaller than the size of the game being
							// remastered stay disabled. That size and larger ones are enabled.
							if(remasterGameSize > i)
							{
								GUI_NewGame_Size_Objects[1+i].GetComponent<Button>().interactable = false;
							}else
							{
								GUI_NewGame_Size_Objects[1+i].GetComponent<Button>().interactable = true;
							}
						}else
						{
							GUI_NewGame_Size_Objects[1+i].GetComponent<Button>().interactable = true;
						}
				}else
				{
					GUI_NewGame_Size_Objects[1+i].GetComponent<Button>().interactable = false;
					GUI_NewGame_Size_Objects[6+i].SetActive(true);
				}
			}
	}
	
	public void GUI_NewGame_Typ(string button)
    {
		if(!gS_){ return; }
		
    	// RETAIL is always accepted. MMO and F2P only take effect when freischaltungRoomServerRaum
    	// is set; otherwise the click changes nothing and menuState stays as it is, so the dialog
    	// remains open.
    	switch(button)
    	{
    		case "CANCEL":
			mS_.menuState = 3;
			break;
    		
			case "RETAIL":
			gS_.typ = 0;
			mS_.menuState = 3;
			gS_.CalculateDevCosts();
			break;
			
			case "MMO":
				if(mS_.freischaltungRoomServerRaum==true)
				{
				gS_.typ = 1;
				mS_.menuState = 3;
				gS_.CalculateDevCosts();
				// The subscription price is set to 8 after the cost recalculation. Choosing RETAIL
				// or F2P leaves abopreis unchanged.
				gS_.abopreis = 8;
				}
			break;
			
			case "F2P":
				if(mS_.freischaltungRoomServerRaum==true)
				{
				gS_.typ = 2;
				mS_.menuState = 3;
				gS_.CalculateDevCosts();
				}
			break;
		}

			GUI_NewGame_Typ_Objects[7].GetComponent<Text>().text = tS_.text[30] + " $" + mS_.GetMoney(gS_.devKosten);
			// Type costs scale by (schwierigkeit + 1) like the size costs, but get no remaster
			// discount.
			GUI_NewGame_Typ_Objects[0].GetComponent<Text>().text = tS_.text[131] + " $" + mS_.GetMoney((long)(mS_.devKostenTyp[0]*(mS_.schwierigkeit+1)));
			GUI_NewGame_Typ_Objects[1].GetComponent<Text>().text = tS_.text[131] + " $" + mS_.GetMoney((long)(mS_.devKostenTyp[1]*(mS_.schwierigkeit+1)));
			GUI_NewGame_Typ_Objects[2].GetComponent<Text>().text = tS_.text[131] + " $" + mS_.GetMoney((long)(mS_.devKostenTyp[2]*(mS_.schwierigkeit+1)));

			// Objects 3 and 4 are lock overlays and 5 and 6 are buttons; both pairs follow the
			// same unlock flag.
			if(mS_.freischaltungRoomServerRaum==true)
			{
				GUI_NewGame_Typ_Objects[3].SetActive(false);
				GUI_NewGame_Typ_Objects[5].GetComponent<Button>().interactable = true;
			}else
			{
				GUI_NewGame_Typ_Objects[3].SetActive(true);
				GUI_NewGame_Typ_Objects[5].GetComponent<Button>().interactable = false;
			}
			
			if(mS_.freischaltungRoomServerRaum==true)
			{
				GUI_NewGame_Typ_Objects[4].SetActive(false);
				GUI_NewGame_Typ_Objects[6].GetComponent<Button>().interactable = true;
			}else
			{
				GUI_NewGame_Typ_Objects[4].SetActive(true);
				GUI_NewGame_Typ_Objects[6].GetComponent<Button>().interactable = false;
			}
	}
	
	public void GUI_NewGame_Zielgruppe(string button)
    {
		if(!gS_){ return; }
		
    	
    	// The audience choice sets zielgruppe to 0 through 4 without recalculating costs, so the
    	// total below shows whatever devKosten already held.
    	switch(button)
    	{
    		case "CANCEL":
			mS_.menuState = 3;
			break;
    				
			case "CHILD":
			gS_.zielgruppe = 0;
			mS_.menuState = 3;
			break;
			
			case "TEEN":
			gS_.zielgruppe = 1;
			mS_.menuState = 3;
			break;

			case "ADULT":
			gS_.zielgruppe = 2;
			mS_.menuState = 3;
			break;

			case "SENIOR":
			gS_.zielgruppe = 3;
			mS_.menuState = 3;
			break;

			case "ALL":
			gS_.zielgruppe = 4;
			mS_.menuState = 3;
			break;
		}

      	GUI_NewGame_Zielgruppe_Objects[0].GetComponent<Text>().text = tS_.text[30] + " $" + mS_.GetMoney(gS_.devKosten);
	}
	
	public void GUI_NewGame_Thema_Init()
    {
		
    	// Old entries are cleared first so that reopening the dialog does not duplicate buttons.
    	mS_.sS_.RemoveAllChilds(GUI_NewGame_Thema_Objects[1]);
				
				// State 4 picks the main topic and hides the current subtopic. State 312 picks the
				// subtopic and hides the main topic, so one topic cannot fill both slots. Any
				// other state hides nothing.
				int hideThem = -1;
				if(mS_.menuState==4){ hideThem = gS_.subthema; }
				if(mS_.menuState==312){ hideThem = gS_.thema; }
				
				UnityScript.Lang.Array nix = new UnityScript.Lang.Array();
				
				// Only topics with a non-empty name and a positive research value are collected.
				// The names are sorted so the buttons come out alphabetically.
				for(int i=0; i < mS_.anzThemen; i++)
				{
					if(tS_.themen[i].Length > 0 && mS_.forschung_themen[i]>0 && i != hideThem)
					{
						nix.Push(tS_.themen[i]);
					}
				}
				
				nix.Sort();
				
				string sold = "";
				
			// Equal names sit next to each other after sorting, and sold holds the previous name,
			// so each name is handled once. For that name, every topic index whose name matches
			// gets a button.
			foreach(string i in nix)
			{
				if(sold != i)
				{
					for(int s=0; s < mS_.anzThemen; s++)
					{
						if(tS_.themen[s]==i)
						{
							GameObject sonnenschein = (GameObject)Instantiate(mS_.prefabsGUI[40]);
								sonnenschein.transform.SetParent(GUI_NewGame_Thema_Objects[1].transform, false);
								sonnenschein.transform.FindChild("Text").GetComponent<Text>().text = tS_.themen[s];
								// The star sprite is only set for ratings below 4; for higher
								// ratings the prefab's own image stays.
								if(mS_.stars_Themen[s]<4)
								{
								sonnenschein.transform.FindChild("Image_Stars").GetComponent<Image>().sprite = mS_.spriteStars[mS_.stars_Themen[s]];
								}
							itemThema iT = (itemThema)sonnenschein.GetComponent(typeof(itemThema));
							
							iT.themaID = s;
							// An entry is marked as a subtopic only when the list was opened from
							// state 312.
							if(mS_.menuState==312){ iT.subthema = true; }else
							{ iT.subthema =false; }
							
							// The trending topic gets colors[2] and the anti-trend topic gets red.
							// If both match the same index, red is assigned second and wins.
							if(mS_.trendThema == s)
							{
								Color newCol = mS_.colors[2];
								
								ColorBlock cb = sonnenschein.GetComponent<Button>().colors;
								cb.normalColor = newCol;
								sonnenschein.GetComponent<Button>().colors = cb;
							}
							if(mS_.trendThemaAnti == s)
							{
								Color newCol = Color.red;
								
								ColorBlock cb = sonnenschein.GetComponent<Button>().colors;
								cb.normalColor = newCol;
								sonnenschein.GetComponent<Button>().colors = cb;
							}
						}
					}
				}

				sold = i;
			}
	}
	
	public void GUI_NewGame_Thema(string button)
    {
		if(!gS_){ return; }
		
    	switch(button)
    	{
    		case "CANCEL":
				// Only CANCEL clears the list here. REMOVE leaves the buttons, which
				// GUI_NewGame_Thema_Init clears when it next runs.
				mS_.sS_.RemoveAllChilds(GUI_NewGame_Thema_Objects[1]);
			
			mS_.menuState = 3;
			break;
			
			case "REMOVE":
			// REMOVE empties the slot that matches the mode: the main topic in state 4, the
			// subtopic in state 312.
			if(mS_.menuState==4){ gS_.thema = -1; }
			if(mS_.menuState==312){ gS_.subthema = -1; }
			mS_.menuState = 3;
			break;
		}
		
      	GUI_NewGame_Thema_Objects[0].GetComponent<Text>().text = tS_.text[30] + " $" + mS_.GetMoney(gS_.devKosten);
      		// The heading depends on the mode, so these lines only change it when no case above
      		// has switched menuState to 3.
      		if(mS_.menuState==4){GUI_NewGame_Thema_Objects[2].GetComponent<Text>().text = tS_.text[5];}
      		if(mS_.menuState==312){GUI_NewGame_Thema_Objects[2].GetComponent<Text>().text = tS_.text[674];}
	}
	
	public void GUI_NewGame_Maingenre_Init()
    {
		
		mS_.sS_.RemoveAllChilds(GUI_NewGame_Maingenre_Objects[1]);
				// Lists every researched genre except the current subgenre, in genre-index order,
				// and tags each entry with mainGenreID.
				for(int i=0; i < mS_.anzGenres; i++)
					{
					if(i != gS_.subgenre && mS_.forschung_Genre[i]>0)
					{
						GameObject mosch = (GameObject)Instantiate(mS_.prefabsGUI[39]);
						mosch.transform.SetParent( GUI_NewGame_Maingenre_Objects[1].transform, false );
						mosch.transform.FindChild("Text").GetComponent<Text>().text = tS_.genres[i];
							mosch.transform.FindChild("Image").GetComponent<Image>().sprite = mS_.spriteGenres[i];
							mosch.transform.FindChild("Image_Stars").GetComponent<Image>().sprite = mS_.spriteStars[mS_.stars_Genre[i]];
						itemGenre iG = (itemGenre)mosch.GetComponent(typeof(itemGenre));
							iG.mainGenreID = i;
							
							// Trend colouring works as in the topic list: colors[2] for the trend,
							// then red for the anti-trend.
							if(mS_.trendGenre == i)
							{
								Color newCol = mS_.colors[2];
								
								ColorBlock cb = mosch.GetComponent<Button>().colors;
								cb.normalColor = newCol;
								mosch.GetComponent<Button>().colors = cb;
							}
							if(mS_.trendGenreAnti == i)
							{
								Color newCol = Color.red;
								
								ColorBlock cb = mosch.GetComponent<Button>().colors;
								cb.normalColor = newCol;
								mosch.GetComponent<Button>().colors = cb;
							}
							
							((tooltipScript)mosch.GetComponent(typeof(tooltipScript))).c = tS_.hints_genres[i] + "\n\n" + tS_.text[715];
					}
    		}
	}
	
	public void GUI_NewGame_Maingenre(string button)
    {
		if(!gS_){ return; }
		
    	switch(button)
    	{
    		case "CANCEL":
			mS_.sS_.RemoveAllChilds(GUI_NewGame_Maingenre_Objects[1]);
	
    		mS_.menuState = 3;
			break;
			
			
		}
		
      	GUI_NewGame_Maingenre_Objects[0].GetComponent<Text>().text = tS_.text[30] + " $" + mS_.GetMoney(gS_.devKosten);
      	
				// Shows the company location's country, its flag and the genre its verkaufsbonus
				// entry points to, each indexed by firmenStandort.
				GUI_NewGame_Maingenre_Objects[2].GetComponent<Text>().text = tS_.land[mS_.firmenStandort];
						GUI_NewGame_Maingenre_Objects[3].GetComponent<Image>().sprite = mS_.spriteFlaggen[mS_.firmenStandort];
						GUI_NewGame_Maingenre_Objects[4].GetComponent<Image>().sprite = mS_.spriteGenres[mS_.verkaufsbonus[mS_.firmenStandort]];
						((tooltipScript)GUI_NewGame_Maingenre_Objects[4].GetComponent(typeof(tooltipScript))).c = tS_.genres[mS_.verkaufsbonus[mS_.firmenStandort]];
				
				// The five history slots, objects 5 to 9, show recent genres. A value of -1 marks
				// an empty slot, which gets bmpSprites[7] and a blank tooltip.
				for(int i=0; i<5; i++)
				{
					if(mS_.lastGenres[i] >-1)
					{
						GUI_NewGame_Maingenre_Objects[5+i].GetComponent<Image>().sprite = mS_.spriteGenres[mS_.lastGenres[i]];

						// The genre / topic tooltip is written only when the topic is also set.
						// With a genre but no topic, the tooltip text is left as it was.
						if(mS_.lastGenres[i] >-1 && mS_.lastThema[i] >-1)
						{
						((tooltipScript)GUI_NewGame_Maingenre_Objects[5+i].GetComponent(typeof(tooltipScript))).c = tS_.genres[mS_.lastGenres[i]] + " / " + tS_.themen[mS_.lastThema[i]];
						}
					}else
					{
						GUI_NewGame_Maingenre_Objects[5+i].GetComponent<Image>().sprite = mS_.bmpSprites[7];
						((tooltipScript)GUI_NewGame_Maingenre_Objects[5+i].GetComponent(typeof(tooltipScript))).c = "";
					}
				}
	}
	
	public void GUI_NewGame_Subgenre_Init()
    {
		
		mS_.sS_.RemoveAllChilds(GUI_NewGame_Subgenre_Objects[1]);
				for(int i=0; i < mS_.anzGenres; i++)
					{
    					// Mirrors the main-genre list, but excludes the current main genre and
    					// tags each entry with subGenreID instead.
    					if(i != gS_.maingenre && mS_.forschung_Genre[i]>0)
    					{
						GameObject prechobeats = (GameObject)Instantiate(mS_.prefabsGUI[39]);
						prechobeats.transform.SetParent( GUI_NewGame_Subgenre_Objects[1].transform, false );
						prechobeats.transform.FindChild("Text").GetComponent<Text>().text = tS_.genres[i];
							prechobeats.transform.FindChild("Image").GetComponent<Image>().sprite = mS_.spriteGenres[i];
							prechobeats.transform.FindChild("Image_Stars").GetComponent<Image>().sprite = mS_.spriteStars[mS_.stars_Genre[i]];
						itemGenre iG = (itemGenre)prechobeats.GetComponent(typeof(itemGenre));
							iG.subGenreID = i;
							
							if(mS_.trendGenre == i)
							{
								Color newCol = mS_.colors[2];
								
								ColorBlock cb = prechobeats.GetComponent<Button>().colors;
								cb.normalColor = newCol;
								prechobeats.GetComponent<Button>().colors = cb;
							}
							if(mS_.trendGenreAnti == i)
							{
								Color newCol = Color.red;
								
								ColorBlock cb = prechobeats.GetComponent<Button>().colors;
								cb.normalColor = newCol;
								prechobeats.GetComponent<Button>().colors = cb;
							}
							
							((tooltipScript)prechobeats.GetComponent(typeof(tooltipScript))).c = tS_.hints_genres[i] + "\n\n" + tS_.text[715];
					}
    		}
	}
	
	public void GUI_NewGame_Subgenre(string button)
    {
		if(!gS_){ return; }
		
    	// Both CANCEL and REMOVE clear the list; REMOVE also sets subgenre to -1, leaving the game
    	// with no subgenre.
    	switch(button)
    	{
    		case "CANCEL":
				mS_.sS_.RemoveAllChilds(GUI_NewGame_Subgenre_Objects[1]);
			
	
    		mS_.menuState = 3;
			break;
			
			case "REMOVE":
				mS_.sS_.RemoveAllChilds(GUI_NewGame_Subgenre_Objects[1]);
			
			gS_.subgenre = -1;
    		mS_.menuState = 3;
			break;
			
		}
		
      	GUI_NewGame_Subgenre_Objects[0].GetComponent<Text>().text = tS_.text[30] + " $" + mS_.GetMoney(gS_.devKosten);
						// Same location and sales-bonus display as the main-genre dialog, without
						// the history slots.
						GUI_NewGame_Subgenre_Objects[2].GetComponent<Text>().text = tS_.land[mS_.firmenStandort];
						GUI_NewGame_Subgenre_Objects[3].GetComponent<Image>().sprite = mS_.spriteFlaggen[mS_.firmenStandort];
						GUI_NewGame_Subgenre_Objects[4].GetComponent<Image>().sprite = mS_.spriteGenres[mS_.verkaufsbonus[mS_.firmenStandort]];
						((tooltipScript)GUI_NewGame_Subgenre_Objects[4].GetComponent(typeof(tooltipScript))).c = tS_.genres[mS_.verkaufsbonus[mS_.firmenStandort]];
	}
	
	public void GUI_NewGame_Engine_Init()
    {
    	
    	mS_.sS_.RemoveAllChilds(GUI_NewGame_Engine_Objects[0]);

    			UnityScript.Lang.Array einsortieren = new UnityScript.Lang.Array();

				// Engines are found by their Engine tag. Only those that are both owned and
				// finished (imBesitz and fertig) are offered.
				GameObject[] allBmScripts = GameObject.FindGameObjectsWithTag("Engine");
				
				UnityScript.Lang.Array rans = new UnityScript.Lang.Array();
				
				foreach (GameObject engine in allBmScripts)
				{
					engineScript asd = (engineScript)engine.GetComponent(typeof(engineScript));
					if(asd.imBesitz && asd.fertig)
					{
						// filterEngine picks the sort key: 0 is price, 1 is feature count and 2 is
						// genre index. Any other value pushes nothing and leaves the list empty.
						switch(filterEngine)
						{
							case 0:
							rans.Push(asd.preis);
							break;
							
							case 1:
							rans.Push(asd.AmountFeatures());
							break;
							
							case 2:
							rans.Push(asd.genre);
							break;
						}
					}
				}
				
				// Sorting and then reversing gives the keys in descending order.
				rans.Sort();
				rans.Reverse();
				
				// For each distinct key, every engine with that key is appended, so engines with
				// equal keys stay grouped in tag-search order. With prices 500, 200, 500 the keys
				// become 500, 500, 200. The first 500 adds both 500-priced engines, the second 500
				// is skipped because ali is already 500, and 200 adds the last engine.
				int ali = -1;
				foreach(int i in rans)
				{
					if(ali != i)
					{
					foreach (GameObject engine in allBmScripts)
					{
						engineScript eS = (engineScript)engine.GetComponent(typeof(engineScript));
						if(eS.imBesitz && eS.fertig)
						{
							switch(filterEngine)
							{
								case 0:
								if(eS.preis==i)
								{
									einsortieren.Push(eS);
								}
								break;
								
								case 1:
								if(eS.AmountFeatures()==i)
								{
									einsortieren.Push(eS);
								}
								break;
								
								case 2:
								if(eS.genre==i)
								{
									einsortieren.Push(eS);
								}
								break;
							}			
							
						}
					}
				}
				ali = i;
				}
				
				foreach(engineScript eT in einsortieren)
				{
						GameObject go = (GameObject)Instantiate(mS_.prefabsGUI[21]);
						go.transform.SetParent( GUI_NewGame_Engine_Objects[0].transform, false );

						// The button keeps references to this engine script and to gS_.
						engineButton eB = (engineButton)go.GetComponent(typeof(engineButton));
						eB.eS_ = eT;
						eB.gS_ = gS_;

						go.transform.FindChild("Text_Name").GetComponent<Text>().text = eT.engineName;
						go.transform.FindChild("Text_Preis_Num").GetComponent<Text>().text = "$" + mS_.GetMoney((long)eT.preis);
						// lizenzabgaben is shown as a percentage.
						go.transform.FindChild("Text_Gewinn_Num").GetComponent<Text>().text = (eT.lizenzabgaben).ToString() + " %";
						go.transform.FindChild("Text_Features_Num").GetComponent<Text>().text = (eT.AmountFeatures()).ToString();
						go.transform.FindChild("Text_Genre").GetComponent<Text>().text = tS_.genres[eT.genre];
						// Engines the company built itself get the marker image and the name
						// colour colors[1].
						if(eT.eigenproduktion)
						{
						go.transform.FindChild("Image_Eigenentwicklung").gameObject.SetActive(true);
						go.transform.FindChild("Text_Name").GetComponent<Text>().color = mS_.colors[1];
						}
						
						// Self-built engines that are not for sale have their price and revenue
						// numbers faded to alpha 0.3.
						if(eT.engineVerkaufen==false && eT.eigenproduktion==true)
						{
        					float snickers = 0.3f;
							Color newCol = go.transform.FindChild("Text_Preis_Num").GetComponent<Text>().color;
							newCol.a = snickers;
							go.transform.FindChild("Text_Preis_Num").GetComponent<Text>().color = newCol;
							
							float lyrics = 0.3f;
							Color newColr = go.transform.FindChild("Text_Gewinn_Num").GetComponent<Text>().color;
							newColr.a = lyrics;
							go.transform.FindChild("Text_Gewinn_Num").GetComponent<Text>().color = newColr;
						}
				}
	}
}
