/*
 * Runs the new-game setup screens and the options screens by reading and writing fields on the
 * mainScript component and by assigning mS_.menuState to move between screens. Each GUI_* handler
 * takes a button string and acts on the strings it knows; any other string only triggers the
 * refresh work that some handlers do before their switch. Init methods copy the current mainScript
 * settings into toggles and sliders, and the matching handler's "OK" case copies them back and
 * calls SaveOptions, which writes them to PlayerPrefs and applies several of them at once. List
 * screens are rebuilt by destroying a container's children and instantiating a prefab from
 * mS_.prefabsGUI for each entry. Start must run first, because every handler goes through the
 * component references it caches.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityScript.Lang;

/// <summary>
/// Shares its GameObject with mainScript, textScript and loadTextFiles; apart from
/// Inspector-assigned UI references, menuStateOld is its only own state.
/// </summary>
[Serializable]
public class startmenuScript : MonoBehaviour
{
	/// <summary>
	/// Holds the shared game and menu state; it stays null until Start has run, and only
	/// GUI_Spielstart checks for that.
	/// </summary>
	private mainScript mS_;

	/// <summary>
	/// Its text, features and genres arrays supply every localized string shown here, looked up by
	/// fixed index.
	/// </summary>
	private textScript tS_;

	/// <summary>
	/// Only used to draw a random company name.
	/// </summary>
	private loadTextFiles ltS_;

	public GameObject imageLogo;

	public GameObject imageFlagge;

	public GameObject imageGender;

	/// <summary>
	/// Must carry an InputField; SetCompanyName reads its text and RandomCompanyName writes to it.
	/// </summary>
	public GameObject inputField_CompanyName;

	/// <summary>
	/// May be left unassigned, in which case SetPlayerName leaves mS_.playerName unchanged.
	/// </summary>
	public GameObject inputField_PlayerName;

	/// <summary>
	/// Element 0 must carry a Text, which GUI_Spielstart fills with the caption that matches
	/// playerCharacter.
	/// </summary>
	public GameObject[] GUI_Spielstart_Objects;

	/// <summary>
	/// Element 0 is shown while the active scene is "sceneMain" and element 1 in any other scene;
	/// GUI_Options_Main switches them after every button.
	/// </summary>
	public GameObject[] GUI_Options_Main_Objects;

	/// <summary>
	/// Elements 0 to 4, 7 and 8 are Toggles mirrored to mainScript flags, element 5 is the quality
	/// label Text and element 6 is the screen-size label Text.
	/// </summary>
	public GameObject[] GUI_Options_Grafik_Objects;

	/// <summary>
	/// Elements 0 to 10 and 13 to 16 are Toggles, and 11, 12 and 17 are Sliders for scroll speed,
	/// GUI size and message time.
	/// </summary>
	public GameObject[] GUI_Options_Gameplay_Objects;

	/// <summary>
	/// Element 0 is the name Text, 1 to 7 are the seven skill Sliders, 8 is the remaining-points
	/// Text, 9 the portrait Image, and 10 to 13 the image and text pairs for the special feature
	/// and special genre.
	/// </summary>
	public GameObject[] GUI_Characterwerte_Objects;

	/// <summary>
	/// Element 0 is the container that GUI_Spezialfeature_Init clears and fills with one button per
	/// feature.
	/// </summary>
	public GameObject[] GUI_Spezialfeature_Objects;

	/// <summary>
	/// Element 0 is the container that GUI_Spezialgenre_Init clears and fills with one button per
	/// genre.
	/// </summary>
	public GameObject[] GUI_Spezialgenre_Objects;

	/// <summary>
	/// Seven Toggles, 0 to 6, in the same order in which GUI_Spielstart_Bedingungen_Init and
	/// GUI_Spielstart_Bedingungen copy them.
	/// </summary>
	public GameObject[] GUI_Spielstart_Bedingungen_Objects;

	/// <summary>
	/// Container for the logo buttons; both GUI_Logo_Init and the "CANCEL" case of GUI_Logo clear
	/// it.
	/// </summary>
	public GameObject logoContenPanel;

	public GameObject[] GUI_Spielstart_Firmenstandort_Objects;

	/// <summary>
	/// Elements 0, 1, 2 and 8 are Toggles, and 3 to 7 are the volume Sliders.
	/// </summary>
	public GameObject[] GUI_Options_Sound_Objects;

	/// <summary>
	/// Return target for the error states 256 and 341 in GUI_Error; nothing in this class writes
	/// it, so it has to be set before one of those states is entered.
	/// </summary>
	public int menuStateOld;

	/// <summary>
	/// Element 0 is the Text that GUI_Error fills with the message for the current menu state.
	/// </summary>
	public GameObject[] GUI_Error_Objects;

	/// <summary>
	/// Container that CreateResolutions fills and RemoveResolutionButtons empties.
	/// </summary>
	public GameObject resolutionContentPanel;

	/// <summary>
	/// Caches the three sibling components by type; a missing component leaves its field null and
	/// the first handler that uses it fails.
	/// </summary>
	public virtual void Start()
	{
		mS_ = (mainScript)GetComponent(typeof(mainScript));
		tS_ = (textScript)GetComponent(typeof(textScript));
		ltS_ = (loadTextFiles)GetComponent(typeof(loadTextFiles));
	}

	/// <summary>
	/// Copies the company-name field into mainScript; an empty entry is replaced by the default
	/// name at text index 42, so the company never starts without a name.
	/// </summary>
	public virtual void SetCompanyName()
	{
		mS_.companyName = ((InputField)inputField_CompanyName.GetComponent(typeof(InputField))).text;
		if (Extensions.get_length(mS_.companyName) <= 0)
		{
			mS_.companyName = tS_.text[42];
		}
	}

	/// <summary>
	/// Same pattern as SetCompanyName, with text index 41 as the default when the field is empty.
	/// </summary>
	public virtual void SetPlayerName()
	{
		// Unity's object test also catches a destroyed field, so the method quietly does nothing
		// when the player-name field is gone.
		if (!inputField_PlayerName)
		{
			return;
		}
		mS_.playerName = ((InputField)inputField_PlayerName.GetComponent(typeof(InputField))).text;
		if (Extensions.get_length(mS_.playerName) <= 0)
		{
			mS_.playerName = tS_.text[41];
		}
	}

	/// <summary>
	/// Writes the drawn name into the input field as well, so that the later SetCompanyName call on
	/// "OK" reads the same name back instead of overwriting it.
	/// </summary>
	public virtual void RandomCompanyName()
	{
		mS_.companyName = ltS_.GetRandomCompanyName();
		((InputField)inputField_CompanyName.GetComponent(typeof(InputField))).text = mS_.companyName;
	}

	/// <summary>
	/// Single-argument entry point for UI events that only need to switch screens.
	/// </summary>
	public virtual void SetMenuState(int i)
	{
		mS_.menuState = i;
	}

	public virtual void DisableMenu(GameObject menu)
	{
	}

	public virtual void EnableMenu(GameObject menu)
	{
	}

	public virtual void SoundKlick()
	{
	}

	/// <summary>
	/// Refreshes the logo, flag and gender widgets from mainScript on every call and then handles
	/// the button, so a call with an unknown button string works as a plain refresh.
	/// </summary>
	public virtual void GUI_Spielstart(string button)
	{
		// Returns early because the sprite lookups below index mainScript arrays.
		if (!mS_)
		{
			return;
		}
		// Clamps firmenStandort to at least 0 before it is used as an index into spriteFlaggen, so
		// a negative location never reaches that array.
		if (mS_.firmenStandort < 0)
		{
			mS_.firmenStandort = 0;
		}
		if ((bool)imageLogo)
		{
			((Image)imageLogo.GetComponent(typeof(Image))).sprite = mS_.spriteFirmenLogo[mS_.firmenLogo];
		}
		if ((bool)imageFlagge)
		{
			((Image)imageFlagge.GetComponent(typeof(Image))).sprite = mS_.spriteFlaggen[mS_.firmenStandort];
		}
		// Value 1 selects one sprite and caption pair (185/334 for any other value); these are
		// read before the switch, so after "GENDER" the image shows the old value until the next
		// call.
		if ((bool)imageGender)
		{
			if (mS_.playerCharacter == 1)
			{
				((Image)imageGender.GetComponent(typeof(Image))).sprite = mS_.bmpSprites[186];
				((Text)GUI_Spielstart_Objects[0].GetComponent(typeof(Text))).text = tS_.text[335];
			}
			else
			{
				((Image)imageGender.GetComponent(typeof(Image))).sprite = mS_.bmpSprites[185];
				((Text)GUI_Spielstart_Objects[0].GetComponent(typeof(Text))).text = tS_.text[334];
			}
		}
		switch (button)
		{
			// Fills the logo list before the state changes, so the list screen opens already
			// populated.
			case "LOGO":
			{
				GUI_Logo_Init();
				mS_.menuState = 16;
				break;
			}
			case "COUNTRY":
			{
				mS_.menuState = 35;
				break;
			}
			// Cycles playerCharacter 0 → 1 → 0; any value other than 0 also wraps to 0 here
			// because it exceeds 1 after the increment.
			case "GENDER":
			{
				mS_.playerCharacter = mS_.playerCharacter + 1;
				if (mS_.playerCharacter > 1)
				{
					mS_.playerCharacter = 0;
				}
				break;
			}
			// Loads the current start conditions into the toggles before the screen opens, so the
			// toggles show the stored values instead of their last UI state.
			case "BEDINGUNGEN":
			{
				GUI_Spielstart_Bedingungen_Init();
				mS_.menuState = 217;
				break;
			}
			// Stores both names, with their defaults for empty input, before leaving the screen,
			// and records the tutorial choice as 0 or 1 in PlayerPrefs.
			case "OK":
			{
				SetCompanyName();
				SetPlayerName();
				if (mS_.firmenStandort > -1)
				{
					mS_.menuState = 61;
					if (!mS_.tutorialDeaktivieren)
					{
						PlayerPrefs.SetInt("tutorialDeaktivieren", 0);
					}
					else
					{
						PlayerPrefs.SetInt("tutorialDeaktivieren", 1);
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Main-menu buttons; an unknown string does nothing.
	/// </summary>
	public virtual void GUI_Startscreen(string button)
	{
		switch (button)
		{
			case "NEW_GAME":
			{
				mS_.menuState = 15;
				break;
			}
			case "LOAD_GAME":
			{
				// In demo mode "LOAD_GAME" is ignored and the menu stays where it is; otherwise
				// the slot strings are loaded for the load screen.
				if (!mS_.DEMO)
				{
					mS_.menuState = 79;
					mS_.sS_.LoadSlotStrings();
				}
				break;
			}
			case "OPTIONS":
			{
				// Resets the credits scroll position and caches Screen.resolutions, which
				// CreateResolutions reads later; until this runs, mS_.resolutions may be null and
				// the resolution list stays empty.
				mS_.menuState = 209;
				mS_.creditsY = 0;
				mS_.resolutions = Screen.resolutions;
				break;
			}
			case "QUIT":
			{
				Application.Quit();
				break;
			}
		}
	}

	/// <summary>
	/// Options hub; each sub-screen's Init is called before its state is set so that its controls
	/// show the stored values.
	/// </summary>
	public virtual void GUI_Options_Main(string button)
	{
		switch (button)
		{
			case "GAMEPLAY":
			{
				GUI_Options_Gameplay_Init();
				mS_.menuState = 210;
				break;
			}
			case "GRAFIK":
			{
				GUI_Options_Grafik_Init();
				mS_.menuState = 211;
				break;
			}
			case "SOUND":
			{
				GUI_Options_Sound_Init();
				mS_.menuState = 214;
				break;
			}
			case "LANGUAGE":
			{
				mS_.menuState = 215;
				break;
			}
			case "CREDITS":
			{
				mS_.menuState = 216;
				break;
			}
			// LOAD and SAVE both refresh the slot strings first; they differ only in the target
			// state, 79 or 78.
			case "LOAD":
			{
				mS_.sS_.LoadSlotStrings();
				mS_.menuState = 79;
				break;
			}
			case "SAVE":
			{
				mS_.sS_.LoadSlotStrings();
				mS_.menuState = 78;
				break;
			}
			case "LEAVEGAME":
			{
				mS_.menuState = 80;
				break;
			}
			// The target depends on the scene, 37 in "sceneMain" and 0 anywhere else, so the same
			// button serves the in-game options and the start-menu options.
			case "EXIT":
			{
				if (SceneManager.GetActiveScene().name == "sceneMain")
				{
					mS_.menuState = 37;
				}
				else
				{
					mS_.menuState = 0;
				}
				break;
			}
			case "WINDOWS":
			{
				mS_.menuState = 259;
				break;
			}
		}
		// Runs after every button, including unknown ones, so the scene-specific pair of objects
		// is corrected on each call.
		if (SceneManager.GetActiveScene().name == "sceneMain")
		{
			GUI_Options_Main_Objects[0].SetActive(true);
			GUI_Options_Main_Objects[1].SetActive(false);
		}
		else
		{
			GUI_Options_Main_Objects[0].SetActive(false);
			GUI_Options_Main_Objects[1].SetActive(true);
		}
	}

	/// <summary>
	/// Copies seven graphics flags into their toggles; elements 5 and 6 are labels and are filled
	/// by GUI_Options_Grafik instead.
	/// </summary>
	public virtual void GUI_Options_Grafik_Init()
	{
		((Toggle)GUI_Options_Grafik_Objects[0].GetComponent(typeof(Toggle))).isOn = mS_.fullscreen;
		((Toggle)GUI_Options_Grafik_Objects[1].GetComponent(typeof(Toggle))).isOn = mS_.postProcess;
		((Toggle)GUI_Options_Grafik_Objects[2].GetComponent(typeof(Toggle))).isOn = mS_.windowAnim;
		((Toggle)GUI_Options_Grafik_Objects[3].GetComponent(typeof(Toggle))).isOn = mS_.background;
		((Toggle)GUI_Options_Grafik_Objects[4].GetComponent(typeof(Toggle))).isOn = mS_.vsync;
		((Toggle)GUI_Options_Grafik_Objects[7].GetComponent(typeof(Toggle))).isOn = mS_.disableRain;
		((Toggle)GUI_Options_Grafik_Objects[8].GetComponent(typeof(Toggle))).isOn = mS_.disableObjectAnimation;
	}

	/// <summary>
	/// Refreshes both labels on every call and then handles the button; the size label shows the
	/// live window size, for example "1280 x 720", not the saved setting.
	/// </summary>
	public virtual void GUI_Options_Grafik(string button)
	{
		((Text)GUI_Options_Grafik_Objects[6].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Screen.width.ToString(), " x "), Screen.height.ToString());
		// Chooses the label by the stored quality code, not by Unity's quality level:
		// GUI_Options_Quality stores 3 for level 0 and 0, 1, 2 for levels 1, 2, 3, so this switch
		// has to keep the same mapping; any other code leaves the label unchanged.
		switch (mS_.quality)
		{
			case 3:
			{
				((Text)GUI_Options_Grafik_Objects[5].GetComponent(typeof(Text))).text = tS_.text[462];
				break;
			}
			case 0:
			{
				((Text)GUI_Options_Grafik_Objects[5].GetComponent(typeof(Text))).text = tS_.text[253];
				break;
			}
			case 1:
			{
				((Text)GUI_Options_Grafik_Objects[5].GetComponent(typeof(Text))).text = tS_.text[254];
				break;
			}
			case 2:
			{
				((Text)GUI_Options_Grafik_Objects[5].GetComponent(typeof(Text))).text = tS_.text[255];
				break;
			}
		}
		switch (button)
		{
			// Builds the resolution buttons as the resolution screen opens.
			case "RESOLUTION":
			{
				mS_.menuState = 212;
				CreateResolutions();
				break;
			}
			case "QUALITY":
			{
				mS_.menuState = 213;
				break;
			}
			// Reads the toggles back in the same index order that GUI_Options_Grafik_Init used,
			// then persists and applies them through SaveOptions, which also returns to the
			// options hub.
			case "OK":
			{
				mS_.fullscreen = ((Toggle)GUI_Options_Grafik_Objects[0].GetComponent(typeof(Toggle))).isOn;
				mS_.postProcess = ((Toggle)GUI_Options_Grafik_Objects[1].GetComponent(typeof(Toggle))).isOn;
				mS_.windowAnim = ((Toggle)GUI_Options_Grafik_Objects[2].GetComponent(typeof(Toggle))).isOn;
				mS_.background = ((Toggle)GUI_Options_Grafik_Objects[3].GetComponent(typeof(Toggle))).isOn;
				mS_.vsync = ((Toggle)GUI_Options_Grafik_Objects[4].GetComponent(typeof(Toggle))).isOn;
				mS_.disableRain = ((Toggle)GUI_Options_Grafik_Objects[7].GetComponent(typeof(Toggle))).isOn;
				mS_.disableObjectAnimation = ((Toggle)GUI_Options_Grafik_Objects[8].GetComponent(typeof(Toggle))).isOn;
				SaveOptions();
				break;
			}
		}
	}

	/// <summary>
	/// Sets every gameplay control from mainScript; note that slider 17 holds messageTime while 13
	/// to 16 are toggles, so the indices are not in field order.
	/// </summary>
	public virtual void GUI_Options_Gameplay_Init()
	{
		((Toggle)GUI_Options_Gameplay_Objects[0].GetComponent(typeof(Toggle))).isOn = mS_.releaseMessages;
		((Toggle)GUI_Options_Gameplay_Objects[1].GetComponent(typeof(Toggle))).isOn = mS_.plattformMessages;
		((Toggle)GUI_Options_Gameplay_Objects[2].GetComponent(typeof(Toggle))).isOn = mS_.researchMessages;
		((Toggle)GUI_Options_Gameplay_Objects[3].GetComponent(typeof(Toggle))).isOn = mS_.copyprotectMessages;
		((Toggle)GUI_Options_Gameplay_Objects[4].GetComponent(typeof(Toggle))).isOn = mS_.engineMessages;
		((Toggle)GUI_Options_Gameplay_Objects[5].GetComponent(typeof(Toggle))).isOn = mS_.madGamesAwards;
		((Toggle)GUI_Options_Gameplay_Objects[6].GetComponent(typeof(Toggle))).isOn = mS_.madGamesConvention;
		((Toggle)GUI_Options_Gameplay_Objects[7].GetComponent(typeof(Toggle))).isOn = mS_.mitarbeiterSprechblasen;
		((Toggle)GUI_Options_Gameplay_Objects[8].GetComponent(typeof(Toggle))).isOn = mS_.beraterHinweise;
		((Toggle)GUI_Options_Gameplay_Objects[9].GetComponent(typeof(Toggle))).isOn = mS_.xpVerbergen;
		((Toggle)GUI_Options_Gameplay_Objects[10].GetComponent(typeof(Toggle))).isOn = mS_.engineUmsatzbeteiligung;
		((Slider)GUI_Options_Gameplay_Objects[11].GetComponent(typeof(Slider))).value = mS_.scrollSpeed;
		((Slider)GUI_Options_Gameplay_Objects[12].GetComponent(typeof(Slider))).value = mS_.guiSize;
		((Slider)GUI_Options_Gameplay_Objects[17].GetComponent(typeof(Slider))).value = mS_.messageTime;
		((Toggle)GUI_Options_Gameplay_Objects[13].GetComponent(typeof(Toggle))).isOn = mS_.mitarbeiterIcons;
		((Toggle)GUI_Options_Gameplay_Objects[14].GetComponent(typeof(Toggle))).isOn = mS_.workDoneIcons;
		((Toggle)GUI_Options_Gameplay_Objects[15].GetComponent(typeof(Toggle))).isOn = mS_.disableFlyingMoney;
		((Toggle)GUI_Options_Gameplay_Objects[16].GetComponent(typeof(Toggle))).isOn = mS_.autoRemove;
	}

	/// <summary>
	/// Applies the GUI-size slider to all four canvases on every call, so moving the slider
	/// previews the new scale before "OK" is pressed.
	/// </summary>
	public virtual void GUI_Options_Gameplay(string button)
	{
		// The cast truncates the slider value, for example 150.7 becomes 150.
		mS_.guiSize = (int)((Slider)GUI_Options_Gameplay_Objects[12].GetComponent(typeof(Slider))).value;
		Vector2 referenceResolution = ((CanvasScaler)mS_.myCanvas_.GetComponent(typeof(CanvasScaler))).referenceResolution;
		// Only the width of each reference resolution changes; with guiSize 200 it becomes 1024 +
		// 200 = 1224, and the height keeps its current value.
		referenceResolution.x = 1024 + mS_.guiSize;
		((CanvasScaler)mS_.myCanvas_.GetComponent(typeof(CanvasScaler))).referenceResolution = referenceResolution;
		Vector2 referenceResolution2 = ((CanvasScaler)mS_.CanvasRoomButtons_.GetComponent(typeof(CanvasScaler))).referenceResolution;
		referenceResolution2.x = 1024 + mS_.guiSize;
		((CanvasScaler)mS_.CanvasRoomButtons_.GetComponent(typeof(CanvasScaler))).referenceResolution = referenceResolution2;
		Vector2 referenceResolution3 = ((CanvasScaler)mS_.CanvasUI.GetComponent(typeof(CanvasScaler))).referenceResolution;
		referenceResolution3.x = 1024 + mS_.guiSize;
		((CanvasScaler)mS_.CanvasUI.GetComponent(typeof(CanvasScaler))).referenceResolution = referenceResolution3;
		Vector2 referenceResolution4 = ((CanvasScaler)mS_.CanvasTooltip.GetComponent(typeof(CanvasScaler))).referenceResolution;
		referenceResolution4.x = 1024 + mS_.guiSize;
		((CanvasScaler)mS_.CanvasTooltip.GetComponent(typeof(CanvasScaler))).referenceResolution = referenceResolution4;
		switch (button)
		{
			// Reads every control back into mainScript and calls SaveOptions, which writes them to
			// PlayerPrefs and returns to the options hub.
			case "OK":
			{
				mS_.releaseMessages = ((Toggle)GUI_Options_Gameplay_Objects[0].GetComponent(typeof(Toggle))).isOn;
				mS_.plattformMessages = ((Toggle)GUI_Options_Gameplay_Objects[1].GetComponent(typeof(Toggle))).isOn;
				mS_.researchMessages = ((Toggle)GUI_Options_Gameplay_Objects[2].GetComponent(typeof(Toggle))).isOn;
				mS_.copyprotectMessages = ((Toggle)GUI_Options_Gameplay_Objects[3].GetComponent(typeof(Toggle))).isOn;
				mS_.engineMessages = ((Toggle)GUI_Options_Gameplay_Objects[4].GetComponent(typeof(Toggle))).isOn;
				mS_.madGamesAwards = ((Toggle)GUI_Options_Gameplay_Objects[5].GetComponent(typeof(Toggle))).isOn;
				mS_.madGamesConvention = ((Toggle)GUI_Options_Gameplay_Objects[6].GetComponent(typeof(Toggle))).isOn;
				mS_.mitarbeiterSprechblasen = ((Toggle)GUI_Options_Gameplay_Objects[7].GetComponent(typeof(Toggle))).isOn;
				mS_.beraterHinweise = ((Toggle)GUI_Options_Gameplay_Objects[8].GetComponent(typeof(Toggle))).isOn;
				mS_.xpVerbergen = ((Toggle)GUI_Options_Gameplay_Objects[9].GetComponent(typeof(Toggle))).isOn;
				mS_.engineUmsatzbeteiligung = ((Toggle)GUI_Options_Gameplay_Objects[10].GetComponent(typeof(Toggle))).isOn;
				mS_.scrollSpeed = ((Slider)GUI_Options_Gameplay_Objects[11].GetComponent(typeof(Slider))).value;
				mS_.messageTime = ((Slider)GUI_Options_Gameplay_Objects[17].GetComponent(typeof(Slider))).value;
				mS_.guiSize = (int)((Slider)GUI_Options_Gameplay_Objects[12].GetComponent(typeof(Slider))).value;
				mS_.mitarbeiterIcons = ((Toggle)GUI_Options_Gameplay_Objects[13].GetComponent(typeof(Toggle))).isOn;
				mS_.workDoneIcons = ((Toggle)GUI_Options_Gameplay_Objects[14].GetComponent(typeof(Toggle))).isOn;
				mS_.disableFlyingMoney = ((Toggle)GUI_Options_Gameplay_Objects[15].GetComponent(typeof(Toggle))).isOn;
				mS_.autoRemove = ((Toggle)GUI_Options_Gameplay_Objects[16].GetComponent(typeof(Toggle))).isOn;
				SaveOptions();
				break;
			}
		}
	}

	/// <summary>
	/// Fills the credits text only once: a non-empty text means it was already built, so later
	/// calls return at once. An active object named "CreditsText" must exist.
	/// </summary>
	public virtual void GUI_Options_Credits(string button)
	{
		GameObject creditsTextGo = GameObject.Find("CreditsText");
		Text text = (Text)creditsTextGo.GetComponent(typeof(Text));
		if (text.text != string.Empty)
		{
			return;
		}
		int num;
		// Appends each credits line followed by " \n", so three lines give "a \nb \nc \n".
		for (num = 0; num < Extensions.get_length((System.Array)mS_.tS_.credits); num++)
		{
			text.text = RuntimeServices.op_Addition(text.text, RuntimeServices.op_Addition(mS_.tS_.credits[num], " \n"));
		}
	}

	/// <summary>
	/// The language screen itself only saves; "OK" persists the options and returns to state 209
	/// through SaveOptions.
	/// </summary>
	public virtual void GUI_Options_Language(string button)
	{
		switch (button)
		{
			case "OK":
			{
				SaveOptions();
				break;
			}
		}
	}

	public virtual void GUI_Options_Resolution(string button)
	{
	}

	/// <summary>
	/// Point-allocation screen for the player character: it clamps the seven skill sliders,
	/// computes the points left over, refreshes the labels and, on "OK", accepts the values only
	/// when no points are left over.
	/// </summary>
	public virtual void GUI_Characterwerte(string button)
	{
		// Reads the portrait from the prefab that matches playerCharacter; if that prefab has no
		// characterScript, nothing is updated.
		characterScript characterScript = (characterScript)mS_.prefabsPlayer[mS_.playerCharacter].GetComponent(typeof(characterScript));
		if (!characterScript)
		{
			return;
		}
		// Adds up the seven slider values, truncating after each addition, before any clamping
		// below.
		int num = 0;
		num = (int)(num + ((Slider)GUI_Characterwerte_Objects[1].GetComponent(typeof(Slider))).value);
		num = (int)(num + ((Slider)GUI_Characterwerte_Objects[2].GetComponent(typeof(Slider))).value);
		num = (int)(num + ((Slider)GUI_Characterwerte_Objects[3].GetComponent(typeof(Slider))).value);
		num = (int)(num + ((Slider)GUI_Characterwerte_Objects[4].GetComponent(typeof(Slider))).value);
		num = (int)(num + ((Slider)GUI_Characterwerte_Objects[5].GetComponent(typeof(Slider))).value);
		num = (int)(num + ((Slider)GUI_Characterwerte_Objects[6].GetComponent(typeof(Slider))).value);
		num = (int)(num + ((Slider)GUI_Characterwerte_Objects[7].GetComponent(typeof(Slider))).value);
		// 13 is the sum of the slider minimums enforced below (1+1+1+1+1+3+5), so num counts only
		// the points spent above those minimums. Sliders at 3,2,1,1,1,3,5 give 16 − 13 = 3.
		num -= 13;
		// Minimums are 1 for sliders 1 to 5, 3 for slider 6 and 5 for slider 7; the sum above was
		// taken before this clamping, so the raised value counts from the next call on.
		if (((Slider)GUI_Characterwerte_Objects[1].GetComponent(typeof(Slider))).value < 1f)
		{
			((Slider)GUI_Characterwerte_Objects[1].GetComponent(typeof(Slider))).value = 1f;
		}
		if (((Slider)GUI_Characterwerte_Objects[2].GetComponent(typeof(Slider))).value < 1f)
		{
			((Slider)GUI_Characterwerte_Objects[2].GetComponent(typeof(Slider))).value = 1f;
		}
		if (((Slider)GUI_Characterwerte_Objects[3].GetComponent(typeof(Slider))).value < 1f)
		{
			((Slider)GUI_Characterwerte_Objects[3].GetComponent(typeof(Slider))).value = 1f;
		}
		if (((Slider)GUI_Characterwerte_Objects[4].GetComponent(typeof(Slider))).value < 1f)
		{
			((Slider)GUI_Characterwerte_Objects[4].GetComponent(typeof(Slider))).value = 1f;
		}
		if (((Slider)GUI_Characterwerte_Objects[5].GetComponent(typeof(Slider))).value < 1f)
		{
			((Slider)GUI_Characterwerte_Objects[5].GetComponent(typeof(Slider))).value = 1f;
		}
		if (((Slider)GUI_Characterwerte_Objects[6].GetComponent(typeof(Slider))).value < 3f)
		{
			((Slider)GUI_Characterwerte_Objects[6].GetComponent(typeof(Slider))).value = 3f;
		}
		if (((Slider)GUI_Characterwerte_Objects[7].GetComponent(typeof(Slider))).value < 5f)
		{
			((Slider)GUI_Characterwerte_Objects[7].GetComponent(typeof(Slider))).value = 5f;
		}
		// Points still free. With charSkills 5 and the example above, 5 − 3 = 2.
		int num2 = mS_.charSkills - num;
		// When too many points are spent, each slider that is above its minimum loses one point on
		// this call, so repeated calls bring the total back within budget step by step.
		if (num2 < 0 && !(((Slider)GUI_Characterwerte_Objects[1].GetComponent(typeof(Slider))).value <= 1f))
		{
			((Slider)GUI_Characterwerte_Objects[1].GetComponent(typeof(Slider))).value = ((Slider)GUI_Characterwerte_Objects[1].GetComponent(typeof(Slider))).value - 1f;
		}
		if (num2 < 0 && !(((Slider)GUI_Characterwerte_Objects[2].GetComponent(typeof(Slider))).value <= 1f))
		{
			((Slider)GUI_Characterwerte_Objects[2].GetComponent(typeof(Slider))).value = ((Slider)GUI_Characterwerte_Objects[2].GetComponent(typeof(Slider))).value - 1f;
		}
		if (num2 < 0 && !(((Slider)GUI_Characterwerte_Objects[3].GetComponent(typeof(Slider))).value <= 1f))
		{
			((Slider)GUI_Characterwerte_Objects[3].GetComponent(typeof(Slider))).value = ((Slider)GUI_Characterwerte_Objects[3].GetComponent(typeof(Slider))).value - 1f;
		}
		if (num2 < 0 && !(((Slider)GUI_Characterwerte_Objects[4].GetComponent(typeof(Slider))).value <= 1f))
		{
			((Slider)GUI_Characterwerte_Objects[4].GetComponent(typeof(Slider))).value = ((Slider)GUI_Characterwerte_Objects[4].GetComponent(typeof(Slider))).value - 1f;
		}
		if (num2 < 0 && !(((Slider)GUI_Characterwerte_Objects[5].GetComponent(typeof(Slider))).value <= 1f))
		{
			((Slider)GUI_Characterwerte_Objects[5].GetComponent(typeof(Slider))).value = ((Slider)GUI_Characterwerte_Objects[5].GetComponent(typeof(Slider))).value - 1f;
		}
		if (num2 < 0 && !(((Slider)GUI_Characterwerte_Objects[6].GetComponent(typeof(Slider))).value <= 3f))
		{
			((Slider)GUI_Characterwerte_Objects[6].GetComponent(typeof(Slider))).value = ((Slider)GUI_Characterwerte_Objects[6].GetComponent(typeof(Slider))).value - 1f;
		}
		if (num2 < 0 && !(((Slider)GUI_Characterwerte_Objects[7].GetComponent(typeof(Slider))).value <= 5f))
		{
			((Slider)GUI_Characterwerte_Objects[7].GetComponent(typeof(Slider))).value = ((Slider)GUI_Characterwerte_Objects[7].GetComponent(typeof(Slider))).value - 1f;
		}
		((Text)GUI_Characterwerte_Objects[0].GetComponent(typeof(Text))).text = mS_.playerName;
		((Image)GUI_Characterwerte_Objects[9].GetComponent(typeof(Image))).sprite = characterScript.fotoSprite;
		// The shown count is clamped to 0–5, but the "OK" check below uses this clamped value, so
		// a negative remainder counts as 0 there too.
		if (num2 < 0)
		{
			num2 = 0;
		}
		if (num2 > 5)
		{
			num2 = 5;
		}
		((Text)GUI_Characterwerte_Objects[8].GetComponent(typeof(Text))).text = num2.ToString();
		((Image)GUI_Characterwerte_Objects[10].GetComponent(typeof(Image))).sprite = mS_.spriteFeatures[mS_.charSkill_spezialfeature];
		((Text)GUI_Characterwerte_Objects[11].GetComponent(typeof(Text))).text = tS_.features[mS_.charSkill_spezialfeature];
		((Image)GUI_Characterwerte_Objects[12].GetComponent(typeof(Image))).sprite = mS_.spriteGenres[mS_.charSkill_spezialgenre];
		((Text)GUI_Characterwerte_Objects[13].GetComponent(typeof(Text))).text = tS_.genres[mS_.charSkill_spezialgenre];
		switch (button)
		{
			case "OK":
			{
				mS_.charSkill_gamedesign = (int)((Slider)GUI_Characterwerte_Objects[1].GetComponent(typeof(Slider))).value;
				mS_.charSkill_programmierung = (int)((Slider)GUI_Characterwerte_Objects[2].GetComponent(typeof(Slider))).value;
				mS_.charSkill_grafik = (int)((Slider)GUI_Characterwerte_Objects[3].GetComponent(typeof(Slider))).value;
				mS_.charSkill_sound = (int)((Slider)GUI_Characterwerte_Objects[4].GetComponent(typeof(Slider))).value;
				mS_.charSkill_office = (int)((Slider)GUI_Characterwerte_Objects[5].GetComponent(typeof(Slider))).value;
				mS_.charSkill_speed = (int)((Slider)GUI_Characterwerte_Objects[6].GetComponent(typeof(Slider))).value;
				mS_.charSkill_ausdauer = (int)((Slider)GUI_Characterwerte_Objects[7].GetComponent(typeof(Slider))).value;
				// Accepts the skills only when the shown remainder is 0, and then saves all nine
				// character values to PlayerPrefs; a remainder of 1 to 5 sends the player to state
				// 137, which GUI_Error answers with a message and returns to 61.
				if (num2 == 0)
				{
					mS_.menuState = 292;
					PlayerPrefs.SetInt("charSkill_gamedesign", mS_.charSkill_gamedesign);
					PlayerPrefs.SetInt("charSkill_programmierung", mS_.charSkill_programmierung);
					PlayerPrefs.SetInt("charSkill_grafik", mS_.charSkill_grafik);
					PlayerPrefs.SetInt("charSkill_sound", mS_.charSkill_sound);
					PlayerPrefs.SetInt("charSkill_office", mS_.charSkill_office);
					PlayerPrefs.SetInt("charSkill_speed", mS_.charSkill_speed);
					PlayerPrefs.SetInt("charSkill_ausdauer", mS_.charSkill_ausdauer);
					PlayerPrefs.SetInt("charSkill_spezialgenre", mS_.charSkill_spezialgenre);
					PlayerPrefs.SetInt("charSkill_spezialfeature", mS_.charSkill_spezialfeature);
				}
				else
				{
					mS_.menuState = 137;
				}
				break;
			}
			case "SPEZIALFEATURE":
			{
				// Rebuilds the feature list before the selection screen opens.
				GUI_Spezialfeature_Init();
				mS_.menuState = 72;
				break;
			}
			case "SPEZIALGENRE":
			{
				GUI_Spezialgenre_Init();
				mS_.menuState = 71;
				break;
			}
		}
	}

	/// <summary>
	/// Clears the container and then makes three passes over all features, listing type 0, then
	/// type 1, then type 2, so the list is grouped by type; a feature with any other type value is
	/// not listed.
	/// </summary>
	public virtual void GUI_Spezialfeature_Init()
	{
		int num = 0;
		// Walks the children from the last one down; Object.Destroy takes effect at the end of the
		// frame, so the new items are added next to children that are still there until then.
		int num2 = GUI_Spezialfeature_Objects[0].transform.childCount;
		num = num2 - 1;
		for (; num >= 0; num--)
		{
			UnityEngine.Object.Destroy(GUI_Spezialfeature_Objects[0].transform.GetChild(num).gameObject);
		}
		num = 0;
		for (; num < mS_.anzFeatures; num++)
		{
			if (mS_.features_typ[num] != 0)
			{
				continue;
			}
			// Each item gets the feature sprite, a type icon (spriteRooms[14] for this pass), the
			// feature name, its index on spezialFeatureButton and a newly added tooltip holding
			// the feature's hint.
			GameObject newItem = UnityEngine.Object.Instantiate(mS_.prefabsGUI[2]);
			newItem.transform.SetParent(GUI_Spezialfeature_Objects[0].transform, false);
			((Image)newItem.transform.FindChild("Image").GetComponent(typeof(Image))).sprite = mS_.spriteFeatures[num];
			((Image)newItem.transform.FindChild("Image_Typ").GetComponent(typeof(Image))).sprite = mS_.brS_.spriteRooms[14];
			((Text)newItem.transform.FindChild("Text").GetComponent(typeof(Text))).text = tS_.features[num];
			spezialFeatureButton spezialFeatureButton = (spezialFeatureButton)newItem.GetComponent(typeof(spezialFeatureButton));
			spezialFeatureButton.feature = num;
			tooltipScript tooltipScript = (tooltipScript)newItem.AddComponent(typeof(tooltipScript));
			tooltipScript.c = mS_.tS_.hints_features[num];
		}
		num = 0;
		for (; num < mS_.anzFeatures; num++)
		{
			if (mS_.features_typ[num] != 1)
			{
				continue;
			}
			// Same item setup as the first pass, with bmpSprites[169] as the type icon.
			GameObject newItem2 = UnityEngine.Object.Instantiate(mS_.prefabsGUI[2]);
			newItem2.transform.SetParent(GUI_Spezialfeature_Objects[0].transform, false);
			((Image)newItem2.transform.FindChild("Image").GetComponent(typeof(Image))).sprite = mS_.spriteFeatures[num];
			((Image)newItem2.transform.FindChild("Image_Typ").GetComponent(typeof(Image))).sprite = mS_.bmpSprites[169];
			((Text)newItem2.transform.FindChild("Text").GetComponent(typeof(Text))).text = tS_.features[num];
			spezialFeatureButton spezialFeatureButton2 = (spezialFeatureButton)newItem2.GetComponent(typeof(spezialFeatureButton));
			spezialFeatureButton2.feature = num;
			tooltipScript tooltipScript2 = (tooltipScript)newItem2.AddComponent(typeof(tooltipScript));
			tooltipScript2.c = mS_.tS_.hints_features[num];
		}
		num = 0;
		for (; num < mS_.anzFeatures; num++)
		{
			if (mS_.features_typ[num] != 2)
			{
				continue;
			}
			// Same item setup again, with bmpSprites[195] as the type icon.
			GameObject newItem3 = UnityEngine.Object.Instantiate(mS_.prefabsGUI[2]);
			newItem3.transform.SetParent(GUI_Spezialfeature_Objects[0].transform, false);
			((Image)newItem3.transform.FindChild("Image").GetComponent(typeof(Image))).sprite = mS_.spriteFeatures[num];
			((Image)newItem3.transform.FindChild("Image_Typ").GetComponent(typeof(Image))).sprite = mS_.bmpSprites[195];
			((Text)newItem3.transform.FindChild("Text").GetComponent(typeof(Text))).text = tS_.features[num];
			spezialFeatureButton spezialFeatureButton3 = (spezialFeatureButton)newItem3.GetComponent(typeof(spezialFeatureButton));
			spezialFeatureButton3.feature = num;
			tooltipScript tooltipScript3 = (tooltipScript)newItem3.AddComponent(typeof(tooltipScript));
			tooltipScript3.c = mS_.tS_.hints_features[num];
		}
	}

	public virtual void GUI_Spezialfeature(string button)
	{
	}

	/// <summary>
	/// Clears the container and adds one button per genre index from 0 to anzGenres − 1, storing
	/// that index on spezialGenreButton and adding a tooltip with the genre's hint.
	/// </summary>
	public virtual void GUI_Spezialgenre_Init()
	{
		int num = 0;
		int num2 = GUI_Spezialgenre_Objects[0].transform.childCount;
		num = num2 - 1;
		for (; num >= 0; num--)
		{
			UnityEngine.Object.Destroy(GUI_Spezialgenre_Objects[0].transform.GetChild(num).gameObject);
		}
		num = 0;
		for (; num < mS_.anzGenres; num++)
		{
			GameObject newItem = UnityEngine.Object.Instantiate(mS_.prefabsGUI[3]);
			newItem.transform.SetParent(GUI_Spezialgenre_Objects[0].transform, false);
			((Image)newItem.transform.FindChild("Image").GetComponent(typeof(Image))).sprite = mS_.spriteGenres[num];
			((Text)newItem.transform.FindChild("Text").GetComponent(typeof(Text))).text = tS_.genres[num];
			spezialGenreButton spezialGenreButton = (spezialGenreButton)newItem.GetComponent(typeof(spezialGenreButton));
			spezialGenreButton.genre = num;
			tooltipScript tooltipScript = (tooltipScript)newItem.AddComponent(typeof(tooltipScript));
			tooltipScript.c = mS_.tS_.hints_genres[num];
		}
	}

	public virtual void GUI_Spezialgenre(string button)
	{
	}

	/// <summary>
	/// Copies the seven start-condition flags into their toggles in fixed index order.
	/// </summary>
	public virtual void GUI_Spielstart_Bedingungen_Init()
	{
		((Toggle)GUI_Spielstart_Bedingungen_Objects[0].GetComponent(typeof(Toggle))).isOn = mS_.beschleunigterStart;
		((Toggle)GUI_Spielstart_Bedingungen_Objects[1].GetComponent(typeof(Toggle))).isOn = mS_.platformZufall;
		((Toggle)GUI_Spielstart_Bedingungen_Objects[2].GetComponent(typeof(Toggle))).isOn = mS_.allesFreischalten;
		((Toggle)GUI_Spielstart_Bedingungen_Objects[3].GetComponent(typeof(Toggle))).isOn = mS_.tutorialDeaktivieren;
		((Toggle)GUI_Spielstart_Bedingungen_Objects[4].GetComponent(typeof(Toggle))).isOn = mS_.keinZufall;
		((Toggle)GUI_Spielstart_Bedingungen_Objects[5].GetComponent(typeof(Toggle))).isOn = mS_.randomGenreKombi;
		((Toggle)GUI_Spielstart_Bedingungen_Objects[6].GetComponent(typeof(Toggle))).isOn = mS_.randomKonzeptSettings;
	}

	public virtual void GUI_Spielstart_Bedingungen(string button)
	{
		switch (button)
		{
			case "OK":
			{
				// Returns to state 15, the same state "NEW_GAME" opens, and stores the toggles
				// back into mainScript; these flags go to mainScript only, not to PlayerPrefs.
				mS_.menuState = 15;
				mS_.beschleunigterStart = ((Toggle)GUI_Spielstart_Bedingungen_Objects[0].GetComponent(typeof(Toggle))).isOn;
				mS_.platformZufall = ((Toggle)GUI_Spielstart_Bedingungen_Objects[1].GetComponent(typeof(Toggle))).isOn;
				mS_.allesFreischalten = ((Toggle)GUI_Spielstart_Bedingungen_Objects[2].GetComponent(typeof(Toggle))).isOn;
				mS_.tutorialDeaktivieren = ((Toggle)GUI_Spielstart_Bedingungen_Objects[3].GetComponent(typeof(Toggle))).isOn;
				mS_.keinZufall = ((Toggle)GUI_Spielstart_Bedingungen_Objects[4].GetComponent(typeof(Toggle))).isOn;
				mS_.randomGenreKombi = ((Toggle)GUI_Spielstart_Bedingungen_Objects[5].GetComponent(typeof(Toggle))).isOn;
				mS_.randomKonzeptSettings = ((Toggle)GUI_Spielstart_Bedingungen_Objects[6].GetComponent(typeof(Toggle))).isOn;
				break;
			}
		}
	}

	/// <summary>
	/// Maps the four difficulty buttons to 0 to 3 and starts the loading coroutine on this
	/// component, so the coroutine runs only while this object is active.
	/// </summary>
	public virtual void GUI_Schwierigkeit(string button)
	{
		switch (button)
		{
			case "LEICHT":
			{
				StartCoroutine_Auto(mS_.lS_.LoadNewGame(0));
				break;
			}
			case "NORMAL":
			{
				StartCoroutine_Auto(mS_.lS_.LoadNewGame(1));
				break;
			}
			case "SCHWER":
			{
				StartCoroutine_Auto(mS_.lS_.LoadNewGame(2));
				break;
			}
			case "LEGEND":
			{
				StartCoroutine_Auto(mS_.lS_.LoadNewGame(3));
				break;
			}
		}
	}

	/// <summary>
	/// Sets the starting period: each button first resets all unlocks and research, then sets jahr,
	/// money and a growing share of research. "2000", for example, gives jahr 21, money 20, up to 9
	/// random themes, genres 0–8 and Sonstiges 0–3; an unknown string leaves the state unchanged.
	/// </summary>
	public virtual void GUI_Startjahr(string button)
	{
		int num = 0;
		string text = button;
		if (text == "1980")
		{
			// The reset must come first, so that choosing a second year after a first one does not
			// keep the first choice's unlocks and research.
			ResetStarteinstellungen();
			mS_.jahr = 1;
			mS_.money = 1L;
			// Random.Range with integers excludes the upper bound, so every index from 0 to
			// anzThemen − 1 can be drawn; repeated draws can hit the same theme, so fewer than
			// three themes may end up set.
			for (num = 0; num < 3; num++)
			{
				mS_.forschung_themen[UnityEngine.Random.Range(0, mS_.anzThemen)] = 1;
			}
			for (num = 0; num < 3; num++)
			{
				mS_.forschung_Genre[num] = 1;
			}
			mS_.forschung_Sonstiges[0] = 1;
			mS_.menuState = 49;
		}
		else if (text == "1990")
		{
			ResetStarteinstellungen();
			mS_.jahr = 11;
			mS_.money = 10L;
			// From this period on, the marketing room, the engine and subgenres start unlocked.
			mS_.freischaltungRoomMarketing = true;
			mS_.freischaltungEngine = true;
			mS_.freischaltungUntergenre = true;
			for (num = 0; num < 6; num++)
			{
				mS_.forschung_themen[UnityEngine.Random.Range(0, mS_.anzThemen)] = 1;
			}
			for (num = 0; num < 6; num++)
			{
				mS_.forschung_Genre[num] = 1;
			}
			mS_.forschung_Sonstiges[0] = 1;
			mS_.forschung_Sonstiges[1] = 1;
			mS_.forschung_Sonstiges[2] = 1;
			mS_.menuState = 49;
		}
		else if (text == "2000")
		{
			ResetStarteinstellungen();
			mS_.jahr = 21;
			mS_.money = 20L;
			mS_.freischaltungRoomMarketing = true;
			mS_.freischaltungEngine = true;
			mS_.freischaltungUntergenre = true;
			// The server room is unlocked only for "2000" and "2010".
			mS_.freischaltungRoomServerRaum = true;
			for (num = 0; num < 9; num++)
			{
				mS_.forschung_themen[UnityEngine.Random.Range(0, mS_.anzThemen)] = 1;
			}
			for (num = 0; num < 9; num++)
			{
				mS_.forschung_Genre[num] = 1;
			}
			mS_.forschung_Sonstiges[0] = 1;
			mS_.forschung_Sonstiges[1] = 1;
			mS_.forschung_Sonstiges[2] = 1;
			mS_.forschung_Sonstiges[3] = 1;
			mS_.menuState = 49;
		}
		else if (text == "2010")
		{
			ResetStarteinstellungen();
			mS_.jahr = 31;
			mS_.money = 30L;
			mS_.freischaltungRoomMarketing = true;
			mS_.freischaltungEngine = true;
			mS_.freischaltungUntergenre = true;
			mS_.freischaltungRoomServerRaum = true;
			for (num = 0; num < 12; num++)
			{
				mS_.forschung_themen[UnityEngine.Random.Range(0, mS_.anzThemen)] = 1;
			}
			for (num = 0; num < 12; num++)
			{
				mS_.forschung_Genre[num] = 1;
			}
			mS_.forschung_Sonstiges[0] = 1;
			mS_.forschung_Sonstiges[1] = 1;
			mS_.forschung_Sonstiges[2] = 1;
			mS_.forschung_Sonstiges[3] = 1;
			mS_.forschung_Sonstiges[4] = 1;
			mS_.menuState = 49;
		}
	}

	/// <summary>
	/// Clears the four unlock flags and sets every theme, genre and Sonstiges research entry up to
	/// its count back to 0.
	/// </summary>
	public virtual void ResetStarteinstellungen()
	{
		int num = 0;
		mS_.freischaltungRoomMarketing = false;
		mS_.freischaltungEngine = false;
		mS_.freischaltungUntergenre = false;
		mS_.freischaltungRoomServerRaum = false;
		for (num = 0; num < mS_.anzThemen; num++)
		{
			mS_.forschung_themen[num] = 0;
		}
		for (num = 0; num < mS_.anzGenres; num++)
		{
			mS_.forschung_Genre[num] = 0;
		}
		for (num = 0; num < mS_.anzSonstiges; num++)
		{
			mS_.forschung_Sonstiges[num] = 0;
		}
	}

	/// <summary>
	/// Each speed button stores its game speed (0.05, 0.1, 0.15 or 0.2) and moves on to state 317;
	/// an unknown string changes nothing.
	/// </summary>
	public virtual void GUI_Speed(string button)
	{
		switch (button)
		{
			case "LANGSAM":
			{
				mS_.spielgeschwindigkeit = 0.05f;
				mS_.menuState = 317;
				break;
			}
			case "NORMAL":
			{
				mS_.spielgeschwindigkeit = 0.1f;
				mS_.menuState = 317;
				break;
			}
			case "SCHNELL":
			{
				mS_.spielgeschwindigkeit = 0.15f;
				mS_.menuState = 317;
				break;
			}
			case "SEHR_SCHNELL":
			{
				mS_.spielgeschwindigkeit = 0.2f;
				mS_.menuState = 317;
				break;
			}
		}
	}

	/// <summary>
	/// Destroys every child of the given object, working from the last index down; the children are
	/// removed at the end of the frame, so childCount still counts them until then.
	/// </summary>
	public virtual void RemoveAllChilds(GameObject go)
	{
		int num = 0;
		int num2 = go.transform.childCount;
		num = num2 - 1;
		for (; num >= 0; num--)
		{
			UnityEngine.Object.Destroy(go.transform.GetChild(num).gameObject);
		}
	}

	/// <summary>
	/// Adds one logo button for each non-null sprite in spriteFirmenLogo.
	/// </summary>
	public virtual void GUI_Logo_Init()
	{
		RemoveAllChilds(logoContenPanel);
		for (int i = 0; i < Extensions.get_length((System.Array)mS_.spriteFirmenLogo); i++)
		{
			// An empty slot is skipped, but the loop index is kept as the logo number, so
			// logoButton values follow the sprite array even with gaps; empty slots 2 and 3 give
			// buttons for 0, 1, 4 and so on.
			if (!mS_.spriteFirmenLogo[i])
			{
				continue;
			}
			GameObject newItem = UnityEngine.Object.Instantiate(mS_.prefabsGUI[1]);
			newItem.transform.SetParent(logoContenPanel.transform, false);
			((Image)newItem.transform.FindChild("Image").GetComponent(typeof(Image))).sprite = mS_.spriteFirmenLogo[i];
			logoButton logoButton = (logoButton)newItem.GetComponent(typeof(logoButton));
			logoButton.firmenLogo = i;
		}
	}

	/// <summary>
	/// "CANCEL" clears the list and goes back to 15 in "sceneMain" or to 117 in any other scene.
	/// </summary>
	public virtual void GUI_Logo(string button)
	{
		switch (button)
		{
			case "CANCEL":
			{
				RemoveAllChilds(logoContenPanel);
				if (SceneManager.GetActiveScene().name == "sceneMain")
				{
					mS_.menuState = 15;
				}
				else
				{
					mS_.menuState = 117;
				}
				break;
			}
		}
	}

	public virtual void GUI_Spielstart_Firmenstandort(string button)
	{
	}

	/// <summary>
	/// Copies the four sound flags and five volume levels into their controls; element 8
	/// (birdDisabled) comes after the sliders.
	/// </summary>
	public virtual void GUI_Options_Sound_Init()
	{
		((Toggle)GUI_Options_Sound_Objects[0].GetComponent(typeof(Toggle))).isOn = mS_.musicDisabled;
		((Toggle)GUI_Options_Sound_Objects[1].GetComponent(typeof(Toggle))).isOn = mS_.telefonDisabled;
		((Toggle)GUI_Options_Sound_Objects[2].GetComponent(typeof(Toggle))).isOn = mS_.devPointDisabled;
		((Slider)GUI_Options_Sound_Objects[3].GetComponent(typeof(Slider))).value = mS_.volume;
		((Slider)GUI_Options_Sound_Objects[4].GetComponent(typeof(Slider))).value = mS_.volumeMusic;
		((Slider)GUI_Options_Sound_Objects[5].GetComponent(typeof(Slider))).value = mS_.volumeSounds;
		((Slider)GUI_Options_Sound_Objects[6].GetComponent(typeof(Slider))).value = mS_.volumeObjects;
		((Slider)GUI_Options_Sound_Objects[7].GetComponent(typeof(Slider))).value = mS_.volumeAmbience;
		((Toggle)GUI_Options_Sound_Objects[8].GetComponent(typeof(Toggle))).isOn = mS_.birdDisabled;
	}

	/// <summary>
	/// Stores the controls back into mainScript, sets the master AudioListener volume from the
	/// overall volume right away, and then saves.
	/// </summary>
	public virtual void GUI_Options_Sound(string button)
	{
		switch (button)
		{
			case "OK":
			{
				mS_.musicDisabled = ((Toggle)GUI_Options_Sound_Objects[0].GetComponent(typeof(Toggle))).isOn;
				mS_.telefonDisabled = ((Toggle)GUI_Options_Sound_Objects[1].GetComponent(typeof(Toggle))).isOn;
				mS_.devPointDisabled = ((Toggle)GUI_Options_Sound_Objects[2].GetComponent(typeof(Toggle))).isOn;
				mS_.volume = ((Slider)GUI_Options_Sound_Objects[3].GetComponent(typeof(Slider))).value;
				mS_.volumeMusic = ((Slider)GUI_Options_Sound_Objects[4].GetComponent(typeof(Slider))).value;
				mS_.volumeSounds = ((Slider)GUI_Options_Sound_Objects[5].GetComponent(typeof(Slider))).value;
				mS_.volumeObjects = ((Slider)GUI_Options_Sound_Objects[6].GetComponent(typeof(Slider))).value;
				mS_.volumeAmbience = ((Slider)GUI_Options_Sound_Objects[7].GetComponent(typeof(Slider))).value;
				mS_.birdDisabled = ((Toggle)GUI_Options_Sound_Objects[8].GetComponent(typeof(Toggle))).isOn;
				AudioListener.volume = mS_.volume;
				SaveOptions();
				break;
			}
		}
	}

	public virtual void GUI_LoadingScreen(string button)
	{
	}

	/// <summary>
	/// Sets Unity's quality level and the camera rendering path at once and saves the stored code
	/// straight to PlayerPrefs; the two lowest settings use VertexLit and the other two Forward. An
	/// object named "Camera" with a Camera component must exist.
	/// </summary>
	public virtual void GUI_Options_Quality(string button)
	{
		switch (button)
		{
			case "VERY_LOW":
			{
				QualitySettings.SetQualityLevel(0, true);
				// The stored code differs from the level, with 3 for level 0 and 0, 1, 2 for
				// levels 1, 2, 3; GUI_Options_Grafik uses this code to pick the quality label.
				mS_.quality = 3;
				PlayerPrefs.SetInt("quality", mS_.quality);
				GameObject.Find("Camera").GetComponent<Camera>().renderingPath = RenderingPath.VertexLit;
				break;
			}
			case "LOW":
			{
				QualitySettings.SetQualityLevel(1, true);
				mS_.quality = 0;
				PlayerPrefs.SetInt("quality", mS_.quality);
				GameObject.Find("Camera").GetComponent<Camera>().renderingPath = RenderingPath.VertexLit;
				break;
			}
			case "MID":
			{
				QualitySettings.SetQualityLevel(2, true);
				mS_.quality = 1;
				PlayerPrefs.SetInt("quality", mS_.quality);
				GameObject.Find("Camera").GetComponent<Camera>().renderingPath = RenderingPath.Forward;
				break;
			}
			case "HIGH":
			{
				QualitySettings.SetQualityLevel(3, true);
				mS_.quality = 2;
				PlayerPrefs.SetInt("quality", mS_.quality);
				GameObject.Find("Camera").GetComponent<Camera>().renderingPath = RenderingPath.Forward;
				break;
			}
		}
	}

	/// <summary>
	/// Ends every options "OK" path: it returns to the options hub, writes floats and the GUI size
	/// as they are and each bool flag as 0 or 1 under its own key, then applies the background,
	/// post-processing, vsync, resolution list and object animations to the running scene. The
	/// fullscreen flag is only stored here.
	/// </summary>
	public virtual void SaveOptions()
	{
		// State 209 is the options hub that "OPTIONS" in GUI_Startscreen opens, so every
		// sub-screen's "OK" leads back there.
		mS_.menuState = 209;
		PlayerPrefs.SetFloat("volume", mS_.volume);
		PlayerPrefs.SetFloat("volumeMusic", mS_.volumeMusic);
		PlayerPrefs.SetFloat("volumeObjects", mS_.volumeObjects);
		PlayerPrefs.SetFloat("volumeSounds", mS_.volumeSounds);
		PlayerPrefs.SetFloat("volumeAmbience", mS_.volumeAmbience);
		PlayerPrefs.SetFloat("scrollSpeed", mS_.scrollSpeed);
		PlayerPrefs.SetFloat("messageTime", mS_.messageTime);
		PlayerPrefs.SetInt("guiSize", mS_.guiSize);
		// Each flag is written by a pair of tests, one for false and one for true, so exactly one
		// of 0 or 1 is stored per key.
		if (!mS_.fullscreen)
		{
			PlayerPrefs.SetInt("fullscreen", 0);
		}
		if (mS_.fullscreen == true)
		{
			PlayerPrefs.SetInt("fullscreen", 1);
		}
		if (!mS_.musicDisabled)
		{
			PlayerPrefs.SetInt("musicDisabled", 0);
		}
		if (mS_.musicDisabled == true)
		{
			PlayerPrefs.SetInt("musicDisabled", 1);
		}
		if (!mS_.telefonDisabled)
		{
			PlayerPrefs.SetInt("telefonDisabled", 0);
		}
		if (mS_.telefonDisabled == true)
		{
			PlayerPrefs.SetInt("telefonDisabled", 1);
		}
		if (!mS_.birdDisabled)
		{
			PlayerPrefs.SetInt("birdDisabled", 0);
		}
		if (mS_.birdDisabled == true)
		{
			PlayerPrefs.SetInt("birdDisabled", 1);
		}
		if (!mS_.devPointDisabled)
		{
			PlayerPrefs.SetInt("devPointDisabled", 0);
		}
		if (mS_.devPointDisabled == true)
		{
			PlayerPrefs.SetInt("devPointDisabled", 1);
		}
		if (!mS_.background)
		{
			PlayerPrefs.SetInt("background", 0);
		}
		if (mS_.background == true)
		{
			PlayerPrefs.SetInt("background", 1);
		}
		if (!mS_.windowAnim)
		{
			PlayerPrefs.SetInt("windowAnim", 0);
		}
		if (mS_.windowAnim == true)
		{
			PlayerPrefs.SetInt("windowAnim", 1);
		}
		if (!mS_.vsync)
		{
			PlayerPrefs.SetInt("vsync", 0);
		}
		if (mS_.vsync == true)
		{
			PlayerPrefs.SetInt("vsync", 1);
		}
		if (!mS_.disableRain)
		{
			PlayerPrefs.SetInt("disableRain", 0);
		}
		if (mS_.disableRain == true)
		{
			PlayerPrefs.SetInt("disableRain", 1);
		}
		if (!mS_.disableObjectAnimation)
		{
			PlayerPrefs.SetInt("disableObjectAnimation", 0);
		}
		if (mS_.disableObjectAnimation == true)
		{
			PlayerPrefs.SetInt("disableObjectAnimation", 1);
		}
		if (!mS_.releaseMessages)
		{
			PlayerPrefs.SetInt("releaseMessages", 0);
		}
		if (mS_.releaseMessages == true)
		{
			PlayerPrefs.SetInt("releaseMessages", 1);
		}
		if (!mS_.plattformMessages)
		{
			PlayerPrefs.SetInt("plattformMessages", 0);
		}
		if (mS_.plattformMessages == true)
		{
			PlayerPrefs.SetInt("plattformMessages", 1);
		}
		if (!mS_.researchMessages)
		{
			PlayerPrefs.SetInt("researchMessages", 0);
		}
		if (mS_.researchMessages == true)
		{
			PlayerPrefs.SetInt("researchMessages", 1);
		}
		if (!mS_.copyprotectMessages)
		{
			PlayerPrefs.SetInt("copyprotectMessages", 0);
		}
		if (mS_.copyprotectMessages == true)
		{
			PlayerPrefs.SetInt("copyprotectMessages", 1);
		}
		if (!mS_.engineMessages)
		{
			PlayerPrefs.SetInt("engineMessages", 0);
		}
		if (mS_.engineMessages == true)
		{
			PlayerPrefs.SetInt("engineMessages", 1);
		}
		if (!mS_.madGamesAwards)
		{
			PlayerPrefs.SetInt("madGamesAwards", 0);
		}
		if (mS_.madGamesAwards == true)
		{
			PlayerPrefs.SetInt("madGamesAwards", 1);
		}
		if (!mS_.madGamesConvention)
		{
			PlayerPrefs.SetInt("madGamesConvention", 0);
		}
		if (mS_.madGamesConvention == true)
		{
			PlayerPrefs.SetInt("madGamesConvention", 1);
		}
		if (!mS_.mitarbeiterSprechblasen)
		{
			PlayerPrefs.SetInt("mitarbeiterSprechblasen", 0);
		}
		if (mS_.mitarbeiterSprechblasen == true)
		{
			PlayerPrefs.SetInt("mitarbeiterSprechblasen", 1);
		}
		if (!mS_.beraterHinweise)
		{
			PlayerPrefs.SetInt("beraterHinweise", 0);
		}
		if (mS_.beraterHinweise == true)
		{
			PlayerPrefs.SetInt("beraterHinweise", 1);
		}
		if (!mS_.xpVerbergen)
		{
			PlayerPrefs.SetInt("xpVerbergen", 0);
		}
		if (mS_.xpVerbergen == true)
		{
			PlayerPrefs.SetInt("xpVerbergen", 1);
		}
		if (!mS_.autoRemove)
		{
			PlayerPrefs.SetInt("autoRemove", 0);
		}
		if (mS_.autoRemove == true)
		{
			PlayerPrefs.SetInt("autoRemove", 1);
		}
		if (!mS_.engineUmsatzbeteiligung)
		{
			PlayerPrefs.SetInt("engineUmsatzbeteiligung", 0);
		}
		if (mS_.engineUmsatzbeteiligung == true)
		{
			PlayerPrefs.SetInt("engineUmsatzbeteiligung", 1);
		}
		if (!mS_.mitarbeiterIcons)
		{
			PlayerPrefs.SetInt("mitarbeiterIcons", 0);
		}
		if (mS_.mitarbeiterIcons == true)
		{
			PlayerPrefs.SetInt("mitarbeiterIcons", 1);
		}
		if (!mS_.workDoneIcons)
		{
			PlayerPrefs.SetInt("workDoneIcons", 0);
		}
		if (mS_.workDoneIcons == true)
		{
			PlayerPrefs.SetInt("workDoneIcons", 1);
		}
		if (!mS_.disableFlyingMoney)
		{
			PlayerPrefs.SetInt("disableFlyingMoney", 0);
		}
		if (mS_.disableFlyingMoney == true)
		{
			PlayerPrefs.SetInt("disableFlyingMoney", 1);
		}
		if (!mS_.postProcess)
		{
			PlayerPrefs.SetInt("postProcess", 0);
		}
		if (mS_.postProcess == true)
		{
			PlayerPrefs.SetInt("postProcess", 1);
		}
		// Looks up the scene object "Background_MGT"; its renderer is turned off while
		// mS_.background is true and on otherwise, and a scene without that object skips this
		// step.
		GameObject backgroundGo = GameObject.Find("Background_MGT");
		if ((bool)backgroundGo && mS_.background == true)
		{
			backgroundGo.GetComponent<Renderer>().enabled = false;
		}
		if ((bool)backgroundGo && !mS_.background)
		{
			backgroundGo.GetComponent<Renderer>().enabled = true;
		}
		mS_.SetPostProcess();
		if (!mS_.vsync)
		{
			QualitySettings.vSyncCount = 1;
		}
		if (mS_.vsync == true)
		{
			QualitySettings.vSyncCount = 0;
		}
		// Drops any resolution buttons left over from the resolution screen, since that screen is
		// closed when the options are saved.
		RemoveResolutionButtons();
		// Pushes the saved animation setting to every placed object immediately instead of waiting
		// for a reload.
		SetAnimationsForObjects(mS_.disableObjectAnimation);
	}

	/// <summary>
	/// Stops or restarts the animated parts of each object in lS_.gosObjects: Animation components,
	/// rotateScript and tvScript through their deaktiviert flag, and ParticleEmitter through emit.
	/// It runs only when lS_ is set.
	/// </summary>
	public virtual void SetAnimationsForObjects(bool disable)
	{
		if ((bool)mS_.lS_)
		{
			GameObject[] gosObjects = mS_.lS_.gosObjects;
			foreach (GameObject gosObject in gosObjects)
			{
				// GetComponentsInChildren without an argument leaves out inactive children, so
				// those keep their state until they are switched on and this runs again.
				Component[] componentsInChildren = gosObject.GetComponentsInChildren<Animation>();
				int num = 0;
				Component[] array = componentsInChildren;
				int length;
				for (length = ((System.Array)array).Length; num < length; num++)
				{
					if (disable == true)
					{
						((Animation)array[num]).Stop();
					}
					else
					{
						((Animation)array[num]).Play();
					}
				}
				// Sets the deaktiviert flag on each rotateScript and leaves acting on it to that
				// script.
				Component[] componentsInChildren2 = gosObject.GetComponentsInChildren<rotateScript>();
				int num2 = 0;
				Component[] array2 = componentsInChildren2;
				int length2;
				for (length2 = ((System.Array)array2).Length; num2 < length2; num2++)
				{
					if (disable == true)
					{
						((rotateScript)array2[num2]).deaktiviert = true;
					}
					else
					{
						((rotateScript)array2[num2]).deaktiviert = false;
					}
				}
				// Turns emission off or on; particles already emitted are left to finish.
				Component[] componentsInChildren3 = gosObject.GetComponentsInChildren<ParticleEmitter>();
				int num3 = 0;
				Component[] array3 = componentsInChildren3;
				int length3;
				for (length3 = ((System.Array)array3).Length; num3 < length3; num3++)
				{
					if (disable == true)
					{
						((ParticleEmitter)array3[num3]).emit = false;
					}
					else
					{
						((ParticleEmitter)array3[num3]).emit = true;
					}
				}
				Component[] componentsInChildren4 = gosObject.GetComponentsInChildren<tvScript>();
				int num4 = 0;
				Component[] array4 = componentsInChildren4;
				int length4;
				for (length4 = ((System.Array)array4).Length; num4 < length4; num4++)
				{
					if (disable == true)
					{
						((tvScript)array4[num4]).deaktiviert = true;
					}
					else
					{
						((tvScript)array4[num4]).deaktiviert = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// Single-object form of SetAnimationsForObjects with the same four component kinds; it still
	/// requires lS_ to be set, although it only touches the given object.
	/// </summary>
	public virtual void SetAnimationsForObject(bool disable, GameObject go)
	{
		if ((bool)mS_.lS_)
		{
			Component[] componentsInChildren = go.GetComponentsInChildren<Animation>();
			int num = 0;
			Component[] array = componentsInChildren;
			int length;
			for (length = ((System.Array)array).Length; num < length; num++)
			{
				if (disable == true)
				{
					((Animation)array[num]).Stop();
				}
				else
				{
					((Animation)array[num]).Play();
				}
			}
			Component[] componentsInChildren2 = go.GetComponentsInChildren<rotateScript>();
			int num2 = 0;
			Component[] array2 = componentsInChildren2;
			int length2;
			for (length2 = ((System.Array)array2).Length; num2 < length2; num2++)
			{
				if (disable == true)
				{
					((rotateScript)array2[num2]).deaktiviert = true;
				}
				else
				{
					((rotateScript)array2[num2]).deaktiviert = false;
				}
			}
			Component[] componentsInChildren3 = go.GetComponentsInChildren<ParticleEmitter>();
			int num3 = 0;
			Component[] array3 = componentsInChildren3;
			int length3;
			for (length3 = ((System.Array)array3).Length; num3 < length3; num3++)
			{
				if (disable == true)
				{
					((ParticleEmitter)array3[num3]).emit = false;
				}
				else
				{
					((ParticleEmitter)array3[num3]).emit = true;
				}
			}
			Component[] componentsInChildren4 = go.GetComponentsInChildren<tvScript>();
			int num4 = 0;
			Component[] array4 = componentsInChildren4;
			for (int i = ((System.Array)array4).Length; num4 < i; num4++)
			{
				if (disable == true)
				{
					((tvScript)array4[num4]).deaktiviert = true;
				}
				else
				{
					((tvScript)array4[num4]).deaktiviert = false;
				}
			}
		}
	}

	/// <summary>
	/// Empties the resolution list in reverse child order; CreateResolutions and SaveOptions both
	/// call it.
	/// </summary>
	public virtual void RemoveResolutionButtons()
	{
		int num = 0;
		int num2 = resolutionContentPanel.transform.childCount;
		num = num2 - 1;
		for (; num >= 0; num--)
		{
			UnityEngine.Object.Destroy(resolutionContentPanel.transform.GetChild(num).gameObject);
		}
	}

	/// <summary>
	/// One handler for many message dialogs: the current menu state picks the message text, and
	/// "OK" maps that state to the screen to return to. States missing from the first switch leave
	/// the old text in place.
	/// </summary>
	public virtual void GUI_Error(string button)
	{
		// Several states share a message, for example 128, 129, 130, 199, 327 and 335 all use text
		// index 337, and 96 and 301 both use 279.
		switch (mS_.menuState)
		{
			case 86:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[256];
				break;
			}
			case 93:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[276];
				break;
			}
			case 94:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[277];
				break;
			}
			case 95:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[278];
				break;
			}
			case 96:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[279];
				break;
			}
			case 97:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[280];
				break;
			}
			case 98:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[281];
				break;
			}
			case 128:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[337];
				break;
			}
			case 129:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[337];
				break;
			}
			case 130:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[337];
				break;
			}
			case 132:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[340];
				break;
			}
			case 137:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[354];
				break;
			}
			case 172:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[433];
				break;
			}
			case 175:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[441];
				break;
			}
			case 197:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[503];
				break;
			}
			case 198:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[504];
				break;
			}
			case 199:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[337];
				break;
			}
			case 204:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[516];
				break;
			}
			case 255:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[549];
				break;
			}
			case 256:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[552];
				break;
			}
			case 341:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[553];
				break;
			}
			case 268:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[577];
				break;
			}
			case 272:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[586];
				break;
			}
			case 284:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[602];
				break;
			}
			case 301:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[279];
				break;
			}
			case 305:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[657];
				break;
			}
			case 306:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[658];
				break;
			}
			case 308:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[664];
				break;
			}
			case 309:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[665];
				break;
			}
			case 316:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[683];
				break;
			}
			case 327:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[337];
				break;
			}
			case 335:
			{
				((Text)GUI_Error_Objects[0].GetComponent(typeof(Text))).text = tS_.text[337];
				break;
			}
		}
		switch (button)
		{
			case "OK":
			{
				// These are separate if tests, not else-if, so a state set by one test is checked
				// again by the ones after it. None of the fixed targets is tested later, so only a
				// menuStateOld equal to a state tested further down could be remapped a second
				// time in the same call.
				if (mS_.menuState == 86)
				{
					mS_.menuState = 81;
				}
				if (mS_.menuState == 93)
				{
					mS_.menuState = 3;
				}
				if (mS_.menuState == 94)
				{
					mS_.menuState = 3;
				}
				if (mS_.menuState == 95)
				{
					mS_.menuState = 3;
				}
				if (mS_.menuState == 96)
				{
					mS_.menuState = 8;
				}
				if (mS_.menuState == 97)
				{
					mS_.menuState = 13;
				}
				if (mS_.menuState == 98)
				{
					mS_.menuState = 13;
				}
				if (mS_.menuState == 128)
				{
					mS_.menuState = 8;
				}
				if (mS_.menuState == 129)
				{
					mS_.menuState = 11;
				}
				if (mS_.menuState == 130)
				{
					mS_.menuState = 12;
				}
				if (mS_.menuState == 132)
				{
					mS_.menuState = 34;
				}
				if (mS_.menuState == 137)
				{
					mS_.menuState = 61;
				}
				if (mS_.menuState == 172)
				{
					mS_.menuState = 170;
				}
				if (mS_.menuState == 175)
				{
					mS_.menuState = 120;
				}
				if (mS_.menuState == 197)
				{
					mS_.menuState = 0;
				}
				if (mS_.menuState == 198)
				{
					mS_.menuState = 0;
				}
				if (mS_.menuState == 199)
				{
					mS_.menuState = 0;
				}
				if (mS_.menuState == 204)
				{
					mS_.menuState = 114;
				}
				if (mS_.menuState == 255)
				{
					mS_.menuState = 253;
				}
				// States 256 and 341 go back to whatever menuStateOld was set to before the dialog
				// opened.
				if (mS_.menuState == 256)
				{
					mS_.menuState = menuStateOld;
				}
				if (mS_.menuState == 341)
				{
					mS_.menuState = menuStateOld;
				}
				if (mS_.menuState == 268)
				{
					mS_.menuState = 262;
				}
				if (mS_.menuState == 272)
				{
					mS_.menuState = 0;
				}
				if (mS_.menuState == 284)
				{
					mS_.menuState = 3;
				}
				if (mS_.menuState == 301)
				{
					mS_.menuState = 299;
				}
				if (mS_.menuState == 305)
				{
					mS_.menuState = 219;
				}
				if (mS_.menuState == 306)
				{
					mS_.menuState = 219;
				}
				if (mS_.menuState == 308)
				{
					mS_.menuState = 3;
				}
				if (mS_.menuState == 309)
				{
					mS_.menuState = 34;
				}
				if (mS_.menuState == 316)
				{
					mS_.menuState = 0;
				}
				if (mS_.menuState == 327)
				{
					mS_.menuState = 7;
				}
				if (mS_.menuState == 335)
				{
					mS_.menuState = 299;
				}
				break;
			}
		}
	}

	/// <summary>
	/// Rebuilds the resolution list from mS_.resolutions, which the "OPTIONS" button fills; while
	/// it is null the list stays empty after the old buttons are removed.
	/// </summary>
	public virtual void CreateResolutions()
	{
		GameObject newItem = null;
		RemoveResolutionButtons();
		if (mS_.resolutions != null)
		{
			Resolution[] resolutions = mS_.resolutions;
			foreach (Resolution resolution in resolutions)
			{
				// Resolutions lower than 600 pixels are left out of the list.
				if (resolution.height < 600)
				{
					continue;
				}
				// Each button is labelled "width x height" and stores its size on
				// resolutionButton.
				newItem = UnityEngine.Object.Instantiate(mS_.prefabsGUI[0]);
				newItem.transform.SetParent(resolutionContentPanel.transform, false);
				((Text)newItem.transform.FindChild("Text_Res").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(resolution.width.ToString(), " x "), resolution.height.ToString());
				// The entry that matches the current window gets a red normal colour and arrow
				// marks, so 1920 x 1080 shows as ">1920 x 1080<".
				if (Screen.height == resolution.height && Screen.width == resolution.width)
				{
					Color red = Color.red;
					UnityEngine.UI.ColorBlock colors = ((Button)newItem.GetComponent(typeof(Button))).colors;
					colors.normalColor = red;
					((Button)newItem.GetComponent(typeof(Button))).colors = colors;
					((Text)newItem.transform.FindChild("Text_Res").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(">", resolution.width.ToString()), " x "), resolution.height.ToString()), "<");
				}
				resolutionButton resolutionButton = (resolutionButton)newItem.GetComponent(typeof(resolutionButton));
				resolutionButton.height = resolution.height;
				resolutionButton.width = resolution.width;
			}
		}
	}

	public startmenuScript()
	{
	}

	public virtual void Main()
	{
	}
}
