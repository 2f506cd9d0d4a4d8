/*
 * Runs the yearly trade fair. CheckMesse opens the stand offer (menu state 119) in month 6, week
 * 3. GUI_GameAwards picks one of three stand sizes if the money covers its price, and
 * GUI_GameAwards_Games with the two list builders fills up to three game slots and one platform
 * slot. Confirming switches to state 122 and calls BerechneMesseErgebnis, which books the price
 * and rolls visitors and new fans. Update animates the shown visitor count during state 122, and
 * GUI_GameAwards_Ergebnis then calls SetMesseErgebnis to apply fans, fair bonus and marketing. The
 * selected* fields carry the choice between these calls.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;

[System.Serializable]
public class messeScript : MonoBehaviour{
	private mainScript mS_;
	private textScript tS_;

	/// <summary>
	/// Stand prices for sizes 1 to 3; GUI_GameAwards checks them against mS_.money and
	/// BerechneMesseErgebnis passes them to AddMoney.
	/// </summary>
	private int preisMesse1 = 100000;
	private int preisMesse2 =1750000;
	private int preisMesse3 = 3500000;

	/// <summary>
	/// 0 means no stand chosen, 1 to 3 the stand size; it scales visitors, the fair bonus and the
	/// marketing added per entry.
	/// </summary>
	private int selectedMesseStand = 0;
	[HideInInspector]
	public int selectedGame1 = -1;
	[HideInInspector]
	public int selectedGame2 = -1;
	[HideInInspector]
	public int selectedGame3 = -1;
	[HideInInspector]
	public int selectedKonsole =-1;

	private Vector2 scroll;
	private int buffer_scroll1 = 0;
	private int buffer_scroll2 = 0;

	/// <summary>
	/// anzahlBesucher is the rolled result, anzahlBesucherShow the value counted up towards it on
	/// screen.
	/// </summary>
	public int anzahlBesucher = 0;
	public float anzahlBesucherShow = 0;
	private int neueFans = 0;
	/// <summary>
	/// Index 0 shows the visitor count, index 1 the new-fans line.
	/// </summary>
	public GameObject[] GUI_GameAwards_Ergebnis_Objects;

	public virtual void  Start (){
		mS_ = GetComponent<mainScript>();
		tS_ = GetComponent<textScript>();
	}

	public virtual void  Update (){
		if(mS_.menuState != 122){return;}
		// Moves the shown value 5% of the remaining gap each frame, so it slows as it nears the
		// target; rounding lets it reach the target in the end.
		anzahlBesucherShow = Mathf.Lerp(anzahlBesucherShow,anzahlBesucher,0.05f);
	}

	/// <summary>
	/// Weeks until month 6, week 3. From that week on it counts to next year's date, for example
	/// month 8, week 1 gives 23 + 16 + 3 = 42; before it, month 3, week 1 gives 12 + 2 = 14.
	/// </summary>
	public virtual int WochenBisMesse (){
		if(mS_.monat >= 7 || (mS_.monat >= 6 && mS_.woche >= 3)){
			var wochen = 23;
			wochen += (12-mS_.monat)*4;
			wochen += 4-mS_.woche;
			return wochen;
		}else{
			var wochen2 = (6-mS_.monat)*4;
			wochen2 += 3-mS_.woche;
			return wochen2;
		}
	}

	public virtual void  CheckMesse (){
		if(!mS_){return;}
		// When madGamesConvention is set, the offer never opens.
		if(mS_.madGamesConvention == true){return;}
		// Resets the stand, game slots and visitor counts so the offer starts fresh;
		// selectedKonsole is left as it is.
		if(mS_.monat == 6 && mS_.woche == 3){
			mS_.menuState = 119;
			mS_.PlaySound("SoundFanfare");
			selectedMesseStand = 0;
			selectedGame1 = -1;
			selectedGame2 = -1;
			selectedGame3 = -1;
			anzahlBesucher = 0;
			anzahlBesucherShow = 0;
		}
	}

	/// <summary>
	/// Called once when the stand plan is confirmed; it sets the achievement flag, passes the stand
	/// price to AddMoney and rolls the result that SetMesseErgebnis later applies.
	/// </summary>
	public virtual void  BerechneMesseErgebnis (){
		PlayerPrefs.SetInt("ACH_MESSE", 1);
		anzahlBesucher = 0;
		anzahlBesucherShow = 0;
		neueFans = 0;
		var buffer_FansAnzahl = mS_.fans;
		// One visitor per 100 fans, by integer division.
		var buffer_FansMeegerMesse = buffer_FansAnzahl / 100;
		switch (selectedMesseStand)
		{
		case 1:
			mS_.AddMoney(10,preisMesse1);
			// Visitors are year times 2000, 5000 or 10000 by stand size, plus 0 to 999 at random,
			// plus the fan share. Example: year 5, stand 2, 30000 fans gives 25000 + r + 300.
			anzahlBesucher = (mS_.jahr * 2000)+UnityEngine.Random.Range((int)0, (int)1000)+buffer_FansMeegerMesse;
			break;
		case 2:
			mS_.AddMoney(10,preisMesse2);
			anzahlBesucher = (mS_.jahr * 5000)+UnityEngine.Random.Range((int)0, (int)1000)+buffer_FansMeegerMesse;
			break;
		case 3:
			mS_.AddMoney(10,preisMesse3);
			anzahlBesucher = (mS_.jahr * 10000)+UnityEngine.Random.Range((int)0, (int)1000)+buffer_FansMeegerMesse;
			break;
		}
		// Results above 500000 are replaced by 500000 plus 1000 to 9999, which keeps a little
		// spread at the cap.
		if(anzahlBesucher > 500000){anzahlBesucher = 500000+UnityEngine.Random.Range((int)1000, (int)10000);}
		// New fans are a fifth of the visitors; with stand 0 both stay 0.
		neueFans = (int)(anzahlBesucher * 0.2f);
	}

	/// <summary>
	/// Applies the rolled result once the player closes the result screen.
	/// </summary>
	public virtual void  SetMesseErgebnis (){
		//Games
		mS_.fans = mS_.fans + neueFans;
		// Fair bonus written to each shown game: 0.1, 0.2 or 0.3 by stand size, 0 if no stand.
		var buffer_MESSE = 0f;
		switch (selectedMesseStand)
		{
		case 1:
			buffer_MESSE = 0.1f;
			break;
		case 2:
			buffer_MESSE = 0.2f;
			break;
		case 3:
			buffer_MESSE = 0.3f;
			break;
		}
		GameObject buffer_Game_Object;
		gameScript buffer_gS_;
		// Empty slots and slots whose game object or script cannot be found are skipped.
		if(selectedGame1 != -1){
			buffer_Game_Object = GameObject.Find("GAME_"+selectedGame1);
			if(buffer_Game_Object){
				buffer_gS_ = buffer_Game_Object.GetComponent<gameScript>();
				if(buffer_gS_){
					buffer_gS_.messe = buffer_MESSE;
					// Marketing rises by 2500 per stand size, e.g. 7500 for stand 3.
					buffer_gS_.marketing = buffer_gS_.marketing + (selectedMesseStand*2500);
				}
			}
		}
		if(selectedGame2 != -1){
			buffer_Game_Object = GameObject.Find("GAME_"+selectedGame2);
			if(buffer_Game_Object){
				buffer_gS_ = buffer_Game_Object.GetComponent<gameScript>();
				if(buffer_gS_){
					buffer_gS_.messe = buffer_MESSE;
					buffer_gS_.marketing = buffer_gS_.marketing + (selectedMesseStand*2500);
				}
			}
		}
		if(selectedGame3 != -1){
			buffer_Game_Object = GameObject.Find("GAME_"+selectedGame3);
			if(buffer_Game_Object){
				buffer_gS_ = buffer_Game_Object.GetComponent<gameScript>();
				if(buffer_gS_){
					buffer_gS_.messe = buffer_MESSE;
					buffer_gS_.marketing = buffer_gS_.marketing + (selectedMesseStand*2500);
				}
			}
		}
		//Konsole
		if(selectedKonsole != -1){
			// The platform gets only the marketing increase, not the fair bonus.
			buffer_Game_Object = GameObject.Find("PLATFORM_"+selectedKonsole);
			if(buffer_Game_Object){
				platformScript buffer_pS_ = buffer_Game_Object.GetComponent<platformScript>();
				if(buffer_pS_){
					buffer_pS_.marketing = buffer_pS_.marketing + (selectedMesseStand*2500);
				}
			}
		}
	}
	
	/// <summary>
	/// The first "JA" while the count is still rising jumps it to the final value; a second "JA"
	/// closes the screen and applies the result.
	/// </summary>
	public virtual void  GUI_GameAwards_Ergebnis (string button){
		var buffer_button = button;
		switch (buffer_button){
			case "JA":
				if(Mathf.RoundToInt(anzahlBesucherShow) >= anzahlBesucher){
					mS_.menuState = 0;
					SetMesseErgebnis();
				}else{
					anzahlBesucherShow = anzahlBesucher;
				}
				break;
		}
		GUI_GameAwards_Ergebnis_Objects[0].GetComponent<Text>().text = Mathf.RoundToInt(anzahlBesucherShow).ToString();
		// The new-fans line stays empty until the shown count has reached the final value.
		if(Mathf.RoundToInt(anzahlBesucherShow) >= anzahlBesucher){
			GUI_GameAwards_Ergebnis_Objects[1].GetComponent<Text>().text = "+"+neueFans+" "+tS_.text[37];
		}else{
			GUI_GameAwards_Ergebnis_Objects[1].GetComponent<Text>().text = string.Empty;
		}
	}

	public GameObject[] GUI_GameAwards_SelectGame_Objects;
	[HideInInspector]
	public int selectGameNr = 1;

	/// <summary>
	/// Rebuilds the pick list with the player's games whose sales have not ended and that sit in no
	/// slot yet; the slot being filled was cleared first, so its old game is offered again.
	/// </summary>
	public virtual void  GUI_GameAwards_SelectGame_Init (){
		mS_.sS_.RemoveAllChilds(GUI_GameAwards_SelectGame_Objects[0]);

		GameObject[] buffer_gameObject = null;
		buffer_gameObject = GameObject.FindGameObjectsWithTag("Game");
		foreach(GameObject buffer_gObjective in buffer_gameObject){
			var buffer_gS_ = buffer_gObjective.GetComponent<gameScript>();
			if(buffer_gS_.playerGame == true && !buffer_gS_.verkaufEnde && selectedGame1 != buffer_gS_.ID && selectedGame2 != buffer_gS_.ID && selectedGame3 != buffer_gS_.ID){
				var buffer_gameGUI = Instantiate(mS_.prefabsGUI[51]);
				buffer_gameGUI.transform.SetParent(GUI_GameAwards_SelectGame_Objects[0].transform, false);
				var buffer_iM_ = buffer_gameGUI.GetComponent<itemMesse>();
				buffer_iM_.gS_ = buffer_gS_;
				buffer_gameGUI.transform.Find("Text_GameName").GetComponent<Text>().text = buffer_gS_.gameName;
				// Badges mark NPC, budget and bundle games, and unreleased games get the
				// in-development label.
				if(buffer_gS_.npcID != -1 && buffer_gS_.playerGame == true){buffer_gameGUI.transform.Find("Image_NPC").gameObject.SetActive(true);}
				if(buffer_gS_.budgetGame == true){buffer_gameGUI.transform.Find("Image_Budget").gameObject.SetActive(true);}
				if(buffer_gS_.bundle == true){buffer_gameGUI.transform.Find("Image_Bundle").gameObject.SetActive(true);}
				if(buffer_gS_.veroeffentlicht == false){buffer_gameGUI.transform.Find("Text_InDev").gameObject.SetActive(true);}
			}
		}//end foreach
		StartCoroutine(mS_.NoEntry(GUI_GameAwards_SelectGame_Objects[0])); //Blocker to avoid click
	}

	/// <summary>
	/// Fills the same list container with the player's platforms, taking both finished ones and
	/// ones in work.
	/// </summary>
	public virtual void  GUI_GameAwards_SelectKonsole_Init (){
		mS_.sS_.RemoveAllChilds(GUI_GameAwards_SelectGame_Objects[0]);
		
		GameObject[] buffer_platformObject = null;
		buffer_platformObject = GameObject.FindGameObjectsWithTag("Platform");
		buffer_platformObject = buffer_platformObject.Concat(GameObject.FindGameObjectsWithTag("Platform_InWork")).ToArray();
		foreach(GameObject buffer_pObjective in buffer_platformObject){
			var buffer_pS_ = buffer_pObjective.GetComponent<platformScript>();
			if(buffer_pS_.player == true && !buffer_pS_.removed){
				var buffer_gameGUI = Instantiate(mS_.prefabsGUI[51]);
				buffer_gameGUI.transform.SetParent(GUI_GameAwards_SelectGame_Objects[0].transform, false);
				var buffer_iM_ = buffer_gameGUI.GetComponent<itemMesse>();
				buffer_iM_.pS_ = buffer_pS_;
				buffer_gameGUI.transform.Find("Text_GameName").GetComponent<Text>().text = buffer_pS_.platformName;
				if(buffer_pS_.complete == false){buffer_gameGUI.transform.Find("Text_InDev").gameObject.SetActive(true);}
				// The NPC, bundle and budget badges only apply to games, so they are removed from
				// platform entries.
				Destroy(buffer_gameGUI.transform.Find("Image_NPC").gameObject);
				Destroy(buffer_gameGUI.transform.Find("Image_Bundle").gameObject);
				Destroy(buffer_gameGUI.transform.Find("Image_Budget").gameObject);
			}
		}//end foreach
		StartCoroutine(mS_.NoEntry(GUI_GameAwards_SelectGame_Objects[0])); //Blocker to avoid click
	}

	/// <summary>
	/// Handles the pick list; cancel clears it and returns to the stand plan (state 120).
	/// </summary>
	public virtual void  GUI_GameAwards_SelectGame (string button){
		var buffer_button = button;
		switch (buffer_button){
			case "CANCEL":
				mS_.sS_.RemoveAllChilds(GUI_GameAwards_SelectGame_Objects[0]);
				mS_.menuState = 120;
				break;
		}
		// The heading follows the list type: state 121 is the game list, 288 the platform list.
		switch(mS_.menuState){
			case 121:
				GUI_GameAwards_SelectGame_Objects[1].GetComponent<Text>().text = tS_.text[326];
				break;
			case 288:
				GUI_GameAwards_SelectGame_Objects[1].GetComponent<Text>().text = tS_.text[609];
				break;
		}
	}
	
	public GameObject[] GUI_GameAwards_Games_Objects;
	
	/// <summary>
	/// Stand plan screen; it looks up the current slot objects first, then handles the button, then
	/// refreshes labels and button states.
	/// </summary>
	public virtual void  GUI_GameAwards_Games (string button){
		GameObject buffer_game_obj_1 = GameObject.Find("GAME_"+selectedGame1);
		gameScript buffer_gS_1 = null; if(buffer_game_obj_1){buffer_gS_1 = buffer_game_obj_1.GetComponent<gameScript>();}
		GameObject buffer_game_obj_2 = GameObject.Find("GAME_"+selectedGame2);
		gameScript buffer_gS_2 = null; if(buffer_game_obj_2){buffer_gS_2 = buffer_game_obj_2.GetComponent<gameScript>();}
		GameObject buffer_game_obj_3 = GameObject.Find("GAME_"+selectedGame3);
		gameScript buffer_gS_3 = null; if(buffer_game_obj_3){buffer_gS_3 = buffer_game_obj_3.GetComponent<gameScript>();}
		GameObject buffer_platform_obj_1 = GameObject.Find("PLATFORM_"+selectedKonsole);
		platformScript buffer_pS_1 = null; if(buffer_platform_obj_1){buffer_pS_1 = buffer_platform_obj_1.GetComponent<platformScript>();}
		var buffer_button = button;
		switch (buffer_button){
			case "CANCEL":
				mS_.menuState = 119;
				break;
			case "JA":
				// With every slot empty, confirming goes to state 175 instead of starting the
				// fair.
				if(selectedGame1 == -1 && selectedGame2 == -1 && selectedGame3 == -1 && selectedKonsole == -1){
					mS_.menuState = 175;
				}else{
					mS_.menuState = 122;
					BerechneMesseErgebnis();
				}
				break;
			// Each slot button clears its slot and opens the game list (state 121); K1 does the
			// same for the platform list (state 288).
			case "G1":
				mS_.menuState = 121;
				selectGameNr = 1;
				selectedGame1 = -1;
				GUI_GameAwards_SelectGame_Init();
				break;
			case "G2":	
				mS_.menuState = 121;
				selectGameNr = 2;
				selectedGame2 = -1;
				GUI_GameAwards_SelectGame_Init();
				break;
			case "G3":
				mS_.menuState = 121;
				selectGameNr = 3;
				selectedGame3 = -1;
				GUI_GameAwards_SelectGame_Init();
				break;
			case "K1":
				mS_.menuState = 288;
				selectedKonsole = -1;
				GUI_GameAwards_SelectKonsole_Init();
				break;
		}
		if(buffer_gS_1){GUI_GameAwards_Games_Objects[0].GetComponent<Text>().text = buffer_gS_1.gameName;}else{GUI_GameAwards_Games_Objects[0].GetComponent<Text>().text = tS_.text[326];}
		if(buffer_gS_2){GUI_GameAwards_Games_Objects[1].GetComponent<Text>().text = buffer_gS_2.gameName;}else{GUI_GameAwards_Games_Objects[1].GetComponent<Text>().text = tS_.text[326];}
		if(buffer_gS_3){GUI_GameAwards_Games_Objects[2].GetComponent<Text>().text = buffer_gS_3.gameName;}else{GUI_GameAwards_Games_Objects[2].GetComponent<Text>().text = tS_.text[326];}
		if(buffer_pS_1){GUI_GameAwards_Games_Objects[6].GetComponent<Text>().text = buffer_pS_1.platformName;}else{GUI_GameAwards_Games_Objects[6].GetComponent<Text>().text = tS_.text[609];}
		// Objects 4 and 5 only become usable from stand size 2 and 3.
		if(selectedMesseStand >= 2){GUI_GameAwards_Games_Objects[4].GetComponent<Button>().interactable = true;}else{GUI_GameAwards_Games_Objects[4].GetComponent<Button>().interactable = false;}
		if(selectedMesseStand >= 3){GUI_GameAwards_Games_Objects[5].GetComponent<Button>().interactable = true;}else{GUI_GameAwards_Games_Objects[5].GetComponent<Button>().interactable = false;}

		// The platform button is usable only if the player has a platform or handheld, finished or
		// in work.
		if(mS_.myPlatform != -1 || mS_.myPlatformInWork != -1 || mS_.myHandheld != -1 || mS_.myHandheldInWork != -1){GUI_GameAwards_Games_Objects[7].GetComponent<Button>().interactable = true;}else{GUI_GameAwards_Games_Objects[7].GetComponent<Button>().interactable = false;}
	}

	public GameObject[] GUI_GameAwards_Objects;

	/// <summary>
	/// Stand offer screen. Decline closes it and clears the choice; A1 to A3 pick a stand when
	/// money suffices, otherwise mS_.Show_NGG is called.
	/// </summary>
	public virtual void  GUI_GameAwards (string button){
		var buffer_button = button;
		switch (buffer_button){
			case "BANK":
				mS_.menuState = 176;
				break;
		case "NEIN":
				mS_.menuState = 0;
				selectedMesseStand = 0;
				selectedGame1 = -1;
				selectedGame2 = -1;
				selectedGame3 = -1;
				selectedKonsole = -1;
				break;
		case "A1":
				if(mS_.money >= preisMesse1){
					mS_.menuState = 120;
					selectedMesseStand = 1;
					selectedGame1 = -1;
					selectedGame2 = -1;
					selectedGame3 = -1;
					selectedKonsole = -1;
				}else{mS_.Show_NGG();}
				break;
		case "A2":
				if(mS_.money >= preisMesse2){
					mS_.menuState = 120;
					selectedMesseStand = 2;
					selectedGame1 = -1;
					selectedGame2 = -1;
					selectedGame3 = -1;
					selectedKonsole = -1;
				}else{mS_.Show_NGG();}
				break;
		case "A3":
				if(mS_.money >= preisMesse3){
					mS_.menuState = 120;
					selectedMesseStand = 3;
					selectedGame1 = -1;
					selectedGame2 = -1;
					selectedGame3 = -1;
					selectedKonsole = -1;
				}else{mS_.Show_NGG();}
				break;
		}
		// Labels are refreshed on every call, whatever the button.
		GUI_GameAwards_Objects[0].GetComponent<Text>().text = "$"+mS_.GetMoney(preisMesse1);
		GUI_GameAwards_Objects[1].GetComponent<Text>().text = "$"+mS_.GetMoney(preisMesse2);
		GUI_GameAwards_Objects[2].GetComponent<Text>().text = "$"+mS_.GetMoney(preisMesse3);
		GUI_GameAwards_Objects[3].GetComponent<Text>().text = tS_.text[168]+": 1";
		GUI_GameAwards_Objects[4].GetComponent<Text>().text = tS_.text[168]+": 2";
		GUI_GameAwards_Objects[5].GetComponent<Text>().text = tS_.text[168]+": 3";
	}

	public virtual void  Main (){}
}
