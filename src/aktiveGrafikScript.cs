using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Graphics improvement. It works like aktiveGameplayScript but sets impGrafik and reports to
/// grafikstudioScript.
/// </summary>
[System.Serializable]
public class aktiveGrafikScript : MonoBehaviour {
	
	//Aktive Grafik	//Dient die Grafik des Games zu verbessern

	public int ID;							//ID für diese aktive Forschung, hierüber kann die aFS an Rooms gebunden werden
	public int roomID=-1;					//ID vom Raum, wo die Aktive Forschung abgearbeitet wird (-1 - nirgendwo an einen Raum gebunden)
	
	public int punkteMax;			//Wieviel Punkte für die Verbesserung benötigt werden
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
	private grafikstudioScript grafikS_;
	
	
	public virtual void  Start (){
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));						//Script vom Main
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		grafikS_ = (grafikstudioScript)GameObject.Find("Main").GetComponent(typeof(grafikstudioScript));
		// The name "GRAFIK_" + ID is how lookups find this object. ID 0 means Init has not run.
		if(ID != 0)this.name = "GRAFIK_" + ID;
	}
	
	public virtual void  Init (){
		ID = Random.Range(1, 9999999);
		this.name = "GRAFIK_" + ID;
	}
	
	/// <summary>
	/// Reports only when at least one check entry is true.
	/// </summary>
	public virtual void  FindCheck (){
		FindGameScript();												//Script am Game holen falls nicht vorhanden 
		int i = 0;
		for(i=0;i<6;i++){
			if(check[i] == true ){
				for(int j=0;j<6;j++)grafikS_.check[j] = check[j];		//Alle Check-Werte von diesem Event in das Objekt übergeben
				grafikS_.selectedRoomID = roomID;
				grafikS_.selectedGame = gameID;
				grafikS_.SetGrafikVerbessernNew(gameS_);					//Infos mitschicken			
				break;
			}
		}
	}
	
	public virtual void  Update (){
		FindGameScript();
		if(mS_.menuState > 0) return;		
		if(menuState == 0 && !showGUI) {
		if(punkte >= punkteMax){		//FINSHED
			if(IsRoomRemoved() == true || !gameS_){
				Destroy(this.gameObject);
			} else {
			
			mS_.PlaySound("SoundFanfare");	

			// Needs gameS_, which FindGameScript resolved from "GAME_" + gameID earlier in this
			// frame.
			gameS_.impGrafik[typ]=true;					//Markieren das GrafikVerbesserung eingebaut wurde //Alpha-Test-Mod

			GameObject newIcon = (Object.Instantiate(mS_.prefabsGUI[63]) as GameObject);					//Work
			newIcon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
			workIcon wI_ = (workIcon)newIcon.GetComponent(typeof(workIcon));
			wI_.mS_ = mS_;
			wI_.rS_ = (roomScript)GameObject.Find("ROOM_" + roomID).GetComponent(typeof(roomScript));
			string text = tS_.text[542]; //Erfolgsmelung: <what> <typ> für <game>
			text = text.Replace("<what>", tS_.text[468]);
			text = text.Replace("<typ>", tS_.impGrafik[typ]);
			text = text.Replace("<game>", gameS_.gameName);
			wI_.tooltip=text;
			Image newIconImage = (Image)newIcon.transform.FindChild("Image_Icon").GetComponent(typeof(Image));
			newIconImage.sprite = mS_.grafikstudioS_.spriteGrafik[typ];
			// Runs after impGrafik is set, so SetGrafikVerbessernNew sees the finished
			// improvement.
			FindCheck();		//überträgt den "verbessert -Haken" an das grafikS_
			Destroy(this.gameObject);
			}			
		} else {			//PRÜFE OB GAME NOCH LÄUFT /// Punkte wurden schon unterwegs auf 0 gesetzt
			// Removes itself if the game object has vanished or the game is published.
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
	/// Percent of punkteMax. Example: 300 max and 150 points give 50.
	/// </summary>
	public virtual float GetFortschritt (){
		return (100f / punkteMax) * punkte;
	}
	
	/// <summary>
	/// Clears the room's grafik binding once the bar is full. The completion itself happens in
	/// Update.
	/// </summary>
	public virtual void Entwicklung (float speed  ){
		punkte = (int)(punkte + speed);
		if(punkte >= punkteMax){		//FERTIG
			GameObject room = GameObject.Find("ROOM_" + roomID);
			if(room){
				roomScript rS_ = (roomScript)room.GetComponent(typeof(roomScript));
				rS_.grafikID = -1;
				rS_.grafik = null;
				rS_.grafikS_ = null;
			}
		}
	}
	
	public virtual void  Main (){		//Akzeptierter override
	}				
	
}
