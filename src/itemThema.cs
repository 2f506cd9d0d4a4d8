/*
 * Click handler that writes themaID into the game's thema, or into its subthema when subthema is
 * set. It then sets menu state 3 and clears the children of the theme list object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class itemThema : MonoBehaviour
{
	private mainScript mS_;
	private Button button;
	public int themaID;
	public bool subthema;

	public itemThema (){
		// Starts at -1 unless a serialized value replaces it.
		themaID = - 1;
	}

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
		if (!mS_) FindScripts ();

		if(!subthema)
			mS_.ngS_.gS_.thema = themaID;
		else
			mS_.ngS_.gS_.subthema = themaID;

		mS_.menuState = 3;
		mS_.sS_.RemoveAllChilds(mS_.ngS_.GUI_NewGame_Thema_Objects[1]);
	}

	public virtual void  Main (){

	}
}
