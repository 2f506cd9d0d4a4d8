using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
using Vectrosity;
using System.Linq;
using UnityEngine.UI;
using Array = UnityScript.Lang.Array;

public partial class statistikScript : MonoBehaviour
{
	public virtual void GUI_Statistik_CompanyName(string button)
	{
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 117;
			mS_.companyName = ((InputField)GUI_Statistik_CompanyName_Objects[0].GetComponent(typeof(InputField))).text;
		}
		else if (text == "NEIN")
		{
			mS_.menuState = 117;
		}
	}

	public virtual void GUI_RoomName(string button)
	{
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 0;
			selectedRenameRoom_.roomName = ((InputField)GUI_RoomName_Objects[0].GetComponent(typeof(InputField))).text;
		}
		else if (text == "NEIN")
		{
			mS_.menuState = 0;
		}
	}

	public virtual void GUI_NPC_CompanyName(string button)
	{
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 177;
			selectedNPCScript.npcName = ((InputField)GUI_NPC_CompanyName_Objects[0].GetComponent(typeof(InputField))).text;
		}
		else if (text == "NEIN")
		{
			mS_.menuState = 177;
		}
	}

	public virtual void GUI_Statistik_Infos(string button)
	{
		string text = button;
		if (text == "HISTORY")
		{
			mS_.menuState = 125;
			StartCoroutine(GUI_Statistik_History_Init());
		}
		else if (text == "ANALYSE")
		{
			GUI_Statistik_Marktanalyse_Init();
			mS_.menuState = 124;
		}
		else if (text == "FAN")
		{
			GUI_Statistik_Fans_Init();
			mS_.menuState = 208;
		}
	}

	public virtual void GUI_Statistik_Marktanalyse_Init()
	{
		RemoveAllChilds(GUI_Statistik_Marktanalyse_Objects[0]);
		int num = 0;
		int num2 = 0;
		// Genre tiles are counted in rows of num3 = 2. num2 holds the leftover tiles in an
		// unfinished row.
		int num3 = 2;
		for (num = 0; num < mS_.anzGenres; num++)
		{
			// Only genres and themes that competitors have released games in get a tile.
			if (mS_.lS_.konkurrenz_Genres[num] <= 0)
			{
				continue;
			}
			num2++;
			if (num2 >= num3)
			{
				num2 = 0;
			}
			GameObject newItem = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsGUI[8]);
			newItem.transform.SetParent(GUI_Statistik_Marktanalyse_Objects[0].transform, false);
			((Text)((Component)newItem.transform.FindChild("Text_Genre")).GetComponent(typeof(Text))).text = tS_.genres[num];
			((Text)((Component)newItem.transform.FindChild("Text_Games")).GetComponent(typeof(Text))).text = tS_.text[168] + ": " + mS_.lS_.konkurrenz_Genres[num].ToString();
			((Image)((Component)newItem.transform.FindChild("Image_Icon")).GetComponent(typeof(Image))).sprite = mS_.spriteGenres[num];
		}
		// Pads with spacer tiles after the genres so the theme tiles start on a fresh row. num2 +
		// num3 spacers are added, e.g. one leftover tile gives 3 spacers.
		if (num2 > 0)
		{
			for (num = 0; num < num2 + num3; num++)
			{
				GameObject newItem2 = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsGUI[9]);
				newItem2.transform.SetParent(GUI_Statistik_Marktanalyse_Objects[0].transform, false);
			}
		}
		for (num = 0; num < mS_.anzThemen; num++)
		{
			if (mS_.lS_.konkurrenz_Themen[num] <= 0)
			{
				continue;
			}
			GameObject newItem3 = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsGUI[8]);
			newItem3.transform.SetParent(GUI_Statistik_Marktanalyse_Objects[0].transform, false);
			((Text)((Component)newItem3.transform.FindChild("Text_Genre")).GetComponent(typeof(Text))).text = tS_.themen[num];
			((Text)((Component)newItem3.transform.FindChild("Text_Games")).GetComponent(typeof(Text))).text = tS_.text[168] + ": " + mS_.lS_.konkurrenz_Themen[num].ToString();
			((Image)((Component)newItem3.transform.FindChild("Image_Icon")).GetComponent(typeof(Image))).sprite = mS_.bmpSprites[18];
		}
		// NoEntry runs after the children are built, so it sees the final contents of the list.
		StartCoroutine(mS_.NoEntry(GUI_Statistik_Marktanalyse_Objects[0]));
	}

	public virtual void GUI_Statistik_Marktanalyse(string button)
	{
		string text = button;
		if (text == "CANCEL")
		{
			mS_.menuState = 123;
			RemoveAllChilds(GUI_Statistik_Marktanalyse_Objects[0]);
		}
	}

	public virtual void GUI_Statistik_Fans_Init()
	{
		// An empty history gets the points 0, 1, 0 so the graph and its min/max always have data.
		if (mS_.fanEntwicklung.length <= 0)
		{
			mS_.fanEntwicklung.Add(0);
			mS_.fanEntwicklung.Add(1);
			mS_.fanEntwicklung.Add(0);
		}
		// Above one million fans, values are shown in millions, e.g. 2,500,000 becomes 2.5 with
		// two decimals. The unit label objects[4] is shown only in that case.
		int num = 1000000;
		bool flag = false;
		// The scale depends on the current fan count, not on the largest stored value. A stored
		// value over a million can still be drawn unscaled when the current count is lower.
		if (mS_.fans > 1000000)
		{
			flag = true;
		}
		WMG_Series wMG_Series = (WMG_Series)GUI_Statistik_Fans_Objects[0].GetComponent(typeof(WMG_Series));
		WMG_Axis_Graph wMG_Axis_Graph = (WMG_Axis_Graph)GUI_Statistik_Fans_Objects[1].GetComponent(typeof(WMG_Axis_Graph));
		System.Collections.Generic.List<Vector2> list = null;
		list = new System.Collections.Generic.List<Vector2>();
		Array array = mS_.fanEntwicklung;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
		try
		{
			while (enumerator.MoveNext())
			{
				int num3 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(enumerator.Current);
				if (!flag)
				{
					// Every point gets x = 0; only the y values are supplied here.
					list.Add(new Vector2(0f, num3));
					UnityRuntimeServices.Update(enumerator, num3);
				}
				else
				{
					list.Add(new Vector2(0f, (float)num3 / (float)num));
					UnityRuntimeServices.Update(enumerator, num3);
				}
			}
		}
		finally
		{
			IDisposable disposable = enumerator as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		wMG_Series.pointValues = list;
		int num4 = 0;
		// A min start of 999999999 means any real value lowers it. num4 starts at 0, so an
		// all-negative history gives a max of 0.
		int num5 = 999999999;
		array = mS_.fanEntwicklung;
		IEnumerator enumerator2 = UnityRuntimeServices.GetEnumerator(array);
		try
		{
			while (enumerator2.MoveNext())
			{
				int num6 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(enumerator2.Current);
				if (num6 > num4)
				{
					num4 = num6;
					UnityRuntimeServices.Update(enumerator2, num6);
				}
				if (num6 >= num5)
				{
					continue;
				}
				num5 = num6;
				UnityRuntimeServices.Update(enumerator2, num6);
			}
		}
		finally
		{
			IDisposable disposable2 = enumerator2 as IDisposable;
			if (disposable2 != null)
			{
				disposable2.Dispose();
			}
		}
		if (!flag)
		{
			// Adds 50% headroom above the peak, e.g. a peak of 800 gives an axis top of 1200.
			wMG_Axis_Graph.yAxisMaxValue = (float)num4 * 1.5f;
			wMG_Axis_Graph.numDecimalsYAxisLabels = 0;
			GUI_Statistik_Fans_Objects[4].SetActive(false);
		}
		else
		{
			wMG_Axis_Graph.yAxisMaxValue = (float)num4 / (float)num * 1.5f;
			wMG_Axis_Graph.numDecimalsYAxisLabels = 2;
			GUI_Statistik_Fans_Objects[4].SetActive(true);
		}
	}

	public virtual void GUI_Statistik_Fans(string button)
	{
		string text = button;
		if (text == "CANCEL")
		{
			mS_.menuState = 123;
		}
		// These min/max labels are recomputed on every button press, not only on CANCEL.
		int num = 0;
		int num2 = 999999999;
		Array array = mS_.fanEntwicklung;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);
		try
		{
			while (enumerator.MoveNext())
			{
				int num3 = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(enumerator.Current);
				if (num3 > num)
				{
					num = num3;
					UnityRuntimeServices.Update(enumerator, num3);
				}
				if (num3 >= num2)
				{
					continue;
				}
				num2 = num3;
				UnityRuntimeServices.Update(enumerator, num3);
			}
		}
		finally
		{
			IDisposable disposable = enumerator as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		((Text)GUI_Statistik_Fans_Objects[2].GetComponent(typeof(Text))).text = tS_.text[37] + ": " + mS_.GetMoney(num);
		((Text)GUI_Statistik_Fans_Objects[3].GetComponent(typeof(Text))).text = tS_.text[37] + ": " + mS_.GetMoney(num2);
		bool flag = false;
		if (mS_.fans > 1000000)
		{
			flag = true;
		}
		if (!flag)
		{
			GUI_Statistik_Fans_Objects[4].SetActive(false);
		}
		else
		{
			GUI_Statistik_Fans_Objects[4].SetActive(true);
		}
	}

	public virtual IEnumerator GUI_Statistik_History_Init()
	{
		// Clears earlier rows first; otherwise reopening the history would list every entry again.
		RemoveAllChilds(GUI_Statistik_History_Objects[0]);
		int maxProFrame = 0;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(mS_.historyArray);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is string))
			{
				current = Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(string));
			}
			string entry = (string)current;
			GameObject newItem = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsGUI[7]);
			newItem.transform.SetParent(GUI_Statistik_History_Objects[0].transform, false);
			((Text)((Component)newItem.transform.FindChild("Text")).GetComponent(typeof(Text))).text = entry;
			UnityRuntimeServices.Update(enumerator, entry);
			// Stops as soon as the player leaves menu 125, so rows are not added to a closed list.
			// Reopening the list clears the children first.
			if (mS_.menuState != 125)
			{
				yield break;
			}
			maxProFrame++;
			if (maxProFrame >= 10)
			{
				maxProFrame = 0;
				yield return null;
			}
		}
		StartCoroutine(mS_.NoEntry(GUI_Statistik_History_Objects[0]));
	}

	public virtual void GUI_Statistik_History(string button)
	{
		string text = button;
		if (text == "CANCEL")
		{
			RemoveAllChilds(GUI_Statistik_History_Objects[0]);
			mS_.menuState = 123;
		}
	}

	public virtual void GUI_Statistik_Main(string button)
	{
		string text = button;
		if (text == "PUBLISHER")
		{
			mS_.menuState = 64;
			StartCoroutine(GUI_Statistik_Publisher_Init());
		}
		else if (text == "DEVKIT")
		{
			mS_.menuState = 63;
			// The platform game counts are refreshed before the devkit list starts building from
			// them.
			mS_.lS_.UpdateGamesForPlatforms();
			StartCoroutine(GUI_Statistik_DevKit_Init());
		}
		else if (text == "ENGINE")
		{
			mS_.menuState = 62;
			GUI_Statistik_Engine_Init();
		}
		else if (text == "NPC")
		{
			mS_.menuState = 110;
			GUI_Statistik_NPCs_Init();
		}
		else if (text == "KONSOLE")
		{
			mS_.menuState = 274;
		}
	}

	public virtual void GUI_Statistik_Konsolen_Main(string button)
	{
		string text = button;
		if (text == "GEWINN")
		{
			mS_.menuState = 275;
			GUI_Konsolen_Gewinn_Init();
		}
		else if (text == "VERKAUFT")
		{
			mS_.menuState = 276;
			GUI_Konsolen_Verkauft_Init();
		}
		else if (text == "BEWERTUNG")
		{
			mS_.menuState = 277;
			GUI_Konsolen_Bewertung_Init();
		}
		else if (text == "SPIELE")
		{
			mS_.menuState = 278;
			mS_.lS_.UpdateGamesForPlatforms();
			GUI_Konsolen_Spiele_Init();
		}
		else if (text == "KOMPONENTE")
		{
			mS_.menuState = 280;
			GUI_Konsolen_Komponenten_Init();
		}
	}

	public virtual void GUI_NPC_Logo_Init()
	{
		RemoveAllChilds(GUI_NPC_Logo_Objects[0]);
		// Slots without a sprite are skipped, but the index i is kept as the logo number, so logo
		// ids match the spriteFirmenLogo slots.
		for (int i = 0; i < mS_.spriteFirmenLogo.Length; i++)
		{
			if ((bool)mS_.spriteFirmenLogo[i])
			{
				GameObject newItem = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsGUI[1]);
				newItem.transform.SetParent(GUI_NPC_Logo_Objects[0].transform, false);
				((Image)((Component)newItem.transform.FindChild("Image")).GetComponent(typeof(Image))).sprite = mS_.spriteFirmenLogo[i];
				logoButton logoButton = (logoButton)newItem.GetComponent(typeof(logoButton));
				logoButton.firmenLogo = i;
				logoButton.npcScript_ = selectedNPCScript;
			}
		}
	}

	public virtual void GUI_NPC_Logo(string button)
	{
		string text = button;
		if (text == "CANCEL")
		{
			RemoveAllChilds(GUI_NPC_Logo_Objects[0]);
			mS_.menuState = 177;
		}
	}

	public virtual void GUI_Aufgabe_Verschieben(string button)
	{
		string text = button;
		if (text == "CANCEL")
		{
			// Clears the escape flag so the same key press is not handled again after the menu
			// closes.
			mS_.ifS_.key_esc = false;
			mS_.menuState = 0;
		}
	}

	public virtual Sprite GetNpcLogo(int nID)
	{
		// Looks up the rival by the object name "NPC_" + id. It returns null when no such object
		// or no npcScript exists.
		GameObject npcGo = GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition("NPC_", nID.ToString()));
		if ((bool)npcGo)
		{
			npcScript npcScript_ = (npcScript)npcGo.GetComponent(typeof(npcScript));
			if ((bool)npcScript_)
			{
				return npcScript_.spriteLogo;
			}
		}
		return null;
	}

	public virtual Sprite GetPublisherLogoByName(string name)
	{
		GameObject[] array = null;
		array = GameObject.FindGameObjectsWithTag("Publisher");
		GameObject[] array2 = array;
		int i = 0;
		for (int length = array2.Length; i < length; i++)
		{
			publisherScript publisherScript2 = (publisherScript)array2[i].GetComponent(typeof(publisherScript));
			// Returns the first publisher whose name matches exactly. When no publisher matches,
			// it falls back to logo slot 0, never null.
			if (publisherScript2.publisherName == name)
			{
				return publisherScript2.spriteLogo;
			}
		}
		return mS_.spriteFirmenLogo[0];
	}

	public virtual Sprite GetPublisherLogo(int nID)
	{
		// Looks up the publisher by the object name "PUBLISHER_" + id. Unlike the lookup by name,
		// a missing publisher yields null.
		GameObject publisherGo = GameObject.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition("PUBLISHER_", nID.ToString()));
		if ((bool)publisherGo)
		{
			publisherScript publisherScript_ = (publisherScript)publisherGo.GetComponent(typeof(publisherScript));
			if ((bool)publisherScript_)
			{
				return publisherScript_.spriteLogo;
			}
		}
		return null;
	}
