/*
 * Tracks one running research job bound to a room, from its start through completion and an
 * optional chained follow-up job. InitForschung gives the job a random ID, names its GameObject
 * after it and registers that ID on the room found by name. Forschen then advances the points by a
 * speed and, once they reach the maximum, marks the slot as done in the main script's array for
 * that type and detaches the job from its room. A later Update shows a work icon, starts the next
 * affordable research of the same type if automatic is set, and destroys the job. Jobs and rooms
 * find each other only through the names AFORSCHUNG_<ID> and ROOM_<roomID>.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class aktiveForschungScript : MonoBehaviour {
	
	/// <summary>
	/// Stays 0 until InitForschung assigns a value from 1 to 9999998, since Random.Range excludes
	/// the upper bound for ints.
	/// </summary>
	public int ID;							//ID für diese aktive Forschung, hierüber kann die aFS an Rooms gebunden werden
	public int roomID = -1;					//ID vom Raum, wo die Aktive Forschung abgearbeitet wird (-1 - nirgendwo an einen Raum gebunden)
	
	public int forschungspunkteMax;			//Wieviel Punkte für Forschung benötigt werden
	public int forschungspunkte;			//Aktueller Forschungsbalken
	
	/// <summary>
	/// Index into the text, sprite and done arrays chosen by typ, so it must be valid for all three
	/// of that type.
	/// </summary>
	public int slot=-1;						//Der zu forschenden Slot (Features[0], Genre[2] etc.)
	public bool automatic;					//1 - Forschungslauber können Forschungen automatisch anstoßen (falls Geld etc. stimmt)
	
	public Sprite icon;
	private bool showGUI;
	private int menuState;
	private Vector2 scrollXP;
	private int buffer_scroll1;
	private bool showXP;
	
	
	
	public int typ;							//Was wird erforscht (Features=0, Genre=1, Themen=2, Sonstiges=3, Konsole=4)
	
	private mainScript mS_;
	private forschungScript fS_;
	private textScript tS_;				
	
	
	public virtual void  Start (){
		// All three components are expected on the object named Main. The rename only happens for
		// a nonzero ID, so an unnamed instance keeps its prefab name.
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));						//Script vom Main
		fS_ = (forschungScript)GameObject.Find("Main").GetComponent(typeof(forschungScript));				//Script vom Main
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		if(ID != 0)this.name = "AFORSCHUNG_" + ID;
	}
	
	/// <summary>
	/// Called on a freshly instantiated prefab, as in the Auto methods. Progress restarts at 0 and
	/// fp becomes the target. If no ROOM_&lt;roomID&gt; exists, the job still runs but no room
	/// points to it.
	/// </summary>
	public virtual void  InitForschung (int roomID_, int typ_, int slot_, int fp, bool auto){
		ID = Random.Range(1, 9999999);
		this.name = "AFORSCHUNG_" + ID;
		roomID = roomID_;
		typ = typ_;
		slot = slot_;
		forschungspunkteMax = fp;
		forschungspunkte = 0;
		automatic = auto;
		GameObject room = GameObject.Find("ROOM_" + roomID);
		if(room){
			roomScript rS_ = (roomScript)room.GetComponent(typeof(roomScript));
			rS_.forschenID = ID;
		}
		
	}
	
	public virtual void  Update (){
		// Completion is deferred while the main menu state is above zero.
		if(mS_.menuState > 0) return;		
		if(menuState == 0 && !showGUI) {
		// This only reacts to completion. The done flag and the room detach already happened in
		// Forschen.
		if(forschungspunkte >= forschungspunkteMax){		//FORSCHUNG FERTIG
			// A job whose room vanished is discarded without an icon or a follow-up job.
			if(IsRoomRemoved() == true){
				Destroy(this.gameObject);
			} else {
			
			mS_.PlaySound("SoundFanfare");	

			GameObject newIcon = (Object.Instantiate(mS_.prefabsGUI[63]) as GameObject);					//Work
			newIcon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
			workIcon wI_ = (workIcon)newIcon.GetComponent(typeof(workIcon));
			wI_.mS_ = mS_;
			// The room is looked up by name again. IsRoomRemoved just confirmed that it exists.
			wI_.rS_ = (roomScript)GameObject.Find("ROOM_" + roomID).GetComponent(typeof(roomScript));

				Sprite icon = null;
				string resName="";
				// typ picks the display name, the icon and which Auto method may start the next
				// job. A typ outside 0 to 4 leaves an empty name and a null icon.
				if(typ == 0){	//FEATURES
						resName=tS_.features[slot];
						icon = mS_.spriteFeatures[slot];
						// The follow-up job is created with this job's roomID before this object
						// is destroyed. Its InitForschung therefore sets the room's forschenID to
						// the new ID.
						if(automatic)AutoForschungFeature();
				} else if(typ == 1){	//GENRES	
						resName=tS_.genres[slot];
						icon = mS_.spriteGenres[slot];
						if(automatic)AutoForschungGenre();
				} else if(typ == 2){	//THEMEN
						resName=tS_.themen[slot];
						// All themes share one sprite instead of a per-slot one.
						icon = mS_.bmpSprites[18];
						if(automatic)AutoForschungThema();
				} else if(typ == 3){	//SONSTIGE 
						resName=mS_.forschungS_.fText[slot];
						icon = mS_.spriteSonstiges[slot];
						if(automatic)AutoForschungSonstiges();
				} else if(typ == 4){	//KONSOLENFORSCHUNG
						resName=tS_.resKonsole[slot];
						icon = mS_.spriteKonsolenForschung[slot];
						if(automatic)AutoForschungKonsole();
				}
				wI_.tooltip=tS_.text[113] + ": " + resName;
				Image newIconImage = (Image)newIcon.transform.FindChild("Image_Icon").GetComponent(typeof(Image));
				newIconImage.sprite = icon;
				// The object is destroyed in the same frame, so this branch runs once per job.
				Destroy(this.gameObject);
			}
			
		}
		}
		
	}
	
	/// <summary>
	/// Only true when no active object named ROOM_&lt;roomID&gt; is found, because GameObject.Find
	/// skips inactive objects.
	/// </summary>
	public virtual bool IsRoomRemoved (){
	if(GameObject.Find("ROOM_" + roomID))return false;			//Raum existiert noch
		return true;												//Raum nicht vorhanden
	}
	
	public virtual float GetFortschritt (){
		// Percent complete. For example, with max 250 and 100 points: 0.4 × 100 = 40.
		return (100f / forschungspunkteMax) * forschungspunkte;
	}
	
	public virtual void  Forschen (float speed){
		// The sum is computed as float and truncated, so any fraction is lost on every call. For
		// example, 10 points + 2.7 gives 12, and 10 + 0.9 stays at 10.
		forschungspunkte = (int)(forschungspunkte + speed);
		if(forschungspunkte >= forschungspunkteMax){		//FORSCHUNG FERTIG
			// The per-type done arrays are what the Auto methods test with "<= 0" when choosing
			// the next job.
			if(typ == 0) mS_.forschung_Features[slot] = 1;			//Forschung am Main-Script als erledigt makieren
			else if(typ == 1) mS_.forschung_Genre[slot] = 1;
			else if(typ == 2) mS_.forschung_themen[slot] = 1;
			else if(typ == 3) mS_.forschung_Sonstiges[slot] = 1;
			else if(typ == 4) mS_.forschung_Konsolen[slot] = 1;
			GameObject room = GameObject.Find("ROOM_" + roomID);
			if(room){
				roomScript rS_ = (roomScript)room.GetComponent(typeof(roomScript));
				// The room drops its ID and both references to this job. The object itself lives
				// on until the next Update destroys it.
				rS_.forschenID = -1;
				rS_.forschung = null;
				rS_.afS_ = null;
			}
		}
	}
	
	public virtual void  AutoForschungThema (){
		bool working;
		// Picks the lowest theme index that is not done, not already in progress and affordable at
		// the fixed cost of 10000. It starts it with a 100-point target. The break limits this to
		// one new job per call.
		for(int i = 0; i < mS_.anzThemen; i++){		//Kosten 10000$
			working = fS_.Exist_AktivForschung(2, i);							//Schon in Arbeit? 
				if(mS_.forschung_themen[i] <= 0 && !working && mS_.money >= 10000) {		//Thema noch nicht vorhanden oder in Arbeit?
					mS_.AddMoney(9, 10000);
	                GameObject obj = (GameObject)Object.Instantiate(mS_.forschungS_.prefabAktiveForschung, new Vector3(9999, 9999, 9999),Quaternion.identity);
	                aktiveForschungScript aFS_ = (aktiveForschungScript) obj.GetComponent(typeof(aktiveForschungScript));
	                aFS_.InitForschung(roomID, 2, i, 100, true);
					break;
				}
		}
	}
	
	/// <summary>
	/// Same selection as for themes, but it also requires the feature to exist, and it takes the
	/// cost and point target from per-index arrays.
	/// </summary>
	public virtual void  AutoForschungFeature (){
		//Kosten der einzelnen Features
		for(int i = 0; i < mS_.anzFeatures; i++){	
			bool working;
			working = fS_.Exist_AktivForschung(0, i);							//Schon in Arbeit? 
			if(mS_.forschung_Features[i] <= 0 && mS_.forschung_FeaturesExist[i] == true && !working &&
			   mS_.money >= mS_.forschungsKosten_Features[i]) {		//Thema noch nicht vorhanden oder in Arbeit?
	                mS_.AddMoney(9, mS_.forschungsKosten_Features[i]);
	                GameObject obj = (GameObject)Object.Instantiate(mS_.forschungS_.prefabAktiveForschung, new Vector3(9999, 9999, 9999),Quaternion.identity);
	                aktiveForschungScript aFS_ = (aktiveForschungScript) obj.GetComponent(typeof(aktiveForschungScript));
	                aFS_.InitForschung(roomID, 0, i, mS_.forschungsPoints_Features[i], true);
					break;
			}
		}
	}
	
	/// <summary>
	/// Genre version of the feature selection, using the genre existence, cost and point arrays.
	/// </summary>
	public virtual void  AutoForschungGenre (){
		for(int i = 0; i < mS_.anzGenres; i++){
			bool working;
			working = fS_.Exist_AktivForschung(1, i);							//Schon in Arbeit? 
			if(mS_.forschung_Genre[i] <= 0 && mS_.forschung_GenreExist[i] == true && !working &&								//vorhanden oder in Arbeit?
			   mS_.money >= mS_.forschungsKosten_Genre[i]) {		
	                mS_.AddMoney(9, mS_.forschungsKosten_Genre[i]);
	                GameObject obj = (GameObject)Object.Instantiate(mS_.forschungS_.prefabAktiveForschung, new Vector3(9999, 9999, 9999),Quaternion.identity);
	                aktiveForschungScript aFS_ = (aktiveForschungScript) obj.GetComponent(typeof(aktiveForschungScript));
	                aFS_.InitForschung(roomID, 1, i, mS_.forschungsPoints_Genre[i], true);
					break;
			}
		}
	}
	
	public virtual void  AutoForschungSonstiges (){
		for(int i = 0; i < mS_.anzSonstiges; i++){
			bool working;
			working = fS_.Exist_AktivForschung(3, i);							//Schon in Arbeit?
			bool optional = false;
			// A false result from SetSchlossOnyCheck excludes the entry entirely, whatever its
			// cost or state.
			optional = fS_.SetSchlossOnyCheck(i);								//Prüfen ob es OnyCheck Sache ist
			if(mS_.forschung_Sonstiges[i] <= 0 && !working && optional == true &&
			   mS_.money >= mS_.forschungsKosten_Sonstiges[i]) {		//Thema noch nicht vorhanden oder in Arbeit?
	                mS_.AddMoney(9, mS_.forschungsKosten_Sonstiges[i]);
	                GameObject obj = (GameObject)Object.Instantiate(mS_.forschungS_.prefabAktiveForschung, new Vector3(9999, 9999, 9999),Quaternion.identity);
	                aktiveForschungScript aFS_ = (aktiveForschungScript) obj.GetComponent(typeof(aktiveForschungScript));
	                aFS_.InitForschung(roomID, 3, i, mS_.forschungsPoints_Sonstiges[i], true);
					break;
			}
		}
	}
	
	/// <summary>
	/// Only the money is checked here. Whether the entry is already done or in progress is filtered
	/// by AutoForschungKonsole before calling.
	/// </summary>
	public virtual void  SetAutoForschungKonsole ( int i  ){
		if(mS_.money >= mS_.forschungsKosten_Konsolen[i]) {		//Thema noch nicht vorhanden oder in Arbeit?
	                mS_.AddMoney(9,mS_.forschungsKosten_Konsolen[i]);
	                GameObject obj = (GameObject)Object.Instantiate(mS_.forschungS_.prefabAktiveForschung, new Vector3(9999, 9999, 9999),Quaternion.identity);
	                aktiveForschungScript aFS_ = (aktiveForschungScript) obj.GetComponent(typeof(aktiveForschungScript));
	                aFS_.InitForschung(roomID, 4, i, mS_.forschungsPoints_Konsolen[i], true);
		}
	}
	
	
	/// <summary>
	/// Runs up to eight category passes in a fixed order: CPU, controller, medium, design, RAM,
	/// handheld design, handheld medium, handheld screen. It starts at most one job, in the first
	/// pass that finds an eligible entry it may start.
	/// </summary>
	public virtual void  AutoForschungKonsole (){
		bool arbeiten_CPU=false;
		bool arbeiten_Controller=false;
		bool arbeiten_Medium=false;
		bool arbeiten_Design=false;
		bool arbeiten_RAM=false;
		bool arbeiten_Design_H=false;
		bool arbeiten_Medium_H=false;
		bool arbeiten_Screen_H=false;
		
		int  i = 0;
		for(i=0;i<mS_.anzKonsolenforschung;i++){
			// This flag is set by any in-progress console research at an index up to i, not only
			// CPU entries. Example: index 3 active and index 5 an open CPU entry means 5 is
			// skipped. If 5 came before any active index, it would start.
			if(fS_.Exist_AktivForschung(4, i) == true) arbeiten_CPU = true;
			if(mS_.forschung_Konsolen[i] <=0 && 
				mS_.forschung_KonsolenExist[i] == true &&
				!fS_.Exist_AktivForschung(4, i) &&
				mS_.kS_.IsCPU(i) == true && 
				mS_.kS_.IsCPU(i) == true) 
				{
				// Index 0 bypasses the flag. The return ends the whole method after one start.
				if(i==0 || !arbeiten_CPU) {SetAutoForschungKonsole(i);return;}
			}
		}
		
		//CONTROLLER
		for(i=0;i<mS_.anzKonsolenforschung;i++){
			if(fS_.Exist_AktivForschung(4, i) == true) arbeiten_Controller = true;
			if(mS_.forschung_Konsolen[i] <=0 && 
				mS_.forschung_KonsolenExist[i] == true &&
				!fS_.Exist_AktivForschung(4, i) &&
				mS_.kS_.IsController(i) == true && 
				mS_.kS_.IsController(i) == true) 
				{
				// Same pattern; index 9 bypasses the flag in this pass.
				if(i==9 || !arbeiten_Controller) {SetAutoForschungKonsole(i);return;}
			}
		}

		//MEDIUM
		for(i=0;i<mS_.anzKonsolenforschung;i++){
			if(fS_.Exist_AktivForschung(4, i) == true) arbeiten_Medium = true;
			if(mS_.forschung_Konsolen[i] <=0 && 
				mS_.forschung_KonsolenExist[i] == true &&
				!fS_.Exist_AktivForschung(4, i) &&
				mS_.kS_.IsMedium(i) == true && 
				mS_.kS_.IsMedium(i) == true) 
				{
				// Index 15 bypasses the flag in the medium pass.
				if(i==15 || !arbeiten_Medium) {SetAutoForschungKonsole(i);return;}
			}
		}

		//DESIGN
		for(i=0;i<mS_.anzKonsolenforschung;i++){
			if(fS_.Exist_AktivForschung(4, i) == true) arbeiten_Design = true;
			if(mS_.forschung_Konsolen[i] <=0 && 
				mS_.forschung_KonsolenExist[i] == true &&
				!fS_.Exist_AktivForschung(4, i) &&
				mS_.kS_.IsDesign(i) == true && 
				mS_.kS_.IsDesign(i) == true) 
				{
				// Index 21 bypasses the flag in the design pass.
				if(i==21 || !arbeiten_Design) {SetAutoForschungKonsole(i);return;}
			}
		}
		

		//RAM
		for(i=0;i<mS_.anzKonsolenforschung;i++){
			if(fS_.Exist_AktivForschung(4, i) == true) arbeiten_RAM = true;
			if(mS_.forschung_Konsolen[i] <=0 && 
				mS_.forschung_KonsolenExist[i] == true &&
				!fS_.Exist_AktivForschung(4, i) &&
				mS_.kS_.IsRam(i) == true && 
				mS_.kS_.IsRam(i) == true) 
				{
				// Index 26 bypasses the flag in the RAM pass.
				if(i==26 || !arbeiten_RAM) {SetAutoForschungKonsole(i);return;}
			}
		}
		
		//Design_H
		for(i=0;i<mS_.anzKonsolenforschung;i++){
			if(fS_.Exist_AktivForschung(4, i) == true) arbeiten_Design_H = true;
			if(mS_.forschung_Konsolen[i] <=0 && 
				mS_.forschung_KonsolenExist[i] == true &&
				!fS_.Exist_AktivForschung(4, i) &&
				mS_.kS_.IsDesignHandheld(i) == true && 
				mS_.kS_.IsDesignHandheld(i) == true) 
				{
				// Index 44 bypasses the flag in the handheld design pass.
				if(i==44 || !arbeiten_Design_H) {SetAutoForschungKonsole(i);return;}
			}
		}

		//Medium_H
		for(i=0;i<mS_.anzKonsolenforschung;i++){
			if(fS_.Exist_AktivForschung(4, i) == true) arbeiten_Medium_H = true;
			if(mS_.forschung_Konsolen[i] <=0 && 
				mS_.forschung_KonsolenExist[i] == true &&
				!fS_.Exist_AktivForschung(4, i) &&
				mS_.kS_.IsMediumHandheld(i) == true && 
				mS_.kS_.IsMediumHandheld(i) == true) 
				{
				// Index 49 bypasses the flag in the handheld medium pass.
				if(i==49 || !arbeiten_Medium_H) {SetAutoForschungKonsole(i);return;}
			}
		}
		
		//Screen_H
		for(i=0;i<mS_.anzKonsolenforschung;i++){
			if(fS_.Exist_AktivForschung(4, i) == true) arbeiten_Screen_H = true;
			if(mS_.forschung_Konsolen[i] <=0 && 
				mS_.forschung_KonsolenExist[i] == true &&
				!fS_.Exist_AktivForschung(4, i) &&
				mS_.kS_.IsScreenHandheld(i) == true && 
				mS_.kS_.IsScreenHandheld(i) == true) 
				{
				// The break in the last pass has the same effect as return, since nothing follows
				// the loop.
				if(i==55 || !arbeiten_Screen_H) {SetAutoForschungKonsole(i);break;}
			}
		}
	}
	
	public virtual void  Main (){		//Akzeptierter override
	}				
}
	




/*	TYP:
	0 - Features
	1 - Genre
	2 - Themen
	3 - Sonstiges
	4 - Konsole
	
*/
