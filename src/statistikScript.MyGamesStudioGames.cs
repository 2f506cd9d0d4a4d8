/*
 * Builds and handles three views: a ranking of the player's own and contract games by review
 * score, a sortable list of the games released by the selected NPC, and a read-only view of a game
 * concept's features. Both list builders work the same way. They collect a key from every
 * "Game"-tagged object that passes a filter and sort the keys from highest to lowest. Then, for
 * each distinct key, they walk the games again and add one row prefab per matching game, so rows
 * appear from the highest key down. Button handlers set mS_.menuState on CANCEL and clear the
 * rows, or change filterNPCGames and rebuild. Each Init clears its container first, so calling it
 * again replaces rows instead of appending them.
 */
using UnityEngine;

public partial class statistikScript : MonoBehaviour {

	/// <summary>
	/// Ranks released games that are player games or contract games, skipping budget and bundle
	/// releases, by wertungGesamt with the best first, and fills GUI_MeineGames_Objects[0] with one
	/// MG_Reviews row per game.
	/// </summary>
	public virtual void GUI_MeineGames_Init () {
		UnityScript.Lang.Array reviewValue;
		GameObject[] gameObjects;
		
		gameScript gS_;
		float gameWertung;
		string gameName;
		
		int anzGames = 0;
		
		GameObject gameObject_;
		MG_Reviews mG_Reviews_;
		
		// Clearing first keeps a rebuild from duplicating rows left by an earlier call.
		RemoveAllChilds(GUI_MeineGames_Objects[ 0 ]);
		reviewValue = new UnityScript.Lang.Array();
		
		gameObjects = GameObject.FindGameObjectsWithTag("Game");
		
		foreach (GameObject go_ in gameObjects) {
			gS_ = (gameScript)go_.GetComponent(typeof(gameScript));
			
			if (gS_.veroeffentlicht == true) {
				if (gS_.playerGame == true || gS_.auftrag == true) {
					if (gS_.budgetGame == false && gS_.bundle == false) {
						reviewValue.Push(gS_.wertungGesamt);
					}
				}
			}
		}
		// Sorting ascending and then reversing gives descending order, so equal scores end up next
		// to each other, which the duplicate check below relies on.
		reviewValue.Sort();
		reviewValue.Reverse();
		
		// Holds the previous score. A repeated score is skipped, because its first occurrence
		// already added every game with that score.
		float reviewValue_temp = -1.0f;
		
		foreach (object wertung_ in reviewValue) {
			
			// Example: scores 80, 70, 80 sort to 80, 80, 70. The first 80 adds both games as ranks
			// 1 and 2, the second 80 is skipped, and 70 becomes rank 3. Tied games get consecutive
			// ranks in the order that FindGameObjectsWithTag returned them.
			if (reviewValue_temp != (float)wertung_) {
				
				foreach (GameObject go_ in gameObjects) {
					gS_ = (gameScript)go_.GetComponent(typeof(gameScript));
					
					gameWertung = gS_.wertungGesamt;
					
					// The filter here must stay identical to the collection filter above.
					// Otherwise a collected score could match no row, or add games that were never
					// counted.
					if (gS_.veroeffentlicht == true && gameWertung == (float)wertung_) {
						if (gS_.playerGame == true || gS_.auftrag == true) {
							if (gS_.budgetGame == false && gS_.bundle == false) {
								anzGames = anzGames + 1;
								
								gameObject_ = (GameObject)Instantiate(mS_.prefabsGUI[12]);
								// Passing false keeps the prefab's local layout instead of its
								// world position, as UI children need.
								gameObject_.transform.SetParent(GUI_MeineGames_Objects[0].transform, false);
								
								mG_Reviews_ = (MG_Reviews)gameObject_.GetComponent(typeof(MG_Reviews));
								mG_Reviews_.gS_ = gS_;
								
								gameName = gS_.gameName;
								
								((UnityEngine.UI.Text)mG_Reviews_.objects[0].GetComponent(typeof(UnityEngine.UI.Text))).text = anzGames.ToString() + ".";
								((UnityEngine.UI.Text)mG_Reviews_.objects[1].GetComponent(typeof(UnityEngine.UI.Text))).text = gameName;
								((UnityEngine.UI.Text)mG_Reviews_.objects[2].GetComponent(typeof(UnityEngine.UI.Text))).text = Mathf.RoundToInt(gameWertung).ToString() + "%";
								
								// Each optional badge in objects[3] to objects[6] is either shown
								// or destroyed, so the prefab's inactive badges never linger
								// unused in a row.
								if (gS_.npcID != -1 && gS_.playerGame == true) {
									mG_Reviews_.objects[3].SetActive(true);
								} else {
									Destroy(mG_Reviews_.objects[3]);
								}
								
								// Contract games always show objects[4] with the bmpSprites[29]
								// sprite. Other games show it only when mmoAddon is set.
								if (gS_.auftrag == false) {
									if (gS_.mmoAddon == true) {
										mG_Reviews_.objects[4].SetActive(true);
									} else {
										Destroy(mG_Reviews_.objects[4]);
									}
								} else {
									mG_Reviews_.objects[4].SetActive(true);
									((UnityEngine.UI.Image)mG_Reviews_.objects[4].GetComponent(typeof(UnityEngine.UI.Image))).sprite = mS_.bmpSprites[29];
								}
								
								if (gS_.nachfolgerID != -1) {
									mG_Reviews_.objects[5].SetActive(true);
								} else {
									Destroy(mG_Reviews_.objects[5]);
								}
								
								if (gS_.remaster == true) {
									mG_Reviews_.objects[6].SetActive(true);
								} else {
									Destroy(mG_Reviews_.objects[6]);
								}
							}
						}
					}
				}
			}
			
			reviewValue_temp = (float)wertung_;
		}
		
		// Starts mS_.NoEntry as a coroutine on the container once every row has been added,
		// including when no game qualified.
		StartCoroutine(mS_.NoEntry(GUI_MeineGames_Objects[ 0 ]));
	}
	
