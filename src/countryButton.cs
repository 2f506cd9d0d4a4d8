/*
 * A country choice button. At Start it labels itself with tS_.land[country] and shows the genre
 * sprite and tooltip for mS_.verkaufsbonus[country]. A click stores the country as
 * mS_.firmenStandort and switches to menu state 15.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class countryButton : MonoBehaviour{
	
private mainScript mS_;
private textScript tS_;
private Button button;
public int country;
public countryButton(){}
	public void  Start (){
		// Must run before the labels are set, as they read tS_ and mS_ from the Main object.
		FindScripts ();
		button = GetComponent(typeof(Button)) as Button;
		button.onClick.AddListener(Action);
		
		((Text)transform.FindChild("Text_Country").GetComponent("Text")).text = tS_.land[country];
		((Image)transform.FindChild("Image_Genre").GetComponent("Image")).sprite = mS_.spriteGenres[mS_.verkaufsbonus[country]];
		((tooltipScript)transform.FindChild("Image_Genre").GetComponent(typeof(tooltipScript))).c = tS_.genres[mS_.verkaufsbonus[country]];	}
	public void FindScripts (){
		GameObject go = GameObject.Find ("Main");
		if (go){
			mS_ = (mainScript)go.GetComponent (typeof(mainScript));
			tS_ = (textScript)go.GetComponent (typeof(textScript));
		}
	}	
	public void Action (){
		mS_.firmenStandort = country;
		mS_.menuState = 15;
		
	}
}
