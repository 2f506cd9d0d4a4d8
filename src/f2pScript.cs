/*
 * Lets the player pick which of six monetization features each free-to-play game uses, and
 * converts subscription games into free-to-play ones. GUI_F2P redraws the feature panel for the
 * game in selectedF2PGame. It adds up each enabled feature's entries in f2p_unbeliebtheit and
 * f2p_umsatz, the same sums GetUnbeliebt and GetUmsatz return for any game. The two Init methods
 * fill scrolling lists with one button per qualifying player game, grouped by year with the newest
 * first. GUI_Really_MMO_TO_F2P confirms a conversion, and WandleMMOzuF2P then rewrites the game
 * and reopens the feature panel for it by setting menuState 307 and selectedF2PGame.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class f2pScript : MonoBehaviour
{
	/// <summary>
	/// Both references come from components on this same GameObject in Start, and every other
	/// method goes through them, so Start must have run first.
	/// </summary>
	private mainScript mS_;
	private textScript tS_;
	public int selectedRoomID = -1;
	/// <summary>
	/// Holds the ID of the game whose panel is shown, and that game is looked up by the object name
	/// "GAME_" plus this ID; -1 means no game, and ButtonActivateFeature and GUI_F2P then do
	/// nothing.
	/// </summary>
	public int selectedF2PGame = -1;
	/// <summary>
	/// Both tables are indexed 0 to 5 in step with gameScript.f2pFeatures, and only entries for
	/// enabled features are added up.
	/// </summary>
	public int[] f2p_unbeliebtheit = new int[6];
	public float[] f2p_umsatz = new float[6];
	/// <summary>
	/// State of the "ALLES" toggle, reset to false by "JA"; it is not read back from the game, so
	/// the first press after "JA" always switches every feature on.
	/// </summary>
	private bool alles;
	public GameObject[] GUI_F2P_Objects;
	public GameObject[] GUI_F2P_Select_Objects;
	public GameObject[] GUI_MMO_TO_F2P_Objects;
	[HideInInspector]
	public gameScript selectedGameMMOtoF2P_;
	public GameObject[] GUI_Really_MMO_TO_F2P_Objects;
	
	public virtual void Start()
	{
		mS_ = (mainScript) gameObject.GetComponent(typeof(mainScript));
		tS_ = (textScript) gameObject.GetComponent(typeof(textScript));
	}
	
	/// <summary>
	/// Flips feature i of the selected game; if no object named "GAME_" plus the ID exists, nothing
	/// changes.
	/// </summary>
	public virtual void ButtonActivateFeature(int i)
	{
		if ((selectedF2PGame == -1) == true)
		{
			return;
		}
		GameObject gameGo = GameObject.Find(RuntimeServices.op_Addition("GAME_", selectedF2PGame));
		if (gameGo)
		{
			gameScript gameScript = (gameScript) gameGo.GetComponent(typeof(gameScript));
			gameScript.f2pFeatures[i] = !gameScript.f2pFeatures[i];
		}
	}
	
	/// <summary>
	/// Handles the button and then redraws the whole panel whatever the button was, so other
	/// callers can pass any string just to refresh it.
	/// </summary>
	public virtual void GUI_F2P(string button)
	{
		if ((selectedF2PGame == -1) == true)
		{
			return;
		}
		int num = 0;
		float num2 = 0;
		GameObject gameGo = GameObject.Find(RuntimeServices.op_Addition("GAME_", selectedF2PGame));
		gameScript gameScript = default(gameScript);
		if (gameGo)
		{
			gameScript = (gameScript) gameGo.GetComponent(typeof(gameScript));
		}
		if (button == "JA")
		{
			alles = false;
			// From menuState 307 the panel closes to 0; from 311 it goes back to 310 and rebuilds
			// the selection list.
			if ((mS_.menuState == 307) == true)
			{
				mS_.menuState = 0;
			}
			if ((mS_.menuState == 311) == true)
			{
				mS_.menuState = 310;
				GUI_F2P_Select_Init();
			}
		}
		else if (button == "ALLES")
		{
			alles = !alles;
			for (int i = 0; i < 6; i++)
			{
				gameScript.f2pFeatures[i] = alles;
			}
		}
		((Text) GUI_F2P_Objects[0].GetComponent(typeof(Text))).text = gameScript.gameName;
		// Enabled features turn white and add to both totals; disabled ones turn black and add
		// nothing.
		for (int i = 0; i < 6; i++)
		{
			if ((gameScript.f2pFeatures[i] == false) == true)
			{
				((Image) ((Image) GUI_F2P_Objects[i + 1].GetComponent(typeof(Image)))).color = Color.black;
				continue;
			}
			((Image) ((Image) GUI_F2P_Objects[i + 1].GetComponent(typeof(Image)))).color = Color.white;
			num += f2p_unbeliebtheit[i];
			num2 += f2p_umsatz[i];
		}
		((Text) ((Text) GUI_F2P_Objects[13].GetComponent(typeof(Text)))).text = RuntimeServices.op_Addition(mS_.Round(num2, 2), " $");
		// Empties all six bars (objects 7 to 12) and labels each feature's revenue with "+",
		// rounded to one decimal.
		for (int i = 0; i < 6; i++)
		{
			((Image) ((Image) GUI_F2P_Objects[7 + i].GetComponent(typeof(Image)))).fillAmount = 0;
			((Text) ((Text) GUI_F2P_Objects[14 + i].GetComponent(typeof(Text)))).text = RuntimeServices.op_Addition("+", mS_.Round(f2p_umsatz[i], 1));
		}
		// The unpopularity total fills the bars in half steps, one half bar per point, in order
		// from object 7 to 12. For example, num 5 leaves bars 7 and 8 full and bar 9 half full.
		// Totals of 12 or more all look like 12, and 0 or less leaves every bar empty.
		if (num >= 1)
		{
			((Image) ((Image) GUI_F2P_Objects[7].GetComponent(typeof(Image)))).fillAmount = 0.5f;
		}
		if (num >= 2)
		{
			((Image) ((Image) GUI_F2P_Objects[7].GetComponent(typeof(Image)))).fillAmount = 1;
		}
		if (num >= 3)
		{
			((Image) ((Image) GUI_F2P_Objects[8].GetComponent(typeof(Image)))).fillAmount = 0.5f;
		}
		if (num >= 4)
		{
			((Image) ((Image) GUI_F2P_Objects[8].GetComponent(typeof(Image)))).fillAmount = 1;
		}
		if (num >= 5)
		{
			((Image) ((Image) GUI_F2P_Objects[9].GetComponent(typeof(Image)))).fillAmount = 0.5f;
		}
		if (num >= 6)
		{
			((Image) ((Image) GUI_F2P_Objects[9].GetComponent(typeof(Image)))).fillAmount = 1;
		}
		if (num >= 7)
		{
			((Image) ((Image) GUI_F2P_Objects[10].GetComponent(typeof(Image)))).fillAmount = 0.5f;
		}
		if (num >= 8)
		{
			((Image) ((Image) GUI_F2P_Objects[10].GetComponent(typeof(Image)))).fillAmount = 1;
		}
		if (num >= 9)
		{
			((Image) ((Image) GUI_F2P_Objects[11].GetComponent(typeof(Image)))).fillAmount = 0.5f;
		}
		if (num >= 10)
		{
			((Image) ((Image) GUI_F2P_Objects[11].GetComponent(typeof(Image)))).fillAmount = 1;
		}
		if (num >= 11)
		{
			((Image) ((Image) GUI_F2P_Objects[12].GetComponent(typeof(Image)))).fillAmount = 0.5f;
		}
		// Returning here skips only the last step, which fills bar 12 completely.
		if (num < 12)
		{
			return;
		}
		((Image) ((Image) GUI_F2P_Objects[12].GetComponent(typeof(Image)))).fillAmount = 1;
	}
	
	public virtual int GetUnbeliebt(gameScript script_)
	{
		int num = 0;
		for (int i = 0; i < 6; i++)
		{
			if (script_.f2pFeatures[i] == true)
			{
				num += f2p_unbeliebtheit[i];
			}
		}
		return num;
	}
	
	public virtual float GetUmsatz(gameScript script_)
	{
		float num = 0;
		for (int i = 0; i < 6; i++)
		{
			if (script_.f2pFeatures[i] == true)
			{
				num += f2p_umsatz[i];
			}
		}
		return num;
	}
	
	/// <summary>
	/// Collects the year of every game that is published, a player game, typ 2 and not marked
	/// verkaufEnde, then sorts the years and reverses them so the newest come first. Each distinct
	/// year is then handled once, and every matching game of that year gets a button. Example:
	/// years 2001, 1999, 2001 become 2001, 2001, 1999. The first 2001 adds both 2001 games, the
	/// second is skipped, and 1999 adds its one game.
	/// </summary>
	public virtual void GUI_F2P_Select_Init()
	{
		mS_.sS_.RemoveAllChilds(GUI_F2P_Select_Objects[0]);
		Array array = new Array();
		GameObject[] array2 = default(GameObject[]);
		array2 = GameObject.FindGameObjectsWithTag("Game");
		GameObject[] array3 = array2;
		foreach (GameObject gameGo in array3)
		{
			gameScript gameScript = (gameScript) gameGo.GetComponent(typeof(gameScript));
			if ((gameScript.veroeffentlicht == true) == true && (gameScript.playerGame == true) == true && gameScript.typ == 2 && (gameScript.verkaufEnde != true) == true)
			{
				array.Push(gameScript.jahr);
			}
		}
		array.Sort();
		array.Reverse();
		int num = -1;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
		while (enumerator.MoveNext())
		{
			object obj = enumerator.Current;
			// num holds the year handled just before, starting at -1, so only the first of equal
			// neighbouring years passes.
			if (RuntimeServices.EqualityOperator(num, obj))
			{
				num = RuntimeServices.UnboxInt32(obj);
				continue;
			}
			array3 = array2;
			foreach (GameObject otherGameGo in array3)
			{
				gameScript gameScript2 = (gameScript) otherGameGo.GetComponent(typeof(gameScript));
				if ((gameScript2.veroeffentlicht == true && RuntimeServices.EqualityOperator(gameScript2.jahr, obj) && gameScript2.playerGame == true && gameScript2.typ == 2 && (gameScript2.verkaufEnde != true) == true) != true)
				{
					continue;
				}
				// Passing false keeps the prefab's local layout under the list container, and the
				// button keeps a reference to its game.
				GameObject newItem = (GameObject) Object.Instantiate(mS_.prefabsGUI[71]);
				newItem.transform.SetParent(GUI_F2P_Select_Objects[0].transform, false);
				f2pButton f2pButton = (f2pButton) newItem.GetComponent(typeof(f2pButton));
				f2pButton.gS_ = gameScript2;
				((Text) ((Text) newItem.transform.FindChild("Text_GameName").GetComponent(typeof(Text)))).text = gameScript2.gameName;
				// As in GUI_F2P, the icons Image_1 to Image_6 are darkened for each disabled
				// feature.
				if (gameScript2.f2pFeatures[0] == false)
				{
					((Image) ((Image) newItem.transform.FindChild("Image_1").GetComponent(typeof(Image)))).color = Color.black;
				}
				if (gameScript2.f2pFeatures[1] == false)
				{
					((Image) ((Image) newItem.transform.FindChild("Image_2").GetComponent(typeof(Image)))).color = Color.black;
				}
				if (gameScript2.f2pFeatures[2] == false)
				{
					((Image) ((Image) newItem.transform.FindChild("Image_3").GetComponent(typeof(Image)))).color = Color.black;
				}
				if (gameScript2.f2pFeatures[3] == false)
				{
					((Image) ((Image) newItem.transform.FindChild("Image_4").GetComponent(typeof(Image)))).color = Color.black;
				}
				if (gameScript2.f2pFeatures[4] == false)
				{
					((Image) ((Image) newItem.transform.FindChild("Image_5").GetComponent(typeof(Image)))).color = Color.black;
				}
				if (gameScript2.f2pFeatures[5] == false)
				{
					((Image) ((Image) newItem.transform.FindChild("Image_6").GetComponent(typeof(Image)))).color = Color.black;
				}
			}
			num = RuntimeServices.UnboxInt32(obj);
		}
		StartCoroutine(mS_.NoEntry(GUI_F2P_Select_Objects[0]));
	}
	
	/// <summary>
	/// Only "CANCEL" is handled: the list is emptied and the menu closed.
	/// </summary>
	public virtual void GUI_F2P_Select(string button)
	{
		if ((RuntimeServices.EqualityOperator(button, "CANCEL")) == true)
		{
			mS_.sS_.RemoveAllChilds(GUI_F2P_Select_Objects[0]);
			mS_.menuState = 0;
		}
	}
	
	/// <summary>
	/// Builds the conversion list with the same year grouping, but for typ 1 games and without
	/// excluding verkaufEnde. Each row shows the subscriber count, or text 708 when verkaufEnde is
	/// true.
	/// </summary>
	public virtual void GUI_MMO_TO_F2P_Init()
	{
		mS_.sS_.RemoveAllChilds(GUI_MMO_TO_F2P_Objects[0]);
		Array array = new Array();
		GameObject[] array2 = default(GameObject[]);
		array2 = GameObject.FindGameObjectsWithTag("Game");
		GameObject[] array3 = array2;
		foreach (GameObject gameGo in array3)
		{
			gameScript gameScript = (gameScript) gameGo.GetComponent(typeof(gameScript));
			if ((gameScript.veroeffentlicht == true) == true && (gameScript.playerGame == true) == true && gameScript.typ == 1)
			{
				array.Push(gameScript.jahr);
			}
		}
		array.Sort();
		array.Reverse();
		int num = -1;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
		while (enumerator.MoveNext())
		{
			object obj = enumerator.Current;
			if (RuntimeServices.EqualityOperator(num, obj))
			{
				num = RuntimeServices.UnboxInt32(obj);
				continue;
			}
			array3 = array2;
			foreach (GameObject otherGameGo in array3)
			{
				gameScript gameScript2 = (gameScript) otherGameGo.GetComponent(typeof(gameScript));
				if ((gameScript2.veroeffentlicht == true && RuntimeServices.EqualityOperator(gameScript2.jahr, obj) && gameScript2.playerGame == true && gameScript2.typ == 1) != true)
				{
					continue;
				}
				GameObject newItem = (GameObject) Object.Instantiate(mS_.prefabsGUI[73]);
				newItem.transform.SetParent(GUI_MMO_TO_F2P_Objects[0].transform, false);
				MmoToF2pButton mmoToF2pButton = (MmoToF2pButton) newItem.GetComponent(typeof(MmoToF2pButton));
				mmoToF2pButton.gS_ = gameScript2;
				((Text) ((Text) newItem.transform.FindChild("Text_GameName").GetComponent(typeof(Text)))).text = gameScript2.gameName;
				((Text) ((Text) newItem.transform.FindChild("Text_Abos_Num").GetComponent(typeof(Text)))).text = mS_.GetMoney((long) gameScript2.abos);
				if (gameScript2.verkaufEnde == true)
				{
					((Text) ((Text) newItem.transform.FindChild("Text_Abos_Num").GetComponent(typeof(Text)))).text = tS_.text[708];
				}
			}
			num = RuntimeServices.UnboxInt32(obj);
		}
		StartCoroutine(mS_.NoEntry(GUI_F2P_Select_Objects[0]));
	}
	
	public virtual void GUI_MMO_TO_F2P(string button)
	{
		if ((RuntimeServices.EqualityOperator(button, "CANCEL")) == true)
		{
			mS_.sS_.RemoveAllChilds(GUI_MMO_TO_F2P_Objects[0]);
			mS_.menuState = 0;
		}
	}
	
	/// <summary>
	/// "NEIN" rebuilds the conversion list and returns to menuState 321, while "JA" empties that
	/// list and converts the game. Any button, even null, then writes the game's name into the
	/// label, so selectedGameMMOtoF2P_ must be set before the call.
	/// </summary>
	public virtual void GUI_Really_MMO_TO_F2P(string button)
	{
		string text = button;
		if (text != null)
		{
			if (!(text == "NEIN"))
			{
				if (text == "JA")
				{
					mS_.sS_.RemoveAllChilds(GUI_MMO_TO_F2P_Objects[0]);
					WandleMMOzuF2P(selectedGameMMOtoF2P_);
				}
			}
			else
			{
				GUI_MMO_TO_F2P_Init();
				mS_.menuState = 321;
			}
		}
		((Text) ((Text) GUI_Really_MMO_TO_F2P_Objects[0].GetComponent(typeof(Text)))).text = selectedGameMMOtoF2P_.gameName;
	}
	
	/// <summary>
	/// Turns the game into typ 2. Subscribers move into aktivePlayer, stock, waiting list,
	/// publisher, prices, production cost and every extra item are reset, and the base price
	/// becomes 9. If sales had ended, verkauftArray is replaced before verkaufEnde is cleared.
	/// </summary>
	public virtual void WandleMMOzuF2P(gameScript gS_)
	{
		if ((gS_.verkaufEnde == true) == true)
		{
			gS_.verkauftArray = new Array();
		}
		gS_.typ = 2;
		gS_.lagerbestand = 0;
		gS_.warteliste = 0;
		gS_.publisherID = -1;
		gS_.aktivePlayer = gS_.abos;
		gS_.abos = 0;
		// The game's panel item is destroyed and marked as not created.
		gS_.DestroyMyPanelItem();
		gS_.panelItemCreated = false;
		gS_.preis = 9;
		gS_.abopreis = 0;
		gS_.wochenImGewinnProzentAbzug = 1;
		// Adds 90% of the weeks on sale, truncated; for example 10 + 25 × 0.9 = 32.5 becomes 32.
		gS_.addonValue = (int)(gS_.addonValue + gS_.wochenImVerkauf * 0.9f);
		gS_.produktionskosten = 0;
		gS_.anleitung_sw = false;
		gS_.anleitung_bunt = false;
		gS_.tshirt = false;
		gS_.poster = false;
		gS_.aufkleber = false;
		gS_.ballon = false;
		gS_.karten = false;
		gS_.kugelschreiber = false;
		gS_.verkaufEnde = false;
		gS_.verkauftDieseWoche = 1;
		mS_.menuState = 307;
		selectedF2PGame = gS_.ID;
	}
	

	public virtual void Main()
	{
	}
}
