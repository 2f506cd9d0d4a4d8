using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Translation of game gameID into the languages flagged in sprache, bound to a room.
/// </summary>
[System.Serializable]
public class aktiveLokalisierungScript : MonoBehaviour {
	
	public int ID;							//ID für diese aktive Lokalisierung, hierüber kann sie an Rooms gebunden werden
	public int roomID=-1;					//ID vom Raum, wo die Aktive Lokalisierung abgearbeitet wird (-1 - nirgendwo an einen Raum gebunden)
	
	public int punkteMax;			//Wieviel Punkte für Lokalisierung benötigt werden
	public int punkte;			//Aktueller Lokalisierungsbalken
	
	public int gameID;							//ID des Games
	public gameScript gameS_;						//Script ohne Verankerung, um später am Bugatigt zu spielen
	public GameObject myGame;					//Das Game auf dem die Aktivität zzt. entwickelt wird
	public bool[] sprache=new bool[10];					//Sprache welche zu locen sind

	public Sprite sprite;
	private bool showGUI;
	private int menuState;
	private Vector2 scrollXP;
	private int buffer_scroll1;

	private mainScript mS_;
	private textScript tS_;				
	
	
	
	public virtual void  Start (){
		GameObject Main_ = GameObject.Find("Main");
		mS_ = (mainScript)Main_.GetComponent(typeof(mainScript));						//Script vom Main
		tS_ = (textScript)Main_.GetComponent(typeof(textScript));
		// Restores the lookup name "LOKAL_" + ID. ID 0 means Init has not run.
		if(ID != 0)this.name = "LOKAL_" + ID;
	}
	
	public virtual void  Init (){
		ID = Random.Range(1, 9999999);
		this.name = "LOKAL_" + ID;
		// Resolves the game right away, so cost and UI code have gameS_ before the first Update.
		FindGameScript();												//Hier nach dem Game suchen
	}

	public virtual void  FindGameScript (){
		// Looks again whenever either reference is missing, so myGame and gameS_ stay paired.
		if(gameS_ && myGame)return;	//falls noch vorhanden eh alles wie es sein soll
		myGame = GameObject.Find("GAME_" + gameID);
		if(myGame)gameS_ = (gameScript)myGame.GetComponent(typeof(gameScript));
	}
	
	
	public virtual void  Update (){
		// Unlike the other scripts, the game lookup is skipped while a menu is open.
		if(mS_.menuState > 0) return;		
		FindGameScript();												//Hier nach dem Game suchen
		if(menuState == 0 && !showGUI) {
		if(punkte >= punkteMax){		//FINSHED
			if(IsRoomRemoved() == true || !gameS_){
				Destroy(this.gameObject);
			} else {
			
			mS_.PlaySound("SoundFanfare");	

			int si;
			// Only adds languages to the game and never clears one the game already has. Loops
			// over mS_.anzSprachen, so that count must not exceed sprache's length of 10.
			for(si = 0; si < mS_.anzSprachen; si++){
				if(sprache[si] == true)gameS_.sprache[si]=true;				//Markieren das Sprache verfügbar ist
			}
			GameObject newIcon = (Object.Instantiate(mS_.prefabsGUI[63]) as GameObject);					//Work
			newIcon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
			workIcon wI_ = (workIcon)newIcon.GetComponent(typeof(workIcon));
			wI_.mS_ = mS_;
			wI_.rS_ = (roomScript)GameObject.Find("ROOM_" + roomID).GetComponent(typeof(roomScript));
			string text = tS_.text[542]; //Erfolgsmelung: <what> <typ> für <game> 
			text = text.Replace("<what>", tS_.text[519]); //Lokalisierung
			text = text.Replace("<typ>", tS_.text[126]); //Sprache
			text = text.Replace("<game>", gameS_.gameName);
			wI_.tooltip=text; 
			Image newIconImage = (Image)newIcon.transform.FindChild("Image_Icon").GetComponent(typeof(Image));
			newIconImage.sprite = sprite;
			Destroy(this.gameObject);
			}			
		} else {			//PRÜFE OB GAME NOCH LÄUFT /// Punkte wurden schon unterwegs auf 0 gesetzt
			// Drops the work if the game object is gone. Unlike gameplay and graphics, a published
			// game is not checked here.
			if(!myGame){
				myGame = GameObject.Find("GAME_" + gameID); 
				if(!myGame) Destroy(this.gameObject);					
			}
		}
		}
		
	}
	
	public virtual bool IsRoomRemoved (){
		if(GameObject.Find("ROOM_" + roomID))return false;			//Raum existiert noch
	return true;												//Raum nicht vorhanden
	}
	
	public virtual float GetFortschritt (){
		return (100f / punkteMax) * punkte;
	}
	
	/// <summary>
	/// At the full bar the room's marketing binding is cleared; that is the binding this work
	/// occupies.
	/// </summary>
	public virtual void Entwicklung (float speed  ){
		punkte = (int)(punkte + speed);
		if(punkte >= punkteMax){		//FERTIG
			GameObject room = GameObject.Find("ROOM_" + roomID);
			if(room){
				roomScript rS_ = (roomScript)room.GetComponent(typeof(roomScript));
				rS_.marketingID = -1;
				rS_.marketing = null;
				rS_.amS_ = null;
			}
		}
	}
	
	
	/// <summary>
	/// Each selected language costs 5000 unless it is the studio's home-location language. Example:
	/// languages 0 and 5 with firmenStandort 6 give 5000, since index 5 is free at location 6.
	/// </summary>
	public virtual int CalcLokalisierungCosts ()		//Kosten für bereits gewählte Sprachen ermitteln
	{
		int costs = 0;
		// Deutsch, Polnisch, Tschechisch, Slowakisch, Russisch, Englisch, Französisch, Ungarisch, Italienisch, Spanisch
		//								0			1,9			2			3			4			5			6			7		8			
		//								10			11
		if(sprache[0] == true && mS_.firmenStandort != 0 && mS_.firmenStandort != 1 && mS_.firmenStandort != 9) costs+=5000;
		if(sprache[1] == true && mS_.firmenStandort != 2)costs=costs+5000;
		if(sprache[2] == true && mS_.firmenStandort != 3)costs=costs+5000;
		if(sprache[3] == true && mS_.firmenStandort != 4)costs=costs+5000;
		if(sprache[4] == true && mS_.firmenStandort != 5)costs=costs+5000;
		if(sprache[5] == true && mS_.firmenStandort != 6)costs=costs+5000;
		if(sprache[6] == true && mS_.firmenStandort != 7)costs=costs+5000;
		if(sprache[7] == true && mS_.firmenStandort != 8)costs=costs+5000;
		if(sprache[8] == true && mS_.firmenStandort != 10)costs=costs+5000;
		if(sprache[9] == true && mS_.firmenStandort != 11)costs=costs+5000;
		return costs;
	}		
	
	public virtual void  Main (){		//Akzeptierter override
	}				
	
}
