using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemMMOAddon : MonoBehaviour {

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
		// Without an assigned game nothing happens. menuState is never changed here.
		if (gS_) mS_.ngS_.SetMMOAddon(gS_);
	}
}
