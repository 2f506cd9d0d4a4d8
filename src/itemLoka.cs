/*
 * A localisation button: a click opens menu 206 and stores in ngS_ the value that SetLokalisierung
 * returns for the selected addon room and this game.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemLoka : MonoBehaviour {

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
		mS_.menuState = 206;
		// SetLokalisierung receives ngS_.selectedRoomID_Addon and gS_.ID; its return value
		// replaces selectedLokalisierung.
		mS_.ngS_.selectedLokalisierung = mS_.ngS_.SetLokalisierung(mS_.ngS_.selectedRoomID_Addon, gS_.ID);
	}
}
