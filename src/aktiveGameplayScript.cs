using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gameplay improvement in work on game gameID, bound to a room. Once done it sets impGameplay[typ]
/// on the game and passes the checklist on to alphaTestScript.
/// </summary>
[System.Serializable]
public class aktiveGameplayScript : MonoBehaviour {
	
	public int ID;							//ID für diese aktive Forschung, hierüber kann die aFS an Rooms gebunden werden
	public int roomID=-1;					//ID vom Raum, wo die Aktive Forschung abgearbeitet wird (-1 - nirgendwo an einen Raum gebunden)
	
	public int punkteMax;			//Wieviel Punkte für benötigt werden
	public int punkte;			//Aktueller Balken
	
	public int gameID;							//ID des Games
	public gameScript gameS_;					//Script ohne Verankerung, um später am Bugatigt zu spielen
	public GameObject myGame;					//Das Game auf dem die Aktivität zzt. entwickelt wird
	public bool[] check=new bool[6];				//Daten der Checkliste

	private bool showGUI;
	private int menuState;
	private Vector2 scrollXP;
	private int buffer_scroll1;
	
	public int typ;							
	
	private mainScript mS_;
	private textScript tS_;				
	private alphaTestScript alphatestS_;
	
	
	
	public virtual void  Start (){
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));						//Script vom Main
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		alphatestS_ = (alphaTestScript)GameObject.Find("Main").GetComponent(typeof(alphaTestScript));
		// Restores the lookup name "GAMEPLAY_" + ID after a load. ID 0 means Init has not run.
		if(ID != 0)this.name = "GAMEPLAY_" + ID;
	}
	
	/// <summary>
	/// The ID is random and not checked for uniqueness.
	/// </summary>
	public virtual void  Init (){
		ID = Random.Range(1, 9999999);
		this.name = "GAMEPLAY_" + ID;
	}
	
	/// <summary>
	/// Passes the checklist on only if at least one entry is set. An all-false checklist sends
	/// nothing.
	/// </summary>
	public virtual void  FindCheck (){
		FindGameScript();												//Script am Game holen falls nicht vorhanden 
		int i = 0;

		for(i=0;i<6;i++){
			if(check[i] == true ){
				for(int j=0;j<6;j++)alphatestS_.check[j] = check[j];		//Alle Check-Werte von diesem Event in das Objekt übergeben
				alphatestS_.selectedRoomID = roomID;
				alphatestS_.selectedGame = gameID;
				alphatestS_.SetGameplayVerbessernNew(gameS_);				//Infos mitschicken			
				break;
			}
		}
	}
	
	public virtual void  Update (){
		FindGameScript();												//Script am Game holen falls nicht vorhanden 
		if(mS_.menuState > 0) return;		
		if(menuState == 0 && !showGUI) {
		if(punkte >= punkteMax){		//FINSHED
			if(IsRoomRemoved() == true || !gameS_){
				Destroy(this.gameObject);
			} else {
			
			mS_.PlaySound("SoundFanfare");	
			
			// gameS_ comes from FindGameScript at the top of this frame. Completion needs the game
			// object "GAME_" + gameID to still exist.
			gameS_.impGameplay[typ]=true;					//Markieren das GameplayVerbesserung eingebaut wurde //Alpha-Test-Mod

			GameObject newIcon = (Object.Instantiate(mS_.prefabsGUI[63]) as GameObject);					//Work
			newIcon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
			workIcon wI_ = (workIcon)newIcon.GetComponent(typeof(workIcon));
			wI_.mS_ = mS_;
			wI_.rS_ = (roomScript)GameObject.Find("ROOM_" + roomID).GetComponent(typeof(roomScript));
			string text = tS_.text[542]; //Erfolgsmelung: <what> <typ> für <game>
			text = text.Replace("<what>", tS_.text[363]);
			text = text.Replace("<typ>", tS_.impGameplay[typ]);
			text = text.Replace("<game>", gameS_.gameName);
			wI_.tooltip=text;
			Image newIconImage = (Image)newIcon.transform.FindChild("Image_Icon").GetComponent(typeof(Image));
			newIconImage.sprite = mS_.alphaTestS_.spriteGameplay[typ];
			// Runs after the flag is set, so SetGameplayVerbessernNew sees the improved game.
			FindCheck();		//überträgt den "verbessert -Haken" an das alphatestS_
			Destroy(this.gameObject);
			}			
		} else {			//PRÜFE OB GAME NOCH LÄUFT /// Punkte wurden schon unterwegs auf 0 gesetzt
			// Drops the work once the game object no longer exists, or once the game is published.
			if(!myGame){
				myGame = GameObject.Find("GAME_" + gameID); 
				if(!myGame){
					Destroy(this.gameObject);
					return;					
				}
			}
			if(gameS_){			//Ist Game verkauft, löschen
				if(gameS_.veroeffentlicht == true)Destroy(this.gameObject);
			}				
		}
		}
		
	}
	
	public virtual bool IsRoomRemoved (){
		if(GameObject.Find("ROOM_" + roomID))return false;			//Raum existiert noch
	return true;												//Raum nicht vorhanden
	}
	
	public virtual void  FindGameScript (){
		if(gameS_)return;	//falls noch vorhanden eh alles wie es sein soll
		GameObject game = GameObject.Find("GAME_" + gameID);
		if(game){
			gameS_ = (gameScript)game.GetComponent(typeof(gameScript));
		}		
	}
	
	/// <summary>
	/// Percent as in the research script. A punkteMax of 0 gives infinity or NaN.
	/// </summary>
	public virtual float GetFortschritt (){
		return (100f / punkteMax) * punkte;
	}
	
	/// <summary>
	/// The int truncation applies as in Forschen. At the full bar only the room is unbound, and the
	/// result is applied in Update.
	/// </summary>
	public virtual void Entwicklung (float speed  ){
		punkte = (int)(punkte + speed);
		if(punkte >= punkteMax){		//FERTIG
			GameObject room = GameObject.Find("ROOM_" + roomID);
			if(room){
				roomScript rS_ = (roomScript)room.GetComponent(typeof(roomScript));
				rS_.gameplayID = -1;
				rS_.gameplay = null;
				rS_.gameplayS_ = null;
			}
		}
	}
	
	public virtual void  Main (){		//Akzeptierter override
	}				
	
}
