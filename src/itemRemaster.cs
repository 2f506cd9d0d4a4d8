/*
 * Button handler that, when clicked, passes its assigned game gS_ to mS_.ngS_.SetRemasterData;
 * Start first fetches mainScript from the "Main" object and then hooks Action to the Button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class itemRemaster : MonoBehaviour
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
		mS_.ngS_.SetRemasterData(gS_);
	}

	public virtual void  Main (){

	}
}
