/*
 * Applies this button's width and height as the screen resolution when clicked, keeping the main
 * script's current fullscreen flag, stores both values in player preferences and closes the
 * resolution menu.
 */
using UnityEngine;

[System.Serializable]
public class resolutionButton : MonoBehaviour {

	private mainScript mS_;

	public int width			= 800;
	public int height			= 600;

	public virtual void Start () {
		FindScripts();
	}
	
	public virtual void FindScripts () {
		GameObject mObj_ = GameObject.Find("Main");
		if(mObj_)
			mS_ = (mainScript) mObj_.GetComponent(typeof(mainScript));
	}
	
	public virtual void Click () {
		// mS_ comes from FindScripts in Start, so a GameObject named Main must exist before any
		// click.
		Screen.SetResolution(width,height,mS_.fullscreen);
		PlayerPrefs.SetInt("screenX",width);
		PlayerPrefs.SetInt("screenY",height);
		mS_.menuState = 211;
		mS_.startmenuScript_.RemoveResolutionButtons();
	}

	public virtual void Main () {}
}
