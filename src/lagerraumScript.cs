/*
 * Builds and handles the scrolling dialogs for the player's own released games that have no
 * outside publisher (publisherID -1), listed newest year first. One list offers games whose sale
 * has not yet been ended, and its confirmation sets verkaufEnde on the chosen game. The other list
 * offers games with stock above zero, and its confirmation pays 1.5 per unit of lagerbestand and
 * clears that stock, either for one game or for all of them. Each step moves the UI on by writing
 * mS_.menuState. Start must run before any handler, because every handler reads mS_.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI; 

[System.Serializable]
public class lagerraumScript : MonoBehaviour {

	/// <summary>
	/// mS_ and tS_ come from components on this same GameObject, looked up once in Start.
	/// </summary>
	private mainScript mS_;
	private textScript tS_;
	private Vector2 scroll;
	
	private int buffer_scroll1;
	/// <summary>
	/// Number of the game shown in the confirmation dialogs, looked up as the object named "GAME_"
	/// plus this value; -1 makes the stock dialog work on all qualifying games.
	/// </summary>
	[HideInInspector] public int selectedGame = -1;
	
	
	// Wirklich Spiel vom Markt nehmen
	public GameObject[] GUI_Wirklich_Spiel_vom_Markt_nehmen_Objects;
	//0 "TextGame"
	
	// Spiel vom Markt nehmen
	public GameObject[] GUI_Spiel_vom_Markt_nehmen_Objects;
	//0 "Panel_Scroll"

	// Lagerraum_SelectGame
	public GameObject[] GUI_Lagerraum_SelectGame_Objects;
	//0 "Panel_Scroll"

	// Wirklich Lagerbestand verkaufen
	public GameObject[] GUI_Wirklich_Lagerbestand_verkaufen_Objects;
	//0 "TextGame"
	//1 "TextMoney"


	public virtual void Start () {
	
		mS_ = gameObject.GetComponent(typeof(mainScript)) as mainScript;
		tS_ = gameObject.GetComponent(typeof(textScript)) as textScript;
	}

	public virtual void GUI_Wirklich_Spiel_vom_Markt_nehmen ( string button  )   {
		
		// For example, selectedGame 7 looks up "GAME_7". If no such object exists, the method
		// returns and changes nothing.
		GameObject goGame = GameObject.Find("GAME_"+selectedGame);
		if(goGame == null) return;
		gameScript gScript = goGame.GetComponent(typeof(gameScript)) as gameScript;
		
		switch (button) {	
		case "JA":	
			gScript.verkaufEnde = true;
			mS_.gmS_.selGameS_ = gScript;
			mS_.menuState = 232; // close to new GAME
			mS_.sS_.RemoveAllChilds(GUI_Spiel_vom_Markt_nehmen_Objects[0]);
			break;
			
		case "NEIN":
			mS_.menuState = 84 ; //Anderes Spiel vom Markt nehmen
			break;
		}
		// Runs after the switch for any button value, so a call with another label only refreshes
		// the game name shown.
		GUI_Wirklich_Spiel_vom_Markt_nehmen_Objects[0].GetComponent<Text>().text = gScript.gameName;
		
	}

	public virtual void GUI_Spiel_vom_Markt_nehmen_Init ()   {
		
		mS_.sS_.RemoveAllChilds(GUI_Spiel_vom_Markt_nehmen_Objects[0]);
		
		// Gets one year per qualifying game, so the same year can appear more than once.
		var slist = new List<int>();     
		GameObject[] goGames = null;
		goGames = GameObject.FindGameObjectsWithTag("Game");
		foreach( GameObject go in goGames)
		{
			var gS_ = go.GetComponent(typeof(gameScript)) as gameScript;
			// fillin Array
			if(gS_.playerGame == true && gS_.veroeffentlicht == true && gS_.publisherID == -1 && !gS_.verkaufEnde) slist.Add(gS_.jahr);

		}//for X
		// Sorting and then reversing gives descending order, e.g. [2001, 1999, 2001] becomes
		// [2001, 2001, 1999].
		slist.Sort();
		slist.Reverse();
		
		// buffer skips repeated years, so each year's games are added only once; with [2001, 2001,
		// 1999] the inner loop runs for 2001 and 1999 only.
		var buffer = -1;
		foreach (int years in slist){
			if(buffer != years) {
				foreach( GameObject go in goGames){
				var gS_ = go.GetComponent(typeof(gameScript)) as gameScript;
					// Must use the same filter as the year collection above, or rows for a year
					// would be missing or added more than once.
					if(gS_.veroeffentlicht == true && gS_.jahr == years && gS_.playerGame == true && gS_.publisherID == -1 && !gS_.verkaufEnde){	
					
						// Feed it!
						GameObject GO_nextLine_ = Instantiate(mS_.prefabsGUI[36]);										
						// Passing false keeps the prefab's local layout instead of its world
						// position.
						GO_nextLine_.transform.SetParent(GUI_Spiel_vom_Markt_nehmen_Objects[0].transform, false );
						var iV = GO_nextLine_.GetComponent(typeof(itemVomMarkt)) as itemVomMarkt;										
								
									
						iV.gS_ = gS_;
						GO_nextLine_.transform.FindChild("Text_GameName").GetComponent<Text>().text = gS_.gameName;
						// Stock is cast to long and formatted through GetMoney.
						GO_nextLine_.transform.FindChild("Text_Lager").GetComponent<Text>().text = mS_.GetMoney((long)gS_.lagerbestand);
						if(gS_.npcID != -1 && gS_.playerGame == true) GO_nextLine_.transform.FindChild("Image_NPC").gameObject.SetActive(true);
						if(gS_.budgetGame == true) GO_nextLine_.transform.FindChild("Image_Budget").gameObject.SetActive(true);
						if(gS_.bundle == true) GO_nextLine_.transform.FindChild("Image_Bundle").gameObject.SetActive(true);
						
						// For typ 2 the stock count is hidden and the stock icon sprite is
						// replaced.
						if(gS_.typ == 2) {
							GO_nextLine_.transform.FindChild("Text_Lager").gameObject.SetActive(false);
							GO_nextLine_.transform.FindChild("Image_Lager").GetComponent<Image>().sprite = mS_.bmpSprites[28]; 
						}
					}
				}
			} // if buffer != years
			buffer = years;			
		}//for all slist.items
		
		// Started only after all rows are in the panel.
		StartCoroutine(mS_.NoEntry(GUI_Spiel_vom_Markt_nehmen_Objects[0]));

	}

	public virtual void GUI_Spiel_vom_Markt_nehmen ( string button  ) {
		

		switch(button){
		case "CANCEL":
			mS_.sS_.RemoveAllChilds(GUI_Spiel_vom_Markt_nehmen_Objects[0]);
			mS_.menuState = 0 ; // CLOSE Window
			break;
                        
		} // switch			
	}

	public virtual void GUI_Lagerraum_SelectGame_Init ()   {
		
		mS_.sS_.RemoveAllChilds(GUI_Lagerraum_SelectGame_Objects[0]);
		
		var slist = new List<int>();     
		GameObject[] goGames = null;
		goGames = GameObject.FindGameObjectsWithTag("Game");
		foreach( GameObject go in goGames)
		{
			var gS_ = go.GetComponent(typeof(gameScript)) as gameScript;
			// fillin Array
			if(gS_.playerGame == true && gS_.veroeffentlicht == true && gS_.publisherID == -1 && gS_.lagerbestand > 0) slist.Add(gS_.jahr);

		}//for X
		slist.Sort();
		slist.Reverse();
		
		var buffer = -1;
		foreach (int years in slist){
			if(buffer != years) {
				foreach( GameObject go in goGames){
				var gS_ = go.GetComponent(typeof(gameScript)) as gameScript;
					if(gS_.veroeffentlicht == true && gS_.jahr == years && gS_.playerGame == true && gS_.publisherID == -1 && gS_.lagerbestand > 0){	
					
						// Feed it!
						GameObject GO_nextLine_ = Instantiate(mS_.prefabsGUI[35]);										
						GO_nextLine_.transform.SetParent(GUI_Lagerraum_SelectGame_Objects[0].transform, false );
						var iL = GO_nextLine_.GetComponent(typeof(itemLager)) as itemLager;										
						
						
									
						iL.gS_ = gS_;
						GO_nextLine_.transform.FindChild("Text_GameName").GetComponent<Text>().text = gS_.gameName;
						GO_nextLine_.transform.FindChild("Text_Lager").GetComponent<Text>().text = mS_.GetMoney((long)gS_.lagerbestand);
						if(gS_.npcID != -1 && gS_.playerGame == true) GO_nextLine_.transform.FindChild("Image_NPC").gameObject.SetActive(true);
						if(gS_.budgetGame == true) GO_nextLine_.transform.FindChild("Image_Budget").gameObject.SetActive(true);
						if(gS_.bundle == true) GO_nextLine_.transform.FindChild("Image_Bundle").gameObject.SetActive(true);
						if(gS_.verkaufEnde == true) GO_nextLine_.transform.FindChild("Image_Removed").gameObject.SetActive(true);
					}
				}
			} // if buffer != years
			buffer = years;			
		}//for all slist.items
		
		StartCoroutine(mS_.NoEntry(GUI_Lagerraum_SelectGame_Objects[0]));

	}

	public virtual void GUI_Lagerraum_SelectGame ( string button  ) {
		

		switch(button){
		case "CANCEL":
			mS_.sS_.RemoveAllChilds(GUI_Lagerraum_SelectGame_Objects[0]);
			mS_.menuState = 0 ; // CLOSE Window
			break;
			
		case "SELLALL":
			mS_.menuState = 74; // Wirklich alles Lagerbestand verkaufen
			// Clearing selectedGame makes the confirmation dialog value and sell the stock of all
			// qualifying games.
			selectedGame = -1;
			break;
		} // switch			
	}

	public virtual void GUI_Wirklich_Lagerbestand_verkaufen ( string button  )   {
		
		// Value is 1.5 per stock unit, e.g. lagerbestand 200 gives 300.
		float Wert = 0;
		GameObject goGame;
		gameScript gScript=null;
		
		if(selectedGame != -1) {
			goGame = GameObject.Find("GAME_"+selectedGame);
			if(goGame == null) return;
			gScript = goGame.GetComponent(typeof(gameScript)) as gameScript;
			// Same rate as CalcWertVonAlleGames, so one game and all games are valued the same
			// way.
			Wert = (gScript.lagerbestand*1.5f);
		} else Wert = CalcWertVonAlleGames();
		
		switch (button) {	
		case "JA":	
			// The cast drops the fraction, e.g. 301 units give 451.5 and pay 451.
			mS_.AddMoney(0, (long)Wert);
			// Stock is cleared only after the money is added, using the same branch that chose the
			// value.
			if(selectedGame != -1) gScript.lagerbestand = 0; else RemoveAllGamesLagerbestand();
			mS_.menuState = 73; // Back
			// Rebuilds the stock list so games now at zero stock drop out of it.
			GUI_Lagerraum_SelectGame_Init ();
			break;
			
		case "NEIN":
			mS_.menuState = 73; // Back
			break;
		}
		
		// Wert was computed before any sale, so the labels show the value that is or was being
		// sold.
		if(selectedGame != -1) GUI_Wirklich_Lagerbestand_verkaufen_Objects[0].GetComponent<Text>().text = gScript.gameName;
				else GUI_Wirklich_Lagerbestand_verkaufen_Objects[0].GetComponent<Text>().text = "";
		
		GUI_Wirklich_Lagerbestand_verkaufen_Objects[1].GetComponent<Text>().text = "$"+mS_.GetMoney((long)Wert);
		
	}

	/// <summary>
	/// Uses the same filter as the stock list and RemoveAllGamesLagerbestand, so the total matches
	/// the listed rows and the stock that gets cleared.
	/// </summary>
	public virtual float CalcWertVonAlleGames ()  {
		var zaehler = 0.0f;
		GameObject[] goGames = null;
		goGames = GameObject.FindGameObjectsWithTag("Game");
		foreach( GameObject go in goGames){
			gameScript gS_ = go.GetComponent(typeof(gameScript)) as gameScript;
			if(gS_.playerGame == true && gS_.veroeffentlicht == true && gS_.publisherID == -1 && gS_.lagerbestand > 0) zaehler += gS_.lagerbestand*1.5f;
		
		
		}//for

		
	return zaehler;
	}

	/// <summary>
	/// Clears stock only for the games counted in CalcWertVonAlleGames, so the amount paid matches
	/// what is removed.
	/// </summary>
	public virtual void RemoveAllGamesLagerbestand() {
		
		// for all released Games
		GameObject[] goGames = null;
		goGames = GameObject.FindGameObjectsWithTag("Game");
		foreach( GameObject go in goGames){
			gameScript gS_ = go.GetComponent(typeof(gameScript)) as gameScript;
			if(gS_.playerGame == true && gS_.veroeffentlicht == true && gS_.publisherID == -1 && gS_.lagerbestand > 0) gS_.lagerbestand = 0;
		}//for gameS
		
	}

	public virtual void Main () {
	
	}

}
