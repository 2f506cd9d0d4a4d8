/*
 * Drives the motion-capture purchase panel: six options in check, where even indices form one
 * three-tier chain (0, 2, 4) and odd indices another (1, 3, 5), and a higher tier needs the lower
 * ones. Button handlers change the selection, and GUI_MotionCapture refreshes the panel from
 * research state, already imported options and running jobs, totals the price and, on "JA", pays
 * and calls SetMotionCaptureNew. That method spawns an aktiveMotionCapture object, hands it the
 * remaining selection and links it to the room in selectedRoomID. selectedGame and selectedRoomID
 * are shared state that must be set beforehand and are reset to -1 once a job is created.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class motionCaptureScript : MonoBehaviour {

	private mainScript mS_;
	private textScript tS_;
	
	/// <summary>
	/// Price per option, indexed like check; GUI_MotionCapture reads entries 0 to 5.
	/// </summary>
	public int[] preisImpMotionCapture;
	
	/// <summary>
	/// Used in game picker entries; the index matches the imported option, with even entries going
	/// to the animation image and odd entries to the movie image.
	/// </summary>
	public Sprite[] spriteMotionCapture;

	/// <summary>
	/// Selected options: 2 needs 0 and 4 needs 2, and likewise 3 needs 1 and 5 needs 3.
	/// </summary>
	[HideInInspector]public bool[] check = new bool[6];

	/// <summary>
	/// -1 means nothing is selected; ButtonMotionCapture does nothing while either field is -1, and
	/// both return to -1 after a job is created.
	/// </summary>
	[HideInInspector]public int selectedRoomID = -1;
	[HideInInspector]public int selectedGame = -1;
	
	/// <summary>
	/// Panel widgets are addressed by fixed offsets: 0-5 option buttons, 6-11 price texts, 12 game
	/// name, 13 select-game animation, 14-19 research locks, 20-25 already-done overlays, 26-31
	/// hidden on each refresh, 32-37 selection markers, 38 total, 39 and 40 chain buttons.
	/// </summary>
	public GameObject[] GUI_MotionCapture_Objects;
	public GameObject[] GUI_MotionCapture_SelectGame_Objects;
	
    
    // Use this for initialization
    void Start () {
		// Both components are expected on the same GameObject as this script.
		mS_ = GetComponent<mainScript>();
		tS_ = GetComponent<textScript>();
    }
	
	/// <summary>
	/// Clears the selection and picks the first unpublished player game that FindGameObjectsWithTag
	/// returns; selectedRoomID is left unchanged.
	/// </summary>
	public void AutoSelect(){
		int f_;
		for(f_=0;f_<6;f_++)check[f_]=false;
		
		GameObject[] allGames;
		allGames = GameObject.FindGameObjectsWithTag("Game"); 
		foreach(GameObject a_ in allGames){
			gameScript gS_ = a_.GetComponent<gameScript>();
			if(gS_.playerGame==true && !gS_.veroeffentlicht){
				selectedGame=gS_.ID;
				break;
			}
		}
	}
	
	/// <summary>
	/// Deselects a whole chain, but only when its base tier is set: i=0 clears 0, 2 and 4, and i=1
	/// clears 1, 3 and 5; any other value does nothing.
	/// </summary>
	public void ButtonNothing(int i){
		if(i==0&&check[0]==true){
			check[0]=false;
			check[2]=false;
			check[4]=false;
		}else if(i==1&&check[1]==true){
			check[1]=false;
			check[3]=false;
			check[5]=false;
		}
	}
	
	/// <summary>
	/// Selects tier i and every lower tier of its chain and clears the higher ones, so i=2 sets 0
	/// and 2 and clears 4. It is ignored until a room and an unpublished game are selected, and a
	/// published game also clears selectedGame.
	/// </summary>
	public void ButtonMotionCapture(int i){
		if(selectedRoomID==-1)return;
		if(selectedGame==-1)return;
		
		GameObject gameObj;
		gameScript gS_=null;
		if(selectedGame!=-1){
			gameObj = GameObject.Find("GAME_"+selectedGame);
			if(gameObj){
				gS_ = gameObj.GetComponent<gameScript>();
				if(gS_.veroeffentlicht==true){
					selectedGame=-1;
					gS_=null;
				}
			}
		}
		// Also returns when no GAME_ object with that ID exists.
		if(!gS_)return;
		
		switch(i){
			case 0:
				check[0]=true;
				check[2]=false;
				check[4]=false;
			break;
			case 1:
				check[1]=true;
				check[3]=false;
				check[5]=false;
			break;
			case 2:
				check[0]=true;
				check[2]=true;
				check[4]=false;
			break;
			case 3:
				check[1]=true;
				check[3]=true;
				check[5]=false;
			break;
			case 4:
				check[0]=true;
				check[2]=true;
				check[4]=true;
			break;
			case 5:
				check[1]=true;
				check[3]=true;
				check[5]=true;
			break;			
		}
	}
	
	/// <summary>
	/// Builds a job for a single option, with points scaled by chain tier: i=0 or 1 gives 1, 2 or 3
	/// gives 2, and 4 or 5 gives 3, so 10 features and i=4 give punkteMax 30. Unlike
	/// SetMotionCaptureNew, Init runs before typ and punkteMax are set.
	/// </summary>
	void SetMotionCapture(gameScript gS_,int i){
		GameObject motObj = Instantiate(mS_.prefabs[23],new Vector3(9999,9999,9999), Quaternion.identity) as GameObject;
		aktiveMotionCapture aMC_ = motObj.GetComponent<aktiveMotionCapture>();
		
		aMC_.gameID = selectedGame;
		aMC_.Init();
		
		aMC_.typ=i;
		int multi_=0;
		switch(i){
			case 0: multi_=1; break;
			case 1: multi_=1; break;
			case 2: multi_=2; break;
			case 3: multi_=2; break;
			case 4: multi_=3; break;
			case 5: multi_=3; break;
		}
		aMC_.punkteMax = gS_.AmountFeatures() * (1*multi_);
		
		GameObject roomObj = GameObject.Find("ROOM_"+selectedRoomID);
		if(roomObj){
			roomScript r_ = roomObj.GetComponent<roomScript>();
			if(r_){
				aMC_.roomID = r_.ID;
				r_.motion = motObj;
				r_.motionS_ = aMC_;
				r_.motionID = aMC_.ID;
			}
		}	
		
		selectedRoomID=-1;
		selectedGame=-1;
	}
	
	/// <summary>
	/// Spawns one job for the selected game that carries every checked option the game does not
	/// already have.
	/// </summary>
	public void SetMotionCaptureNew(gameScript gS_){
		// The job object is spawned far outside the visible area, at 9999 on each axis.
		GameObject motObj = Instantiate(mS_.prefabs[23],new Vector3(9999,9999,9999), Quaternion.identity) as GameObject;
		aktiveMotionCapture aMC_ = motObj.GetComponent<aktiveMotionCapture>();
		
		// Copies the selection and drops options the game already has.
		for(int f_=0;f_<6;f_++){
			aMC_.check[f_]=check[f_];
			if(gS_.impMotionCapture[f_]==true)aMC_.check[f_]=false;
		}
		
		aMC_.gameID = selectedGame;
		// The lowest remaining index becomes the current typ and is removed from check, so check
		// keeps only the queued options. Points are features times (1+index), so 10 features and
		// index 2 give 30. If nothing remains, typ and punkteMax are left as they are.
		for(int f_=0;f_<6;f_++){
			if(aMC_.check[f_]==true && !gS_.impMotionCapture[f_]){
				aMC_.check[f_]=false;
				aMC_.typ=f_;
				aMC_.punkteMax = gS_.AmountFeatures() * (1+f_);
				break;
			}
		}
		
		// Init runs only after gameID, typ and punkteMax are set.
		aMC_.Init();
		
		// Links job and room both ways; if the room or its roomScript is missing, the job exists
		// without a room.
		GameObject roomObj = GameObject.Find("ROOM_"+selectedRoomID);
		if(roomObj){
			roomScript r_ = roomObj.GetComponent<roomScript>();
			if(r_){
				aMC_.roomID = r_.ID;
				r_.motion = motObj;
				r_.motionS_ = aMC_;
				r_.motionID = aMC_.ID;
			}
		}	
		
		selectedRoomID=-1;
		selectedGame=-1;
	}

	/// <summary>
	/// Rebuilds the panel state from scratch on each call and then applies the button action; only
	/// CANCEL, GAME and JA are matched.
	/// </summary>
	public void GUI_MotionCapture(string button){
		gameScript gS_=null;
		
		GameObject gameObj;
		if(selectedGame!=-1){
			gameObj = GameObject.Find("GAME_"+selectedGame);
			if(gameObj){
				gS_ = gameObj.GetComponent<gameScript>();
				if(gS_.veroeffentlicht==true){
					selectedGame=-1;
					gS_=null;
				}
			}
		}
		if(!gS_){
			GUI_MotionCapture_Objects[12].GetComponent<Text>().text=tS_.text[203];//SELECT GAME
			if(!GUI_MotionCapture_Objects[13].GetComponent<Animation>().isPlaying)GUI_MotionCapture_Objects[13].GetComponent<Animation>().Play();
		}else{
			GUI_MotionCapture_Objects[12].GetComponent<Text>().text=gS_.gameName;
			GUI_MotionCapture_Objects[13].GetComponent<Animation>().Stop();
		}

		for(int i_=0;i_<6;i_++){
			GUI_MotionCapture_Objects[0+i_].GetComponent<Button>().interactable = true;
			GUI_MotionCapture_Objects[6+i_].GetComponent<Text>().text="$"+mS_.GetMoney(preisImpMotionCapture[i_]);
			// Options without the matching research are locked and deselected.
			if(mS_.forschung_Sonstiges[23+i_]<=0){
				GUI_MotionCapture_Objects[14+i_].SetActive(true);
				GUI_MotionCapture_Objects[0+i_].GetComponent<Button>().interactable = false;
				check[i_]=false;
			}else GUI_MotionCapture_Objects[14+i_].SetActive(false);
			if(check[i_]==true)GUI_MotionCapture_Objects[32+i_].GetComponent<Image>().color=Color.white;
			else GUI_MotionCapture_Objects[32+i_].GetComponent<Image>().color=Color.black;
			// Already imported options are shown as done, disabled and kept checked, so the
			// dependency pass below treats them as met; the price loop skips them.
			if(gS_)if(gS_.impMotionCapture[i_]==true){
				GUI_MotionCapture_Objects[20+i_].SetActive(true);
				GUI_MotionCapture_Objects[0+i_].GetComponent<Button>().interactable = false;
				check[i_]=true;
			}else GUI_MotionCapture_Objects[20+i_].SetActive(false);
		}
		
		if(gS_){
			// A running job for this game in a chain blocks that whole chain and drops its
			// selection.
			if(IsInWork(gS_.ID,0) || IsInWork(gS_.ID,2) || IsInWork(gS_.ID,4)){
				GUI_MotionCapture_Objects[20].SetActive(true);
				GUI_MotionCapture_Objects[0].GetComponent<Button>().interactable = false;
				
				GUI_MotionCapture_Objects[22].SetActive(true);
				GUI_MotionCapture_Objects[2].GetComponent<Button>().interactable = false;
				
				GUI_MotionCapture_Objects[24].SetActive(true);
				GUI_MotionCapture_Objects[4].GetComponent<Button>().interactable = false;
				
				check[0]=false;
				check[2]=false;
				check[4]=false;
			}
			if(IsInWork(gS_.ID,1) || IsInWork(gS_.ID,3) || IsInWork(gS_.ID,5)){
				GUI_MotionCapture_Objects[21].SetActive(true);
				GUI_MotionCapture_Objects[1].GetComponent<Button>().interactable = false;
				
				GUI_MotionCapture_Objects[23].SetActive(true);
				GUI_MotionCapture_Objects[3].GetComponent<Button>().interactable = false;
				
				GUI_MotionCapture_Objects[25].SetActive(true);
				GUI_MotionCapture_Objects[5].GetComponent<Button>().interactable = false;
			
				check[1]=false;
				check[3]=false;
				check[5]=false;
			}
		}
		
		for(int i_=0;i_<6;i_++)GUI_MotionCapture_Objects[26+i_].SetActive(false);
		
		//RESOLVE DEPENDENCY
		if(check[2]==true)check[0]=true;
		if(check[3]==true)check[1]=true;
		if(check[4]==true){
			check[0]=true;
			check[2]=true;
		}
		if(check[5]==true){
			check[1]=true;
			check[3]=true;
		}
		
		// Chain buttons start disabled and are enabled below only if their chain has at least one
		// payable option.
		GUI_MotionCapture_Objects[39].GetComponent<Button>().interactable = false;
		GUI_MotionCapture_Objects[40].GetComponent<Button>().interactable = false;
		
		//Preis
		int tmp=0;
		// The price sums only checked options not yet imported, so with 0 imported and 2 checked,
		// tmp is preisImpMotionCapture[2] alone.
		if(gS_){
			for(int i_=0;i_<6;i_++)if(check[i_]==true && !gS_.impMotionCapture[i_]){
				tmp+=preisImpMotionCapture[i_];
				
				switch(i_){
					case 0: GUI_MotionCapture_Objects[39].GetComponent<Button>().interactable = true; break;
					case 2: GUI_MotionCapture_Objects[39].GetComponent<Button>().interactable = true;break;
					case 4: GUI_MotionCapture_Objects[39].GetComponent<Button>().interactable = true;break;
				}
				
				switch(i_){
					case 1: GUI_MotionCapture_Objects[40].GetComponent<Button>().interactable = true;break;
					case 3: GUI_MotionCapture_Objects[40].GetComponent<Button>().interactable = true;break;
					case 5: GUI_MotionCapture_Objects[40].GetComponent<Button>().interactable = true;break;
				}				
			}
		}
		GUI_MotionCapture_Objects[38].GetComponent<Text>().text = "$"+mS_.GetMoney(tmp);
		
		//Options
		switch(button){
			case "CANCEL":
				mS_.menuState=0;
			break;
			
			case "GAME":
				mS_.menuState=258;
				GUI_MotionCapture_SelectGame_Init();
			break;
			
			case "JA":
				// A purchase also needs a game and a non-zero total; tmp is passed to AddMoney and
				// added to the game's devKosten before the job is spawned. Without enough money,
				// Show_NGG is called instead.
				if(mS_.money >= tmp){
					if(gS_ && tmp>0){
						Debug.Log("Create MotionCapture");
						mS_.menuState=0;
						
						mS_.AddMoney(6,tmp);
						gS_.devKosten += tmp;
						SetMotionCaptureNew(gS_);
					}
				}else mS_.Show_NGG();
				
		break;
		}
	}

	/// <summary>
	/// True if any MotionCapture-tagged job for the game has the option queued in check or as its
	/// current typ. Both must be tested because SetMotionCaptureNew moves the current option out of
	/// check.
	/// </summary>
	bool IsInWork(int gameID,int typ){
		GameObject[] allMotions;
		allMotions = GameObject.FindGameObjectsWithTag("MotionCapture"); 
		foreach(GameObject a_ in allMotions){
			aktiveMotionCapture aMC_ = a_.GetComponent<aktiveMotionCapture>();
			if(aMC_){
				if(aMC_.gameID==gameID){
					if((aMC_.check[typ]==true || aMC_.typ==typ))return true;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Fills the game picker with unpublished player games in name order. Names are sorted and
	/// repeats skipped, and for each distinct name every matching game gets an entry, so games
	/// sharing a name are each listed once.
	/// </summary>
	void GUI_MotionCapture_SelectGame_Init(){
		mS_.sS_.RemoveAllChilds(GUI_MotionCapture_SelectGame_Objects[0]);
		
		UnityScript.Lang.Array namen = new UnityScript.Lang.Array();
		GameObject[] allGames;
		allGames = GameObject.FindGameObjectsWithTag("Game"); 
		foreach(GameObject a_ in allGames){
			gameScript gS_ = a_.GetComponent<gameScript>();
			if(gS_.playerGame==true && !gS_.veroeffentlicht)namen.Push(gS_.gameName);
		}	
		namen.Sort();
		
		string lastName="";
		foreach(string anObj in namen) {
		    if(lastName != anObj){
				foreach(GameObject a_ in allGames){
					gameScript gS_ = a_.GetComponent<gameScript>();
					if(gS_.veroeffentlicht==false && gS_.gameName==anObj && gS_.playerGame==true){
						GameObject listitem = (GameObject) Instantiate(mS_.prefabsGUI[65]);
						listitem.transform.SetParent(GUI_MotionCapture_SelectGame_Objects[0].transform, false);
						itemMotionCapture iMC_ = listitem.GetComponent<itemMotionCapture>();
						iMC_.gS_ = gS_;
						listitem.transform.FindChild("Text_GameName").GetComponent<Text>().text = gS_.gameName;
						// Later tiers overwrite earlier ones, so each image shows the highest
						// imported tier of its chain.
						if(gS_.impMotionCapture[0]==true)listitem.transform.FindChild("Image_Animation").GetComponent<Image>().sprite = spriteMotionCapture[0];
						if(gS_.impMotionCapture[1]==true)listitem.transform.FindChild("Image_Movie").GetComponent<Image>().sprite = spriteMotionCapture[1];
						if(gS_.impMotionCapture[2]==true)listitem.transform.FindChild("Image_Animation").GetComponent<Image>().sprite = spriteMotionCapture[2];
						if(gS_.impMotionCapture[3]==true)listitem.transform.FindChild("Image_Movie").GetComponent<Image>().sprite = spriteMotionCapture[3];
						if(gS_.impMotionCapture[4]==true)listitem.transform.FindChild("Image_Animation").GetComponent<Image>().sprite = spriteMotionCapture[4];
						if(gS_.impMotionCapture[5]==true)listitem.transform.FindChild("Image_Movie").GetComponent<Image>().sprite = spriteMotionCapture[5];
					}
				}
		    }
		    lastName = anObj;
		}
		
		// mS_.NoEntry is started as a coroutine on the list container.
		StartCoroutine(mS_.NoEntry(GUI_MotionCapture_SelectGame_Objects[0]));
	}
	
	/// <summary>
	/// Only CANCEL is handled: it empties the list and sets menuState to 257.
	/// </summary>
	public void GUI_MotionCapture_SelectGame(string button){
		switch(button){
			case "CANCEL":
				mS_.sS_.RemoveAllChilds(GUI_MotionCapture_SelectGame_Objects[0]);
				mS_.menuState=257;
			break;
		}
	}
}
