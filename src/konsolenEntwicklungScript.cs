/*
 * Runs the menus for designing a new console or handheld, setting its prices after release,
 * cancelling its development and taking it off the market. CreateNewKonsole creates a platform
 * object, fills each part slot with the highest researched part of that category and records the
 * platform as the one in work. The part pickers fill list containers from the research arrays.
 * GUI_NeueKonsole shows the chosen parts, totals cost and quality points through GetDevCosts and
 * GetPunkte, and on confirmation pays for the platform and binds it to the selected room. Most
 * GUI_ methods take a button string, handle it in a switch and then refresh their labels, so any
 * other string only redraws the screen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using Vectrosity;
using Boo.Lang;

/// <summary>
/// Holds the platform in work in console_ and pS_ between calls. The pickers, GUI_NeueKonsole,
/// GetDevCosts and GetPunkte all read that pS_, so CreateNewKonsole must run before them, and
/// RemoveConsoleInWork sets pS_ back to null.
/// </summary>
[System.Serializable]
public class konsolenEntwicklungScript : MonoBehaviour
{
		private mainScript mS_;
		private textScript tS_;
		/// <summary>
		/// Multiplier that turns a part's research cost into its price. With research cost 1000,
		/// preisMulti 4 and schwierigkeit 2, the price is 1000 * 4 * (2 + 1) = 12000.
		/// </summary>
		public int preisMulti = 4;
		public Sprite[] designs ;
		public Sprite slot_leer;
		public Sprite kein_design;

		/// <summary>
		/// Room that gets the new platform. It is copied into pS_.roomID on creation and used again
		/// to find ROOM_&lt;id&gt; on confirmation, so it must be set before CreateNewKonsole and
		/// must not change until development is confirmed.
		/// </summary>
		[HideInInspector]
		public int selectedRoomID = -1;

		/// <summary>
		/// GameObject of the platform in work. RemoveConsoleInWork destroys it.
		/// </summary>
		[HideInInspector]
		public GameObject
				console_;

		[HideInInspector]
		public platformScript
				pS_;

		public GameObject[] GUI_Chipsatz_Objects;
		public GameObject[] GUI_Controller_Objects;
		public GameObject[] GUI_RAM_Objects;
		public GameObject[] GUI_Medium_Objects;
		public GameObject[] GUI_Konsole_Preis_Objects;

		/// <summary>
		/// ID of the finished platform shown by GUI_Konsole_Fertig, looked up as
		/// PLATFORM_&lt;id&gt;. It is handed on as preisID when that dialog opens the price dialog.
		/// </summary>
		[HideInInspector]
		public int
				fertigeKonsole=-1;

		/// <summary>
		/// Displayed quality that eases toward the platform's real quality, one step per call of
		/// GUI_Konsole_Fertig. It is reset to 0 when that dialog is left with JA.
		/// </summary>
		private float
				qualityLerp;

		public GameObject[] GUI_Konsole_Fertig_Objects;
		public GameObject[] GUI_Design_Objects;
		public GameObject[] GUI_NeueKonsole_Objects;
		public GameObject[] GUI_Wirklich_Konsolenentwicklung_Abbrechen_Objects;

		/// <summary>
		/// Kind chosen in GUI_NeueKonsole_Main. It is stored here so that GUI_Wirklich_Neue_Konsole
		/// can create the same kind later, since that method gets no kind of its own.
		/// </summary>
		private bool
				isHandheld = false;
		public GameObject[] GUI_NeueKonsole_Main_Objects;

		/// <summary>
		/// Platform whose prices the price dialog edits. GUI_Konsole_Preis_Main or
		/// GUI_Konsole_Fertig sets it before GUI_Konsole_Preis_Init reads it.
		/// </summary>
		[HideInInspector]
		public int
				preisID = -1;
		public GameObject[] GUI_Konsole_Preis_Main_Objects;

		/// <summary>
		/// Platform chosen in GUI_Konsole_VomMarkt_Main and read by GUI_VomMarktNehmen. A value of
		/// -1 means no platform is chosen, and nothing is removed.
		/// </summary>
		[HideInInspector]
		public int
				vomMarktID = -1;
		public GameObject[] GUI_Konsole_VomMarkt_Main_Objects;



		// Use this for initialization
		public virtual void Start ()
		{
				// Both components are taken from this same GameObject. Nearly every other method
				// uses mS_ and tS_ without a null check, so they rely on Start having run.
				mS_ = (mainScript)gameObject.GetComponent (typeof(mainScript));
				tS_ = (textScript)gameObject.GetComponent (typeof(textScript));
		}

		public virtual void CreateNewKonsole (bool handheld)
		{ 
		


				// Clones the first platform prefab at the origin. The assignments below reset its
				// state so it starts as a blank, player-owned platform.
				console_ = (GameObject)Instantiate (mS_.prefabsPlatforms [0], new Vector3 (0, 0, 0), Quaternion.identity); 
				pS_ = (platformScript)console_.GetComponent (typeof(platformScript));

				// Random.Range with int arguments excludes the upper bound, so the ID lies between
				// 501 and 99999998.
				pS_.ID = UnityEngine.Random.Range (501, 99999999);
				pS_.player = true;

				// The tag marks the platform as still in development.
				pS_.tag = "Platform_InWork";
				pS_.platformName = "";
				pS_.pic_sprite = null;

				pS_.devKosten = 0;
				pS_.devKitPreis = 0;
				pS_.marketshare = 0;

				pS_.removed = false;
				pS_.imBesitz = true;

				pS_.stars = 3;
				pS_.verkaufteEinheitenOriginal = 0;
				pS_.games = 0;

				pS_.jahr = 0;
				pS_.monat = 0;
				pS_.woche = 0;
				pS_.verkauftInsgesamt = 0;

				pS_.roomID = selectedRoomID;

				pS_.isHandheld = handheld;

				//Name generieren
				((InputField)GUI_NeueKonsole_Objects [0].GetComponent (typeof(InputField))).text = tS_.text [569];

				//Forschung generieren 
				for (int i=0; i<mS_.anzKonsolenforschung; i++) { 
			
						// CPUs
						if ((mS_.forschung_Konsolen [i] > 0) && (IsCPU (i) == true)) {
								// Later matches overwrite earlier ones, so each slot ends with the
								// highest researched index of its category. With CPUs 0, 3 and 41
								// researched, chip becomes 41. A category with nothing researched
								// leaves the slot as the clone had it.
								pS_.chip = i; 
						}

						// RAM
						if ((mS_.forschung_Konsolen [i] > 0) && (IsRam (i) == true)) {
								pS_.speicher = i; 
						}
			
						// Chip and RAM use the same index groups for both kinds. Consoles take
						// controller, medium and design from the console groups, while handhelds
						// use the handheld groups and store their screen in the controller field.
						if (handheld == false) {
				
								// Controller
								if ((mS_.forschung_Konsolen [i] > 0) && (IsController (i) == true)) {
										pS_.controller = i; 
								}
				
								// Medium
								if ((mS_.forschung_Konsolen [i] > 0) && (IsMedium (i) == true)) {
										pS_.medium = i; 
								}
				
								// Design
								if ((mS_.forschung_Konsolen [i] > 0) && (IsDesign (i) == true)) {
										pS_.design = i; 
								}

						} else { 
				
								// Screen 
								if ((mS_.forschung_Konsolen [i] > 0) && (IsScreenHandheld (i) == true)) {
										// Stored in controller, so GUI_NeueKonsole and GetDevCosts
										// treat the screen exactly like a console's controller.
										pS_.controller = i; 
								}
				
								// Medium Handheld 
								if ((mS_.forschung_Konsolen [i] > 0) && (IsMediumHandheld (i) == true)) {
										pS_.medium = i; 
								}
				
								// Design Handheld 
								if ((mS_.forschung_Konsolen [i] > 0) && (IsDesignHandheld (i) == true)) {
										pS_.design = i; 
								}


						} 

				} 

				// The in-work ID goes into a separate field for each kind, and RemoveConsoleInWork
				// clears the same field.
				if (handheld == false) {
						mS_.myPlatformInWork = pS_.ID;
				} else {
						mS_.myHandheldInWork = pS_.ID;
				}
		}

		/// <summary>
		/// Destroys the platform object if there is one. It clears the in-work ID for the given
		/// kind even when no object existed. Afterwards pS_ is null, so the pickers and cost
		/// methods need a new CreateNewKonsole before they are used again.
		/// </summary>
		public virtual void RemoveConsoleInWork (bool handheld)
		{
				if (console_) {
						Destroy (console_);
						console_ = null;
						pS_ = null;

				}
		
				if (handheld == false) {
						mS_.myPlatformInWork = -1;
				} else {
						mS_.myHandheldInWork = -1;
				}
		}

		/// <summary>
		/// Writes the colour index to the platform in work, so pS_ must be set.
		/// </summary>
		public virtual void SetKonsolenFarbe (int i)
		{
				pS_.farbe = i;
		}

		/// <summary>
		/// Rebuilds the chipset list. It clears the container, then adds one entry per researched
		/// CPU index with its name, sprite and price, using the same price formula as GetDevCosts.
		/// Each entry's itemHardware.chip field holds that index.
		/// </summary>
		public virtual void GUI_Chipsatz_Init ()
		{ 
			
				//Base
				mS_.sS_.RemoveAllChilds (GUI_Chipsatz_Objects [0]);
			
				//Forschung generieren 
				for (int i=0; i<mS_.anzKonsolenforschung; i++) { 
						if ((mS_.forschung_Konsolen [i] > 0) && (IsCPU (i) == true)) {
								GameObject go_list = (GameObject)Instantiate (mS_.prefabsGUI [66]);
								go_list.transform.SetParent (GUI_Chipsatz_Objects [0].transform, false);
				
								((Text)go_list.transform.FindChild ("Text").GetComponent (typeof(Text))).text = tS_.resKonsole [i];
								((Image)go_list.transform.FindChild ("Image").GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [i];
								((Text)go_list.transform.FindChild ("Preis").GetComponent (typeof(Text))).text = "$ " + mS_.GetMoney (mS_.forschungsKosten_Konsolen [i] * preisMulti * (mS_.schwierigkeit + 1));
				
								itemHardware IH = (itemHardware)go_list.GetComponent (typeof(itemHardware));
								IH.chip = i;
						} 
				} 
			
				// Started only after the list is filled, with the same container.
				StartCoroutine (mS_.NoEntry (GUI_Chipsatz_Objects [0]));
		}

	
		/// <summary>
		/// CANCEL clears the list and sets menu state 262, the state GUI_NeueKonsole_Main uses to
		/// open the design screen. Every call then rewrites the total cost label from GetDevCosts,
		/// so the total follows the current selection.
		/// </summary>
		public virtual void GUI_Chipsatz (string button)
		{
				switch (button) {

				case "CANCEL":
						mS_.sS_.RemoveAllChilds (GUI_Chipsatz_Objects [0]);
						mS_.menuState = 262;
						break;  
				}

				long helperInt = GetDevCosts ();
				((Text)GUI_Chipsatz_Objects [1].GetComponent (typeof(Text))).text = mS_.GetMoney (helperInt) + "$";
		}

		/// <summary>
		/// Same steps as GUI_Chipsatz_Init for console controllers, indices 9 to 14 and 40. The
		/// index is stored in itemHardware.controller.
		/// </summary>
		public virtual void GUI_Controller_Init ()
		{ 
			
				//Base
				mS_.sS_.RemoveAllChilds (GUI_Controller_Objects [0]);
			
				//Forschung generieren 
				for (int i=0; i<mS_.anzKonsolenforschung; i++) { 
						if ((mS_.forschung_Konsolen [i] > 0) && (IsController (i) == true)) {

								GameObject go_list = (GameObject)Instantiate (mS_.prefabsGUI [66]);
								go_list.transform.SetParent (GUI_Controller_Objects [0].transform, false);
				
								((Text)go_list.transform.FindChild ("Text").GetComponent (typeof(Text))).text = tS_.resKonsole [i];
								((Image)go_list.transform.FindChild ("Image").GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [i];
								((Text)go_list.transform.FindChild ("Preis").GetComponent (typeof(Text))).text = "$ " + mS_.GetMoney (mS_.forschungsKosten_Konsolen [i] * preisMulti * (mS_.schwierigkeit + 1));
				
								itemHardware IH = (itemHardware)go_list.GetComponent (typeof(itemHardware));
								IH.controller = i;
						} 
				} 
			
				StartCoroutine (mS_.NoEntry (GUI_Controller_Objects [0]));
		}

		public virtual void GUI_Screen_Handheld_Init ()
		{ 
			
				//Base
				// The handheld screen list reuses the controller container and controller field.
				mS_.sS_.RemoveAllChilds (GUI_Controller_Objects [0]);
			
				//Forschung generieren 
				for (int i=0; i<mS_.anzKonsolenforschung; i++) { 
						// Only indices 55 to 58 pass, and they are written to the same controller
						// field used by console controllers.
						if ((mS_.forschung_Konsolen [i] > 0) && (IsScreenHandheld (i) == true)) {
								GameObject go_list = (GameObject)Instantiate (mS_.prefabsGUI [66]);
								go_list.transform.SetParent (GUI_Controller_Objects [0].transform, false);
				
								((Text)go_list.transform.FindChild ("Text").GetComponent (typeof(Text))).text = tS_.resKonsole [i];
								((Image)go_list.transform.FindChild ("Image").GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [i];
								((Text)go_list.transform.FindChild ("Preis").GetComponent (typeof(Text))).text = "$ " + mS_.GetMoney (mS_.forschungsKosten_Konsolen [i] * preisMulti * (mS_.schwierigkeit + 1));
				
								itemHardware IH = (itemHardware)go_list.GetComponent (typeof(itemHardware));
								IH.controller = i;
						} 
				} 
			
				StartCoroutine (mS_.NoEntry (GUI_Controller_Objects [0]));
		}

		/// <summary>
		/// Works like GUI_Chipsatz, and in addition switches the heading between text 572 and text
		/// 713 by platform kind, the same choice GUI_NeueKonsole makes for the empty slot.
		/// </summary>
		public virtual void GUI_Controller (string button)
		{
				switch (button) {

				case "CANCEL":
						mS_.sS_.RemoveAllChilds (GUI_Controller_Objects [0]);
						mS_.menuState = 262;
						break;  
				}

				long helperInt = GetDevCosts ();
				((Text)GUI_Controller_Objects [1].GetComponent (typeof(Text))).text = mS_.GetMoney (helperInt) + "$";

				//Aendern die GUI, wenn eine Konsole oder Handheld entwickelt wird

				if (pS_.isHandheld == false)
						((Text)GUI_Controller_Objects [2].GetComponent (typeof(Text))).text = tS_.text [572];
				else
						((Text)GUI_Controller_Objects [2].GetComponent (typeof(Text))).text = tS_.text [713];

		}

		/// <summary>
		/// RAM list, indices 26 to 39. The index is stored in itemHardware.speicher. Consoles and
		/// handhelds use this same list.
		/// </summary>
		public virtual void GUI_RAM_Init ()
		{ 

				//Base
				mS_.sS_.RemoveAllChilds (GUI_RAM_Objects [0]);

				//Forschung generieren 
				for (int i=0; i<mS_.anzKonsolenforschung; i++) { 
						if ((mS_.forschung_Konsolen [i] > 0) && (IsRam (i) == true)) {
								GameObject go_list = (GameObject)Instantiate (mS_.prefabsGUI [66]);
								go_list.transform.SetParent (GUI_RAM_Objects [0].transform, false);

								((Text)go_list.transform.FindChild ("Text").GetComponent (typeof(Text))).text = tS_.resKonsole [i];
								((Image)go_list.transform.FindChild ("Image").GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [i];
								((Text)go_list.transform.FindChild ("Preis").GetComponent (typeof(Text))).text = "$ " + mS_.GetMoney (mS_.forschungsKosten_Konsolen [i] * preisMulti * (mS_.schwierigkeit + 1));

								itemHardware IH = (itemHardware)go_list.GetComponent (typeof(itemHardware));
								IH.speicher = i;
						} 
				} 

				StartCoroutine (mS_.NoEntry (GUI_RAM_Objects [0]));
		}

		/// <summary>
		/// CANCEL clears the RAM list and sets state 262. Every call then refreshes the cost label.
		/// </summary>
		public virtual void GUI_RAM (string button)
		{
				switch (button) {

				case "CANCEL":
						mS_.sS_.RemoveAllChilds (GUI_RAM_Objects [0]);
						mS_.menuState = 262;
						break;  
				}

				long helperInt = GetDevCosts ();
				((Text)GUI_RAM_Objects [1].GetComponent (typeof(Text))).text = mS_.GetMoney (helperInt) + "$";
		}

		/// <summary>
		/// Console media, indices 15 to 20 and 43. The index is stored in itemHardware.medium.
		/// </summary>
		public virtual void GUI_Medium_Init ()
		{ 
			
				//Base
				mS_.sS_.RemoveAllChilds (GUI_Medium_Objects [0]);
			
				//Forschung generieren 
				for (int i=0; i<mS_.anzKonsolenforschung; i++) { 
						if ((mS_.forschung_Konsolen [i] > 0) && (IsMedium (i) == true)) {
								GameObject go_list = (GameObject)Instantiate (mS_.prefabsGUI [66]);
								go_list.transform.SetParent (GUI_Medium_Objects [0].transform, false);
				
								((Text)go_list.transform.FindChild ("Text").GetComponent (typeof(Text))).text = tS_.resKonsole [i];
								((Image)go_list.transform.FindChild ("Image").GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [i];
								((Text)go_list.transform.FindChild ("Preis").GetComponent (typeof(Text))).text = "$ " + mS_.GetMoney (mS_.forschungsKosten_Konsolen [i] * preisMulti * (mS_.schwierigkeit + 1));
				
								itemHardware IH = (itemHardware)go_list.GetComponent (typeof(itemHardware));
								IH.medium = i;
						} 
				} 
			
				StartCoroutine (mS_.NoEntry (GUI_Medium_Objects [0]));
		}


		/// <summary>
		/// Handheld media, indices 49 to 54. They fill the same container and the same medium field
		/// as the console list.
		/// </summary>
		public virtual void GUI_Medium_Handheld_Init ()
		{ 
			
				//Base
				mS_.sS_.RemoveAllChilds (GUI_Medium_Objects [0]);
			
				//Forschung generieren 
				for (int i=0; i<mS_.anzKonsolenforschung; i++) { 
						if ((mS_.forschung_Konsolen [i] > 0) && (IsMediumHandheld (i) == true)) {
								GameObject go_list = (GameObject)Instantiate (mS_.prefabsGUI [66]);
								go_list.transform.SetParent (GUI_Medium_Objects [0].transform, false);
				
								((Text)go_list.transform.FindChild ("Text").GetComponent (typeof(Text))).text = tS_.resKonsole [i];
								((Image)go_list.transform.FindChild ("Image").GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [i];
								((Text)go_list.transform.FindChild ("Preis").GetComponent (typeof(Text))).text = "$ " + mS_.GetMoney (mS_.forschungsKosten_Konsolen [i] * preisMulti * (mS_.schwierigkeit + 1));
				
								itemHardware IH = (itemHardware)go_list.GetComponent (typeof(itemHardware));
								IH.medium = i;
						} 
				} 
			
				StartCoroutine (mS_.NoEntry (GUI_Medium_Objects [0]));
		}

	
		/// <summary>
		/// CANCEL clears the shared medium list and sets state 262. Every call then refreshes the
		/// cost label.
		/// </summary>
		public virtual void GUI_Medium (string button)
		{
				switch (button) {

				case "CANCEL":
						mS_.sS_.RemoveAllChilds (GUI_Medium_Objects [0]);
						mS_.menuState = 262;
						break; 
				}

				long helperInt = GetDevCosts ();
				((Text)GUI_Medium_Objects [1].GetComponent (typeof(Text))).text = mS_.GetMoney (helperInt) + "$";
		}

		/// <summary>
		/// Changes only the input field. pS_.preis follows when GUI_Konsole_Preis next parses the
		/// field.
		/// </summary>
		public virtual void SetPreis (int i)
		{
				((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text = i.ToString ();
		}

		/// <summary>
		/// The local pS_ hides the field of the same name, so this dialog reads the platform named
		/// by preisID, not the platform in work.
		/// </summary>
		public virtual void GUI_Konsole_Preis_Init ()
		{ 
			
				var GAO_ = GameObject.Find ("PLATFORM_" + preisID);
				platformScript pS_ = null;
			
				if (GAO_) {
						pS_ = (platformScript)GAO_.GetComponent (typeof(platformScript));
				}
			
				((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text = pS_.preis.ToString ();
				((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text = pS_.devKitPreis.ToString ();
				((Toggle)GUI_Konsole_Preis_Objects [1].GetComponent (typeof(Toggle))).isOn = pS_.thirdparty;
				((Toggle)GUI_Konsole_Preis_Objects [4].GetComponent (typeof(Toggle))).isOn = pS_.autoPreis;
		
		}

		/// <summary>
		/// Like GUI_Konsole_Preis_Init, this works on a local pS_ found through preisID. JA closes
		/// the dialog after applying bounds. The block after the switch runs on every call, so
		/// stored prices and toggles follow the fields while the dialog is open.
		/// </summary>
		public virtual void GUI_Konsole_Preis (string button)
		{ 
			
				var GAO_ = GameObject.Find ("PLATFORM_" + preisID);
				platformScript pS_ = null;
			
				if (GAO_) {
						pS_ = (platformScript)GAO_.GetComponent (typeof(platformScript));
				}
		
				switch (button) {
			
				case "JA":
						mS_.menuState = 0;
				 
						// The bounds are tested on the value stored so far, and the field text is
						// rewritten before it is parsed. A stored price of 1200 turns the field
						// into "999", and preis becomes 999.
						if (pS_.preis > 999) {
								((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text = "999";
						}
				
						if (pS_.preis < 99) {
								((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text = "99";
						}
						
						// A lone "-" is emptied, and the length test below then skips parsing, so
						// the previous price stays.
						if (((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text == "-") {
								((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text = "";
						}
				
						if (((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text.Length > 0) {
								pS_.preis = int.Parse (((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text);
						}

						// The devkit price is held between 0 and 500000 the same way.
						if (pS_.devKitPreis > 500000) {
								((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text = "500000";
						}
				
						if (pS_.devKitPreis < 0) {
								((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text = "0";
						}
						
						if (((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text == "-") {
								((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text = "";
						}
				
						if (((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text.Length > 0) {
								pS_.devKitPreis = int.Parse (((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text);
						}

						
			

						break; 
			

				}
		
				// On calls other than JA, only the upper bounds and the "-" case are applied here.
				// The lower bounds 99 and 0 are checked only on JA.
				if (pS_) {
			
						if (pS_.preis > 999) {
								((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text = "999";
						}
				
			
						if (((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text == "-") {
								((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text = "";
						}
				
						if (((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text.Length > 0) {
								pS_.preis = int.Parse (((InputField)GUI_Konsole_Preis_Objects [0].GetComponent (typeof(InputField))).text);
						}

						if (pS_.devKitPreis > 500000) {
								((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text = "500000";
						}
				
						if (((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text == "-") {
								((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text = "";
						}
				
						if (((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text.Length > 0) {
								pS_.devKitPreis = int.Parse (((InputField)GUI_Konsole_Preis_Objects [5].GetComponent (typeof(InputField))).text);
						}
				
						// The toggles are copied on every call, in the same order Init loads them.
						pS_.thirdparty = ((Toggle)GUI_Konsole_Preis_Objects [1].GetComponent (typeof(Toggle))).isOn;
						pS_.autoPreis = ((Toggle)GUI_Konsole_Preis_Objects [4].GetComponent (typeof(Toggle))).isOn;
						((Text)GUI_Konsole_Preis_Objects [2].GetComponent (typeof(Text))).text = "$" + mS_.GetMoney ((long)pS_.produktionsKosten); 
						((Image)GUI_Konsole_Preis_Objects [3].GetComponent (typeof(Image))).fillAmount = pS_.produktionsKosten * 0.002f;
			
				}
		}

		/// <summary>
		/// Each call moves qualityLerp 2% of the way toward the real quality, so repeated calls
		/// animate the star display. With quality 80, starting from 0, the first call gives 1.6 and
		/// the second about 3.17.
		/// </summary>
		public virtual void GUI_Konsole_Fertig (string button)
		{ 
		
				var GAO_ = GameObject.Find ("PLATFORM_" + fertigeKonsole);
				platformScript pS_ = null;
		
				if (GAO_) {
						pS_ = (platformScript)GAO_.GetComponent (typeof(platformScript));
				}
		
				qualityLerp = Mathf.Lerp (qualityLerp, pS_.qualitaet, 0.02f);
		
				switch (button) {
			
				case "JA":
						// Resets the animation and opens the price dialog for the same platform.
						mS_.menuState = 270;
						qualityLerp = 0;
						preisID = fertigeKonsole;
						GUI_Konsole_Preis_Init ();
						break; // Preis ändern
			
				}
		
				if (pS_) {
			
						((Text)GUI_Konsole_Fertig_Objects [0].GetComponent (typeof(Text))).text = pS_.platformName;
						((Image)GUI_Konsole_Fertig_Objects [1].GetComponent (typeof(Image))).sprite = pS_.pic_sprite;
			
						//Points
						GUI_Konsole_Fertig_Objects [2].SetActive (false);
						GUI_Konsole_Fertig_Objects [3].SetActive (false);
						GUI_Konsole_Fertig_Objects [4].SetActive (false);
						GUI_Konsole_Fertig_Objects [5].SetActive (false);
						GUI_Konsole_Fertig_Objects [6].SetActive (false);
			
						// All five stars are hidden first, then one more is shown for each
						// threshold passed (20, 40, 60, 75, 90). A qualityLerp of 65 shows three
						// stars.
						if (qualityLerp > 20)
								GUI_Konsole_Fertig_Objects [2].SetActive (true);
			
						if (qualityLerp > 40)
								GUI_Konsole_Fertig_Objects [3].SetActive (true);
			
						if (qualityLerp > 60)
								GUI_Konsole_Fertig_Objects [4].SetActive (true);
			
						if (qualityLerp > 75)
								GUI_Konsole_Fertig_Objects [5].SetActive (true);
			
						if (qualityLerp > 90)
								GUI_Konsole_Fertig_Objects [6].SetActive (true);
			
			
						((Text)GUI_Konsole_Fertig_Objects [7].GetComponent (typeof(Text))).text = mS_.GetMoney ((long)pS_.pointsHardware);



						//Sprite Bild aendern

						((Image)GUI_Konsole_Fertig_Objects [8].GetComponent (typeof(Image))).sprite = mS_.bmpSprites [21 + pS_.maxSize];

				}
		}

		/// <summary>
		/// Console designs, indices 21 to 25. The index is stored in itemHardware.design.
		/// </summary>
		public virtual void GUI_Design_Init ()
		{ 
		
				//Base
				mS_.sS_.RemoveAllChilds (GUI_Design_Objects [0]);

				//Forschung generieren 
				for (int i=0; i<mS_.anzKonsolenforschung; i++) { 
						if ((mS_.forschung_Konsolen [i] > 0) && (IsDesign (i) == true)) {
								GameObject go_list = (GameObject)Instantiate (mS_.prefabsGUI [66]);
								go_list.transform.SetParent (GUI_Design_Objects [0].transform, false);
				
								((Text)go_list.transform.FindChild ("Text").GetComponent (typeof(Text))).text = tS_.resKonsole [i];
								((Image)go_list.transform.FindChild ("Image").GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [i];
								((Text)go_list.transform.FindChild ("Preis").GetComponent (typeof(Text))).text = "$ " + mS_.GetMoney (mS_.forschungsKosten_Konsolen [i] * preisMulti * (mS_.schwierigkeit + 1));
				
								itemHardware IH = (itemHardware)go_list.GetComponent (typeof(itemHardware));
								IH.design = i;
						} 
				} 

				StartCoroutine (mS_.NoEntry (GUI_Design_Objects [0]));
		}

		/// <summary>
		/// Handheld designs, indices 44 to 48. They fill the same container and design field as the
		/// console list.
		/// </summary>
		public virtual void GUI_Design_Handheld_Init ()
		{ 
		
				//Base
				mS_.sS_.RemoveAllChilds (GUI_Design_Objects [0]);

				//Forschung generieren 
				for (int i=0; i<mS_.anzKonsolenforschung; i++) { 
						if ((mS_.forschung_Konsolen [i] > 0) && (IsDesignHandheld (i) == true)) {
								GameObject go_list = (GameObject)Instantiate (mS_.prefabsGUI [66]);
								go_list.transform.SetParent (GUI_Design_Objects [0].transform, false);
				
								((Text)go_list.transform.FindChild ("Text").GetComponent (typeof(Text))).text = tS_.resKonsole [i];
								((Image)go_list.transform.FindChild ("Image").GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [i];
								((Text)go_list.transform.FindChild ("Preis").GetComponent (typeof(Text))).text = "$ " + mS_.GetMoney (mS_.forschungsKosten_Konsolen [i] * preisMulti * (mS_.schwierigkeit + 1));
				
								itemHardware IH = (itemHardware)go_list.GetComponent (typeof(itemHardware));
								IH.design = i;
						} 
				} 

				StartCoroutine (mS_.NoEntry (GUI_Design_Objects [0]));
		}

		/// <summary>
		/// CANCEL clears the shared design list and sets state 262. Every call then refreshes the
		/// cost label.
		/// </summary>
		public virtual void GUI_Design (string button)
		{
				switch (button) {

				case "CANCEL":
						mS_.sS_.RemoveAllChilds (GUI_Design_Objects [0]);
						mS_.menuState = 262;
						break; 
				}

				long helperInt = GetDevCosts ();
				((Text)GUI_Design_Objects [1].GetComponent (typeof(Text))).text = mS_.GetMoney (helperInt) + "$";
		}

		/// <summary>
		/// Every call first redraws the whole design screen: the name from the field, each slot's
		/// sprite and name or its empty-slot text, the preview picture and the total cost. Then it
		/// acts on the button.
		/// </summary>
		public virtual void GUI_NeueKonsole (string button)
		{ 
		
				// Cost and points are computed before the switch, so JA stores exactly the values
				// just shown.
				long kosten = GetDevCosts ();
				int punkte = GetPunkte ();

				// The name is read back from the input field on every call, so the field decides
				// the name; RANDOM writes its result into the field for that reason.
				pS_.platformName = ((InputField)GUI_NeueKonsole_Objects [0].GetComponent (typeof(InputField))).text;
		
				if (pS_.chip != -1) {
						((Image)GUI_NeueKonsole_Objects [2].GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [pS_.chip];
						((Text)GUI_NeueKonsole_Objects [3].GetComponent (typeof(Text))).text = tS_.resKonsole [pS_.chip];
				} else {
						((Text)GUI_NeueKonsole_Objects [3].GetComponent (typeof(Text))).text = tS_.text [571];
						((Image)GUI_NeueKonsole_Objects [2].GetComponent (typeof(Image))).sprite = slot_leer;
				}
		
				if (pS_.controller != -1) {
						((Image)GUI_NeueKonsole_Objects [4].GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [pS_.controller];
						((Text)GUI_NeueKonsole_Objects [5].GetComponent (typeof(Text))).text = tS_.resKonsole [pS_.controller];
				} else {
			
						if (pS_.isHandheld == false)
								((Text)GUI_NeueKonsole_Objects [5].GetComponent (typeof(Text))).text = tS_.text [572];
						else
								((Text)GUI_NeueKonsole_Objects [5].GetComponent (typeof(Text))).text = tS_.text [713];

						((Image)GUI_NeueKonsole_Objects [4].GetComponent (typeof(Image))).sprite = slot_leer;
			
				}
			
				if (pS_.medium != -1) {
						((Image)GUI_NeueKonsole_Objects [6].GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [pS_.medium];
						((Text)GUI_NeueKonsole_Objects [7].GetComponent (typeof(Text))).text = tS_.resKonsole [pS_.medium];
				} else {
						((Text)GUI_NeueKonsole_Objects [7].GetComponent (typeof(Text))).text = tS_.text [573];
						((Image)GUI_NeueKonsole_Objects [6].GetComponent (typeof(Image))).sprite = slot_leer;
				}

				//Speicher
				if (pS_.speicher != -1) {
						((Image)GUI_NeueKonsole_Objects [11].GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [pS_.speicher];
						((Text)GUI_NeueKonsole_Objects [12].GetComponent (typeof(Text))).text = tS_.resKonsole [pS_.speicher];
				} else {
						((Text)GUI_NeueKonsole_Objects [12].GetComponent (typeof(Text))).text = tS_.text [593];
						((Image)GUI_NeueKonsole_Objects [11].GetComponent (typeof(Image))).sprite = slot_leer;
				}
				
				if (pS_.design != -1) {
						((Image)GUI_NeueKonsole_Objects [8].GetComponent (typeof(Image))).sprite = mS_.spriteKonsolenForschung [pS_.design];
						((Text)GUI_NeueKonsole_Objects [9].GetComponent (typeof(Text))).text = tS_.resKonsole [pS_.design];
				} else {
						((Text)GUI_NeueKonsole_Objects [9].GetComponent (typeof(Text))).text = tS_.text [574];
						((Image)GUI_NeueKonsole_Objects [8].GetComponent (typeof(Image))).sprite = slot_leer;
				}

				// The preview image below is taken from pic_sprite after SetSprite has run.
				pS_.SetSprite ();
		
				((Image)GUI_NeueKonsole_Objects [1].GetComponent (typeof(Image))).sprite = pS_.pic_sprite;
				((Text)GUI_NeueKonsole_Objects [10].GetComponent (typeof(Text))).text = mS_.GetMoney (kosten) + "$";
				
				//Ergebnis
				
				switch (button) {
			
				case "JA":
						// All five slots must be filled. If any slot is still -1, the menu moves
						// to state 268 and nothing is paid.
						if (pS_.chip > -1 && pS_.controller > -1 && pS_.medium > -1 && pS_.design > -1 && pS_.speicher > -1) {
			      
								// If money is short, the else branch calls Show_NGG and leaves
								// menuState unchanged.
								if (mS_.money >= kosten) {
					
										pS_.devCosts = (int)kosten;
										pS_.punkteMax = punkte;
					
					
										mS_.AddMoney (6, kosten);
												
										mS_.menuState = 0;
												
												
										//Entwicklung entfernen
										mS_.sS_.RemoveAllChilds (GUI_Chipsatz_Objects [0]); 
										// Clears every picker list so no entries from this design
										// remain.
										mS_.sS_.RemoveAllChilds (GUI_Controller_Objects [0]);
										mS_.sS_.RemoveAllChilds (GUI_Medium_Objects [0]);
										mS_.sS_.RemoveAllChilds (GUI_Design_Objects [0]);
										mS_.sS_.RemoveAllChilds (GUI_RAM_Objects [0]);

										//ID in den Raum
										var GAO_ = GameObject.Find ("ROOM_" + selectedRoomID);
										// Finds the room through selectedRoomID and gives it the
										// platform's ID, script and object.
										roomScript RS_ = null;
										RS_ = (roomScript)GAO_.GetComponent (typeof(roomScript));
										RS_.consoleID = pS_.ID;
										RS_.consoleS_ = pS_;

										RS_.console = pS_.gameObject;
										// maxSize is computed once the platform is bound.
										// GUI_Konsole_Fertig later uses it to choose its sprite.
										pS_.maxSize = pS_.GetMaxSize ();
								
								} else {
										mS_.Show_NGG ();
										break;
								}
						} else { 
								mS_.menuState = 268;
						} 
			
						break; // Ja

				case "CANCEL":

						// Destroys the platform in work. pS_ is null after this.
						RemoveConsoleInWork (pS_.isHandheld);
				
						mS_.menuState = 323;
			 
						break;

				case "RANDOM":
			
						// The random name is also written into the field, because the field is
						// read back at the top of the next call.
						pS_.platformName = mS_.ltS_.GetRandomConsoleName ();
						((InputField)GUI_NeueKonsole_Objects [0].GetComponent (typeof(InputField))).text = pS_.platformName;

						break;

				case "CHIP":
            
						// Opens the chipset picker. Consoles and handhelds share it.
						mS_.menuState = 263;
						GUI_Chipsatz_Init ();
						break; // Chipsatz Menu oeffen
			
				case "CONTROLLER":
            
						// Controller, medium and design each open the handheld list when the
						// platform is a handheld.
						mS_.menuState = 264;
						if (pS_.isHandheld == false)
								GUI_Controller_Init ();
						else
								GUI_Screen_Handheld_Init ();

						break; // Controller Menu oeffen

				case "MEDIUM":
            
						mS_.menuState = 265;
						if (pS_.isHandheld == false)
								GUI_Medium_Init ();
						else
								GUI_Medium_Handheld_Init ();
						break; // Medium Menu oeffen

				case "DESIGN":
              
						mS_.menuState = 266;
						if (pS_.isHandheld == false)
								GUI_Design_Init ();
						else
								GUI_Design_Handheld_Init ();
						break; // Design Menu oeffen

				case "SPEICHER":
            
						// Opens the RAM picker, which both kinds share.
						mS_.menuState = 281;
						GUI_RAM_Init ();
						break; // Speicher Menu oeffen
			
				}
		}

		/// <summary>
		/// Clears konID from the first four platform slots of every object tagged Game. A game left
		/// with all four slots at -1 gets 17 in slot 0, so it is not left with every slot empty.
		/// </summary>
		public virtual void RemoveKonsoleFromGames (int konID)
		{
				GameObject[] games = null;
				games = GameObject.FindGameObjectsWithTag ("Game");
		
				gameScript gS_;
				foreach (GameObject game in games) {
						gS_ = (gameScript)game.GetComponent (typeof(gameScript));

						if (gS_.platform [0] == konID)
								gS_.platform [0] = -1;
						if (gS_.platform [1] == konID)
								gS_.platform [1] = -1;
						if (gS_.platform [2] == konID)
								gS_.platform [2] = -1;
						if (gS_.platform [3] == konID)
								gS_.platform [3] = -1;

						if (gS_.platform [0] == -1 && gS_.platform [1] == -1 && gS_.platform [2] == -1 && gS_.platform [3] == -1)
								gS_.platform [0] = 17;

				}

		}


							

		/// <summary>
		/// The room comes from mS_.chancelProjectRoomObject, and the platform from that room's
		/// consoleID. The refund is the unfinished share of devCosts: devCosts 10000 at progress 30
		/// gives 10000 * 70 * 0.01 = 7000, and full progress gives 0.
		/// </summary>
		public virtual void GUI_Wirklich_Konsolenentwicklung_Abbrechen (string button)
		{
		
				//Hole RoomScript vom Raum in der Entwicklung
				roomScript RS_ = null;
		
				if (mS_.chancelProjectRoomObject)
						RS_ = (roomScript)mS_.chancelProjectRoomObject.GetComponent (typeof(roomScript));
		
				platformScript plS_ = (platformScript)GameObject.Find ("PLATFORM_" + RS_.consoleID).GetComponent (typeof(platformScript));
		
				long rueckerstattung = (long)(RS_.consoleS_.devCosts * ((100f - plS_.GetFortschritt ()) * 0.01f));
		
				switch (button) {
			
				case "JA":
						// JA unlinks the platform from games, pays the refund and lets the room
						// cancel its project. NEIN only clears the pending room.
						RemoveKonsoleFromGames (RS_.consoleID);
						mS_.AddMoney (3, rueckerstattung);
						mS_.menuState = 0;
						RS_.ChancelProject ();
						break;
			
				case "NEIN":
			
						mS_.menuState = 0;
						mS_.chancelProjectRoomObject = null;
						break;
			
				}


				// Refreshes the refund label only while the room still has a platform script.
				if (RS_.consoleS_)
						((Text)GUI_Wirklich_Konsolenentwicklung_Abbrechen_Objects [0].GetComponent (typeof(Text))).text = mS_.GetMoney (rueckerstattung) + "$";



		}

		/// <summary>
		/// JA marks the platform as removed and sets myPlatform or myHandheld to -1, which lets
		/// GUI_NeueKonsole_Main start a new platform of that kind directly.
		/// </summary>
		public virtual void GUI_VomMarktNehmen (string button)
		{
		
				switch (button) {
			
				case "JA":

						mS_.menuState = 0;
					
                          
					
                          
						if (vomMarktID != -1) {
								var GAO_ = GameObject.Find ("PLATFORM_" + vomMarktID);
								if (GAO_) {
										platformScript pS_ = (platformScript)GAO_.GetComponent (typeof(platformScript));
										pS_.removed = true;
                              
										if (pS_.isHandheld == false) {
												mS_.myPlatform = -1;
										} else {
												mS_.myHandheld = -1;
										}
								}
						}
			
			
						break;
			
				case "NEIN":
			
						mS_.menuState = 325;
			
						break;
			
				}
		}

		/// <summary>
		/// Creates the kind stored in isHandheld by GUI_NeueKonsole_Main.
		/// </summary>
		public virtual void GUI_Wirklich_Neue_Konsole (string button)
		{ 		
				switch (button) {
			
				case "JA":
					
						mS_.menuState = 262;
						CreateNewKonsole (isHandheld);
			
						break;

				case "NEIN":

						mS_.menuState = 0;

						break;
			
			
				}
		}

		/// <summary>
		/// A new platform is created at once only when no platform of that kind exists (myPlatform
		/// or myHandheld is -1). Otherwise the menu moves to state 269, and isHandheld keeps the
		/// chosen kind for GUI_Wirklich_Neue_Konsole.
		/// </summary>
		public virtual void GUI_NeueKonsole_Main (string button)
		{
		
				switch (button) {
			
				case "KONSOLE":

						isHandheld = false;

						if (mS_.myPlatform == -1) {
				
								mS_.menuState = 262;
								CreateNewKonsole (isHandheld);
			
						} else {
			
								mS_.menuState = 269;
			
						}

						break;

				case "HANDHELD":

						isHandheld = true;
			
						if (mS_.myHandheld == -1) {
				
								mS_.menuState = 262;
								CreateNewKonsole (isHandheld);
			
						} else {
			
								mS_.menuState = 269;
			
						}
			
						break;

				case "CANCEL":

						mS_.menuState = 0;

						break;
			
				}
		}

		/// <summary>
		/// preisID is set before the price dialog is initialised, because Init reads it. The button
		/// refresh after the switch runs on every call.
		/// </summary>
		public virtual void GUI_Konsole_Preis_Main (string button)
		{
		
				switch (button) {
			
				case "KONSOLE":
			
			
						preisID = mS_.myPlatform;
            
						mS_.kS_.GUI_Konsole_Preis_Init ();
						mS_.menuState = 270;
						break; // Preis ändern

			
				case "HANDHELD":
			
						preisID = mS_.myHandheld;
            
						mS_.kS_.GUI_Konsole_Preis_Init ();
						mS_.menuState = 270;
						break;

				case "CANCEL":

						mS_.menuState = 0;

						break;
			
				}

				//Buttons update
				platformScript pS_ = null;
		
		
				// A button is disabled, and its name cleared, when no platform of that kind
				// exists. Otherwise the platform is looked up as PLATFORM_<id> to show its name.
				if (mS_.myPlatform == -1) {
						((Button)GUI_Konsole_Preis_Main_Objects [0].GetComponent (typeof(Button))).interactable = false;
						((Text)GUI_Konsole_Preis_Main_Objects [2].GetComponent (typeof(Text))).text = "";
				} else {
						pS_ = (platformScript)GameObject.Find ("PLATFORM_" + mS_.myPlatform).GetComponent (typeof(platformScript));
						((Button)GUI_Konsole_Preis_Main_Objects [0].GetComponent (typeof(Button))).interactable = true;
						((Text)GUI_Konsole_Preis_Main_Objects [2].GetComponent (typeof(Text))).text = pS_.platformName;
				}
		
		
				if (mS_.myHandheld == -1) {
						((Button)GUI_Konsole_Preis_Main_Objects [1].GetComponent (typeof(Button))).interactable = false;
						((Text)GUI_Konsole_Preis_Main_Objects [3].GetComponent (typeof(Text))).text = "";
				} else {
						pS_ = (platformScript)GameObject.Find ("PLATFORM_" + mS_.myHandheld).GetComponent (typeof(platformScript));
						((Button)GUI_Konsole_Preis_Main_Objects [1].GetComponent (typeof(Button))).interactable = true;
						((Text)GUI_Konsole_Preis_Main_Objects [3].GetComponent (typeof(Text))).text = pS_.platformName;
				}	
		}

		/// <summary>
		/// Stores which platform to remove. The removal itself happens in GUI_VomMarktNehmen, which
		/// reads vomMarktID.
		/// </summary>
		public virtual void GUI_Konsole_VomMarkt_Main (string button)
		{		
				switch (button) {
		
				case "KONSOLE":
			
			
						vomMarktID = mS_.myPlatform;
						mS_.menuState = 315;
			
						break; 
		
		
				case "HANDHELD":
			
						vomMarktID = mS_.myHandheld;
						mS_.menuState = 315;
						break;

				case "CANCEL":

						mS_.menuState = 0;

						break;
		
				}
				//Buttons update
				platformScript pS_ = null;
		
		
		
				// Same button refresh as in GUI_Konsole_Preis_Main, using this dialog's own
				// objects.
				if (mS_.myPlatform == -1) {
						((Button)GUI_Konsole_VomMarkt_Main_Objects [0].GetComponent (typeof(Button))).interactable = false;
						((Text)GUI_Konsole_VomMarkt_Main_Objects [2].GetComponent (typeof(Text))).text = "";
				} else {
						pS_ = (platformScript)GameObject.Find ("PLATFORM_" + mS_.myPlatform).GetComponent (typeof(platformScript));
						((Button)GUI_Konsole_VomMarkt_Main_Objects [0].GetComponent (typeof(Button))).interactable = true;
						((Text)GUI_Konsole_VomMarkt_Main_Objects [2].GetComponent (typeof(Text))).text = pS_.platformName;
				}
		
		
				if (mS_.myHandheld == -1) {
						((Button)GUI_Konsole_VomMarkt_Main_Objects [1].GetComponent (typeof(Button))).interactable = false;
						((Text)GUI_Konsole_VomMarkt_Main_Objects [3].GetComponent (typeof(Text))).text = "";
				} else {
						pS_ = (platformScript)GameObject.Find ("PLATFORM_" + mS_.myHandheld).GetComponent (typeof(platformScript));
						((Button)GUI_Konsole_VomMarkt_Main_Objects [1].GetComponent (typeof(Button))).interactable = true;
						((Text)GUI_Konsole_VomMarkt_Main_Objects [3].GetComponent (typeof(Text))).text = pS_.platformName;
				}	
		}

		/// <summary>
		/// Adds up the price of every filled slot, using the same formula as the picker lists. With
		/// chip cost 1000, RAM cost 500, no other parts, preisMulti 4 and schwierigkeit 0, the
		/// total is 4000 + 2000 = 6000.
		/// </summary>
		public virtual long GetDevCosts ()
		{
				//Kalkuliere Entwicklungskosten
				long h = 0;

				if (pS_.chip > -1)
						h += mS_.forschungsKosten_Konsolen [pS_.chip] * preisMulti * (mS_.schwierigkeit + 1);

				if (pS_.controller > -1)
						h += mS_.forschungsKosten_Konsolen [pS_.controller] * preisMulti * (mS_.schwierigkeit + 1);

				if (pS_.medium > -1)
						h += mS_.forschungsKosten_Konsolen [pS_.medium] * preisMulti * (mS_.schwierigkeit + 1);

				if (pS_.design > -1)
						h += mS_.forschungsKosten_Konsolen [pS_.design] * preisMulti * (mS_.schwierigkeit + 1);

				if (pS_.speicher > -1)
						h += mS_.forschungsKosten_Konsolen [pS_.speicher] * preisMulti * (mS_.schwierigkeit + 1);

				return h;
		}
	
		/// <summary>
		/// Adds a quarter of each filled part's research points, truncating after every addition.
		/// Two parts with 10 points each give (int)2.5 = 2 and then (int)4.5 = 4, not 5.
		/// </summary>
		public virtual int GetPunkte ()
		{
				//Kalkuliere maxes Qualitaetspunkte	
				int h = 0;

				float multi = 0.25f;
		
				if (pS_.chip > -1)
						h = (int)(h + mS_.forschungsPoints_Konsolen [pS_.chip] * multi);
		
				if (pS_.controller > -1)
						h = (int)(h + mS_.forschungsPoints_Konsolen [pS_.controller] * multi);
		
				if (pS_.medium > -1)
						h = (int)(h + mS_.forschungsPoints_Konsolen [pS_.medium] * multi);
		
				if (pS_.design > -1)
						h = (int)(h + mS_.forschungsPoints_Konsolen [pS_.design] * multi);

				if (pS_.speicher > -1)
						h = (int)(h + mS_.forschungsPoints_Konsolen [pS_.speicher] * multi);

				return h;
		}


		/// <summary>
		/// True only for indices 0 to 8, 41 and 42. The category groups do not overlap, so each
		/// index can fill at most one slot.
		/// </summary>
		public virtual bool IsCPU (int i)
		{
				return (((((i != 0) && (i != 1)) && (i != 2)) && (i != 3)) && (i != 4)) && (i != 5) && (i != 6) && (i != 7) && (i != 8) && (i != 41) && (i != 42) ? false : true;
		}

		/// <summary>
		/// True only for 9 to 14 and 40.
		/// </summary>
		public virtual bool IsController (int i)
		{
				return (((((i != 9) && (i != 10)) && (i != 11)) && (i != 12)) && (i != 13) && (i != 14) && (i != 40)) ? false : true;
		}

		/// <summary>
		/// True only for 21 to 25.
		/// </summary>
		public virtual bool IsDesign (int i)
		{
				return (((((i != 21) && (i != 22)) && (i != 23)) && (i != 24)) && (i != 25)) ? false : true;
		}

		/// <summary>
		/// True only for 26 to 39.
		/// </summary>
		public virtual  bool IsRam (int i)
		{
				return ((((((((((((((i != 26) && (i != 27)) && (i != 28)) && (i != 29)) && (i != 30)) && (i != 31)) && (i != 32)) && (i != 33)) && (i != 34)) && (i != 35)) && (i != 36)) && (i != 37)) && (i != 38)) && (i != 39)) ? false : true;

		}

		/// <summary>
		/// True only for 15 to 20 and 43.
		/// </summary>
		public virtual bool IsMedium (int i)
		{
				return (((((i != 15) && (i != 16)) && (i != 17)) && (i != 18)) && (i != 19)) && (i != 20) && (i != 43) ? false : true;
		}

		/// <summary>
		/// True only for 49 to 54.
		/// </summary>
		public virtual bool IsMediumHandheld (int i)
		{
				return (((((i != 49) && (i != 50)) && (i != 51)) && (i != 52)) && (i != 53)) && (i != 54) ? false : true;
		}

		/// <summary>
		/// True only for 44 to 48.
		/// </summary>
		public virtual bool IsDesignHandheld (int i)
		{
				return (((((i != 44) && (i != 45)) && (i != 46)) && (i != 47)) && (i != 48)) ? false : true;
		}

		/// <summary>
		/// True only for 55 to 58. These screens are stored in the controller slot.
		/// </summary>
		public virtual bool IsScreenHandheld (int i)
		{
				return (((i != 55) && (i != 56)) && (i != 57)) && (i != 58) ? false : true;
		}

		public virtual void Main ()
		{ 		
 
		}

}
