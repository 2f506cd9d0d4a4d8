/*
 * Forwards a click on a room action button to the room that the parent roomButton refers to,
 * passing this button's actionString to the options handler chosen by the room's type number.
 * Start registers the click listener and caches the main script and the parent roomButton, so it
 * must run before any click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class roomActionButton : MonoBehaviour {

	private mainScript mS_;
	private Button button;
	private roomButton roomButton_;
	public string actionString	= "";

	public virtual void Start () {
		FindScripts();
		button = (Button) GetComponent(typeof(Button));
		button.onClick.AddListener(Action);
		// The direct parent must carry a roomButton, or Action fails when it reads rS_.
		roomButton_ = (roomButton) transform.parent.GetComponent(typeof(roomButton));
	}
	
	public virtual void FindScripts () {
		GameObject mObj_ = GameObject.Find("Main");
		if(mObj_)
			mS_ = (mainScript) mObj_.GetComponent(typeof(mainScript));
	}
	
	public virtual void Action () {
		mS_.SoundKlick();
		// The room is read at click time, so the handler reflects whatever room the parent points
		// to then.
		roomScript unit_ = roomButton_.rS_;
		
		int rT = unit_.typ;
		// Each type number from 0 to 15 maps to its own options method; for example, type 3 calls
		// GUI_Produktion_Options.
		switch(rT) {
			case 0: // Entwicklung
				unit_.GUI_Development_Options(actionString);
			break;
			case 1: // Service
				unit_.GUI_Buero_Options(actionString);
			break;
			case 2: // Forschung
				unit_.GUI_Forschung_Options(actionString);
			break;
			case 3: // Produktion
				unit_.GUI_Produktion_Options(actionString);
			break;
			case 4: // Marketing
				unit_.GUI_Marketing_Options(actionString);
			break;
			case 5: // Support
				unit_.GUI_Support_Options(actionString);
			break;
			case 6: // WC
				unit_.GUI_WC_Options(actionString);
			break;
			case 7: // Lounge
				unit_.GUI_Aufenthaltsraum_Options(actionString);
			break;
			case 8: // Motion-Capture
				unit_.GUI_Motion_Options(actionString);
			break;
			case 9: // Serverraum
				unit_.GUI_Serverraum_Options(actionString);
			break;
			case 10: // AlphaTest
				unit_.GUI_AlphaTest_Options(actionString);
			break;
			case 11: // Lagerraum
				unit_.GUI_Lagerraum_Options(actionString);
			break;
			case 12: // Trainingsraum
				unit_.GUI_Trainingsraum_Options(actionString);
			break;
			case 13: // Soundstudio
				unit_.GUI_Soundstudio_Options(actionString);
			break;
			case 14: // Grafikstudio
				unit_.GUI_Grafikstudio_Options(actionString);
			break;
			case 15: // Konsolenentwicklung
				unit_.GUI_Konsolenentwicklung_Options(actionString);
			break;
			// Other type numbers do nothing beyond the click sound, which has already played.
			default:
			break;
		}
	}

	public virtual void Main () {}
}
