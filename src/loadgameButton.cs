/*
 * Save-slot button. Start fetches mainScript, textScript and statistikScript from "Main", hooks
 * the click, has statistikScript load the slot strings, and labels the slot from text entry 527
 * plus a number. While the menu state is 79, Update copies the slot's name and time strings into
 * child texts. A click shows a notice for an outdated or corrupted save, ignores a slot marked
 * "---", and otherwise loads the slot.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Boo.Lang;
using System;

[Serializable]
public class loadgameButton : MonoBehaviour
{
	private mainScript mS_;
	private textScript tS_;
	private statistikScript sS_;
	private Button button;

	/// <summary>
	/// slot indexes slotStrings and slotTimeStrings and selects the label set in Start.
	/// </summary>
	public int slot;
 
	public virtual void  Start (){
		FindScripts ();

		button = (Button)GetComponent (typeof(Button));
		button.onClick.AddListener (Action);

		sS_.LoadSlotStrings();

		// Slots 0 to 5 show numbers 1 to 6, slot 6 uses text entry 528 alone, and slots 7 to 11
		// show their own number, so slot 8 reads entry 527 plus " 8"; any other slot keeps its
		// label.
		switch(slot) {
		case 0:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[527]+" 1";
			break;
			
		case 1:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[527]+" 2";
			break;
			
		case 2:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[527]+" 3";
			break;			
			
		case 3:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[527]+" 4";
			break;
			
		case 4:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[527]+" 5";
			break;			
			
		case 5:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[527]+" 6";
			break;			
			
		case 6:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[528];
			break;
			
		case 7:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[527]+" 7";
			break;					
			
		case 8:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[527]+" 8";
			break;
			
		case 9:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[527]+" 9";
			break;									
			
		case 10:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[527]+" 10";
			break;
			
		case 11:
			((Text)transform.FindChild("Text_Savegame").GetComponent (typeof(Text))).text =tS_.text[527]+" 11";
			break;
			
		default:
			break;
		}

	}

	public virtual void  Update (){
		if( mS_.menuState == 79 ) {
			((Text)transform.FindChild("Text_Savename").GetComponent (typeof(Text))).text=sS_.slotStrings[slot];
			((Text)transform.FindChild("Text_Savedate").GetComponent (typeof(Text))).text=sS_.slotTimeStrings[slot];
		}
	}

	public virtual void  FindScripts (){
		GameObject main=GameObject.Find("Main");

		if (main) {
			mS_ = (mainScript)main.GetComponent (typeof(mainScript));
			tS_ = (textScript)main.GetComponent (typeof(textScript));			
			sS_ = (statistikScript)main.GetComponent (typeof(statistikScript));
		}
		
	}

	public virtual void  Action (){
		string test=sS_.slotStrings[slot];
		// The slot string doubles as a status, so these exact markers are checked before any load;
		// for either notice, the current state is kept in menuStateOld.
		if( test == "Savegame outdated" ) {
			mS_.startmenuScript_.menuStateOld = mS_.menuState;
			mS_.menuState = 256; // Spielstand outdated hinweis
		}

		else if( test == "Corrupted" ) {
			mS_.startmenuScript_.menuStateOld = mS_.menuState;
			mS_.menuState = 341; // Spielstand corrupt hinweis
		}

		else if( test != "---" ) {
			// Loading a save turns the tutorial off through PlayerPrefs before LoadOldGame runs.
			PlayerPrefs.SetInt ("tutorialDeaktivieren", 1);
			mS_.lS_.LoadOldGame( slot );
		}
	}

	public virtual void  Main (){

	}
}
