/*
 * Finds mS_ on the Main object and attaches Action to the button's click event at Start; Action
 * has no body.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class buttonPin: MonoBehaviour{
private mainScript mS_;
private Button button;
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
	}
}
