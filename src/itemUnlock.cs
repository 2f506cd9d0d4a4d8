/*
 * Unlock list entry with no click handling. Each frame, while toggle 16 of the interface objects
 * is on, it fills its title and short text from the unlock arrays at index id. It then shows
 * iconTrue or iconFalse according to the matching mainScript unlock flag. Start only looks up
 * mainScript, and Update does nothing until both mainScript and its ifS_ exist.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class itemUnlock : MonoBehaviour
{
		private mainScript mS_;
	private Button button;

	/// <summary>
	/// id indexes freischaltung_Title and freischaltung_Short and picks the flag in the switch
	/// below; ids outside 0 to 20 fall to the default branch and show iconFalse.
	/// </summary>
	public int id;

	public GameObject image;
	public GameObject textTitle;
	public GameObject textShort;

	/// <summary>
	/// Shown when the flag is set; iconFalse covers both an unset flag and any id without a case.
	/// </summary>
	public Sprite iconTrue;
	public Sprite iconFalse;

	public virtual void  Start (){
		FindScripts ();
	}
	
	public virtual void  Update (){
		
		// Both checks return early until mS_ and its ifS_ exist, since the toggle lookup reads
		// through them.
		if (!mS_)  return ;
		if (!mS_.ifS_)  return ;

		// While this toggle is off, the texts and icon keep whatever they were last set to.
		if (((Toggle)mS_.ifS_.interface_Objects[16].GetComponent (typeof(Toggle))).isOn == true) {
			((Text)textTitle.GetComponent (typeof(Text))).text = mS_.tS_.freischaltung_Title[id];
			((Text)textShort.GetComponent (typeof(Text))).text = mS_.tS_.freischaltung_Short[id];

			// Starting at false makes every unmatched id end up as locked.
			bool freischaltungFreigeschaltet=false;

			// Each case copies one mainScript unlock flag, for example id 7 reads
			// freischaltungPlatform2 and id 15 reads freischaltungRoomServerRaum.
			switch(id) {
			case 0:
				if (mS_.freischaltungRoomForschung ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;

			case 1:
				if (mS_.freischaltungEngine ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;

			case 2:
				if (mS_.freischaltungNachfolger ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;

			case 3:
				if (mS_.freischaltungDevKits ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;

			case 4:
				if (mS_.freischaltungKopierschutz ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;

			case 5:
				if (mS_.freischaltungUntergenre ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;

			case 6:
				if (mS_.freischaltungLizenz ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;

			case 7:
				if (mS_.freischaltungPlatform2 ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;
				
			case 8:
				if (mS_.freischaltungPlatform3 ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;		
				
			case 9:
				if (mS_.freischaltungPlatform4 ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;		
				
			case 10:
				if (mS_.freischaltungRoomProduktion ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;
				
			case 11:
				if (mS_.freischaltungRoomMarketing ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;		
				
			case 12:
				if (mS_.freischaltungRoomSupport ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;		
				
			case 13:
				if (mS_.freischaltungRoomAufenthaltsraum ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;		
				
			case 14:
				if (mS_.freischaltungRoomMotionCapturing ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;
				
			case 15:
				if (mS_.freischaltungRoomServerRaum ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;		
				
			case 16:
				if (mS_.freischaltungRoomAlphaTesting ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;		

			case 17:
				if (mS_.freischaltungRoomSound ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;		
				
			case 18:
				if (mS_.freischaltungRoomGrafik ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;

			case 19:
				if (mS_.freischaltungRoomTraining ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;

			case 20:
				if (mS_.freischaltungRoomConsole ==true) {
					freischaltungFreigeschaltet=true;
				} 
				
				else {
					freischaltungFreigeschaltet=false;
				}
				
				break;

			default:
				break;
			}

			// The sprite is reassigned every frame while the toggle is on, even when it has not
			// changed.
			if (freischaltungFreigeschaltet ==true)
				((Image)image.GetComponent (typeof(Image))).sprite = iconTrue;
			else
				((Image)image.GetComponent (typeof(Image))).sprite = iconFalse;

		}
	}

	/// <summary>
	/// mS_ stays null when no "Main" object exists, which keeps Update returning early.
	/// </summary>
	public virtual void  FindScripts (){
		GameObject main=GameObject.Find("Main");
		if (main) mS_ = (mainScript)main.GetComponent (typeof(mainScript));
	}

	public virtual void  Main (){

	}

}
