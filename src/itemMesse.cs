/*
 * A trade-fair button: a click always sets menuState to 120. It then fills one of three game slots
 * or the console slot in messeS_.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemMesse : MonoBehaviour {

	/* private stuff */
	private mainScript mS_;
	private Button button;

	/* public stuff */
	public gameScript gS_;
	public platformScript pS_;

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
		mS_.menuState = 120;
		// gS_ wins over pS_; the console ID is stored only when no game is linked.
		if (gS_){
			// selectGameNr picks the slot that receives the game; any value other than 1, 2 or 3
			// stores nothing, though menuState is already 120.
			int t_gameNr = mS_.messeS_.selectGameNr;
			if (t_gameNr == 1) mS_.messeS_.selectedGame1 = gS_.ID;
			else if (t_gameNr == 2) mS_.messeS_.selectedGame2 = gS_.ID;
			else if (t_gameNr == 3) mS_.messeS_.selectedGame3 = gS_.ID;
		} else if (pS_){
			mS_.messeS_.selectedKonsole = pS_.ID;
		}
	}
}
