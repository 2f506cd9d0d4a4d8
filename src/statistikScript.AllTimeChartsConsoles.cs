/*
 * Builds the statistics rankings: an all-time chart of published games by total sales, with seven
 * filter modes, and five lists of the player's own platforms, ranked by profit, units sold, game
 * count, a star rating and components. Each Init method clears its container and collects a sort
 * key from every tagged object. It sorts the keys in descending order, then walks the distinct
 * values and scans the objects again, instantiating one numbered row per match. The game chart
 * runs as a coroutine that yields every ten rows and stops as soon as menuState is no longer 46.
 * ResetAllTimeCharts restarts it after SetFilterAllTimeCharts has stored a new filter, and each
 * CANCEL handler clears its rows and changes menuState.
 */
using System;
using UnityEngine.UI;
using Vectrosity;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Array = UnityScript.Lang.Array;

public partial class statistikScript : MonoBehaviour {//##############################################################################################################################################
	
	//STATISTIK ALLTIME CHARTS
	public virtual IEnumerator GUI_AllTimeCharts_Init () {
		Array arr;
		GameObject[] gos;
		GameObject goNew;
		gameScript gS_;
		int nr = 0;
		int maxProFrame = 0;
		
		// Existing rows are removed first, so rebuilding the chart after a filter change does not
		// append to the old list.
		RemoveAllChilds(GUI_AllTimeCharts_Objects[0]);
		
		arr = new Array();
		gos = GameObject.FindGameObjectsWithTag("Game");
		foreach (GameObject g in gos) {
			gS_ = (gameScript)g.GetComponent(typeof(gameScript));
			
			// Objects whose typ is 2 and unpublished games are left out under every filter. Filter
			// 0 takes everything else. Filter 1 takes typ 0 games without the bundle, budget,
			// remaster or mmoAddon flag. Filter 2 takes typ 1, and filters 3 to 6 each take one
			// flag.
			if (gS_.veroeffentlicht == true && gS_.typ != 2) {
				switch(filterAlltimeCharts) {
					case 0: arr.Push((long)gS_.verkauftInsgesamt); break;
					
					case 1:
						if (gS_.typ == 0)
							if (gS_.bundle == false)
								if (gS_.budgetGame == false)
									if (gS_.remaster == false)
										if (gS_.mmoAddon == false)
											arr.Push((long)gS_.verkauftInsgesamt);
						break;
						
					case 2:
						if (gS_.typ == 1)
							arr.Push((long)gS_.verkauftInsgesamt);
						break;
					
					case 3:
						if (gS_.bundle == true)
							arr.Push((long)gS_.verkauftInsgesamt);
						break;
					
					case 4:
						if (gS_.budgetGame == true)
							arr.Push((long)gS_.verkauftInsgesamt);
						break;
						
					case 5:
						if (gS_.remaster == true)
							arr.Push((long)gS_.verkauftInsgesamt);
						break;
						
					case 6:
						if (gS_.mmoAddon == true)
							arr.Push((long)gS_.verkauftInsgesamt);
						break;
				}
			}
		}
		// An ascending sort followed by Reverse puts the highest sales first.
		arr.Sort();
		arr.Reverse();
		
		Array arrGames = new Array();
		// The value -1 marks that no sales value has been seen yet. Repeated values are skipped so
		// that tied games are collected only once. For example, [500, 500, 200] scans for 500 once
		// and pushes both 500 games, skips the second 500, then pushes the 200 game.
		long oldV = -1;
		foreach (long v in arr) {
			if (oldV != v) {
				foreach (GameObject g in gos) {
					gS_ = (gameScript)g.GetComponent(typeof(gameScript));
					
					// The same filter is applied again here, so arrGames holds exactly the games
					// counted in arr, now in descending order, with tied games kept in the order
					// they appear in gos.
					if (gS_.veroeffentlicht == true && gS_.verkauftInsgesamt == v && gS_.typ != 2) {
						switch(filterAlltimeCharts) {
							case 0: arrGames.Push(gS_); break;
							
							case 1:
								if (gS_.typ == 0)
									if (gS_.bundle == false)
										if (gS_.budgetGame == false)
											if (gS_.remaster == false)
												if (gS_.mmoAddon == false)
													arrGames.Push(gS_);
								break;
								
							case 2:
								if (gS_.typ == 1)
									arrGames.Push(gS_);
								break;
							
							case 3:
								if (gS_.bundle == true)
									arrGames.Push(gS_);
								break;
							
							case 4:
								if (gS_.budgetGame == true)
									arrGames.Push(gS_);
								break;
							
							case 5:
								if (gS_.remaster == true)
									arrGames.Push(gS_);
								break;
								
							case 6:
								if (gS_.mmoAddon == true)
									arrGames.Push(gS_);
								break;
						}
					}
				}
			}
			oldV = v;
		}
		
		// The flag stays set while rows are being created and is cleared only after the loop
		// completes. A yield break further down returns before that reset.
		GUI_AllTimeCharts_stopInput = true;
		foreach (gameScript gS in arrGames) {
			gS_ = gS;
			
			// Ranks start at 1 and go up by one per row, so tied games get consecutive ranks
			// rather than a shared one.
			nr++;																					
			goNew = Instantiate(mS_.prefabsGUI[6]);
			goNew.transform.SetParent(GUI_AllTimeCharts_Objects[0].transform, false);
			
			allTimeButton script_ = (allTimeButton)goNew.GetComponent(typeof(allTimeButton));
			script_.gS_ = gS_;
			
			// The prefab's objects array is used by index: 0 shows the rank, 1 the name, 2 the
			// total sales formatted by GetMoney. Indexes 3 to 8 are optional badges.
			script_.objects[0].GetComponent<Text>().text = nr+"."; 
			script_.objects[1].GetComponent<Text>().text = gS_.gameName;
			script_.objects[2].GetComponent<Text>().text = mS_.GetMoney(gS_.verkauftInsgesamt); 
			
			// Names of the player's own games are drawn in blue.
			if (gS_.playerGame == true)
				script_.objects[1].GetComponent<Text>().color = Color.blue;
			
			// Each badge is either activated or destroyed. Badge 3 needs both an npcID other than
			// -1 and a player game, and badge 7 appears when a nachfolgerID is set.
			if (gS_.npcID != -1 && gS_.playerGame == true)	script_.objects[3].SetActive(true);
			else 											Destroy(script_.objects[3]);
			
			if (gS_.budgetGame == true) 					script_.objects[5].SetActive(true);
			else 											Destroy(script_.objects[5]);
			if (gS_.bundle == true) 						script_.objects[4].SetActive(true);
			else 											Destroy(script_.objects[4]);
			if (gS_.mmoAddon == true) 						script_.objects[6].SetActive(true);
			else 											Destroy(script_.objects[6]);
			if (gS_.nachfolgerID != -1) 					script_.objects[7].SetActive(true);
			else 											Destroy(script_.objects[7]);
			if (gS_.remaster == true) 						script_.objects[8].SetActive(true);
			else 											Destroy(script_.objects[8]);
			
			// The check runs after every row, so leaving this menu (menuState 46) mid-build stops
			// further instantiation.
			if (mS_.menuState != 46)
				yield break;
				
			// Rows are spread across frames in batches of ten. For example, 25 games yield after
			// rows 10 and 20 and finish in the third frame.
			maxProFrame++;
			if (maxProFrame >= 10) {
				maxProFrame = 0;
				yield return null;
			}
		}
		// NoEntry is started only after every row exists, so it sees the finished container.
		StartCoroutine(mS_.NoEntry(GUI_AllTimeCharts_Objects[0]));
		GUI_AllTimeCharts_stopInput = false;
	}
	
