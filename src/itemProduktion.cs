/*
 * A production button: a click opens menu 75 and passes the linked game to mS_.pS_, both as its
 * script and as its GameObject.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemProduktion : MonoBehaviour {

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
		mS_.menuState = 75;
		// Both the script and its GameObject are stored, so pS_ holds two references to the same
		// game.
		mS_.pS_.selectedGameScript = gS_;
		mS_.pS_.selectedGame = gS_.gameObject;
	}
}
