/*
 * A click on a chart entry opens menu 241 for its game and first saves the current menu state in
 * reviewMenuState. Clicks do nothing while sS_ blocks chart input.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class allTimeButton: MonoBehaviour{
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
	public void Action (){

		if(mS_.sS_.GUI_AllTimeCharts_stopInput == true)
			return;
		// Bundle entries open nothing when clicked.
		if(!gS_.bundle){
			mS_.gmS_.reviewMenuState = mS_.menuState;
			mS_.menuState = 241;
			mS_.gmS_.selGameS_ = gS_;
		}
	}
}