	/// <summary>
	/// CANCEL clears the rows and sets menuState to 107. On every call, all seven filter buttons
	/// are then enabled and the one for the current filter is disabled: objects 1 to 7 map to
	/// filters 0 to 6.
	/// </summary>
	public virtual void GUI_AllTimeCharts (string button) {
		switch (button) {
			case "CANCEL":
				RemoveAllChilds(GUI_AllTimeCharts_Objects[0]);
				mS_.menuState = 107;
				break;
		}
		
		GUI_AllTimeCharts_Objects[1].GetComponent<Button>().interactable = true;
		GUI_AllTimeCharts_Objects[2].GetComponent<Button>().interactable = true;
		GUI_AllTimeCharts_Objects[3].GetComponent<Button>().interactable = true;
		GUI_AllTimeCharts_Objects[4].GetComponent<Button>().interactable = true;
		GUI_AllTimeCharts_Objects[5].GetComponent<Button>().interactable = true;
		GUI_AllTimeCharts_Objects[6].GetComponent<Button>().interactable = true;
		GUI_AllTimeCharts_Objects[7].GetComponent<Button>().interactable = true;
		
		if (filterAlltimeCharts == 0) GUI_AllTimeCharts_Objects[1].GetComponent<Button>().interactable = false;
		if (filterAlltimeCharts == 1) GUI_AllTimeCharts_Objects[2].GetComponent<Button>().interactable = false;
		if (filterAlltimeCharts == 2) GUI_AllTimeCharts_Objects[3].GetComponent<Button>().interactable = false;
		if (filterAlltimeCharts == 3) GUI_AllTimeCharts_Objects[4].GetComponent<Button>().interactable = false;
		if (filterAlltimeCharts == 4) GUI_AllTimeCharts_Objects[5].GetComponent<Button>().interactable = false;
		if (filterAlltimeCharts == 5) GUI_AllTimeCharts_Objects[6].GetComponent<Button>().interactable = false;
		if (filterAlltimeCharts == 6) GUI_AllTimeCharts_Objects[7].GetComponent<Button>().interactable = false;
	}
	
