/*
 * A click opens menu state 241 with this button's game as gmS_.selGameS_. Unlike the review
 * buttons, it sets reviewMenuState to a fixed 188 instead of the current state.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class MG_Tochter: MonoBehaviour{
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
		mS_.menuState = 241;
		mS_.gmS_.selGameS_ = gS_;
		mS_.gmS_.reviewMenuState = 188;
	}
}
