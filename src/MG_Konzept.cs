/*
 * Every frame, copies a toggle in objects[3] into the game's pin flag. A click moves the menu from
 * 88 to 89 or from 147 to 148, then sets sS_.gameKonzept before calling
 * GUI_Show_GameKonzepte_Init.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MG_Konzept: MonoBehaviour{
private mainScript mS_;
private Button button;
public GameObject[] objects;
public gameScript gS_;
	public void  Start (){
		FindScripts ();
		button = GetComponent(typeof(Button)) as Button;
		button.onClick.AddListener(Action);
	}
	public void FindScripts (){
		GameObject go = GameObject.Find ("Main");
		if (go)
			mS_ = (mainScript)go.GetComponent (typeof(mainScript));
	}	
	public void Update (){
	
		if(!gS_)
			return;
		// Toggle on gives pin 1 and off gives pin 0; objects needs at least four entries.
		if (((Toggle)objects[3].GetComponent(typeof(Toggle))).isOn == true)
			gS_.pin = 1;
		else
			gS_.pin = 0;
	}
	public void Action (){
		
		if(mS_.menuState==88)
			mS_.menuState = 89;
		if(mS_.menuState==147)
			mS_.menuState = 148;
		
		mS_.sS_.gameKonzept = gS_;
		mS_.sS_.GUI_Show_GameKonzepte_Init();
	}
}