	/// <summary>
	/// Only records the filter and switches menuState to 338; the chart itself is rebuilt through
	/// ResetAllTimeCharts.
	/// </summary>
	public virtual void SetFilterAllTimeCharts (int i) {
		mS_.menuState = 338;
		filterAlltimeCharts = i;
	}
	
	public virtual IEnumerator ResetAllTimeCharts () {
		// Waits one frame before setting menuState 46. That value must be in place before Init
		// starts, because Init stops as soon as it sees any other state.
		yield return null;
		mS_.menuState = 46;
		StartCoroutine(GUI_AllTimeCharts_Init());
	}
	
	
	
	
	
	//STATISTIK KONSOLEN
	public virtual void GUI_Konsolen_Gewinn_Init () {
		Array arr;
		GameObject[] gos;
		GameObject goNew;
		platformScript pS_;
		long ava;
		int nr = 0;
		
		// Every console list below follows the same pattern: gather one key per player platform,
		// sort descending, skip repeated values, then rescan to build rows.
		RemoveAllChilds(GUI_Konsolen_Gewinn_Objects[0]);
		
		arr = new Array();
		gos = GameObject.FindGameObjectsWithTag("Platform");
		foreach (GameObject g in gos) {
			pS_ = (platformScript)g.GetComponent(typeof(platformScript));
			
			if (pS_.player == true) {
				// Profit is revenue minus production spending plus development costs. For example,
				// 1,000,000 - (600,000 + 300,000) gives 100,000. It is not stored, so it is
				// recomputed the same way in the second pass.
				ava = pS_.umsatz - (pS_.ausgaben_produktion + pS_.devCosts);
				arr.Push(ava);
			}
		}
		arr.Sort();
		arr.Reverse();
		
		long oldV = -1;
		foreach (long v in arr) {
			if (oldV != v) {
				foreach (GameObject g in gos) {
					pS_ = (platformScript)g.GetComponent(typeof(platformScript));
					
					ava = pS_.umsatz - (pS_.ausgaben_produktion + pS_.devCosts);
					
					if (pS_.player == true && ava == v) {
						// At most 500 rows are created. The loop uses continue instead of break,
						// so the remaining objects are still scanned but produce no rows.
						if (nr >= 500) continue;
						nr++;																					
						
						goNew = Instantiate(mS_.prefabsGUI[67]); 														//67, 68
						goNew.transform.SetParent(GUI_Konsolen_Gewinn_Objects[0].transform, false);
						
						goNew.transform.FindChild("Text_Pos").GetComponent<Text>().text = nr+"."; 
						goNew.transform.FindChild("Text_Name").GetComponent<Text>().text = pS_.platformName;
						goNew.transform.FindChild("Text_Num").GetComponent<Text>().text = "$"+mS_.GetMoney(ava); 
						// Losses use colors[5] and everything else uses colors[2], so a profit of
						// exactly zero counts as non-negative.
						if (ava < 0) goNew.transform.FindChild("Text_Num").GetComponent<Text>().color = mS_.colors[5]; 
						else 		 goNew.transform.FindChild("Text_Num").GetComponent<Text>().color = mS_.colors[2]; 
						
						goNew.transform.FindChild("Image").GetComponent<Image>().sprite = pS_.pic_sprite;
						
						//SPIELEBEWERTUNG LÖSCHEN
						Destroy(goNew.transform.FindChild("Panel_Stars_BG").gameObject);
						Destroy(goNew.transform.FindChild("Panel_Stars").gameObject);
					}
				}
			}
			oldV = v;
		}
		
		StartCoroutine(mS_.NoEntry(GUI_Konsolen_Gewinn_Objects[0]));
	}
	