	/// <summary>
	/// CANCEL switches mS_.menuState to 108 and removes the rows built by GUI_MeineGames_Init.
	/// </summary>
	public virtual void GUI_MeineGames (string button) {
		
		switch (button) {
			case "CANCEL":
				mS_.menuState = 108;
				RemoveAllChilds(GUI_MeineGames_Objects[ 0 ]);
				break;
		}
	}

    /// <summary>
    /// CANCEL clears mS_.ifS_.key_esc and sets mS_.menuState to 0. Other button strings are
    /// ignored.
    /// </summary>
    public virtual void GUI_SuppDevelopment (string button) {
		switch (button) {
			case "CANCEL":
				mS_.ifS_.key_esc = false;
				mS_.menuState = 0;
				break;
		}
	}
	
	public virtual void GUI_Koordinieren (string button) {
		switch (button) {
			case "CANCEL":
				mS_.ifS_.key_esc = false;
				mS_.menuState = 0;
				break;
		}
	}

	/// <summary>
	/// Lists the released games whose npcID equals selectedNPCScript.ID, sorted from highest to
	/// lowest by the key chosen in filterNPCGames: 0 release date, 1 review score, 2 units sold, 3
	/// income. A filterNPCGames outside 0 to 3 pushes no key, and the list stays empty.
	/// </summary>
	public virtual void GUI_Statistik_NPCGames_Init () {
		gameScript gS_;
		GameObject[] gameObjects;
		
		UnityScript.Lang.Array filterValues;
		UnityScript.Lang.Array gameObjectsFiltered;
		int anzGames = 0;
		
		GameObject gameObject_;
		MG_Reviews mG_Reviews_;
		
		RemoveAllChilds(GUI_Statistik_NPCGames_Objects[ 0 ]);
		filterValues = new UnityScript.Lang.Array();
		gameObjectsFiltered = new UnityScript.Lang.Array();
		
		gameObjects = GameObject.FindGameObjectsWithTag("Game");
		
		foreach (GameObject game in gameObjects) {
			gS_ = (gameScript)game.GetComponent(typeof(gameScript));
			
			if (gS_.veroeffentlicht == true && gS_.npcID == selectedNPCScript.ID ) {
				switch (filterNPCGames) {
					case 0:
						// Encodes the date as one sortable number, for example year 1990 month 7
						// giving 1990007. Later years always sort above earlier ones, and months
						// order within a year.
						filterValues.Push(gS_.jahr*1000+gS_.monat);
						break;
							
					case 1:
						filterValues.Push(gS_.wertungGesamt);
						break;
							
					case 2:
						filterValues.Push(gS_.verkauftInsgesamt);
						break;
							
					case 3:
						filterValues.Push(gS_.income);
						break;
				}
			}
		}
		// Descending order puts equal keys next to each other, so each distinct key triggers only
		// one matching pass.
		filterValues.Sort();
		filterValues.Reverse();
		
		// The previous value is stored as a double, so fractional review scores keep their
		// fraction and ties are matched and collected only once.
		double filterValue_temp = -1;
		
		foreach (object filterValue_ in filterValues) {
			if (System.Convert.ToDouble(filterValue_) != filterValue_temp) {
				
				foreach (GameObject game in gameObjects) {
					gS_ = (gameScript)game.GetComponent(typeof(gameScript));
					
					if (gS_.veroeffentlicht == true && gS_.npcID == selectedNPCScript.ID) {
						switch (filterNPCGames) {
							case 0:
								// Each case recomputes the same expression that was pushed, so
								// Equals compares a boxed value against a value built the same
								// way.
								if (filterValue_.Equals(gS_.jahr*1000+gS_.monat)) {
									gameObjectsFiltered.Push(gS_);
								}
								break;
							
							case 1:
								if (filterValue_.Equals(gS_.wertungGesamt)) {
									gameObjectsFiltered.Push(gS_);
								}
								break;
							
							case 2:
								if (filterValue_.Equals(gS_.verkauftInsgesamt)) {
									gameObjectsFiltered.Push(gS_);
								}
								break;
							
							case 3:
								if (filterValue_.Equals(gS_.income)) {
									gameObjectsFiltered.Push(gS_);
								}
								break;
						}
					}
				}
			}
			filterValue_temp = System.Convert.ToDouble(filterValue_);
			
		}
		
		// The games were collected in descending key order, so the running anzGames is the row's
		// rank.
		foreach (gameScript gS1_ in gameObjectsFiltered) {
			anzGames = anzGames + 1;
			
			gameObject_ = (GameObject)Instantiate(mS_.prefabsGUI[12]);
			gameObject_.transform.SetParent(GUI_Statistik_NPCGames_Objects[ 0 ].transform, false);

			mG_Reviews_ = (MG_Reviews)gameObject_.GetComponent(typeof(MG_Reviews));
			mG_Reviews_.gS_ = gS1_;
			
			((UnityEngine.UI.Text)mG_Reviews_.objects[0].GetComponent(typeof(UnityEngine.UI.Text))).text = anzGames.ToString() + ".";
			((UnityEngine.UI.Text)mG_Reviews_.objects[1].GetComponent(typeof(UnityEngine.UI.Text))).text = gS1_.gameName;
			
			// The third column shows the active sort key, formatted with mS_.GetDatum for dates,
			// as a rounded percentage for scores, and with mS_.GetMoney for sales and income.
			switch (filterNPCGames) {
				case 0:
					((UnityEngine.UI.Text)mG_Reviews_.objects[2].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.GetDatum(gS1_.jahr, gS1_.monat, gS1_.woche);
					break;
							
				case 1:
					((UnityEngine.UI.Text)mG_Reviews_.objects[2].GetComponent(typeof(UnityEngine.UI.Text))).text = Mathf.RoundToInt(gS1_.wertungGesamt).ToString() + "%";
					break;
							
				case 2:
					((UnityEngine.UI.Text)mG_Reviews_.objects[2].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.GetMoney(gS1_.verkauftInsgesamt);
					break;
							
				case 3:
					((UnityEngine.UI.Text)mG_Reviews_.objects[2].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.GetMoney(gS1_.income) + "$";
					break;
			}
			// objects[3] and objects[4] are destroyed in every row of this list.
			Destroy(mG_Reviews_.objects[3]);
			Destroy(mG_Reviews_.objects[4]);
		}
		
		StartCoroutine(mS_.NoEntry(GUI_Statistik_NPCGames_Objects[ 0 ]));
	}
	
	/// <summary>
	/// The sort buttons store the new key in filterNPCGames and rebuild the list at once. CANCEL
	/// switches mS_.menuState to 111 and clears the rows.
	/// </summary>
	public virtual void GUI_Statistik_NPCGames (string button) {
		switch (button) {
			case "CANCEL":
				mS_.menuState = 111;
				RemoveAllChilds(GUI_Statistik_NPCGames_Objects[ 0 ]);
				break;
							
			case "DATUM":
				filterNPCGames = 0;
				GUI_Statistik_NPCGames_Init();
				break;
						
			case "REVIEW":
				filterNPCGames = 1;
				GUI_Statistik_NPCGames_Init();
				break;
							
			case "SELLS":
				filterNPCGames = 2;
				GUI_Statistik_NPCGames_Init();
				break;
							
			case "UMSATZ":
				filterNPCGames = 3;
				GUI_Statistik_NPCGames_Init();
				break;
		}
		
		((UnityEngine.UI.Button)GUI_Statistik_NPCGames_Objects[1].GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
		((UnityEngine.UI.Button)GUI_Statistik_NPCGames_Objects[2].GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
		((UnityEngine.UI.Button)GUI_Statistik_NPCGames_Objects[3].GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
		((UnityEngine.UI.Button)GUI_Statistik_NPCGames_Objects[4].GetComponent(typeof(UnityEngine.UI.Button))).interactable = true;
		
		// After every button, all four sort buttons were re-enabled just above. Only the button
		// for the active filter is then disabled, so the current sort cannot be chosen again, and
		// the state is refreshed on CANCEL too.
		if (filterNPCGames == 0) { ((UnityEngine.UI.Button)GUI_Statistik_NPCGames_Objects[1].GetComponent(typeof(UnityEngine.UI.Button))).interactable = false; }
		if (filterNPCGames == 1) { ((UnityEngine.UI.Button)GUI_Statistik_NPCGames_Objects[2].GetComponent(typeof(UnityEngine.UI.Button))).interactable = false; }
		if (filterNPCGames == 2) { ((UnityEngine.UI.Button)GUI_Statistik_NPCGames_Objects[3].GetComponent(typeof(UnityEngine.UI.Button))).interactable = false; }
		if (filterNPCGames == 3) { ((UnityEngine.UI.Button)GUI_Statistik_NPCGames_Objects[4].GetComponent(typeof(UnityEngine.UI.Button))).interactable = false; }
	}
	
	/// <summary>
	/// Shows the features that gameKonzept has enabled as non-interactive prefab chips in
	/// GUI_Show_GameKonzepte_Objects[55].
	/// </summary>
	public virtual void GUI_Show_GameKonzepte_Init () {
		
        RemoveAllChilds(GUI_Show_GameKonzepte_Objects[ 55 ]);
		
		// The container is cleared before this check, so it is left empty when there is no concept
		// to show.
		if (!gameKonzept) return;
		
		int aa;
		// Three passes over the same range group the chips by features_typ: type 0 first with
		// brS_.spriteRooms[14] as its type icon, then type 1 and type 2. Features of any other
		// type are not shown.
		for (aa = 0;aa < mS_.anzFeatures;aa = aa + 1) {
			if (mS_.features_typ[aa] == 0 && gameKonzept.features[aa] == true) {
				GameObject gameObject1_;
				gameObject1_ = (GameObject)Instantiate(mS_.prefabsGUI[23]);
				((UnityEngine.UI.Button)gameObject1_.GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
				gameObject1_.transform.SetParent(GUI_Show_GameKonzepte_Objects[ 55 ].transform, false);
				((UnityEngine.UI.Image)((UnityEngine.Component)gameObject1_.transform.FindChild("Image")).GetComponent(typeof(UnityEngine.UI.Image))).sprite = mS_.spriteFeatures[aa];
				((UnityEngine.UI.Image)((UnityEngine.Component)gameObject1_.transform.FindChild("Image_Typ")).GetComponent(typeof(UnityEngine.UI.Image))).sprite = mS_.brS_.spriteRooms[14];
				((UnityEngine.UI.Text)((UnityEngine.Component)gameObject1_.transform.FindChild("Text")).GetComponent(typeof(UnityEngine.UI.Text))).text = tS_.features[aa];
			}
		}
		
		// The second pass adds type 1 features with bmpSprites[169] as the type icon.
		for (aa = 0;aa < mS_.anzFeatures;aa = aa + 1) {
			if (mS_.features_typ[aa] == 1 && gameKonzept.features[aa] == true) {
				GameObject gameObject1__;
				gameObject1__ = (GameObject)Instantiate(mS_.prefabsGUI[23]);
				((UnityEngine.UI.Button)gameObject1__.GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
				gameObject1__.transform.SetParent(GUI_Show_GameKonzepte_Objects[ 55 ].transform, false);
				((UnityEngine.UI.Image)((UnityEngine.Component)gameObject1__.transform.FindChild("Image")).GetComponent(typeof(UnityEngine.UI.Image))).sprite = mS_.spriteFeatures[aa];
				((UnityEngine.UI.Image)((UnityEngine.Component)gameObject1__.transform.FindChild("Image_Typ")).GetComponent(typeof(UnityEngine.UI.Image))).sprite = mS_.bmpSprites[169];
				((UnityEngine.UI.Text)((UnityEngine.Component)gameObject1__.transform.FindChild("Text")).GetComponent(typeof(UnityEngine.UI.Text))).text = tS_.features[aa];
			}
		}
		
		// The third pass adds type 2 features with bmpSprites[195] as the type icon.
		for (aa = 0;aa < mS_.anzFeatures;aa = aa + 1) {
			if (mS_.features_typ[aa] == 2 && gameKonzept.features[aa] == true) {
				GameObject gameObject1___;
				gameObject1___ = (GameObject)Instantiate(mS_.prefabsGUI[23]);
				((UnityEngine.UI.Button)gameObject1___.GetComponent(typeof(UnityEngine.UI.Button))).interactable = false;
				gameObject1___.transform.SetParent(GUI_Show_GameKonzepte_Objects[ 55 ].transform, false);
				((UnityEngine.UI.Image)((UnityEngine.Component)gameObject1___.transform.FindChild("Image")).GetComponent(typeof(UnityEngine.UI.Image))).sprite = mS_.spriteFeatures[aa];
				((UnityEngine.UI.Image)((UnityEngine.Component)gameObject1___.transform.FindChild("Image_Typ")).GetComponent(typeof(UnityEngine.UI.Image))).sprite = mS_.bmpSprites[195];
				((UnityEngine.UI.Text)((UnityEngine.Component)gameObject1___.transform.FindChild("Text")).GetComponent(typeof(UnityEngine.UI.Text))).text = tS_.features[aa];
			}
		}
	}
}
