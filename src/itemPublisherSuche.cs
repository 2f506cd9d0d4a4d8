/*
 * A publisher-search entry: a click assigns the publisher to the game, calls CheckXP and raises
 * the relationship. It then clears the search list and opens menu 239 with the game selected in
 * gmS_.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemPublisherSuche : MonoBehaviour {

	/* private stuff */
	private mainScript mS_;
	private Button button;

	/* public stuff */
	public gameScript gS_;
	public publisherScript pS_;
	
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
		// The tutorial advances only while it is at step 23.
		if (mS_.tutS_.step == 23) mS_.tutS_.NextStep();
		gS_.publisherID = pS_.ID;
		gS_.CheckXP();
		pS_.beziehung = pS_.beziehung + 1;
		// The relationship rises by one per pick and is capped at 3, so 2 becomes 3 and 3 stays 3.
		if (pS_.beziehung > 3) pS_.beziehung = 3;
		mS_.sS_.RemoveAllChilds(mS_.gmS_.GUI_PublisherSuchen_Objects[0]);
		mS_.menuState = 239;
		mS_.gmS_.selGameS_ = gS_;
	}
}
