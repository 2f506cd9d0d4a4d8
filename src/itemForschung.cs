/*
 * A research-list button: a click starts one research item if the player can pay for it. Action
 * looks at the five ID fields in order (genre, thema, feature, sonstiges, konsole) and acts on the
 * first one not equal to -1. If the money is enough, it sets menuState to 0, passes the cost to
 * mS_.AddMoney with code 9, spawns the active-research prefab and initialises it. If the money is
 * too low, it calls Show_NGG. Start must run FindScripts before any click, because Action reads
 * mS_ and fS_ without a null check.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class itemForschung : MonoBehaviour {

	/* private stuff */
	private mainScript mS_;
	private forschungScript fS_;
	private Button button;

	/* public stuff */
	public gameScript gS_;

	/// <summary>
	/// Only the first of these five that is not -1 is used, so a button with genreID 2 and
	/// featureID 5 starts only the genre research; with all five at -1 a click does nothing.
	/// </summary>
	public int genreID = -1;
	public int themaID = -1;
	public int featureID = -1;
	public int sonstigesID = -1;
	public int konsoleID = -1;

	/* binds the onclick-event */
	void Start () {
		// FindScripts must find an object named "Main" carrying both scripts, since every branch
		// of Action dereferences mS_ and fS_.
		FindScripts();

		button = this.GetComponent<Button>();
		button.onClick.AddListener(Action);
	}

	/* finds the main-script and the research-script */
	void FindScripts () {
		GameObject obj = GameObject.Find ("Main");
		if (obj){
			mS_ = obj.GetComponent (typeof(mainScript)) as mainScript;
			fS_ = obj.GetComponent(typeof(forschungScript)) as forschungScript;
		}
	}

	/* does the action */
	void Action () {
		// tempToggle carries the isOn state of element 1 of the matching GUI list into
		// InitForschung.
		bool tempToggle = false;
		GameObject tempObj = null;
		aktiveForschungScript tempAForschungScript = null;

		/* genre */
		if (genreID != -1){
			// The cost comes from forschungsKosten_Genre[genreID], so genreID must be a valid
			// index; equal money is enough, for example money 500 against a cost of 500 passes.
			if (mS_.money >= mS_.forschungsKosten_Genre[genreID]){
				mS_.menuState = 0;
				mS_.AddMoney (9, (long)mS_.forschungsKosten_Genre[genreID]);
				
				// The instance is spawned at (9999, 9999, 9999) rather than at a position in the
				// scene.
				tempObj = (GameObject)Instantiate (mS_.forschungS_.prefabAktiveForschung, new Vector3(9999,9999,9999), Quaternion.identity);
				// The component is looked up by its type name as a string; the result is cast and
				// used without a null check.
				tempAForschungScript = (aktiveForschungScript)tempObj.GetComponent ("aktiveForschungScript");
				tempToggle = ((Toggle)fS_.GUI_ForschungGenres_Objects[1].GetComponent(typeof(Toggle))).isOn;
				
				// Code 1 marks a genre research here; the other branches pass 0 for feature, 2 for
				// thema, 3 for sonstiges and 4 for konsole.
				tempAForschungScript.InitForschung (mS_.forschungsRoomID, 1, genreID, mS_.forschungsPoints_Genre[genreID], tempToggle);
			} else {
				// When the money is too low, only Show_NGG runs; menuState and money stay
				// unchanged.
				mS_.Show_NGG();
			}
			/* thema */
		} else if (themaID != -1){
			// Themes use a fixed price of 10000 and a fixed 100 points instead of per-ID tables.
			if (mS_.money >= 10000){
				mS_.menuState = 0;
				mS_.AddMoney (9, 10000);
				
				tempObj = (GameObject)Instantiate (mS_.forschungS_.prefabAktiveForschung, new Vector3(9999,9999,9999), Quaternion.identity);
				tempAForschungScript = (aktiveForschungScript)tempObj.GetComponent ("aktiveForschungScript");
				tempToggle = ((Toggle)fS_.GUI_ForschungThemen_Objects[1].GetComponent(typeof(Toggle))).isOn;
				
				tempAForschungScript.InitForschung (mS_.forschungsRoomID, 2, themaID, 100, tempToggle);
			} else {
				mS_.Show_NGG();
			}
			/* feature */
		} else if (featureID != -1){
			if (mS_.money >= mS_.forschungsKosten_Features[featureID]){
				mS_.menuState = 0;
				mS_.AddMoney (9, (long)mS_.forschungsKosten_Features[featureID]);
				
				tempObj = (GameObject)Instantiate (mS_.forschungS_.prefabAktiveForschung, new Vector3(9999,9999,9999), Quaternion.identity);
				tempAForschungScript = (aktiveForschungScript)tempObj.GetComponent ("aktiveForschungScript");
				tempToggle = ((Toggle)fS_.GUI_ForschungFeatures_Objects[1].GetComponent(typeof(Toggle))).isOn;
				
				tempAForschungScript.InitForschung (mS_.forschungsRoomID, 0, featureID, mS_.forschungsPoints_Features[featureID], tempToggle);
			} else {
				mS_.Show_NGG();
			}
			/* sonstiges */
		} else if (sonstigesID != -1){
			if (mS_.money >= mS_.forschungsKosten_Sonstiges[sonstigesID]){
				mS_.menuState = 0;
				mS_.AddMoney (9, (long)mS_.forschungsKosten_Sonstiges[sonstigesID]);
				
				tempObj = (GameObject)Instantiate (mS_.forschungS_.prefabAktiveForschung, new Vector3(9999,9999,9999), Quaternion.identity);
				tempAForschungScript = (aktiveForschungScript)tempObj.GetComponent ("aktiveForschungScript");
				tempToggle = ((Toggle)fS_.GUI_ForschungSonstiges_Objects[1].GetComponent(typeof(Toggle))).isOn;
				
				tempAForschungScript.InitForschung (mS_.forschungsRoomID, 3, sonstigesID, mS_.forschungsPoints_Sonstiges[sonstigesID], tempToggle);
			} else {
				mS_.Show_NGG();
			}
			/* konsole */
		} else if (konsoleID != -1){
			if (mS_.money >= mS_.forschungsKosten_Konsolen[konsoleID]){
				mS_.menuState = 0;
				mS_.AddMoney (9, (long)mS_.forschungsKosten_Konsolen[konsoleID]);
				
				tempObj = (GameObject)Instantiate (mS_.forschungS_.prefabAktiveForschung, new Vector3(9999,9999,9999), Quaternion.identity);
				tempAForschungScript = (aktiveForschungScript)tempObj.GetComponent ("aktiveForschungScript");
				tempToggle = ((Toggle)fS_.GUI_ForschungKonsole_Objects[1].GetComponent(typeof(Toggle))).isOn;
				
				tempAForschungScript.InitForschung (mS_.forschungsRoomID, 4, konsoleID, mS_.forschungsPoints_Konsolen[konsoleID], tempToggle);
			} else {
				mS_.Show_NGG();
			}
		}
	}
}
