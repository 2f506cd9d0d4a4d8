using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class DevKit_KaufenButton: MonoBehaviour{
private mainScript mS_;
private Button button;
public int slot;
public platformScript pS_;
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
	if(gS_){
		// Writes the platform into the given slot. The new-game wizard (9) then recalculates dev
		// costs; the change screen (300) leaves them, as GUI_Change_Platform adds the new costs.
		gS_.platform[slot] = pS_.ID;
		// Each menu state steps back or forward to its paired state; other states stay unchanged.
		if(mS_.menuState == 9){
			gS_.CalculateDevCosts();
			mS_.menuState = 8;
		}
		if(mS_.menuState == 300)
			mS_.menuState = 299;
	}else
		if(!pS_.imBesitz){
			mS_.bueroS_.selectedDevKitScript = pS_;
			if(mS_.menuState == 19)
				mS_.menuState = 20;
			if(mS_.menuState == 126)
				mS_.menuState = 127;
			if(mS_.menuState == 336)
				mS_.menuState = 337;
		} 

	}
}
