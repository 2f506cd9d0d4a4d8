using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemNPC : MonoBehaviour {

	/* private stuff */
	private mainScript mS_;
	private Button button;
	
	/* public stuff */
	public npcScript npcS_;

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
		mS_.menuState = 111;
		// A reference to the NPC script is stored, not an ID, so later menus edit this NPC
		// directly.
		mS_.sS_.selectedNPCScript = npcS_;
	}
}
