/*
 * Click handler that sets the main menu state to 0 and passes its game's ID to
 * mS_.alphaTestS_.SetAlphaTest; mainScript is fetched from the "Main" object in Start before the
 * click is wired.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class itemRemoveBugs : MonoBehaviour
{
	private mainScript mS_;
	private Button button;
 
	public gameScript gS_;
 
	public virtual void  Start (){
		FindScripts ();
		button = (Button)GetComponent (typeof(Button));
		button.onClick.AddListener (Action);
	}

	public virtual void  FindScripts (){
		GameObject main=GameObject.Find("Main");
		if (main) mS_ = (mainScript)main.GetComponent (typeof(mainScript));

	}

	public virtual void  Action (){
		mS_.menuState = 0;
		mS_.alphaTestS_.SetAlphaTest(gS_.ID);
	}

	public virtual void  Main (){

	}

}
