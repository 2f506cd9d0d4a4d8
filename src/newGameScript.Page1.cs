/*
 * Handles button presses on the first page of the new-game dialog, then redraws that page from the
 * current game state. Each call first acts on the named button, mostly by setting mS_.menuState
 * and initialising a selection list. It then copies the typed name back into gS_ and refreshes the
 * labels, the product sprite, the size stars, the blinking hints and which controls can be used.
 * Labels come from indexed text tables on tS_, and -1 in a selection field means nothing has been
 * chosen yet. SetRemasterName writes one of four fixed name variants into the name field for a
 * remaster.
 */
using UnityEngine;

using Boo.Lang;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;

using UnityEngine.SceneManagement;

public partial class newGameScript : MonoBehaviour
{

	/// <summary>
	/// A button string that matches no case, such as an empty one, skips the switch and only
	/// redraws the page, so a call can serve as a plain refresh.
	/// </summary>
	public void GUI_NewGame_Seite1(string button) {
		// Without a game object there is nothing to show or edit, so the whole update is skipped.
		if (!gS_) return;

		
		// During tutorial step 15 a cancel press is turned into an empty string that matches no
		// case, so the dialog stays open and is only redrawn.
		if (mS_.tutS_.step==15 && button=="CANCEL") button=string.Empty;

		switch (button) {
		//buttons im ersten fenster

		//abbruch
		case "CANCEL":
			Destroy(game);
			mS_.menuState=0;
			break;
		
		//zufälliger name
		case "RANDOM":		
			// The random name also goes into the input field, because the field is read back into
			// gameName further down and would otherwise overwrite it.
			gS_.gameName = mS_.ltS_.GetRandomGameName();
			GUI_NewGame_Seite1_Objects[1].GetComponent<InputField>().text=gS_.gameName;
			break;

		//gamegrösse auswählen
		case "SIZE":
			// The menuState number picks the sub-menu to open; the choice made there is written
			// into gS_ elsewhere and shows up on the next call.
			mS_.menuState=131;
			break;

		//gametyp auswählen
		case "TYP":
			mS_.menuState=90;
			break;

		//thema auswählen
		case "THEMA":
			mS_.menuState=4;
			GUI_NewGame_Thema_Init();
			break;

		case "SUBTHEMA":
			// The subtheme uses the same theme list initialiser as the main theme, with only a
			// different menu state.
			mS_.menuState=312;
			GUI_NewGame_Thema_Init();
			break;

		//hauptgenre auswählen
		case "MAINGENRE":
			mS_.menuState=5;
			GUI_NewGame_Maingenre_Init();
			break;

		case "ZIELGRUPPE":
			mS_.menuState=283;
			break;

		//subgenre auswählen
		case "SUBGENRE":
			
			// While subgenres are locked, this press does nothing beyond the redraw.
			if (mS_.freischaltungUntergenre==true) {
				mS_.menuState=6;
				GUI_NewGame_Subgenre_Init();
			}
			break;

		//engine auswählen
		case "ENGINE":
			mS_.menuState=7;
			GUI_NewGame_Engine_Init();	
			break;

		//lizenz auswählen
		case "LIZENZ":
			if (mS_.freischaltungLizenz==true) {
				// The licence list is initialised before the menu state is set, the reverse of the
				// other list cases.
				GUI_NewGame_Lizenz_Init();
				mS_.menuState=11;
			}
			break;

		//game entwicklung starten!
		case "JA":
			mS_.menuState=8;
			
			// Starting development advances the tutorial when it waits at step 15.
			if (mS_.tutS_.step==15) mS_.tutS_.NextStep();
			
			break;
		}		

		// The name is read from the field on every call, so typed edits reach gameName.
		gS_.gameName = GUI_NewGame_Seite1_Objects[1].GetComponent<InputField>().text;

		// The cost label is a text entry, then " $", then the development cost formatted by
		// mS_.GetMoney.
		GUI_NewGame_Seite1_Objects[0].GetComponent<Text>().text=tS_.text[30]+" $"+mS_.GetMoney(gS_.devKosten);
		GUI_NewGame_Seite1_Objects[2].GetComponent<Text>().text=tS_.text[338]+": "+tS_.gameSize[gS_.gameSize]; // x kb
		GUI_NewGame_Seite1_Objects[8].GetComponent<Text>().text=tS_.gameTyp[gS_.typ];

		// Each selection that is still -1 shows a placeholder text instead of a table entry.
		string txt=string.Empty;
		//thema
		if (gS_.thema==-1) txt=tS_.text[5];
		else txt=tS_.themen[gS_.thema];
		GUI_NewGame_Seite1_Objects[3].GetComponent<Text>().text=txt;

		if (gS_.subthema==-1) txt=tS_.text[674];
		else txt=tS_.themen[gS_.subthema];
		GUI_NewGame_Seite1_Objects[26].GetComponent<Text>().text=txt;
			

		// Audience 0 to 3 map to consecutive text entries, while audience 4 uses an entry further
		// on.
		switch (gS_.zielgruppe) {
		case -1:
			txt=tS_.text[597];
			break;

		case 0:
			txt=tS_.text[598];
			break;

		case 1:
			txt=tS_.text[599];
			break;

		case 2:
			txt=tS_.text[600];
			break;

		case 3:
			txt=tS_.text[601];
			break;

		case 4:
			txt=tS_.text[611];
			break;
		}
		GUI_NewGame_Seite1_Objects[21].GetComponent<Text>().text=txt;

		//maingenre
		if (gS_.maingenre==-1) txt=tS_.text[6];
		else txt=tS_.genres[gS_.maingenre];
		GUI_NewGame_Seite1_Objects[4].GetComponent<Text>().text=txt;

		//subgenre
		if (gS_.subgenre==-1) txt=tS_.text[7];
		else txt=tS_.genres[gS_.subgenre];
		GUI_NewGame_Seite1_Objects[5].GetComponent<Text>().text=txt;

		//engine
		if (gS_.engine==-1) txt=tS_.text[8];
		else txt=mS_.lS_.FindEngine(gS_.engine).engineName;
		// The engine label is the name found by id through lS_.FindEngine, not an entry from a
		// text table.
		GUI_NewGame_Seite1_Objects[6].GetComponent<Text>().text=txt;

		//lizenz
		if (gS_.lizenz==-1) txt=tS_.text[11];
		else txt=tS_.lizenz[gS_.lizenz];
		GUI_NewGame_Seite1_Objects[7].GetComponent<Text>().text=txt;

		//NEU: das visuelle spielemodell!
		//warenmodell
		if (gS_.zielgruppe==-1) {
			// With no audience chosen, sprite 1 is shown and its animation runs as a hint. Once an
			// audience is chosen, the sprite follows it and the animation stops.
			GUI_NewGame_Seite1_Objects[20].GetComponent<Image>().sprite=mS_.bmpSprites[1];
			if (!GUI_NewGame_Seite1_Objects[20].GetComponent<Animation>().isPlaying) GUI_NewGame_Seite1_Objects[20].GetComponent<Animation>().Play();
		}
		else {
		// Audience 0 to 3 use sprites 1 to 4, and audience 4 uses sprite 8.
		switch (gS_.zielgruppe) {
		case 0:
			GUI_NewGame_Seite1_Objects[20].GetComponent<Image>().sprite=mS_.bmpSprites[1];
			break;
		case 1:
			GUI_NewGame_Seite1_Objects[20].GetComponent<Image>().sprite=mS_.bmpSprites[2];
			break;
		case 2:
			GUI_NewGame_Seite1_Objects[20].GetComponent<Image>().sprite=mS_.bmpSprites[3];
			break;
		case 3:
			GUI_NewGame_Seite1_Objects[20].GetComponent<Image>().sprite=mS_.bmpSprites[4];
			break;
		case 4:
			GUI_NewGame_Seite1_Objects[20].GetComponent<Image>().sprite=mS_.bmpSprites[8];
			break;
		}
			if (GUI_NewGame_Seite1_Objects[20].GetComponent<Animation>().isPlaying) GUI_NewGame_Seite1_Objects[20].GetComponent<Animation>().Stop();
		}


		//wenn das untergenre und die lizenz freigeschaltet sind, können die buttons aktiviert werden
		if (mS_.freischaltungUntergenre==true) {
			// Unlocked hides element 9 and enables the button in element 11; locked does the
			// reverse. Element 10 and the button in element 12 follow the licence flag the same
			// way.
			GUI_NewGame_Seite1_Objects[9].SetActive(false);
			GUI_NewGame_Seite1_Objects[11].GetComponent<Button>().interactable=true;
		}
		else {
			GUI_NewGame_Seite1_Objects[9].SetActive(true);
			GUI_NewGame_Seite1_Objects[11].GetComponent<Button>().interactable=false;
		}

		if (mS_.freischaltungLizenz==true) {
			GUI_NewGame_Seite1_Objects[10].SetActive(false);
			GUI_NewGame_Seite1_Objects[12].GetComponent<Button>().interactable=true;
		}
		else {
			GUI_NewGame_Seite1_Objects[10].SetActive(true);
			GUI_NewGame_Seite1_Objects[12].GetComponent<Button>().interactable=false;
		}
		
		//sterne für die gamegrösse einblenden
		for (int i=0;i<5;i++) {
			// Star i is shown when gameSize >= i, so size 0 shows one star and size 2 shows three,
			// elements 13 to 15.
			GUI_NewGame_Seite1_Objects[13+i].SetActive(false);
			if (gS_.gameSize>=i) GUI_NewGame_Seite1_Objects[13+i].SetActive(true);
		}
		
		//wenn noch kein thema ausgewählt ist blinkt der entsprechende button
		if (gS_.thema==-1) {
			// Play is only called when the animation is not already running, so repeated redraws
			// don't restart the blink.
			if (!GUI_NewGame_Seite1_Objects[18].GetComponent<Animation>().isPlaying) GUI_NewGame_Seite1_Objects[18].GetComponent<Animation>().Play();
		}
		else {
			if (GUI_NewGame_Seite1_Objects[18].GetComponent<Animation>().isPlaying) GUI_NewGame_Seite1_Objects[18].GetComponent<Animation>().Stop();
		}

		//wenn noch kein maingenre ausgewählt ist blinkt der entsprechende button
		if (gS_.maingenre==-1) {
			if (!GUI_NewGame_Seite1_Objects[19].GetComponent<Animation>().isPlaying) GUI_NewGame_Seite1_Objects[19].GetComponent<Animation>().Play();
		}
		else {
			if (GUI_NewGame_Seite1_Objects[19].GetComponent<Animation>().isPlaying) GUI_NewGame_Seite1_Objects[19].GetComponent<Animation>().Stop();
		}
		
		//remaster, es gibt vorgegeben gamenamen!
		if (gS_.remaster==true) {
			// remasterGameNameID 0 to 3 maps to the buttons in elements 32 to 35. The button for
			// the current variant is disabled and the other three stay usable.
			if (remasterGameNameID==0) GUI_NewGame_Seite1_Objects[32].GetComponent<Button>().interactable=false;
			else GUI_NewGame_Seite1_Objects[32].GetComponent<Button>().interactable=true;
			if (remasterGameNameID==1) GUI_NewGame_Seite1_Objects[33].GetComponent<Button>().interactable=false;
			else GUI_NewGame_Seite1_Objects[33].GetComponent<Button>().interactable=true;
			if (remasterGameNameID==2) GUI_NewGame_Seite1_Objects[34].GetComponent<Button>().interactable=false;
			else GUI_NewGame_Seite1_Objects[34].GetComponent<Button>().interactable=true;
			if (remasterGameNameID==3) GUI_NewGame_Seite1_Objects[35].GetComponent<Button>().interactable=false;
			else GUI_NewGame_Seite1_Objects[35].GetComponent<Button>().interactable=true;

		}

		//abfragen
		//wenn ein auftrag aktiv ist, sind die entsprechenden buttons nicht mehr aktiv
		if (gS_.auftrag==true) {
			// These branches run after the unlock checks and set elements 11 and 12 again in every
			// case, so their final state comes from here. The auftrag check is done before the
			// remaster check.
			GUI_NewGame_Seite1_Objects[22].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[23].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[24].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[25].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[1].GetComponent<InputField>().interactable=false;
			GUI_NewGame_Seite1_Objects[27].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[28].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[11].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[12].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[29].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[30].SetActive(false);
			GUI_NewGame_Seite1_Objects[31].SetActive(true);
		}
		else if (gS_.remaster==true) {
			// For a remaster the name field is locked, because the name comes from
			// SetRemasterName. Of elements 22 to 25 only 25 stays usable, and element 30 is shown
			// instead of 31.
			GUI_NewGame_Seite1_Objects[22].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[23].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[24].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[25].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[1].GetComponent<InputField>().interactable=false;
			GUI_NewGame_Seite1_Objects[27].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[28].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[11].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[12].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[29].GetComponent<Button>().interactable=false;
			GUI_NewGame_Seite1_Objects[30].SetActive(true);
			GUI_NewGame_Seite1_Objects[31].SetActive(false);
		}
		else {
			GUI_NewGame_Seite1_Objects[22].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[23].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[24].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[25].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[1].GetComponent<InputField>().interactable=true;
			GUI_NewGame_Seite1_Objects[27].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[28].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[11].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[12].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[29].GetComponent<Button>().interactable=true;
			GUI_NewGame_Seite1_Objects[30].SetActive(false);
			GUI_NewGame_Seite1_Objects[31].SetActive(true);
		}

	}


	/// <summary>
	/// Stores the chosen variant so that the next redraw disables its button. The name is
	/// remasterGameName, " - " and text entry 731+i, so i=2 uses entry 733. gameName only picks up
	/// this text when GUI_NewGame_Seite1 next reads the field.
	/// </summary>
	public void SetRemasterName(int i) {
		remasterGameNameID = i;
		GUI_NewGame_Seite1_Objects[1].GetComponent<InputField>().text=remasterGameName+" - "+tS_.text[731+i];
	}

}
