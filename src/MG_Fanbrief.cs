/*
 * When clicked, moves the menu from state 144 to 145 or from 156 to 157. It then stores this
 * button's game as sS_.gameFanbrief before calling sS_.GUI_Show_GameFanbriefe_Init, so the init
 * sees the new game.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class MG_Fanbrief: MonoBehaviour{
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
		if(mS_.menuState==144)
			mS_.menuState = 145;
			
		if(mS_.menuState==156)
			mS_.menuState = 157;			
		
		mS_.sS_.gameFanbrief = gS_;
		mS_.sS_.GUI_Show_GameFanbriefe_Init();
	}
}
