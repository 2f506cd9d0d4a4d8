/*
 * Button with a child toggle that serves one of two games. Update copies the toggle into
 * pin_bericht on whichever of gS_ and gSAlt_ is set, every frame. A click either opens the report
 * for gS_ or, for gSAlt_, stores it and advances certain menu states.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class itemSpielbericht : MonoBehaviour
{
	private mainScript mS_;
	private Button button;
	private Toggle myToggle;

	public gameScript gS_;
	public gameScript gSAlt_;
 
	public virtual void  Start (){
		FindScripts ();
		button = (Button)GetComponent (typeof(Button));
		button.onClick.AddListener (Action);

		myToggle = (Toggle)transform.FindChild("Toggle").GetComponent (typeof(Toggle));
	}

	public virtual void  FindScripts (){
		GameObject main=GameObject.Find("Main");
		if (main) mS_ = (mainScript)main.GetComponent (typeof(mainScript));

	}

	public virtual void  Update (){
		
		// Frames that run before Start has cached the toggle are skipped.
		if(!myToggle) return;

		if (gS_) {
			if (myToggle.isOn == true) {
				gS_.pin_bericht = 1;
			}
			else {
				gS_.pin_bericht = 0;
			}
		}

		if (gSAlt_) {
			if (myToggle.isOn == true) {
				gSAlt_.pin_bericht = 1;
			}
			else {
				gSAlt_.pin_bericht = 0;
			}
		}
	}

	public virtual void  Action (){
		if (!mS_)  return ;
		if (!mS_.alphaTestS_)  return ;

		bool spielberichtsort=false;
		
		// gS_ wins when both are set; the sort flag is read from the toggle on element 1 of
		// GUI_SelectSpielbericht_Objects before SetSpielbericht runs.
		if (gS_) {

			spielberichtsort= ((Toggle)mS_.alphaTestS_.GUI_SelectSpielbericht_Objects[1].GetComponent (typeof(Toggle))).isOn;

			mS_.alphaTestS_.selectedGame = gS_.ID;
			mS_.alphaTestS_.SetSpielbericht(gS_,spielberichtsort);

			mS_.menuState = 0;
		}

		else if (gSAlt_) {
			mS_.alphaTestS_.showSpielberichtGameScript_ = gSAlt_;

			// Each listed state moves to the next number, so 193 becomes 194; any other state is
			// left unchanged.
			if (mS_.menuState == 193) {
				mS_.menuState = 194; 
			}

			if (mS_.menuState == 195) {
				mS_.menuState = 196; 
			}

			if (mS_.menuState == 339) {
				mS_.menuState = 340; 
			}
		}
	}

	public virtual void  Main (){

	}


}
