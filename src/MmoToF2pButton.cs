/*
 * A click switches the main menu to state 322 and gives this button's game to f2pS_ as
 * selectedGameMMOtoF2P_. Start must have found mS_ first.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class MmoToF2pButton: MonoBehaviour{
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
		
		
		mS_.menuState = 322;
		mS_.f2pS_.selectedGameMMOtoF2P_ = gS_;

	}
}
