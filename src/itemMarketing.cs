/*
 * A marketing button for either a game or a console. A click stores the ID of the linked script in
 * markS_ and opens menu 65 for a game or menu 286 for a console.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemMarketing : MonoBehaviour {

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
		if (gS_){
			mS_.menuState = 65;
			mS_.markS_.selectedGame = gS_.ID;
		} if (pS_){
			mS_.menuState = 286;
			mS_.markS_.selectedKonsole = pS_.ID;
		}
	}
}
