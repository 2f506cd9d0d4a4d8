using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemGameplay : MonoBehaviour {

	/* private stuff */
	private mainScript mS_;
	private Button button;

	/* public stuff */
	public gameScript gS_;

	/* binds the onclick-event */
	void Start () {
		// FindScripts must run before the listener is bound, because Action reads mS_ without a
		// null check.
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
		// The entry's game ID becomes the alpha-test selection, and the menu switches to 141.
		mS_.menuState = 141;
		mS_.alphaTestS_.selectedGame = gS_.ID;
	}
}