	public virtual void GUI_Konsolen_Gewinn (string button) {
		switch (button) {
			case "CANCEL":
				RemoveAllChilds(GUI_Konsolen_Gewinn_Objects[0]);
				mS_.menuState = 274;
				break;
		}
	}
	
	public virtual void GUI_Konsolen_Verkauft_Init () {
		Array arr;
		GameObject[] gos;
		GameObject goNew;
		platformScript pS_;
		int nr = 0;
		
		RemoveAllChilds(GUI_Konsolen_Verkauft_Objects[0]);
		
		arr = new Array();
		gos = GameObject.FindGameObjectsWithTag("Platform");
		foreach (GameObject g in gos) {
			pS_ = (platformScript)g.GetComponent(typeof(platformScript));
			
			// Ranks player platforms by units sold, using the same distinct-value walk and 500-row
			// cap as the profit list.
			if (pS_.player == true)
				arr.Push((long)pS_.verkauftInsgesamt);
		}
		
		arr.Sort();
		arr.Reverse();
		
		long oldV = -1;
		foreach (long v in arr) {
			if (oldV != v) {
				foreach (GameObject g in gos) {
					pS_ = (platformScript)g.GetComponent(typeof(platformScript));
					
					if (pS_.player == true && pS_.verkauftInsgesamt == v) {
						if (nr >= 500) continue;
						nr++;																					
						
						goNew = Instantiate(mS_.prefabsGUI[67]); 														//67, 68
						goNew.transform.SetParent(GUI_Konsolen_Verkauft_Objects[0].transform, false);
						
						goNew.transform.FindChild("Text_Pos").GetComponent<Text>().text = nr+"."; 
						goNew.transform.FindChild("Text_Name").GetComponent<Text>().text = pS_.platformName;
						// Unlike the profit column, this figure is shown without a "$" prefix.
						goNew.transform.FindChild("Text_Num").GetComponent<Text>().text = mS_.GetMoney(pS_.verkauftInsgesamt); 
						
						goNew.transform.FindChild("Image").GetComponent<Image>().sprite = pS_.pic_sprite;
						
						//SPIELEBEWERTUNG LÖSCHEN
						Destroy(goNew.transform.FindChild("Panel_Stars_BG").gameObject);
						Destroy(goNew.transform.FindChild("Panel_Stars").gameObject);
					}
				}
			}
			oldV = v;
		}
		
		StartCoroutine(mS_.NoEntry(GUI_Konsolen_Verkauft_Objects[0]));
	}
	
	public virtual void GUI_Konsolen_Verkauft (string button) {
		switch (button) {
			case "CANCEL":
				RemoveAllChilds(GUI_Konsolen_Verkauft_Objects[0]);
				mS_.menuState = 274;
				break;
		}
	}
	
