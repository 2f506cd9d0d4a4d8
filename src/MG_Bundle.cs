/*
 * Switches the main menu state to 174 and hands this button's game to sS_ as selectedBundle when
 * clicked. Start must run first so that mS_ is found on the Main object.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class MG_Bundle: MonoBehaviour{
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
		mS_.menuState = 174;
		mS_.sS_.selectedBundle = gS_;

	}
}
