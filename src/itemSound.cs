/*
 * Click handler that switches the main menu state to 163 and stores its game's ID as
 * mS_.soundstudioS_.selectedGame; mainScript is fetched from the "Main" object during Start,
 * before the click is wired.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class itemSound : MonoBehaviour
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
		mS_.menuState = 163;
		mS_.soundstudioS_.selectedGame = gS_.ID;
	}

	public virtual void  Main (){

	}

}
