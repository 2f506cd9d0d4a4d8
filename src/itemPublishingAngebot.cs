using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemPublishingAngebot : MonoBehaviour {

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
		// Without an assigned game the click is ignored.
		if (!gS_) return;
		mS_.menuState = 230;
		mS_.gmS_.selGameS_ = gS_;
	}

	/* marks the game as published and removes this item */
	public void Remove (){
		// Orders are counted before the game is flagged published. Unity destroys the object after
		// the current frame.
		mS_.monS_.CalcAmountAuftraege();
		gS_.veroeffentlicht = true;
		Destroy (this.gameObject);
	}
}