	public virtual void GUI_Konsolen_Spiele_Init () {
		Array arr;
		GameObject[] gos;
		GameObject goNew;
		platformScript pS_;
		meineKonsoleSpiele script_;
		int nr = 0;
		
		RemoveAllChilds(GUI_Konsolen_Spiele_Objects[0]);
		
		arr = new Array();
		gos = GameObject.FindGameObjectsWithTag("Platform");
		foreach (GameObject g in gos) {
			pS_ = (platformScript)g.GetComponent(typeof(platformScript));
			
			// Ranks by the platform's games count and uses prefab 68 instead of 67.
			if (pS_.player == true)
				arr.Push((long)pS_.games);
		}
		
		arr.Sort();
		arr.Reverse();
		
		long oldV = -1;
		foreach (long v in arr) {
			if (oldV != v) {
				foreach (GameObject g in gos) {
					pS_ = (platformScript)g.GetComponent(typeof(platformScript));
					
					if (pS_.player == true && pS_.games == v) {
						if (nr >= 500) continue;
						nr++;																					
						
						goNew = Instantiate(mS_.prefabsGUI[68]); 														//67, 68
						goNew.transform.SetParent(GUI_Konsolen_Spiele_Objects[0].transform, false);
						
						goNew.transform.FindChild("Text_Pos").GetComponent<Text>().text = nr+"."; 
						goNew.transform.FindChild("Text_Name").GetComponent<Text>().text = pS_.platformName;
						goNew.transform.FindChild("Text_Num").GetComponent<Text>().text = mS_.GetMoney(pS_.games); 
						
						goNew.transform.FindChild("Image").GetComponent<Image>().sprite = pS_.pic_sprite;
						
						script_ = (meineKonsoleSpiele)goNew.GetComponent(typeof(meineKonsoleSpiele));
						// The row component gets a reference to its platform so the row can refer
						// back to it.
						script_.pS_ = pS_;
					}
				}
			}
			oldV = v;
		}
		
		StartCoroutine(mS_.NoEntry(GUI_Konsolen_Spiele_Objects[0]));
	}
	
	public virtual void GUI_Konsolen_Spiele (string button) {
		switch (button) {
			case "CANCEL":
				RemoveAllChilds(GUI_Konsolen_Spiele_Objects[0]);
				mS_.menuState = 274;
				break;
		}
	}
	
	public virtual void GUI_Konsolen_Bewertung_Init () {
		Array arr;
		GameObject[] gos;
		GameObject goNew;
		GameObject goStars;
		platformScript pS_;
		int nr = 0;
		
		RemoveAllChilds(GUI_Konsolen_Bewertung_Objects[0]);
		
		arr = new Array();
		gos = GameObject.FindGameObjectsWithTag("Platform");
		foreach (GameObject g in gos) {
			pS_ = (platformScript)g.GetComponent(typeof(platformScript));
			
			// The rating list is ordered by units sold, not by quality; start_qualitaet only
			// decides how many stars appear.
			if (pS_.player == true)
				arr.Push((long)pS_.verkauftInsgesamt);
		}
		
		arr.Sort();
		arr.Reverse();
		
		long oldV = -1;
		foreach (long v in arr) {
			if (oldV != v) {
				foreach (GameObject g in gos) {
					pS_ = (platformScript)g.GetComponent(typeof(platformScript));
					
					if (pS_.player == true && pS_.verkauftInsgesamt == v) {
						if (nr >= 500) continue;
						nr++;																					
						
						goNew = Instantiate(mS_.prefabsGUI[67]); 														//67, 68
						goNew.transform.SetParent(GUI_Konsolen_Bewertung_Objects[0].transform, false);
						
						goNew.transform.FindChild("Text_Pos").GetComponent<Text>().text = nr+"."; 
						goNew.transform.FindChild("Text_Name").GetComponent<Text>().text = pS_.platformName;
						goNew.transform.FindChild("Image").GetComponent<Image>().sprite = pS_.pic_sprite;
						// The number column is removed, so this row shows only rank, name, picture
						// and stars.
						Destroy(goNew.transform.FindChild("Text_Num").gameObject);
						
						goStars = goNew.transform.FindChild("Panel_Stars").gameObject;
						// Stars appear at thresholds above 20, 40, 60, 75 and 90. A quality of 80
						// shows stars 1 to 4 and destroys star 5; a quality of exactly 20 shows
						// none.
						if (pS_.start_qualitaet > 20) goStars.transform.FindChild("1").gameObject.SetActive(true); else Destroy(goStars.transform.FindChild("1").gameObject);
						if (pS_.start_qualitaet > 40) goStars.transform.FindChild("2").gameObject.SetActive(true); else Destroy(goStars.transform.FindChild("2").gameObject);
						if (pS_.start_qualitaet > 60) goStars.transform.FindChild("3").gameObject.SetActive(true); else Destroy(goStars.transform.FindChild("3").gameObject);
						if (pS_.start_qualitaet > 75) goStars.transform.FindChild("4").gameObject.SetActive(true); else Destroy(goStars.transform.FindChild("4").gameObject);
						if (pS_.start_qualitaet > 90) goStars.transform.FindChild("5").gameObject.SetActive(true); else Destroy(goStars.transform.FindChild("5").gameObject);
					}
				}
			}
			oldV = v;
		}
		
		StartCoroutine(mS_.NoEntry(GUI_Konsolen_Bewertung_Objects[0]));
	}
	
