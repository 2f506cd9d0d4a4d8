/*
 * Click handler that sets menu state 114 and stores, as selectedAddon, what SetAddon returns for
 * mS_.ngS_.selectedRoomID_Addon and its own game's ID; mainScript comes from "Main" in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class itemUpdate : MonoBehaviour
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
		mS_.menuState = 114;
		mS_.ngS_.selectedAddon = mS_.ngS_.SetAddon(mS_.ngS_.selectedRoomID_Addon, gS_.ID);
	}

	public virtual void  Main (){

	}
}
