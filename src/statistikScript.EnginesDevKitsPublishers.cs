/*
 * Builds four ranked lists for the statistics screens: released games on the selected console by
 * total sales, owned engines, platforms with dev kits, and publishers. Each *_Init method follows
 * the same pattern. It collects the sort key of every tagged object and sorts the keys descending.
 * For each distinct key it scans the objects again, so ties come out together, and turns each
 * match into a row instantiated from a prefab under a container. The button handlers set a shared
 * filter field, rebuild the list and disable the button of the active sort. The dev kit and
 * publisher lists are built as coroutines that spread rows over frames and set a Disable flag that
 * blocks re-sorting while they run.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
public partial class statistikScript : MonoBehaviour
{
	/// <summary>
	/// Rebuilds the sales ranking for selectedKonsole_; the container is emptied first so repeated
	/// calls don't stack a second list under the first.
	/// </summary>
	public virtual void GUI_Konsolen_Spiele_Show_Init()
	{
		RemoveAllChilds(GUI_Konsolen_Spiele_Show_Objects[0]);
		// alle Infos ab holen, sortieren und anzeigen
		var arr = new UnityScript.Lang.Array();
		var gos = new GameObject[0];
		// Every object tagged Game, released or not; both loops below apply the released and
		// platform tests themselves.
		gos = GameObject.FindGameObjectsWithTag("Game");
		gameScript gS_;
		int count = 0;
		// A game counts for the console when any of its four platform slots holds the console's
		// ID.
		foreach (var go in gos)
		{
			gS_ = (gameScript)go.GetComponent(typeof(gameScript));
			if (gS_.veroeffentlicht == true)
				if (gS_.platform[0] == selectedKonsole_.ID ||
					gS_.platform[1] == selectedKonsole_.ID ||
					gS_.platform[2] == selectedKonsole_.ID ||
					gS_.platform[3] == selectedKonsole_.ID)
				arr.Push(gS_.verkauftInsgesamt);
		}
		// sortieren
		arr.Sort();
		// Reversing the ascending sort puts the highest total first.
		arr.Reverse();
		// oldM holds the last processed total so a repeated value is skipped: for totals 500, 300,
		// 300 the first 300 already emits both games that sold 300, and the second 300 adds
		// nothing.
		var oldM = -1;
		// anzeigen
		GameObject goNew;
		allTimeButton atB_;
		foreach (var m in arr)
		{
			// oldM is an int here and is widened to double for the comparison with the boxed
			// total.
			if (oldM != Convert.ToDouble(m))
			{
				foreach (var go in gos)
				{
					gS_ = (gameScript)go.GetComponent(typeof(gameScript));
					if (gS_.platform[0] == selectedKonsole_.ID ||
					    gS_.platform[1] == selectedKonsole_.ID ||
					    gS_.platform[2] == selectedKonsole_.ID ||
					    gS_.platform[3] == selectedKonsole_.ID)
						if (gS_.veroeffentlicht == true && gS_.verkauftInsgesamt == Convert.ToDouble(m))
					{
						// count is the running rank across all groups, so tied games still get
						// consecutive numbers such as 2. and 3.
						++count;
						goNew = (GameObject) Instantiate(mS_.prefabsGUI[6]);
						// Passing false keeps the prefab's local layout instead of preserving its
						// world position under the new parent.
						goNew.transform.SetParent(GUI_Konsolen_Spiele_Show_Objects[0].transform,false);
						atB_ = (allTimeButton) goNew.GetComponent(typeof(allTimeButton));
						atB_.gS_ = gS_;
						((Text)atB_.objects[0].GetComponent(typeof(Text))).text = count+".";
						((Text)atB_.objects[1].GetComponent(typeof(Text))).text = gS_.gameName;
						((Text)atB_.objects[2].GetComponent(typeof(Text))).text = mS_.GetMoney(gS_.verkauftInsgesamt);
						// Names of the player's own games are drawn in blue.
						if (gS_.playerGame == true) ((Text)atB_.objects[1].GetComponent(typeof(Text))).color = Color.blue;
						// Badges objects[3] to objects[8] are shown when the game has the matching
						// property and destroyed otherwise, so a row keeps only the markers that
						// apply; objects[3] needs both an npcID other than -1 and playerGame.
						if (gS_.npcID != -1 && gS_.playerGame == true) ((GameObject)atB_.objects[3]).SetActive(true); else Destroy(atB_.objects[3]);
						if (gS_.bundle == true) ((GameObject)atB_.objects[4]).SetActive(true); else Destroy(atB_.objects[4]);
						if (gS_.budgetGame == true) ((GameObject)atB_.objects[5]).SetActive(true); else Destroy(atB_.objects[5]);
						if (gS_.mmoAddon == true) ((GameObject)atB_.objects[6]).SetActive(true); else Destroy(atB_.objects[6]);
						if (gS_.nachfolgerID != -1) ((GameObject)atB_.objects[7]).SetActive(true); else Destroy(atB_.objects[7]);
						if (gS_.remaster == true) ((GameObject)atB_.objects[8]).SetActive(true); else Destroy(atB_.objects[8]);
					}
				}
			}
			// Stored as an int for the comparison with the next total in the sorted list.
			oldM = Convert.ToInt32(m);
		}
		// Started only after all rows have been added, on the same container.
		StartCoroutine(mS_.NoEntry(GUI_Konsolen_Spiele_Show_Objects[0]));
	}
	
	/// <summary>
	/// Only CANCEL is handled: it rebuilds the ranking and sets menuState to 278. Any other value
	/// still refreshes the title with the console's platformName.
	/// </summary>
	public virtual void GUI_Konsolen_Spiele_Show(string button)
	{
		switch (button)
		{
		case "CANCEL":
			GUI_Konsolen_Spiele_Show_Init();
			mS_.menuState = 278;
			break;
		}
		((Text)GUI_Konsolen_Spiele_Show_Objects[1].GetComponent(typeof(Text))).text = selectedKonsole_.platformName;
	}
	/// <summary>
	/// Lists owned, finished engines ordered by the key chosen in filterEngine, highest first,
	/// built in one frame.
	/// </summary>
	public virtual void GUI_Statistik_Engine_Init()
	{
		RemoveAllChilds(GUI_Statistik_Engine_Objects[0]);
		// alle Infos ab holen, sortieren und anzeigen
		var arrEngines = new UnityScript.Lang.Array();
		var gos = new GameObject[0];
		gos = GameObject.FindGameObjectsWithTag("Engine");
		var arr = new UnityScript.Lang.Array();
		engineScript eS_;
		foreach (var go in gos)
		{
			eS_ = (engineScript)go.GetComponent(typeof(engineScript));
			// Engines must be owned, finished and have an ID other than 0; the grouping pass
			// repeats this test so both passes see the same set.
			if (eS_.imBesitz == true && eS_.fertig == true && eS_.ID != 0)
				switch (filterEngine)
				{
					// filterEngine picks the key: 0 price, 1 feature count, 2 genre index. Any
					// other value pushes nothing and leaves the list empty.
					case 0: arr.Push (eS_.preis); break;
					case 1: arr.Push (eS_.AmountFeatures()); break;
					case 2: arr.Push (eS_.genre); break;
				}
		}
		// sortieren
		arr.Sort();
		arr.Reverse();
		// anzeigen
		var oldM = -1;
		// Engines are collected into arrEngines in descending key order, with ties grouped, before
		// any row is made.
		foreach (var m in arr)
		{
			if (oldM != Convert.ToDouble(m))
			{
				foreach (var go in gos)
				{
					eS_ = (engineScript)go.GetComponent(typeof(engineScript));
					if (eS_.imBesitz == true && eS_.fertig == true && eS_.ID != 0)
					{
						switch (filterEngine)
						{
						case 0: if (eS_.preis == Convert.ToDouble(m)) arrEngines.Push(eS_); break;
						case 1: if (eS_.AmountFeatures() == Convert.ToDouble(m)) arrEngines.Push(eS_); break;
						case 2: if (eS_.genre == Convert.ToDouble(m)) arrEngines.Push(eS_); break;
						}
					}
				}
			}
			oldM = Convert.ToInt32(m);
		}
		// Anzeigen
		GameObject goNew;
		engineButton eB_;
		foreach (var e in arrEngines)
		{
			eS_ = (engineScript)e;
			goNew = (GameObject) Instantiate(mS_.prefabsGUI[21]);
			goNew.transform.SetParent(GUI_Statistik_Engine_Objects[0].transform,false);
			eB_ = (engineButton)goNew.GetComponent(typeof(engineButton));
			eB_.eS_ = eS_;
			((Text)(goNew.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = eS_.engineName;
			((Text)(goNew.transform.FindChild("Text_Preis_Num")).GetComponent(typeof(Text))).text = "$"+ mS_.GetMoney((long) eS_.preis);
			((Text)(goNew.transform.FindChild("Text_Gewinn_Num")).GetComponent(typeof(Text))).text = eS_.lizenzabgaben +" %";
			((Text)(goNew.transform.FindChild("Text_Features_Num")).GetComponent(typeof(Text))).text = eS_.AmountFeatures ().ToString();
			((Text)(goNew.transform.FindChild("Text_Genre")).GetComponent(typeof(Text))).text = tS_.genres[eS_.genre];
			// Engines flagged eigenproduktion get the Image_Eigenentwicklung icon.
			if(eS_.eigenproduktion==true)
				goNew.transform.FindChild("Image_Eigenentwicklung").gameObject.SetActive(true);
			// Own engines that aren't for sale show their price and royalty text at alpha 0.3,
			// keeping the other colour channels unchanged.
			if(!eS_.engineVerkaufen && eS_.eigenproduktion==true)
			{
				const float A_ = 0.3f;
				var c = ((Text)(goNew.transform.FindChild("Text_Preis_Num")).GetComponent(typeof(Text))).color;
				c.a = A_;
				((Text)(goNew.transform.FindChild("Text_Preis_Num")).GetComponent(typeof(Text))).color = c;
				const float A1_ = 0.3f;
				var c1 = ((Text)(goNew.transform.FindChild("Text_Gewinn_Num")).GetComponent(typeof(Text))).color;
				c1.a = A1_;
				((Text)(goNew.transform.FindChild("Text_Gewinn_Num")).GetComponent(typeof(Text))).color = c1;
			}
		}
		StartCoroutine(mS_.NoEntry(GUI_Statistik_Engine_Objects[0]));
	}
	
	/// <summary>
	/// Sort buttons set filterEngine and rebuild at once, since this list has no coroutine or
	/// Disable flag.
	/// </summary>
	public virtual void GUI_Statistik_Engine(string button)
	{
		switch (button)
		{
		case "CANCEL":
			// CANCEL empties the list before switching to menuState 45.
			RemoveAllChilds(GUI_Statistik_Engine_Objects[0]);
			mS_.menuState = 45;
			break;
		case "PREIS":
			filterEngine = 0;
			GUI_Statistik_Engine_Init();
			break;
		case "FEATURES":
			filterEngine = 1;
			GUI_Statistik_Engine_Init();
			break;
		case "GENRE":
			filterEngine = 2;
			GUI_Statistik_Engine_Init();
			break;
		}
		((Button)GUI_Statistik_Engine_Objects[1].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_Statistik_Engine_Objects[2].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_Statistik_Engine_Objects[3].GetComponent(typeof(Button))).interactable = true;
		// All three sort buttons were enabled just above; now the one matching filterEngine is
		// disabled to mark the current sort: objects[1] price, objects[2] features, objects[3]
		// genre.
		if (filterEngine == 0) ((Button)GUI_Statistik_Engine_Objects[1].GetComponent(typeof(Button))).interactable = false;
		if (filterEngine == 1) ((Button)GUI_Statistik_Engine_Objects[2].GetComponent(typeof(Button))).interactable = false;
		if (filterEngine == 2) ((Button)GUI_Statistik_Engine_Objects[3].GetComponent(typeof(Button))).interactable = false;
	}
	
	/// <summary>
	/// Coroutine that lists every platform ordered by the key in filterPlatform, highest first,
	/// building at most 10 rows per frame.
	/// </summary>
	public virtual IEnumerator GUI_Statistik_DevKit_Init()
	{
		RemoveAllChilds(GUI_Statistik_DevKit_Objects[0]);
		// Set before any work; GUI_Statistik_DevKit ignores the sort buttons while it is true.
		GUI_Statistik_DevKit_Disable = true;
		// alle Infos ab holen, sortieren und anzeigen
		var arrPlatform = new UnityScript.Lang.Array();
		var gos = new GameObject[0];
		// No ownership filter here; imBesitz only changes a row's colour further down.
		gos = GameObject.FindGameObjectsWithTag("Platform");
		var arr = new UnityScript.Lang.Array();
		platformScript pS_;
		foreach (var go in gos)
		{
			pS_ = (platformScript)go.GetComponent(typeof(platformScript));
			// filterPlatform picks the key: 0 marketshare, 1 year, 2 devKitPreis, 3 games.
			switch (filterPlatform)
			{
				case 0: arr.Push (pS_.marketshare); break;
				case 1: arr.Push (pS_.jahr); break;
				case 2: arr.Push (pS_.devKitPreis); break;
				case 3: arr.Push (pS_.games); break;
			}
		}
		// sortieren
		arr.Sort();
		arr.Reverse();
		// anzeigen
		float oldV = -1;
		// Same grouping as the engine list, but oldV is a float, so a key repeated in the sorted
		// list is scanned only once.
		foreach (var v in arr)
		{
			if (oldV != Convert.ToDouble(v))
			{
				foreach (var go in gos)
				{
					pS_ = (platformScript)go.GetComponent(typeof(platformScript));
					switch (filterPlatform)
					{
						case 0: if (pS_.marketshare == Convert.ToDouble(v)) arrPlatform.Push (pS_); break;
						case 1: if (pS_.jahr == Convert.ToDouble(v)) arrPlatform.Push (pS_); break;
						case 2: if (pS_.devKitPreis == Convert.ToDouble(v)) arrPlatform.Push (pS_); break;
						case 3: if (pS_.games == Convert.ToDouble(v)) arrPlatform.Push (pS_); break;
					}
				}
			}
			oldV = Convert.ToSingle(v);
		}
		// Anzeigen
		GameObject goNew;
		// Counts rows built since the last yield.
		int maxProFrame = 0;
		foreach (var p in arrPlatform)
		{
			pS_ = (platformScript)p;
			goNew = (GameObject) Instantiate(mS_.prefabsGUI[19]);
			goNew.transform.SetParent(GUI_Statistik_DevKit_Objects[0].transform,false);
			((Text)goNew.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = pS_.platformName;
			// The player's own platform gets mS_.colors[1] for its name.
			if (pS_.player == true) ((Text)goNew.transform.FindChild("Text_Name").GetComponent(typeof(Text))).color = mS_.colors[1];
			((Text)goNew.transform.FindChild("Text_Preis_Num").GetComponent(typeof(Text))).text = "$"+ mS_.GetMoney((long)pS_.devKitPreis);
			((Text)goNew.transform.FindChild("Text_Datum_Num").GetComponent(typeof(Text))).text = mS_.GetDatum(pS_.jahr, pS_.monat, pS_.woche);
			((Text)goNew.transform.FindChild("Text_Games_Num").GetComponent(typeof(Text))).text = mS_.GetMoney((long)pS_.games);
			((Image)goNew.transform.FindChild("Image_Size").GetComponent(typeof(Image))).sprite = mS_.bmpSprites[(21 + pS_.maxSize)];
			((Image)goNew.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = pS_.pic_sprite;
			// Activates Image_Star1 up to Image_StarN for N = stars; with stars 3, children 1 to 3
			// turn on and the rest keep their prefab state.
			for (var stars = 0; stars < pS_.stars; stars++)
				((Component)goNew.transform.FindChild("Image_Star" + System.Convert.ToString(stars + 1))).gameObject.SetActive(true);
			// For a platform still on sale, the market share is rounded to one decimal and
			// Image_Removed is hidden. A removed one shows "---" and keeps the icon.
			if (pS_.removed == false)
			{
				((Text)goNew.transform.FindChild("Text_Markt_Num").GetComponent(typeof(Text))).text = mS_.Round(pS_.marketshare, 1) +"%";
				((Component)goNew.transform.FindChild("Image_Removed")).gameObject.SetActive(false);
			} else
			{
				((Text)goNew.transform.FindChild("Text_Markt_Num").GetComponent(typeof(Text))).text = "---";
			}
			// Platforms with imBesitz false get a mid-grey background (0.5, 0.5, 0.5).
			if (pS_.imBesitz == false)
			{
				((Image)goNew.GetComponent(typeof(Image))).color = new Color(0.5f, 0.5f, 0.5f, 1);
			}
			// After each row, if menuState is no longer 63 the coroutine ends at once and no
			// further rows are built.
			if(mS_.menuState != 63)
				yield break;
			++maxProFrame;
			// Every 10 rows it yields for one frame, so 25 platforms are built over three frames
			// as 10, 10 and 5.
			if(maxProFrame >=10)
			{
				maxProFrame=0;
				yield return 0;
			}
		} 
		StartCoroutine(mS_.NoEntry(GUI_Statistik_DevKit_Objects[0]));
		// Cleared only after the last row, which lets the sort buttons start a new build again.
		GUI_Statistik_DevKit_Disable = false;
	}
	
	/// <summary>
	/// CANCEL always works; the four sort buttons only restart the build when no build is running.
	/// </summary>
	public virtual void GUI_Statistik_DevKit(string button)
	{
		switch (button)
		{
		case "CANCEL":
			RemoveAllChilds(GUI_Statistik_DevKit_Objects[0]);
			mS_.menuState = 45;
			break;
		case "MARKT":
			// Checking the flag keeps a second build from starting while a running one is still
			// adding rows to the same container.
			if (!GUI_Statistik_DevKit_Disable)
			{
				filterPlatform = 0;
				StartCoroutine(GUI_Statistik_DevKit_Init());
			}
			break;
		case "DATUM":
			if (!GUI_Statistik_DevKit_Disable)
			{
				filterPlatform = 1;
				StartCoroutine(GUI_Statistik_DevKit_Init());
			}
			break;
		case "PREIS":
			if (!GUI_Statistik_DevKit_Disable)
			{
				filterPlatform = 2;
				StartCoroutine(GUI_Statistik_DevKit_Init());
			}
			break;
		case "GAMES":
			if (!GUI_Statistik_DevKit_Disable)
			{
				filterPlatform = 3;
				StartCoroutine(GUI_Statistik_DevKit_Init());
			}
			break;
		}
		((Button)GUI_Statistik_DevKit_Objects[1].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_Statistik_DevKit_Objects[2].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_Statistik_DevKit_Objects[3].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_Statistik_DevKit_Objects[4].GetComponent(typeof(Button))).interactable = true;
		// The button for the current filterPlatform is disabled: objects[1] market, objects[2]
		// date, objects[3] price, objects[4] games.
		if (filterPlatform == 0) ((Button)GUI_Statistik_DevKit_Objects[1].GetComponent(typeof(Button))).interactable = false;
		if (filterPlatform == 1) ((Button)GUI_Statistik_DevKit_Objects[2].GetComponent(typeof(Button))).interactable = false;
		if (filterPlatform == 2) ((Button)GUI_Statistik_DevKit_Objects[3].GetComponent(typeof(Button))).interactable = false;
		if (filterPlatform == 3) ((Button)GUI_Statistik_DevKit_Objects[4].GetComponent(typeof(Button))).interactable = false;
	}
	
	/// <summary>
	/// Same frame-spread build as the dev kit list, for Publisher-tagged objects, stopping if
	/// menuState leaves 64.
	/// </summary>
	public virtual IEnumerator GUI_Statistik_Publisher_Init()
	{
		RemoveAllChilds(GUI_Statistik_Publisher_Objects[0]);
		GUI_Statistik_Publisher_Disable = true;
		// alle Infos ab holen, sortieren und anzeigen
		var arrPublisher = new UnityScript.Lang.Array();
		var gos = new GameObject[0];
		gos = GameObject.FindGameObjectsWithTag("Publisher");
		var arr = new UnityScript.Lang.Array();
		publisherScript pS_;
		foreach (var go in gos)
		{
			pS_ = (publisherScript)go.GetComponent(typeof(publisherScript));
			switch (filterPublisher)
			{
				// filterPublisher picks the key: 0 anteil, 1 marktDominanz, 2 beziehung, 3 genre.
				case 0: arr.Push (pS_.anteil); break;
				case 1: arr.Push (pS_.marktDominanz); break;
				case 2: arr.Push (pS_.beziehung); break;
				case 3: arr.Push (pS_.genre); break;
			}
		}
		// sortieren
		arr.Sort();
		arr.Reverse();
		// anzeigen
		float oldV = -1;
		foreach (var v in arr)
		{
			if (oldV != Convert.ToDouble(v))
			{
				foreach (var go in gos)
				{
					pS_ = (publisherScript)go.GetComponent(typeof(publisherScript));
					switch (filterPublisher)
					{
						case 0: if (pS_.anteil == Convert.ToDouble(v)) arrPublisher.Push (pS_); break;
						case 1: if (pS_.marktDominanz == Convert.ToDouble(v)) arrPublisher.Push (pS_); break;
						case 2: if (pS_.beziehung == Convert.ToDouble(v)) arrPublisher.Push (pS_); break;
						case 3: if (pS_.genre == Convert.ToDouble(v)) arrPublisher.Push (pS_); break;
					}
				}
			}
			oldV = Convert.ToSingle(v);
		}
		// Anzeigen
		GameObject goNew;
		int maxProFrame = 0;
		foreach (var p in arrPublisher)
		{
			pS_ = (publisherScript)p;
			goNew = (GameObject) Instantiate(mS_.prefabsGUI[11]);
			goNew.transform.SetParent(GUI_Statistik_Publisher_Objects[0].transform,false);
			((Text)goNew.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = pS_.publisherName;
			((Text)goNew.transform.FindChild("Text_Gerne").GetComponent(typeof(Text))).text = tS_.genres[pS_.genre];
			((Text)goNew.transform.FindChild("Text_Gewinn_Num").GetComponent(typeof(Text))).text = "$"+ mS_.GetMoney((long)pS_.anteil);
			((Image)goNew.transform.FindChild("Image_Genre").GetComponent(typeof(Image))).sprite = mS_.spriteGenres[pS_.genre];
			((Image)goNew.transform.FindChild("Image_Logo").GetComponent(typeof(Image))).sprite = pS_.spriteLogo;
			// One star per point of marktDominanz and one heart per point of beziehung, using the
			// Image_StarN and Image_HerzN children from 1 upward.
			for (var stars = 0; stars < pS_.marktDominanz; stars++)
				((Component)goNew.transform.FindChild("Image_Star" + System.Convert.ToString(stars + 1))).gameObject.SetActive(true);
			for (var bez = 0; bez < pS_.beziehung; bez++)
				((Component)goNew.transform.FindChild("Image_Herz" + System.Convert.ToString(bez + 1))).gameObject.SetActive(true);
			// Leaving menuState 64 ends the build after the current row.
			if(mS_.menuState != 64)
				yield break;
			++maxProFrame;
			if(maxProFrame >=10)
			{
				maxProFrame=0;
				yield return 0;
			}
		} 
		StartCoroutine(mS_.NoEntry(GUI_Statistik_Publisher_Objects[0]));
		GUI_Statistik_Publisher_Disable = false;
	}
	
	/// <summary>
	/// GEWINN, MARKT, BEZIEHUNG and FANBASE set filterPublisher to 0 to 3; FANBASE sorts by the
	/// genre key.
	/// </summary>
	public virtual void GUI_Statistik_Publisher(string button)
	{
		switch (button)
		{
		case "CANCEL":
			RemoveAllChilds(GUI_Statistik_Publisher_Objects[0]);
			mS_.menuState = 45;
			break;
		case "GEWINN":
			if (!GUI_Statistik_Publisher_Disable)
			{
				filterPublisher = 0;
				StartCoroutine(GUI_Statistik_Publisher_Init());
			}
			break;
		case "MARKT":
			if (!GUI_Statistik_Publisher_Disable)
			{
				filterPublisher = 1;
				StartCoroutine(GUI_Statistik_Publisher_Init());
			}
			break;
		case "BEZIEHUNG":
			if (!GUI_Statistik_Publisher_Disable)
			{
				filterPublisher = 2;
				StartCoroutine(GUI_Statistik_Publisher_Init());
			}
			break;
		case "FANBASE":
			if (!GUI_Statistik_Publisher_Disable)
			{
				filterPublisher = 3;
				StartCoroutine(GUI_Statistik_Publisher_Init());
			}
			break;
		}
		((Button)GUI_Statistik_Publisher_Objects[1].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_Statistik_Publisher_Objects[2].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_Statistik_Publisher_Objects[3].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_Statistik_Publisher_Objects[4].GetComponent(typeof(Button))).interactable = true;
		// The button of the current filterPublisher is disabled, objects[1] to objects[4] matching
		// filters 0 to 3.
		if (filterPublisher == 0) ((Button)GUI_Statistik_Publisher_Objects[1].GetComponent(typeof(Button))).interactable = false;
		if (filterPublisher == 1) ((Button)GUI_Statistik_Publisher_Objects[2].GetComponent(typeof(Button))).interactable = false;
		if (filterPublisher == 2) ((Button)GUI_Statistik_Publisher_Objects[3].GetComponent(typeof(Button))).interactable = false;
		if (filterPublisher == 3) ((Button)GUI_Statistik_Publisher_Objects[4].GetComponent(typeof(Button))).interactable = false;
	}
}
