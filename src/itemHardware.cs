/*
 * A console-part button: a click writes its one set part value (chip, controller, medium, design
 * or speicher) into mS_.kS_.pS_ and switches menuState to 262. FindScripts gets mS_ from the
 * object named "Main" in Start, before the listener is added.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemHardware : MonoBehaviour {

	/* private stuff */
	private mainScript mS_;
	private Button button;

	/* public stuff */
	/// <summary>
	/// -1 means unset.
	/// </summary>
	public int chip = -1;
	public int controller = -1;
	public int medium = -1;
	public int design = -1;
	public int speicher = -1;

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
		// The fields are tested in declaration order and only the first set one is written, so a
		// button with chip 2 and medium 1 sets only chip; with all of them at -1, even the menu
		// stays unchanged.
		if (chip != -1){
			mS_.kS_.pS_.chip = chip;
			mS_.menuState = 262;
		} else if (controller != -1){
			mS_.kS_.pS_.controller = controller;
			mS_.menuState = 262;
		} else if (medium != -1){
			mS_.kS_.pS_.medium = medium;
			mS_.menuState = 262;
		} else if (design != -1){
			mS_.kS_.pS_.design = design;
			mS_.menuState = 262;
		} else if (speicher != -1){
			mS_.kS_.pS_.speicher = speicher;
			mS_.menuState = 262;
		}
	}
}
