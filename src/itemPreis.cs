/*
 * A price button: a click selects gS_ in gmS_, keeps its current price and builds the packaging
 * objects before it opens menu 245.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemPreis : MonoBehaviour {

	/* private stuff */
	private mainScript mS_;
	private Button button;

	/* public stuff */
	public gameScript gS_;

	/* binds the onclick-event */
	void Start () {
		FindScripts();

		button = this.GetComponent<Button>();
		button.onClick.AddListener(Action);
	}
	
	/* finds the main-script */
	void FindScripts () {
		GameObject obj = GameObject.Find ("Main");
		if (obj) mS_ = obj.GetComponent (typeof(mainScript)) as mainScript;
	}

	/* does the action */
	void Action () {
		mS_.gmS_.selGameS_ = gS_;
		// orgPreis keeps gS_.preis as it was at the click, set before GUI_Packung_Objects_Init
		// runs.
		mS_.gmS_.orgPreis = gS_.preis;
		mS_.gmS_.GUI_Packung_Objects_Init ();
		mS_.menuState = 245;
	}
}
