/*
 * A licence button whose click depends on the current menuState. It either assigns the licence to
 * the new game, or selects it in bueroS_. When a price check applies and the money is too low, it
 * calls Show_NGG.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemLizenz : MonoBehaviour {

	/* private stuff */
	private mainScript mS_;
	private Button button;
	
	/* public stuff */
	public int lizenzID;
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
		// The new game gets the licence only in menu 11 with a linked gS_; otherwise the click
		// falls through to the later branches.
		if (mS_.menuState == 11 && gS_) {
			mS_.ngS_.gS_.lizenz = lizenzID;
			mS_.menuState = 167;
		} else if (mS_.menuState == 154) {
			mS_.menuState = 155;
			mS_.bueroS_.selectedLizenz = lizenzID;
		} else if (mS_.money >= mS_.lizenz_preis[lizenzID]) {
			if (mS_.menuState == 17) mS_.menuState = 18;
			if (mS_.menuState == 105) mS_.menuState = 106;
			mS_.bueroS_.selectedLizenz = lizenzID;
		} else {
			mS_.Show_NGG();
		}
	}
}