// bl, bn and bp/bq repeat GUI_AllTimeCharts_Init, ResetAllTimeCharts and GUI_Statistik_DevKit_Init as
// decompiled generators; bq has no body. They stay out of the build (README).
#if STATISTIK_GENERATORS

	[Serializable]
	internal sealed class bl : GenericGenerator<object>
	{
		internal statistikScript owner;

		public bl(statistikScript self_)
		{
			this.owner = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			Array sales = null;
			GameObject[] games = null;
			gameScript game = null;
			int rank = 0;
			owner.RemoveAllChilds(owner.GUI_AllTimeCharts_Objects[0]);
			sales = new Array();
			games = GameObject.FindGameObjectsWithTag("Game");
			for (int i = 0; i < games.Length; i++)
			{
				game = (gameScript)games[i].GetComponent(typeof(gameScript));
				// Only released games count, and typ 2 is always excluded, whatever filter is
				// active.
				if (!(game.veroeffentlicht && game.typ != 2))
				{
					continue;
				}
				// The filter cases here must match the cases in the second pass below; a game
				// pushed here but not matched there leaves its sales figure with no row.
				switch (owner.filterAlltimeCharts)
				{
				case 0:
					sales.Push(game.verkauftInsgesamt);
					break;
				case 1:
					if (game.typ == 0 && !game.bundle && !game.budgetGame && !game.remaster && !game.mmoAddon)
					{
						sales.Push(game.verkauftInsgesamt);
					}
					break;
				case 2:
					if (game.typ == 1)
					{
						sales.Push(game.verkauftInsgesamt);
					}
					break;
				case 3:
					if (game.bundle)
					{
						sales.Push(game.verkauftInsgesamt);
					}
					break;
				case 4:
					if (game.budgetGame)
					{
						sales.Push(game.verkauftInsgesamt);
					}
					break;
				case 5:
					if (game.remaster)
					{
						sales.Push(game.verkauftInsgesamt);
					}
					break;
				case 6:
					if (game.mmoAddon)
					{
						sales.Push(game.verkauftInsgesamt);
					}
					break;
				}
			}
			// Sort then Reverse gives descending sales, so rank 1 is the best seller.
			sales.Sort();
			sales.Reverse();
			Array sortedGames = new Array();
			// Starts at -1 so the first sales value always differs; a real total of -1 would be
			// skipped.
			int lastValue = -1;
			IEnumerator salesEnumerator = UnityRuntimeServices.GetEnumerator(sales);
			while (salesEnumerator.MoveNext())
			{
				object value = salesEnumerator.Current;
				// Only the first of several equal sales figures scans the games, because that one
				// scan pushes every game with that total. Scanning again would list tied games
				// twice.
				if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(lastValue, value))
				{
					// This is a full scan of all games for each distinct sales figure, so the cost
					// grows with games times distinct figures.
					for (int j = 0; j < games.Length; j++)
					{
						game = (gameScript)games[j].GetComponent(typeof(gameScript));
						if (!(game.veroeffentlicht && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(game.verkauftInsgesamt, value) && game.typ != 2))
						{
							continue;
						}
						switch (owner.filterAlltimeCharts)
						{
						case 0:
							sortedGames.Push(game);
							break;
						case 1:
							if (game.typ == 0 && !game.bundle && !game.budgetGame && !game.remaster && !game.mmoAddon)
							{
								sortedGames.Push(game);
							}
							break;
						case 2:
							if (game.typ == 1)
							{
								sortedGames.Push(game);
							}
							break;
						case 3:
							if (game.bundle)
							{
								sortedGames.Push(game);
							}
							break;
						case 4:
							if (game.budgetGame)
							{
								sortedGames.Push(game);
							}
							break;
						case 5:
							if (game.remaster)
							{
								sortedGames.Push(game);
							}
							break;
						case 6:
							if (game.mmoAddon)
							{
								sortedGames.Push(game);
							}
							break;
						}
					}
				}
				lastValue = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(value);
				UnityRuntimeServices.Update(salesEnumerator, value);
			}
			int maxProFrame = 0;
			// Input stays blocked while rows are added over several frames; it is released only
			// after the loop completes.
			owner.GUI_AllTimeCharts_stopInput = true;
			IEnumerator gameEnumerator = UnityRuntimeServices.GetEnumerator(sortedGames);
			while (gameEnumerator.MoveNext())
			{
				object current = gameEnumerator.Current;
				if (!(current is gameScript))
				{
					current = (gameScript)Boo.Lang.Runtime.RuntimeServices.Coerce(current, typeof(gameScript));
				}
				game = (gameScript)current;
				rank++;
				GameObject entry = (GameObject)UnityEngine.Object.Instantiate(owner.mS_.prefabsGUI[6]);
				entry.transform.SetParent(owner.GUI_AllTimeCharts_Objects[0].transform, false);
				allTimeButton button = (allTimeButton)entry.GetComponent(typeof(allTimeButton));
				button.gS_ = game;
				UnityRuntimeServices.Update(gameEnumerator, game);
				((Text)button.objects[0].GetComponent(typeof(Text))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(rank.ToString(), ".");
				((Text)button.objects[1].GetComponent(typeof(Text))).text = game.gameName;
				UnityRuntimeServices.Update(gameEnumerator, game);
				((Text)button.objects[2].GetComponent(typeof(Text))).text = owner.mS_.GetMoney(game.verkauftInsgesamt);
				UnityRuntimeServices.Update(gameEnumerator, game);
				if (game.playerGame)
				{
					((Graphic)(Text)button.objects[1].GetComponent(typeof(Text))).color = Color.blue;
				}
				// objects[3] shows only for player games that carry an npcID. Unused badge
				// children are destroyed rather than hidden, so a row cannot show them again
				// later.
				if (game.npcID != -1 && game.playerGame)
				{
					button.objects[3].SetActive(true);
				}
				else
				{
					UnityEngine.Object.Destroy(button.objects[3]);
				}
				if (game.budgetGame)
				{
					button.objects[5].SetActive(true);
				}
				else
				{
					UnityEngine.Object.Destroy(button.objects[5]);
				}
				if (game.bundle)
				{
					button.objects[4].SetActive(true);
				}
				else
				{
					UnityEngine.Object.Destroy(button.objects[4]);
				}
				if (game.mmoAddon)
				{
					button.objects[6].SetActive(true);
				}
				else
				{
					UnityEngine.Object.Destroy(button.objects[6]);
				}
				if (game.nachfolgerID != -1)
				{
					button.objects[7].SetActive(true);
				}
				else
				{
					UnityEngine.Object.Destroy(button.objects[7]);
				}
				if (game.remaster)
				{
					button.objects[8].SetActive(true);
				}
				else
				{
					UnityEngine.Object.Destroy(button.objects[8]);
				}
				// Leaving menu 46 stops the build part-way. In that case
				// GUI_AllTimeCharts_stopInput stays true and NoEntry is not started.
				if (owner.mS_.menuState != 46)
				{
					yield break;
				}
				maxProFrame++;
				// Adds ten rows per frame so a long chart does not stall a single frame. History
				// uses the same pace.
				if (maxProFrame >= 10)
				{
					maxProFrame = 0;
					yield return null;
				}
			}
			owner.StartCoroutine(owner.mS_.NoEntry(owner.GUI_AllTimeCharts_Objects[0]));
			owner.GUI_AllTimeCharts_stopInput = false;
		}
	}

	[Serializable]
	internal sealed class bn : GenericGenerator<object>
	{
		internal statistikScript owner;

		public bn(statistikScript self_)
		{
			this.owner = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			// Waits one frame before switching to menu 46 and starting the chart build. The build
			// checks for menuState 46 after each row, so the state must be set first.
			yield return null;
			owner.mS_.menuState = 46;
			owner.StartCoroutine(owner.GUI_AllTimeCharts_Init());
		}
	}

	[Serializable]
	internal sealed partial class bp : GenericGenerator<object>
	{
		internal statistikScript owner;

		public bp(statistikScript self_)
		{
			this.owner = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new bq(this.owner);
		}

		[Serializable]
		internal sealed partial class bq : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal Array ky;

			internal GameObject[] kz;

			internal Array la;

			internal GameObject lb;

			internal platformScript lc;

			internal int ld;

			internal float le;

			internal object lf;

			internal GameObject lg;

			internal int lh;

			internal IEnumerator li;

			internal int lj;

			internal GameObject lk;

			internal int ll;

			internal IEnumerator lm;

			internal int ln;

			internal GameObject[] lo;

			internal int lp;

			internal int lq;

			internal GameObject[] lr;

			internal int ls;

			internal statistikScript lt;

			public bq(statistikScript self_)
			{
				this.lt = self_;
			}
		}
	}
#endif
}
