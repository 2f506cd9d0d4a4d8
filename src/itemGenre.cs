/*
 * A genre button that writes its one set ID into the game or engine being built and then switches
 * the menu. Main and sub genre go into mS_.ngS_.gS_ and lead to menu 3; an engine genre goes into
 * mS_.neS_.eS_ and leads to menu 219.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemGenre : MonoBehaviour {

	/* private stuff */
	private mainScript mS_;
	private Button button;

	/* public stuff */
	public int mainGenreID = -1;
	public int subGenreID = -1;
	public int engineGenreID = -1;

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
		// Only the first ID that is not -1 is applied; if all three are -1, a click changes
		// nothing.
		if (mainGenreID != -1){
			mS_.ngS_.gS_.maingenre = mainGenreID;
			mS_.menuState = 3;
		} else if (subGenreID != -1){
			mS_.ngS_.gS_.subgenre = subGenreID;
			mS_.menuState = 3;
		} else if (engineGenreID != -1){
			mS_.neS_.eS_.genre = engineGenreID;
			mS_.menuState = 219;
		}
	}
}