	public virtual void GUI_Konsolen_Bewertung (string button) {
		switch (button) {
			case "CANCEL":
				RemoveAllChilds(GUI_Konsolen_Bewertung_Objects[0]);
				mS_.menuState = 274;
				break;
		}
	}
	
	public virtual void GUI_Konsolen_Komponenten_Init () {
		Array arr;
		GameObject[] gos;
		GameObject goNew;
		platformScript pS_;
		int nr = 0;
		
		RemoveAllChilds(GUI_Konsolen_Komponenten_Objects[0]);
		
		arr = new Array();
		gos = GameObject.FindGameObjectsWithTag("Platform");
		foreach (GameObject g in gos) {
			pS_ = (platformScript)g.GetComponent(typeof(platformScript));
			
			// The components list is also ordered by units sold and uses prefab 69.
			if (pS_.player == true)
				arr.Push((long)pS_.verkauftInsgesamt);
		}
		
		arr.Sort();
		arr.Reverse();
		
		long oldV = -1;
		foreach (long v in arr) {
			if (oldV != v) {
				foreach (GameObject g in gos) {
					pS_ = (platformScript)g.GetComponent(typeof(platformScript));
					
					if (pS_.player == true && pS_.verkauftInsgesamt == v) {
						if (nr >= 500) continue;
						nr++;																					
						
						goNew = Instantiate(mS_.prefabsGUI[69]);
						goNew.transform.SetParent(GUI_Konsolen_Komponenten_Objects[0].transform, false);
						
						goNew.transform.FindChild("Text_Pos").GetComponent<Text>().text = nr+"."; 
						goNew.transform.FindChild("Text_Name").GetComponent<Text>().text = pS_.platformName;
						goNew.transform.FindChild("Image").GetComponent<Image>().sprite = pS_.pic_sprite;
						// chip, controller, medium, design and speicher each serve as an index
						// into spriteKonsolenForschung here and into tS_.resKonsole below, so
						// every value must be valid for both arrays.
						goNew.transform.FindChild("Chipset").GetComponent<Image>().sprite = mS_.spriteKonsolenForschung[pS_.chip];
						goNew.transform.FindChild("Controller").GetComponent<Image>().sprite = mS_.spriteKonsolenForschung[pS_.controller];
						goNew.transform.FindChild("Medium").GetComponent<Image>().sprite = mS_.spriteKonsolenForschung[pS_.medium];
						goNew.transform.FindChild("Design").GetComponent<Image>().sprite = mS_.spriteKonsolenForschung[pS_.design];
						goNew.transform.FindChild("Speicher").GetComponent<Image>().sprite = mS_.spriteKonsolenForschung[pS_.speicher];
						
						// Each component icon's tooltip receives the matching resKonsole entry,
						// using the same index as its sprite.
						goNew.transform.FindChild("Chipset").GetComponent<tooltipScript>().c = tS_.resKonsole[pS_.chip];
						goNew.transform.FindChild("Controller").GetComponent<tooltipScript>().c = tS_.resKonsole[pS_.controller];
						goNew.transform.FindChild("Medium").GetComponent<tooltipScript>().c = tS_.resKonsole[pS_.medium];
						goNew.transform.FindChild("Design").GetComponent<tooltipScript>().c = tS_.resKonsole[pS_.design];
						goNew.transform.FindChild("Speicher").GetComponent<tooltipScript>().c = tS_.resKonsole[pS_.speicher];
					}
				}
			}
			
			oldV = v;
		}
		
		StartCoroutine(mS_.NoEntry(GUI_Konsolen_Komponenten_Objects[0]));
	}
	
	public virtual void GUI_Konsolen_Komponenten (string button) {
		switch (button) {
			case "CANCEL":
				RemoveAllChilds(GUI_Konsolen_Komponenten_Objects[0]);
				// Every console list's CANCEL returns to menuState 274 after clearing its rows.
				mS_.menuState = 274;
				break;
		}
	}
	
}
