/*
 * A click records the current menu state in gmS_.reviewMenuState, switches to menu state 241 and
 * makes this button's game gmS_.selGameS_.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MG_Reviews: MonoBehaviour{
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
		// Must be read before the next line overwrites menuState, or the state it came from is
		// lost.
		mS_.gmS_.reviewMenuState = mS_.menuState;
		mS_.menuState = 241;
		mS_.gmS_.selGameS_ = gS_;
	  
			
	}
}
