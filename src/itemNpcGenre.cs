/*
 * A genre choice for the selected NPC: a click stores genreID as its ceo_maingenre, sets menuState
 * to 177 and clears the children of the main-genre list.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemNpcGenre : MonoBehaviour {

	/* private stuff */
	private mainScript mS_;
	private Button button;

	/* public stuff */
	public int genreID;

	/* binds the onclick-event */
	void Start () {
		FindScripts();

		button = this.GetComponent<Button>();
		button.onClick.AddListener(Action);
	}

	/* finds the main-script */
	void FindScripts () {
		GameObject obj = GameObject.Find ("Main");
		if (obj){
			mS_ = obj.GetComponent (typeof(mainScript)) as mainScript;
		}
	}

	/* does the action */
	void Action () {
		// sS_.selectedNPCScript must already be set, for example by an itemNPC click, or this line
		// cannot run.
		mS_.sS_.selectedNPCScript.ceo_maingenre = genreID;
		mS_.menuState = 177;
		// The list under GUI_CEO_Maingenre_Objects[0] is emptied after the choice is stored.
		mS_.sS_.RemoveAllChilds (mS_.sS_.GUI_CEO_Maingenre_Objects[0]);
	}
}
