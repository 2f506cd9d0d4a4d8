/*
 * A staff list entry that copies its toggle states into the linked staff script every frame. On a
 * click, it opens the detail menu that fits the current menuState.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemPersonal : MonoBehaviour {

	/* private stuff */
	private mainScript mS_;
	private Button button;
	private Toggle myToggle;
	private Toggle toggleKI;

	/* public stuff */
	public freePersonalScript fpS_;
	public characterScript cS_;

	/* binds the onclick-event */
	void Start () {
		FindScripts();

		button = this.GetComponent<Button>();
		button.onClick.AddListener(Action);

		// myToggle comes from a child named "Toggle"; Update skips the copying while it is null.
		myToggle = ((Transform)this.transform.FindChild("Toggle")).GetComponent(typeof(Toggle))as Toggle;
		// ToggleKI is optional and is fetched only when that child exists.
		if(this.transform.FindChild ("ToggleKI")) toggleKI = ((Transform)this.transform.FindChild("ToggleKI")).GetComponent(typeof(Toggle))as Toggle;
	}
	 
	/* finds the main-script */
	void FindScripts () {
		GameObject obj = GameObject.Find ("Main");
		if (obj) mS_ = obj.GetComponent (typeof(mainScript)) as mainScript;
	}

	/// <summary>
	/// Every frame, myToggle.isOn goes into whichever of fpS_ and cS_ is set. toggleKI goes into
	/// cS_.kiDisable only when both are present.
	/// </summary>
	void Update () {
		if (myToggle){
			if (fpS_) fpS_.toggle = myToggle.isOn;
			if (cS_) cS_.toggle = myToggle.isOn;
		}
		if (toggleKI && cS_) cS_.kiDisable = toggleKI.isOn;
	}

	/* does the action */
	void Action () {
		// Menu 30 uses fpS_ and goes to 146; menus 39 and 76 use cS_ and go to 40 or 77. Any other
		// state ignores the click.
		if (mS_.menuState == 30){
			mS_.menuState = 146;
			mS_.npS_.selectedCharacterEinstellen = fpS_.gameObject;
			mS_.npS_.selectedCharEinstellen = fpS_;
		} else if (mS_.menuState == 39){
			mS_.menuState = 40;
			mS_.npS_.selectedCharacter = cS_.gameObject;
			mS_.npS_.GUI_Personal_Information_Init();
		} else if (mS_.menuState == 76){
			mS_.menuState = 77;
			mS_.npS_.selectedCharacter = cS_.gameObject;
			mS_.npS_.GUI_Personal_Information_Init();
		}
	}
}
