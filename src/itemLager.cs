using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemLager : MonoBehaviour {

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
		// The lager script gets this game's ID, and the menu switches to 74.
		mS_.menuState = 74;
		mS_.lagerS_.selectedGame = gS_.ID;
	}
}
