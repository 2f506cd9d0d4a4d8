/*
 * Builds the research menus for five categories: misc upgrades, features, genres, console parts
 * and themes. Each category has a counter, an Init method and a button handler. The counter
 * returns how many entries can be researched now. Init clears the category's container and fills
 * it with one prefabsGUI[43] item per entry that is unresearched and not already being researched.
 * The handler clears the list again on CANCEL. All state is read from the mainScript and
 * textScript components on the "Main" object, and running research is found by scanning objects
 * tagged "Forschung". CreateTextArray must run before GUI_ForschungSonstiges_Init, because that
 * list takes its labels from fText.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine.UI;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class forschungScript : MonoBehaviour
{
	/// <summary>
	/// Main game state: research progress arrays, costs, sprites, unlock flags and helper scripts.
	/// Set in Start, or lazily in CreateTextArray.
	/// </summary>
	private mainScript mS_;

	/// <summary>
	/// Text tables for names and tooltips, found on the same "Main" object as mS_.
	/// </summary>
	private textScript tS_;

	private int buffer_scroll1;

	private int buffer_scroll2;

	private int buffer_scroll3;

	private int buffer_scroll4;

	private Vector2 scroll;

	public GameObject prefabAktiveForschung;

	/// <summary>
	/// Labels for the misc research entries, indexed like mS_.forschung_Sonstiges. Stays null until
	/// CreateTextArray runs.
	/// </summary>
	[HideInInspector]
	public string[] fText;

	/// <summary>
	/// Element 0 of each GUI_*_Objects array is the list container that items are parented to and
	/// cleared from.
	/// </summary>
	public GameObject[] GUI_ForschungSonstiges_Objects;

	public GameObject[] GUI_ForschungFeatures_Objects;

	public GameObject[] GUI_ForschungGenres_Objects;

	public GameObject[] GUI_ForschungKonsole_Objects;

	public GameObject[] GUI_ForschungThemen_Objects;

	public virtual void Start()
	{
		// Both components are taken from the one object named "Main".
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
	}

	public virtual void CreateTextArray()
	{
		// These lazy lookups let CreateTextArray work even if it is called before Start has run.
		if (!mS_) mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		if (!tS_) tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		// The array length is mS_.anzSonstiges, but only indices 0 to 28 are assigned below. The
		// count must be at least 29, or the assignments throw IndexOutOfRangeException. Any slots
		// past 28 stay null.
		fText = new string[mS_.anzSonstiges];
		// Layout: 0-4 take gameSize, 5-10 impGameplay, 11-16 impGrafik, 17-22 impSound and 23-28
		// impMotion. These blocks match the index ranges that the lock checks test against the
		// room unlock flags.
		fText[0] = tS_.gameSize[0];
		fText[1] = tS_.gameSize[1];
		fText[2] = tS_.gameSize[2];
		fText[3] = tS_.gameSize[3];
		fText[4] = tS_.gameSize[4];
		fText[5] = tS_.impGameplay[0];
		fText[6] = tS_.impGameplay[1];
		fText[7] = tS_.impGameplay[2];
		fText[8] = tS_.impGameplay[3];
		fText[9] = tS_.impGameplay[4];
		fText[10] = tS_.impGameplay[5];
		fText[11] = tS_.impGrafik[0];
		fText[12] = tS_.impGrafik[1];
		fText[13] = tS_.impGrafik[2];
		fText[14] = tS_.impGrafik[3];
		fText[15] = tS_.impGrafik[4];
		fText[16] = tS_.impGrafik[5];
		fText[17] = tS_.impSound[0];
		fText[18] = tS_.impSound[1];
		fText[19] = tS_.impSound[2];
		fText[20] = tS_.impSound[3];
		fText[21] = tS_.impSound[4];
		fText[22] = tS_.impSound[5];
		fText[23] = tS_.impMotion[0];
		fText[24] = tS_.impMotion[1];
		fText[25] = tS_.impMotion[2];
		fText[26] = tS_.impMotion[3];
		fText[27] = tS_.impMotion[4];
		fText[28] = tS_.impMotion[5];
	}

	/// <summary>
	/// Returns true if any object tagged "Forschung" has an aktiveForschungScript whose typ and
	/// slot equal the arguments. In this file typ 0 means features, 1 genres, 2 themes, 3 misc and
	/// 4 console parts. The Boo runtime equality compares the boxed values, so a boxed int 3
	/// matches a typ of 3. The scene is scanned again on every call, and the Init methods call this
	/// once or more per entry.
	/// </summary>
	public virtual bool Exist_AktivForschung(object typ, object slot)
	{
		GameObject[] gameObjects = null;
		gameObjects = GameObject.FindGameObjectsWithTag("Forschung");
		GameObject[] forschungObjects = gameObjects;
		GameObject ua;
		aktiveForschungScript afS;
		for (int i = 0; i < forschungObjects.Length; i++)
		{
			ua = forschungObjects[i];
			afS = (aktiveForschungScript)ua.GetComponent(typeof(aktiveForschungScript));
			// Tagged objects without the component fail the afS check and are skipped. The first
			// match ends the scan.
			if (afS && RuntimeServices.EqualityOperator(afS.typ, typ) && RuntimeServices.EqualityOperator(afS.slot, slot)) return true;
		}
		return false;
	}

	/// <summary>
	/// Applies the same unlock rules as SetSchlossOnlyCheck, which is described below, and returns
	/// true when misc entry i is available. It has no effect on any GUI object.
	/// </summary>
	public virtual bool SetSchlossOnyCheck(int i)
	{
		if (i == 1 && mS_.forschung_Sonstiges[0] <= 0) return false;
		else if (i == 2 && mS_.forschung_Sonstiges[1] <= 0) return false;
		else if (i == 3 && mS_.forschung_Sonstiges[2] <= 0) return false;
		else if (i == 4 && mS_.forschung_Sonstiges[3] <= 0) return false;
		else if (i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 10)
		{
			if (!mS_.freischaltungRoomAlphaTesting)
			{
				return false;
			}
		}
		else if (i == 11 || i == 12 || i == 13 || i == 14 || i == 15 || i == 16)
		{
			if (!mS_.freischaltungRoomGrafik)
			{
				return false;
			}
		}
		else if (i == 17 || i == 18 || i == 19 || i == 20 || i == 21 || i == 22)
		{
			if (!mS_.freischaltungRoomSound)
			{
				return false;
			}
		}
		else if (i == 23 || i == 24 || i == 25 || i == 26 || i == 27 || i == 28)
		{
			if (!mS_.freischaltungRoomMotionCapturing)
			{
				return false;
			}
		}
		if (i == 25 && mS_.forschung_Sonstiges[23] <= 0) return false;
		else if (i == 26 && mS_.forschung_Sonstiges[24] <= 0) return false;
		else if (i == 27 && mS_.forschung_Sonstiges[25] <= 0) return false;
		else if (i == 28 && mS_.forschung_Sonstiges[26] <= 0) return false;
		return true;
	}

	/// <summary>
	/// Uses the unlock rules of SetSchlossOnlyCheck and also updates the item's lock image. A
	/// locked item gets its Image_Schloss child activated and the method returns false. An unlocked
	/// item has that child destroyed and the method returns true.
	/// </summary>
	public virtual bool SetSchloss(GameObject go, int i)
	{
		// The item prefab is expected to contain a child named Image_Schloss.
		GameObject schloss = go.transform.FindChild("Image_Schloss").gameObject;
		if (!schloss) return false;
		// Entries 1 to 4 form a chain: each needs the previous entry, i-1, to have progress above
		// zero.
		if (i == 1 && mS_.forschung_Sonstiges[0] <= 0) { schloss.SetActive(true); return false; }
		else if (i == 2 && mS_.forschung_Sonstiges[1] <= 0) { schloss.SetActive(true); return false; }
		else if (i == 3 && mS_.forschung_Sonstiges[2] <= 0) { schloss.SetActive(true); return false; }
		else if (i == 4 && mS_.forschung_Sonstiges[3] <= 0) { schloss.SetActive(true); return false; }
		else if (i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 10)
		{
			if (!mS_.freischaltungRoomAlphaTesting)
			{
				schloss.SetActive(true);
				return false;
			}
		}
		else if (i == 11 || i == 12 || i == 13 || i == 14 || i == 15 || i == 16)
		{
			if (!mS_.freischaltungRoomGrafik)
			{
				schloss.SetActive(true);
				return false;
			}
		}
		else if (i == 17 || i == 18 || i == 19 || i == 20 || i == 21 || i == 22)
		{
			if (!mS_.freischaltungRoomSound)
			{
				schloss.SetActive(true);
				return false;
			}
		}
		else if (i == 23 || i == 24 || i == 25 || i == 26 || i == 27 || i == 28)
		{
			if (!mS_.freischaltungRoomMotionCapturing)
			{
				schloss.SetActive(true);
				return false;
			}
		}
		// Reached only when the room check above has passed. Entries 25 to 28 also need entry i-2
		// researched; for example, 26 needs 24. When that prerequisite is missing, the lock stays
		// visible and the method falls through to return false.
		if (i == 25 && mS_.forschung_Sonstiges[23] <= 0) schloss.SetActive(true);
		else if (i == 26 && mS_.forschung_Sonstiges[24] <= 0) schloss.SetActive(true);
		else if (i == 27 && mS_.forschung_Sonstiges[25] <= 0) schloss.SetActive(true);
		else if (i == 28 && mS_.forschung_Sonstiges[26] <= 0) schloss.SetActive(true);
		else
		{
			// The lock is destroyed rather than hidden, so it cannot reappear on this item. The
			// list is rebuilt from new items on every Init.
			Destroy(schloss);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Counts only entries that could be started right away: unresearched, not running as typ 3,
	/// and unlocked. Locked entries are still listed by the Init method, but they are not counted
	/// here.
	/// </summary>
	public virtual int GetNumForschungSonstiges()
	{
		int num = 0;
		for (int i = 0; i < mS_.anzSonstiges; i++)
		{
			if (mS_.forschung_Sonstiges[i] <= 0 && !Exist_AktivForschung(3, i) && SetSchlossOnlyCheck(i) == true) num++;
		}
		return num;
	}

	/// <summary>
	/// Unlock rules for misc entry i. Entries 1-4 need entry i-1 researched. Entries 5-10, 11-16,
	/// 17-22 and 23-28 need the alpha testing, graphics, sound and motion capturing rooms unlocked,
	/// in that order. Entries 25-28 also need entry i-2 researched. Entry 0 and any index above 28
	/// are always available. Example: for i=26 with the motion capturing room unlocked but
	/// forschung_Sonstiges[24] at 0, the second chain returns false.
	/// </summary>
	public virtual bool SetSchlossOnlyCheck(int i)
	{
		if (i == 1 && mS_.forschung_Sonstiges[0] <= 0) return false;
		else if (i == 2 && mS_.forschung_Sonstiges[1] <= 0) return false;
		else if (i == 3 && mS_.forschung_Sonstiges[2] <= 0) return false;
		else if (i == 4 && mS_.forschung_Sonstiges[3] <= 0) return false;
		else if (i == 5 || i == 6 || i == 7 || i == 8 || i == 9 || i == 10)
		{
			if (!mS_.freischaltungRoomAlphaTesting)
			{
				return false;
			}
		}
		else if (i == 11 || i == 12 || i == 13 || i == 14 || i == 15 || i == 16)
		{
			if (!mS_.freischaltungRoomGrafik)
			{
				return false;
			}
		}
		else if (i == 17 || i == 18 || i == 19 || i == 20 || i == 21 || i == 22)
		{
			if (!mS_.freischaltungRoomSound)
			{
				return false;
			}
		}
		else if (i == 23 || i == 24 || i == 25 || i == 26 || i == 27 || i == 28)
		{
			if (!mS_.freischaltungRoomMotionCapturing)
			{
				return false;
			}
		}
		// This second chain runs after the room checks, so an entry in 25-28 must pass both.
		if (i == 25 && mS_.forschung_Sonstiges[23] <= 0) return false;
		else if (i == 26 && mS_.forschung_Sonstiges[24] <= 0) return false;
		else if (i == 27 && mS_.forschung_Sonstiges[25] <= 0) return false;
		else if (i == 28 && mS_.forschung_Sonstiges[26] <= 0) return false;
		return true;
	}

	/// <summary>
	/// Lists every unresearched misc entry that is not already running, locked ones included.
	/// Locked items are shown with a disabled button.
	/// </summary>
	public virtual void GUI_ForschungSonstiges_Init()
	{
		// Clearing first keeps items from being duplicated when the menu is opened again.
		mS_.sS_.RemoveAllChilds(GUI_ForschungSonstiges_Objects[0]);
		for (int i = 0; i < mS_.anzSonstiges; i++)
		{
			if (mS_.forschung_Sonstiges[i] <= 0 && !Exist_AktivForschung(3, i))
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungSonstiges_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				// The ID stored on the item tells the item which misc entry it stands for.
				iForschung.sonstigesID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = fText[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)mS_.forschungsKosten_Sonstiges[i]);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)mS_.forschungsPoints_Sonstiges[i]);
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.spriteSonstiges[i];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = mS_.forschungsPoints_Sonstiges[i] * 0.001f;
				// The button is enabled only when SetSchloss has removed the lock.
				if (SetSchloss(go, i) == true) ((Button)go.GetComponent(typeof(Button))).interactable = true;
				else ((Button)go.GetComponent(typeof(Button))).interactable = false;
				((tooltipScript)go.GetComponent(typeof(tooltipScript))).c = tS_.hints[13];
			}
		}
		// The coroutine is started on the container only after all items have been added.
		StartCoroutine(mS_.NoEntry(GUI_ForschungSonstiges_Objects[0]));
	}

	/// <summary>
	/// Only the "CANCEL" button is handled; any other name is ignored. Cancel sets menuState to 0
	/// and empties the list.
	/// </summary>
	public virtual void GUI_ForschungSonstiges(string button)
	{
		string buttonName = button;
		if (buttonName == "CANCEL")
		{
			mS_.menuState = 0;
			mS_.sS_.RemoveAllChilds(GUI_ForschungSonstiges_Objects[0]);
		}
	}

	/// <summary>
	/// Unlike the misc count, this also requires forschung_FeaturesExist[i], and there are no lock
	/// rules.
	/// </summary>
	public virtual int GetNumForschungFeatures()
	{
		int num = 0;
		for (int i = 0; i < mS_.anzFeatures; i++)
		{
			// Typ 0 marks feature research in the running-research scan.
			if (mS_.forschung_Features[i] <= 0 && mS_.forschung_FeaturesExist[i] == true && !Exist_AktivForschung(0, i)) num++;
		}
		return num;
	}

	/// <summary>
	/// Lists features that exist, are unresearched and are not running. Every listed feature is
	/// unlocked.
	/// </summary>
	public virtual void GUI_ForschungFeatures_Init()
	{
		mS_.sS_.RemoveAllChilds(GUI_ForschungFeatures_Objects[0]);
		for (int i = 0; i < mS_.anzFeatures; i++)
		{
			if (mS_.forschung_Features[i] <= 0 && mS_.forschung_FeaturesExist[i] == true && !Exist_AktivForschung(0, i))
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungFeatures_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				iForschung.featureID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = tS_.features[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)mS_.forschungsKosten_Features[i]);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)mS_.forschungsPoints_Features[i]);
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.spriteFeatures[i];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = mS_.forschungsPoints_Features[i] * 0.001f;
				// Features have no prerequisites here. The lock is always removed, and the button
				// keeps the prefab's interactable setting.
				Destroy(go.transform.FindChild("Image_Schloss").gameObject);
				((tooltipScript)go.GetComponent(typeof(tooltipScript))).c = tS_.hints_features[i];
			}
		}
		StartCoroutine(mS_.NoEntry(GUI_ForschungFeatures_Objects[0]));
	}

	public virtual void GUI_ForschungFeatures(string button)
	{
		string buttonName = button;
		if (buttonName == "CANCEL")
		{
			mS_.menuState = 0;
			mS_.sS_.RemoveAllChilds(GUI_ForschungFeatures_Objects[0]);
		}
	}

	/// <summary>
	/// Same filter as the feature count, using the genre arrays and running-research typ 1.
	/// </summary>
	public virtual int GetNumForschungGenres()
	{
		int num = 0;
		for (int i = 0; i < mS_.anzGenres; i++)
		{
			if (mS_.forschung_Genre[i] <= 0 && mS_.forschung_GenreExist[i] == true && !Exist_AktivForschung(1, i)) num++;
		}
		return num;
	}

	/// <summary>
	/// Builds the genre list. It mirrors the feature list: the lock is always removed and the
	/// tooltip comes from hints_genres.
	/// </summary>
	public virtual void GUI_ForschungGenres_Init()
	{
		mS_.sS_.RemoveAllChilds(GUI_ForschungGenres_Objects[0]);
		for (int i = 0; i < mS_.anzGenres; i++)
		{
			if (mS_.forschung_Genre[i] <= 0 && mS_.forschung_GenreExist[i] == true && !Exist_AktivForschung(1, i))
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungGenres_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				iForschung.genreID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = tS_.genres[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)mS_.forschungsKosten_Genre[i]);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)mS_.forschungsPoints_Genre[i]);
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.spriteGenres[i];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = mS_.forschungsPoints_Genre[i] * 0.001f;
				Destroy(go.transform.FindChild("Image_Schloss").gameObject);
				((tooltipScript)go.GetComponent(typeof(tooltipScript))).c = tS_.hints_genres[i];
			}
		}
		StartCoroutine(mS_.NoEntry(GUI_ForschungGenres_Objects[0]));
	}

	public virtual void GUI_ForschungGenres(string button)
	{
		string buttonName = button;
		if (buttonName == "CANCEL")
		{
			mS_.menuState = 0;
			mS_.sS_.RemoveAllChilds(GUI_ForschungGenres_Objects[0]);
		}
	}

	/// <summary>
	/// Counts console research entries that exist, are unresearched and are not running (typ 4). It
	/// does not apply the one-per-category lock used by GUI_ForschungKonsole_Init.
	/// </summary>
	public virtual int GetNumForschungKonsole()
	{
		int num = 0;
		for (int i = 0; i < mS_.anzKonsolenforschung; i++)
		{
			if (mS_.forschung_Konsolen[i] <= 0 && mS_.forschung_KonsolenExist[i] == true && !Exist_AktivForschung(4, i)) num++;
		}
		return num;
	}

	/// <summary>
	/// Fills the console list in eight passes, one per part category: CPU, controller, medium,
	/// design, RAM, handheld design, handheld medium and handheld screen. Items appear grouped in
	/// that order. In each pass only one candidate is unlocked. The others are listed with the lock
	/// visible and the button disabled.
	/// </summary>
	public virtual void GUI_ForschungKonsole_Init()
	{
		// Each flag starts false and becomes true once its category has unlocked an item or a
		// running console research has been seen. After that, later candidates in the pass are
		// disabled.
		bool hatSchlossCPU = false;
		bool hatSchlossController = false;
		bool hatSchlossDesign = false;
		bool hatSchlossMedium = false;
		bool hatSchlossRAM = false;
		bool hatSchlossDesignHandheld = false;
		bool hatSchlossMediumHandheld = false;
		bool hatSchlossScreenHandheld = false;
		mS_.sS_.RemoveAllChilds(GUI_ForschungKonsole_Objects[0]);
		for (int i = 0; i < mS_.anzKonsolenforschung; i++)
		{
			// This sets the flag for a running console research at any index, not only CPU ones.
			// Example: with console research 5 running and unresearched CPU entries 3 and 7, entry
			// 3 is unlocked and entry 7 is disabled. If entry 3 were not there, entry 7 would be
			// disabled as well.
			if (Exist_AktivForschung(4, i) == true) hatSchlossCPU = true;
			if (mS_.forschung_Konsolen[i] <= 0 && mS_.forschung_KonsolenExist[i] == true && !Exist_AktivForschung(4, i) && mS_.kS_.IsCPU(i) == true)
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungKonsole_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				iForschung.konsoleID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = tS_.resKonsole[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)mS_.forschungsKosten_Konsolen[i]);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)mS_.forschungsPoints_Konsolen[i]);
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.spriteKonsolenForschung[i];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = mS_.forschungsPoints_Konsolen[i] * 0.0003f;
				if (mS_.kS_.IsCPU(i) == true)
				{
					// Index 0 is always unlocked when it is listed, even if the flag is already
					// set. Otherwise only the first candidate while the flag is still false gets
					// unlocked.
					if (i == 0 || !hatSchlossCPU)
					{
						Destroy(go.transform.FindChild("Image_Schloss").gameObject);
						hatSchlossCPU = true;
					}
					else ((Button)go.GetComponent(typeof(Button))).interactable = false;
				}
			}
		}
		for (int i = 0; i < mS_.anzKonsolenforschung; i++)
		{
			if (Exist_AktivForschung(4, i) == true) hatSchlossController = true;
			if (mS_.forschung_Konsolen[i] <= 0 && mS_.forschung_KonsolenExist[i] == true && !Exist_AktivForschung(4, i) && mS_.kS_.IsController(i) == true)
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungKonsole_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				iForschung.konsoleID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = tS_.resKonsole[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)mS_.forschungsKosten_Konsolen[i]);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)mS_.forschungsPoints_Konsolen[i]);
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.spriteKonsolenForschung[i];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = mS_.forschungsPoints_Konsolen[i] * 0.0003f;
				if (mS_.kS_.IsController(i) == true)
				{
					// The same rule for controllers, where index 9 is always unlocked when listed.
					if (i == 9 || !hatSchlossController)
					{
						Destroy(go.transform.FindChild("Image_Schloss").gameObject);
						hatSchlossController = true;
					}
					else ((Button)go.GetComponent(typeof(Button))).interactable = false;
				}
			}
		}
		for (int i = 0; i < mS_.anzKonsolenforschung; i++)
		{
			if (Exist_AktivForschung(4, i) == true) hatSchlossMedium = true;
			if (mS_.forschung_Konsolen[i] <= 0 && mS_.forschung_KonsolenExist[i] == true && !Exist_AktivForschung(4, i) && mS_.kS_.IsMedium(i) == true)
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungKonsole_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				iForschung.konsoleID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = tS_.resKonsole[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)mS_.forschungsKosten_Konsolen[i]);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)mS_.forschungsPoints_Konsolen[i]);
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.spriteKonsolenForschung[i];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = mS_.forschungsPoints_Konsolen[i] * 0.0003f;
				if (mS_.kS_.IsMedium(i) == true)
				{
					// For media, index 15 is always unlocked when listed.
					if (i == 15 || !hatSchlossMedium)
					{
						Destroy(go.transform.FindChild("Image_Schloss").gameObject);
						hatSchlossMedium = true;
					}
					else ((Button)go.GetComponent(typeof(Button))).interactable = false;
				}
			}
		}
		for (int i = 0; i < mS_.anzKonsolenforschung; i++)
		{
			if (Exist_AktivForschung(4, i) == true) hatSchlossDesign = true;
			if (mS_.forschung_Konsolen[i] <= 0 && mS_.forschung_KonsolenExist[i] == true && !Exist_AktivForschung(4, i) && mS_.kS_.IsDesign(i) == true)
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungKonsole_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				iForschung.konsoleID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = tS_.resKonsole[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)mS_.forschungsKosten_Konsolen[i]);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)mS_.forschungsPoints_Konsolen[i]);
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.spriteKonsolenForschung[i];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = mS_.forschungsPoints_Konsolen[i] * 0.0003f;
				if (mS_.kS_.IsDesign(i) == true)
				{
					// For designs, index 21 is always unlocked when listed.
					if (i == 21 || !hatSchlossDesign)
					{
						Destroy(go.transform.FindChild("Image_Schloss").gameObject);
						hatSchlossDesign = true;
					}
					else ((Button)go.GetComponent(typeof(Button))).interactable = false;
				}
			}
		}
		for (int i = 0; i < mS_.anzKonsolenforschung; i++)
		{
			if (Exist_AktivForschung(4, i) == true) hatSchlossRAM = true;
			if (mS_.forschung_Konsolen[i] <= 0 && mS_.forschung_KonsolenExist[i] == true && !Exist_AktivForschung(4, i) && mS_.kS_.IsRam(i) == true)
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungKonsole_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				iForschung.konsoleID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = tS_.resKonsole[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)mS_.forschungsKosten_Konsolen[i]);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)mS_.forschungsPoints_Konsolen[i]);
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.spriteKonsolenForschung[i];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = mS_.forschungsPoints_Konsolen[i] * 0.0003f;
				if (mS_.kS_.IsRam(i) == true)
				{
					// For RAM, index 26 is always unlocked when listed.
					if (i == 26 || !hatSchlossRAM)
					{
						Destroy(go.transform.FindChild("Image_Schloss").gameObject);
						hatSchlossRAM = true;
					}
					else ((Button)go.GetComponent(typeof(Button))).interactable = false;
				}
			}
		}
		for (int i = 0; i < mS_.anzKonsolenforschung; i++)
		{
			if (Exist_AktivForschung(4, i) == true) hatSchlossDesignHandheld = true;
			if (mS_.forschung_Konsolen[i] <= 0 && mS_.forschung_KonsolenExist[i] == true && !Exist_AktivForschung(4, i) && mS_.kS_.IsDesignHandheld(i) == true)
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungKonsole_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				iForschung.konsoleID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = tS_.resKonsole[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)mS_.forschungsKosten_Konsolen[i]);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)mS_.forschungsPoints_Konsolen[i]);
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.spriteKonsolenForschung[i];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = mS_.forschungsPoints_Konsolen[i] * 0.0003f;
				if (mS_.kS_.IsDesignHandheld(i) == true)
				{
					// For handheld designs, index 44 is always unlocked when listed.
					if (i == 44 || !hatSchlossDesignHandheld)
					{
						Destroy(go.transform.FindChild("Image_Schloss").gameObject);
						hatSchlossDesignHandheld = true;
					}
					else ((Button)go.GetComponent(typeof(Button))).interactable = false;
				}
			}
		}
		for (int i = 0; i < mS_.anzKonsolenforschung; i++)
		{
			if (Exist_AktivForschung(4, i) == true) hatSchlossMediumHandheld = true;
			if (mS_.forschung_Konsolen[i] <= 0 && mS_.forschung_KonsolenExist[i] == true && !Exist_AktivForschung(4, i) && mS_.kS_.IsMediumHandheld(i) == true)
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungKonsole_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				iForschung.konsoleID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = tS_.resKonsole[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)mS_.forschungsKosten_Konsolen[i]);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)mS_.forschungsPoints_Konsolen[i]);
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.spriteKonsolenForschung[i];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = mS_.forschungsPoints_Konsolen[i] * 0.0003f;
				if (mS_.kS_.IsMediumHandheld(i) == true)
				{
					// For handheld media, index 49 is always unlocked when listed.
					if (i == 49 || !hatSchlossMediumHandheld)
					{
						Destroy(go.transform.FindChild("Image_Schloss").gameObject);
						hatSchlossMediumHandheld = true;
					}
					else ((Button)go.GetComponent(typeof(Button))).interactable = false;
				}
			}
		}
		for (int i = 0; i < mS_.anzKonsolenforschung; i++)
		{
			if (Exist_AktivForschung(4, i) == true) hatSchlossScreenHandheld = true;
			if (mS_.forschung_Konsolen[i] <= 0 && mS_.forschung_KonsolenExist[i] == true && !Exist_AktivForschung(4, i) && mS_.kS_.IsScreenHandheld(i) == true)
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungKonsole_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				iForschung.konsoleID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = tS_.resKonsole[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)mS_.forschungsKosten_Konsolen[i]);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)mS_.forschungsPoints_Konsolen[i]);
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.spriteKonsolenForschung[i];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = mS_.forschungsPoints_Konsolen[i] * 0.0003f;
				if (mS_.kS_.IsScreenHandheld(i) == true)
				{
					// For handheld screens, index 55 is always unlocked when listed.
					if (i == 55 || !hatSchlossScreenHandheld)
					{
						Destroy(go.transform.FindChild("Image_Schloss").gameObject);
						hatSchlossScreenHandheld = true;
					}
					else ((Button)go.GetComponent(typeof(Button))).interactable = false;
				}
			}
		}
		StartCoroutine(mS_.NoEntry(GUI_ForschungKonsole_Objects[0]));
	}

	public virtual void GUI_ForschungKonsole(string button)
	{
		string buttonName = button;
		if (buttonName == "CANCEL")
		{
			mS_.menuState = 0;
			mS_.sS_.RemoveAllChilds(GUI_ForschungKonsole_Objects[0]);
		}
	}

	/// <summary>
	/// Themes have no exist flag and no lock rules. Every unresearched theme that is not running as
	/// typ 2 counts.
	/// </summary>
	public virtual int GetNumForschungThemen()
	{
		int num = 0;
		for (int i = 0; i < mS_.anzThemen; i++)
		{
			if (mS_.forschung_themen[i] <= 0 && !Exist_AktivForschung(2, i)) num++;
		}
		return num;
	}

	/// <summary>
	/// Lists available themes sorted by their text. Names are collected and sorted first, then each
	/// name is mapped back to the indices that carry it, and items are built in that index order.
	/// </summary>
	public virtual void GUI_ForschungThemen_Init()
	{
		mS_.sS_.RemoveAllChilds(GUI_ForschungThemen_Objects[0]);
		int c = 0;
		int i = 0;
		UnityScript.Lang.Array array2 = new UnityScript.Lang.Array();
		UnityScript.Lang.Array array3 = new UnityScript.Lang.Array();
		i = 0;
		// Only the display names of available themes go into array2. Their indices are recovered
		// in the loop below.
		for (; i < mS_.anzThemen; i++) if (mS_.forschung_themen[i] <= 0 && !Exist_AktivForschung(2, i)) array2.Push(tS_.themen[i]);
		array2.Sort();
		string temp = string.Empty;
		// Sorting puts equal names next to each other. temp holds the previous name, so a repeated
		// name is mapped only once. Example: available indices 0 "B", 1 "A" and 2 "A" sort to A,
		// A, B. The first A pushes 1 and 2, the second A is skipped, and B pushes 0, so array3
		// ends as 1, 2, 0.
		foreach (object thema in array2)
		{
			if (!RuntimeServices.EqualityOperator(temp, thema))
			{
				i = 0;
				// This pushes every index whose name matches, including indices that are
				// researched or running. Those are filtered out again at the item loop.
				for (; i < mS_.anzThemen; i++) if (RuntimeServices.EqualityOperator(tS_.themen[i], thema))
				{
					c++;
					array3.Push(i);
				}
			}
			object themaText = thema;
			// The Array holds objects, so the name is converted to a string before it is stored in
			// temp.
			if (!(thema is string)) themaText = RuntimeServices.Coerce(themaText, typeof(string));
			temp = (string)themaText;
		}
		foreach (object themaIndex in array3)
		{
			i = RuntimeServices.UnboxInt32(themaIndex);
			// Drops indices that matched only by name but are researched or already running.
			if (mS_.forschung_themen[i] <= 0 && !Exist_AktivForschung(2, i))
			{
				GameObject go = GameObject.Instantiate(mS_.prefabsGUI[43]);
				go.transform.SetParent(GUI_ForschungThemen_Objects[0].transform, false);
				itemForschung iForschung = (itemForschung)go.GetComponent(typeof(itemForschung));
				iForschung.themaID = i;
				((Text)go.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = tS_.themen[i];
				((Text)go.transform.FindChild("Text_Cost").GetComponent(typeof(Text))).text = "$" + mS_.GetMoney(10000L);
				((Text)go.transform.FindChild("Text_Need_Num").GetComponent(typeof(Text))).text = "100";
				((Image)go.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = mS_.bmpSprites[18];
				((Image)go.transform.FindChild("Image_Balken").GetComponent(typeof(Image))).fillAmount = 0.1f;
				Destroy(go.transform.FindChild("Image_Schloss").gameObject);
				((tooltipScript)go.GetComponent(typeof(tooltipScript))).c = tS_.hints[13];
			}
		}
		StartCoroutine(mS_.NoEntry(GUI_ForschungThemen_Objects[0]));
	}

	/// <summary>
	/// As in the other handlers, only "CANCEL" does anything: it resets menuState to 0 and clears
	/// the theme list.
	/// </summary>
	public virtual void GUI_ForschungThemen(string button)
	{
		string buttonName = button;
		if (buttonName == "CANCEL")
		{
			mS_.menuState = 0;
			mS_.sS_.RemoveAllChilds(GUI_ForschungThemen_Objects[0]);
		}
	}
}
