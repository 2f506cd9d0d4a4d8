/*
 * Runs the menus for localising a released game, for building an MMO add-on and for starting a
 * sequel or remaster, as part of newGameScript. Scene objects are looked up by a name prefix such
 * as ROOM_, LOKAL_, GAME_ or PLATFORM_ plus an ID, and objects tagged Game are scanned to fill the
 * selection lists. Each GUI_ handler takes a button string: it first redraws its panel from the
 * current localisation object or gS_, then acts on the button and moves mS_.menuState, so any
 * unhandled string only refreshes the panel. The add-on flow runs from GUI_Select_MMOAddon_Init
 * through SetMMOAddon, which copies the chosen game onto gS_, to GUI_MMO_Seite1 and
 * GUI_MMO_Seite2, where development starts and the room receives gS_.ID.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class newGameScript : MonoBehaviour
{
	/// <summary>
	/// Creates a localisation object for a game, links it to the room named ROOM_ plus roomID, and
	/// returns the ID the new component holds after Init; if the room or its roomScript is not
	/// found, the object still exists but no room points to it.
	/// </summary>
	public virtual int SetLokalisierung(int roomID, int gameID)
	{
		GameObject original;
		original = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabs[22], new Vector3(0f, 0f, 0f), Quaternion.identity);

		aktiveLokalisierungScript gO_;
		gO_ = (aktiveLokalisierungScript)original.GetComponent(typeof(aktiveLokalisierungScript));

		gO_.gameID = gameID;
		gO_.roomID = roomID;

		// Init runs after both IDs are set, so it can read them.
		gO_.Init();

		GameObject roomGo;
		roomGo = GameObject.Find(RuntimeServices.op_Addition("ROOM_", roomID.ToString()));

		roomScript roomScript = default(roomScript);

		if ((bool)roomGo)
		{
			roomScript = (roomScript)roomGo.GetComponent(typeof(roomScript));

			if ((bool)roomScript)
			{
				roomScript.lokalisierung = original;
				roomScript.alS_ = gO_;
				roomScript.lokalisierungID = gO_.ID;
			}
		}

		return gO_.ID;
	}

	/// <summary>
	/// Toggles language i on the selected localisation, but only for languages the game does not
	/// already have; languages the game already ships with cannot be switched.
	/// </summary>
	public virtual void GUI_Lokalisierung_Button(int i)
	{
		GameObject lokalGo;
		lokalGo = GameObject.Find(RuntimeServices.op_Addition("LOKAL_", selectedLokalisierung.ToString()));

		aktiveLokalisierungScript aktiveLokalisierungScript = default(aktiveLokalisierungScript);

		if ((bool)lokalGo)
		{
			aktiveLokalisierungScript = (aktiveLokalisierungScript)lokalGo.GetComponent(typeof(aktiveLokalisierungScript));
		}

		if (!lokalGo)
		{
			return;
		}

		GameObject gameGo;
		gameGo = GameObject.Find(RuntimeServices.op_Addition("GAME_", aktiveLokalisierungScript.gameID.ToString()));

		gameScript gameScript = default(gameScript);

		if ((bool)gameGo)
		{
			gameScript = (gameScript)gameGo.GetComponent(typeof(gameScript));
		}

		if (!gameScript.sprache[i])
		{
			ref bool reference = ref aktiveLokalisierungScript.sprache[i];
			reference = !aktiveLokalisierungScript.sprache[i];
		}
	}

	/// <summary>
	/// Drives the localisation dialog for the object named LOKAL_ plus selectedLokalisierung; the
	/// cost and the count of newly chosen languages are worked out before the button is handled, so
	/// JA charges for the selection as it stands at that call.
	/// </summary>
	public virtual void GUI_Lokalisierung(string button)
	{

		int num;
		num = 0;

		GameObject lokalGo;
		lokalGo = GameObject.Find(RuntimeServices.op_Addition("LOKAL_", selectedLokalisierung.ToString()));

		aktiveLokalisierungScript aktiveLokalisierungScript = default(aktiveLokalisierungScript);

		if ((bool)lokalGo)
		{
			aktiveLokalisierungScript = (aktiveLokalisierungScript)lokalGo.GetComponent(typeof(aktiveLokalisierungScript));
		}

		if (!lokalGo)
		{
			return;
		}

		GameObject gameGo;
		gameGo = GameObject.Find(RuntimeServices.op_Addition("GAME_", aktiveLokalisierungScript.gameID.ToString()));

		gameScript gameScript = default(gameScript);

		if ((bool)gameGo)
		{
			gameScript = (gameScript)gameGo.GetComponent(typeof(gameScript));
		}

		int num2;
		num2 = aktiveLokalisierungScript.CalcLokalisierungCosts();

		int num3;
		num3 = 0;

		num = 0;

		// num3 counts the languages newly selected on the localisation object, which decides
		// whether JA does anything and how large punkteMax becomes.
		while (num < mS_.anzSprachen)
		{
			if (aktiveLokalisierungScript.sprache[num] == true)
			{
				num3++;
			}

			num++;
		}

		((Text)GUI_Lokalisierung_Objects[0].GetComponent(typeof(Text))).text = gameScript.gameName;
		((Text)GUI_Lokalisierung_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(num2));

		num = 0;

		// The three checks run in order and later ones overwrite earlier ones: a language neither
		// the game nor the selection has is grey, a selected one is white, and one the game
		// already has ends up red.
		while (num < mS_.anzSprachen)
		{
			if (!gameScript.sprache[num] && !aktiveLokalisierungScript.sprache[num])
			{
				((Graphic)(Image)GUI_Lokalisierung_Objects[num + 2].GetComponent(typeof(Image))).color = new Color(0.3f, 0.3f, 0.3f, 0.3f);
			}

			if (gameScript.sprache[num] == true || aktiveLokalisierungScript.sprache[num] == true)
			{
				((Graphic)(Image)GUI_Lokalisierung_Objects[num + 2].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 1f);
			}

			if (gameScript.sprache[num] == true)
			{
				((Graphic)(Image)GUI_Lokalisierung_Objects[num + 2].GetComponent(typeof(Image))).color = new Color(1f, 0f, 0f, 1f);
			}

			num++;
		}

		switch (button)
		{
			case "CANCEL":
				// Cancelling destroys the localisation object created by SetLokalisierung.
				UnityEngine.Object.Destroy(lokalGo);
				mS_.menuState = 205;
				GUI_Lokalisierung_Alle = false;
				break;
			case "JA":
				// With too little money Show_NGG is called; with enough money but no language
				// chosen nothing happens and the dialog stays open.
				if (mS_.money >= num2)
				{
					if (num3 != 0)
					{
						GUI_Lokalisierung_Alle = false;
						mS_.menuState = 0;
						mS_.AddMoney(6, num2);
						gameScript.devKosten += num2;
						// For example 3 new languages on a game whose AmountFeatures returns 10
						// gives 20 + 3 * 10 = 50.
						aktiveLokalisierungScript.punkteMax = 20 + (num3 * gameScript.AmountFeatures());
					}
				}
				else
				{
					mS_.Show_NGG();
				}

				break;
			// Flips the select-all flag and writes it to every language the game lacks, so a
			// second press clears them again while languages the game already has stay untouched.
			case "ALLE":
				GUI_Lokalisierung_Alle = !GUI_Lokalisierung_Alle;

				num = 0;

				while (num < mS_.anzSprachen)
				{
					if (!gameScript.sprache[num])
					{
						ref bool reference = ref aktiveLokalisierungScript.sprache[num];
						reference = GUI_Lokalisierung_Alle;
					}

					num++;
				}

				break;
		}
	}

	/// <summary>
	/// Rebuilds the add-on selection list: one item per game that is the player's, released, still
	/// on sale, not a budget game or bundle and has typ 1.
	/// </summary>
	public virtual void GUI_Select_MMOAddon_Init()
	{

		mS_.sS_.RemoveAllChilds(GUI_Select_MMOAddon_Objects[0]);

		GameObject[] array;
		array = null;
		array = GameObject.FindGameObjectsWithTag("Game");

		int num;
		GameObject[] array2;
		array2 = array;
		num = 0;

		while (num < array2.Length)
		{
			var gameObject = array2[num];

			gameScript gameScript;
			gameScript = (gameScript)gameObject.GetComponent(typeof(gameScript));

			if (gameScript.playerGame == true && gameScript.veroeffentlicht == true && !gameScript.verkaufEnde && !gameScript.budgetGame && !gameScript.bundle && gameScript.typ == 1)
			{
				GameObject newItem;
				newItem = UnityEngine.Object.Instantiate<GameObject>(mS_.prefabsGUI[64]);

				itemMMOAddon itemMMOAddon;
				itemMMOAddon = (itemMMOAddon)newItem.GetComponent(typeof(itemMMOAddon));

				itemMMOAddon.gS_ = gameScript;

				newItem.transform.SetParent(GUI_Select_MMOAddon_Objects[0].transform, false);

				((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = gameScript.gameName;
				((Text)((Component)newItem.transform.FindChild("Text_Abos")).GetComponent(typeof(Text))).text = mS_.GetMoney(gameScript.abos);

				// The NPC image is shown only for games with an npcID other than -1.
				if (gameScript.npcID != -1)
				{
					((Component)newItem.transform.FindChild("Image_NPC")).gameObject.SetActive(true);
				}
				else
				{
					((Component)newItem.transform.FindChild("Image_NPC")).gameObject.SetActive(false);
				}
			}

			num++;
		}

		// Runs mS_.NoEntry as a coroutine on the list container once all items are added.
		StartCoroutine_Auto(mS_.NoEntry(GUI_Select_MMOAddon_Objects[0]));
	}


	/// <summary>
	/// Only CANCEL is handled here; picking a game goes through SetMMOAddon.
	/// </summary>
	public virtual void GUI_Select_MMOAddon(string button)
	{
		if (button == "CANCEL")
		{
			mS_.sS_.RemoveAllChilds(GUI_Select_MMOAddon_Objects[0]);
			mS_.menuState = 200;
		}
	}

	/// <summary>
	/// Builds the add-on draft for the chosen base game: CreateGame is called in
	/// selectedRoomID_Addon, then gS_ receives the base game's design, platforms, weights,
	/// improvements and features, and the add-on is set to typ 0 with mmoAddon set and mmoID
	/// pointing at the base game.
	/// </summary>
	public virtual void SetMMOAddon(gameScript gameS_)
	{
		if (!(bool)gameS_)
		{
			return;
		}

		mS_.sS_.RemoveAllChilds(GUI_Select_MMOAddon_Objects[0]);

		CreateGame(selectedRoomID_Addon);

		gS_.mmoID = gameS_.ID;
		gS_.mmoAddon = true;
		// The name is the base game's name, a space and the text entry tS_.text[547].
		gS_.gameName = RuntimeServices.op_Addition(RuntimeServices.op_Addition(gameS_.gameName, " "), tS_.text[547]);

		gS_.thema = gameS_.thema;
		gS_.subthema = gameS_.subthema;
		gS_.maingenre = gameS_.maingenre;
		gS_.subgenre = gameS_.subgenre;
		gS_.gameSize = gameS_.gameSize;
		gS_.engine = gameS_.engine;
		gS_.lizenz = gameS_.lizenz;
		gS_.kopierschutz = gameS_.kopierschutz;
		gS_.typ = 0;
		gS_.zielgruppe = gameS_.zielgruppe;

		// Marketing starts at the rating times 50 and gains a bonus for each threshold the rating
		// exceeds; the tests are strict, so a rating of exactly 50 earns no bonus. For example 85
		// gives 4250 + 1000 + 2000 + 3000 + 4000 = 14250.
		gS_.marketing = gameS_.wertungGesamt * 50;

		if (!(gameS_.wertungGesamt <= 50))
		{
			gS_.marketing += 1000;
		}

		if (!(gameS_.wertungGesamt <= 60))
		{
			gS_.marketing += 2000;
		}

		if (!(gameS_.wertungGesamt <= 70))
		{
			gS_.marketing += 3000;
		}

		if (!(gameS_.wertungGesamt <= 80))
		{
			gS_.marketing += 4000;
		}

		if (!(gameS_.wertungGesamt <= 90))
		{
			gS_.marketing += 5000;
		}

		gS_.platform[0] = gameS_.platform[0];
		gS_.platform[1] = gameS_.platform[1];
		gS_.platform[2] = gameS_.platform[2];
		gS_.platform[3] = gameS_.platform[3];

		gS_.gewichtung_grafik = gameS_.gewichtung_grafik;
		gS_.gewichtung_sound = gameS_.gewichtung_sound;
		gS_.gewichtung_technik = gameS_.gewichtung_technik;
		gS_.gewichtung_gameplay = gameS_.gewichtung_gameplay;
		gS_.gameplay_grafik = gameS_.gameplay_grafik;
		gS_.story_spiellaenge = gameS_.story_spiellaenge;
		gS_.atmosphaere_funktionen = gameS_.atmosphaere_funktionen;
		gS_.spieltiefe_einsteigerfreundlichkeit = gameS_.spieltiefe_einsteigerfreundlichkeit;
		gS_.coregamer_casual = gameS_.coregamer_casual;

		// Copies the six entries of each improvement array.
		for (int i = 0; i < 6; i++)
		{
			ref bool reference = ref gS_.impGameplay[i];
			reference = gameS_.impGameplay[i];

			ref bool reference2 = ref gS_.impGrafik[i];
			reference2 = gameS_.impGrafik[i];

			ref bool reference3 = ref gS_.impSound[i];
			reference3 = gameS_.impSound[i];

			ref bool reference4 = ref gS_.impMotionCapture[i];
			reference4 = gameS_.impMotionCapture[i];
		}

		// Features are copied for the first mS_.anzFeatures entries.
		for (int i = 0; i < mS_.anzFeatures; i++)
		{
			ref bool reference = ref gS_.features[i];
			reference = gameS_.features[i];
		}

		((InputField)GUI_MMO_Seite1_Objects[0].GetComponent(typeof(InputField))).text = gS_.gameName;

		// The cost after copying is kept in mmoAddon_Grundkosten, so page 1 can show this starting
		// cost beside the current cost that changes as add-on parts are toggled.
		gS_.CalculateDevCosts();

		mmoAddon_Grundkosten = gS_.devKosten;
		mS_.menuState = 253;
	}

	/// <summary>
	/// Toggles add-on part i and recalculates devKosten so page 1 shows the new cost when it is
	/// next redrawn.
	/// </summary>
	public virtual void ButtonAddon(int i)
	{
		ref bool reference = ref gS_.impMMOAddon[i];
		reference = !gS_.impMMOAddon[i];

		gS_.CalculateDevCosts();
	}

	/// <summary>
	/// Page 1 of the add-on dialog; the name is read back from the input field on every call, so
	/// typed text is stored in gS_ before any button is acted on.
	/// </summary>
	public virtual void GUI_MMO_Seite1(string button)
	{

		int i;
		i = 0;

		gS_.gameName = ((InputField)GUI_MMO_Seite1_Objects[0].GetComponent(typeof(InputField))).text;

		// A subgenre or subtheme of -1 means none, so only the main entry is shown; otherwise it
		// reads "main / sub".
		if (gS_.subgenre == -1)
		{
			((Text)GUI_MMO_Seite1_Objects[1].GetComponent(typeof(Text))).text = tS_.genres[gS_.maingenre];
		}
		else
		{
			((Text)GUI_MMO_Seite1_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.genres[gS_.maingenre], " / "), tS_.genres[gS_.subgenre]);
		}

		if (gS_.subthema == -1)
		{
			((Text)GUI_MMO_Seite1_Objects[2].GetComponent(typeof(Text))).text = tS_.themen[gS_.thema];
		}
		else
		{
			((Text)GUI_MMO_Seite1_Objects[2].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.themen[gS_.thema], " / "), tS_.themen[gS_.subthema]);
		}

		((Text)GUI_MMO_Seite1_Objects[3].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[30], " $"), mS_.GetMoney(gS_.devKosten));
		((Text)GUI_MMO_Seite1_Objects[4].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[548], " $"), mS_.GetMoney(mmoAddon_Grundkosten));
		((Text)GUI_MMO_Seite1_Objects[5].GetComponent(typeof(Text))).text = tS_.gameSize[gS_.gameSize];

		i = 0;

		while (i < 4)
		{
			// A platform slot of -1 hides its icon; if the slot is set but no PLATFORM_ object is
			// found, the icon is left as it was.
			if (gS_.platform[i] != -1)
			{
				GameObject platformGo;
				platformGo = GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", gS_.platform[i].ToString()));

				if ((bool)platformGo)
				{
					if (!GUI_MMO_Seite1_Objects[6 + i].activeSelf)
					{
						GUI_MMO_Seite1_Objects[6 + i].SetActive(true);
					}

					platformScript platformScript;
					platformScript = (platformScript)platformGo.GetComponent(typeof(platformScript));

					((Image)GUI_MMO_Seite1_Objects[6 + i].GetComponent(typeof(Image))).sprite = platformScript.pic_sprite;
					((tooltipScript)GUI_MMO_Seite1_Objects[6 + i].GetComponent(typeof(tooltipScript))).c = platformScript.platformName;
				}
			}
			else
			{
				GUI_MMO_Seite1_Objects[6 + i].SetActive(false);
			}

			i++;
		}

		i = 0;

		while (i < 6)
		{
			((Text)GUI_MMO_Seite1_Objects[10 + i].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(mmoAddonDevCosts[i]).ToString());
			i++;
		}

		i = 0;

		while (i < 6)
		{
			// Chosen add-on parts are shown white and the others black.
			if (!gS_.impMMOAddon[i])
			{
				((Graphic)(Image)GUI_MMO_Seite1_Objects[16 + i].GetComponent(typeof(Image))).color = Color.black;
			}
			else
			{
				((Graphic)(Image)GUI_MMO_Seite1_Objects[16 + i].GetComponent(typeof(Image))).color = Color.white;
			}

			i++;
		}

		switch (button)
		{
			// Cancelling destroys the draft game and returns to the rebuilt add-on list.
			case "CANCEL":
				UnityEngine.Object.Destroy(game);
				mS_.menuState = 252;
				GUI_Select_MMOAddon_Init();
				break;
			// JA moves to state 255 when no add-on part is chosen and to 254 when at least one is.
			case "JA":
				mS_.menuState = 255;

				i = 0;

				while (i < 6)
				{
					if (gS_.impMMOAddon[i] == true)
					{
						mS_.menuState = 254;
					}

					i++;
				}

				break;
			// Flips the select-all flag and applies it to all six parts, then recalculates the
			// cost.
			case "ALLES":
				GUI_MMO_Seite1_Alle = !GUI_MMO_Seite1_Alle;

				i = 0;

				while (i < 6)
				{
					ref bool reference = ref gS_.impMMOAddon[i];
					reference = GUI_MMO_Seite1_Alle;

					i++;
				}

				gS_.CalculateDevCosts();
				break;
		}
	}

	/// <summary>
	/// Page 2 of the add-on dialog: design weights, languages and the final start of development.
	/// </summary>
	public virtual void GUI_MMO_Seite2(string button)
	{

		// The total is summed from the weights stored before the sliders are read below, so the
		// fill bar, the total label and the trimming use the values from the previous call.
		gewichtung_used = gS_.gewichtung_grafik + gS_.gewichtung_sound + gS_.gewichtung_technik + gS_.gewichtung_gameplay;

		((Text)GUI_MMO_Seite2_Objects[0].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[30], " $"), mS_.GetMoney(gS_.devKosten));

		// Sliders are read as whole points; each point is shown as 5 percent, so 20 points make
		// 100 percent.
		gS_.gewichtung_grafik = (int)((Slider)GUI_MMO_Seite2_Objects[1].GetComponent(typeof(Slider))).value;
		gS_.gewichtung_sound = (int)((Slider)GUI_MMO_Seite2_Objects[2].GetComponent(typeof(Slider))).value;
		gS_.gewichtung_technik = (int)((Slider)GUI_MMO_Seite2_Objects[3].GetComponent(typeof(Slider))).value;
		gS_.gewichtung_gameplay = (int)((Slider)GUI_MMO_Seite2_Objects[4].GetComponent(typeof(Slider))).value;

		((Text)GUI_MMO_Seite2_Objects[5].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition((gS_.gewichtung_grafik * 5).ToString(), "%");
		((Text)GUI_MMO_Seite2_Objects[6].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition((gS_.gewichtung_sound * 5).ToString(), "%");
		((Text)GUI_MMO_Seite2_Objects[7].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition((gS_.gewichtung_technik * 5).ToString(), "%");
		((Text)GUI_MMO_Seite2_Objects[8].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition((gS_.gewichtung_gameplay * 5).ToString(), "%");

		((Image)GUI_MMO_Seite2_Objects[9].GetComponent(typeof(Image))).fillAmount = (float)gewichtung_used * 5f * 0.01f;
		((Text)GUI_MMO_Seite2_Objects[10].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition((gewichtung_used * 5).ToString(), "%");

		// When the total is above 20 points, points are taken away one at a time, first from
		// graphics, then sound, then technology, then gameplay, lowering each slider with its
		// value. For example a total of 23 with graphics at 5 lowers graphics by 3.
		int num;
		num = gewichtung_used;

		while (num > 20 && gS_.gewichtung_grafik > 0)
		{
			gS_.gewichtung_grafik--;
			((Slider)GUI_MMO_Seite2_Objects[1].GetComponent(typeof(Slider))).value = ((Slider)GUI_MMO_Seite2_Objects[1].GetComponent(typeof(Slider))).value - 1f;

			num--;
		}

		while (num > 20 && gS_.gewichtung_sound > 0)
		{
			gS_.gewichtung_sound--;
			((Slider)GUI_MMO_Seite2_Objects[2].GetComponent(typeof(Slider))).value = ((Slider)GUI_MMO_Seite2_Objects[2].GetComponent(typeof(Slider))).value - 1f;

			num--;
		}

		while (num > 20 && gS_.gewichtung_technik > 0)
		{
			gS_.gewichtung_technik--;
			((Slider)GUI_MMO_Seite2_Objects[3].GetComponent(typeof(Slider))).value = ((Slider)GUI_MMO_Seite2_Objects[3].GetComponent(typeof(Slider))).value - 1f;

			num--;
		}

		while (num > 20 && gS_.gewichtung_gameplay > 0)
		{
			gS_.gewichtung_gameplay--;
			((Slider)GUI_MMO_Seite2_Objects[4].GetComponent(typeof(Slider))).value = ((Slider)GUI_MMO_Seite2_Objects[4].GetComponent(typeof(Slider))).value - 1f;

			num--;
		}

		int i = 0;

		// Only the first ten language icons are coloured here, white if the language is set and
		// grey otherwise.
		while (i < 10)
		{
			if (gS_.sprache[i] == true)
			{
				((Graphic)(Image)GUI_MMO_Seite2_Objects[11 + i].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 1f);
			}
			else
			{
				((Graphic)(Image)GUI_MMO_Seite2_Objects[11 + i].GetComponent(typeof(Image))).color = new Color(0.3f, 0.3f, 0.3f, 0.3f);
			}

			i++;
		}

		switch (button)
		{
			case "BACK":
				mS_.menuState = 253;
				break;
			case "JA":
				// Development starts only if the money covers devKosten; the room named ROOM_ plus
				// selectedRoomID_Addon then gets gS_.ID as its workID.
				if (mS_.money >= gS_.devKosten)
				{
					gS_.StartDevelopment();
					mS_.menuState = 0;

					GameObject roomGo;

					roomGo = GameObject.Find(RuntimeServices.op_Addition("ROOM_", selectedRoomID_Addon.ToString()));

					roomScript roomScript = default(roomScript);

					if ((bool)roomGo)
					{
						roomScript = (roomScript)roomGo.GetComponent(typeof(roomScript));
						roomScript.workID = gS_.ID;
					}
				}
				else
				{
					mS_.Show_NGG();
				}

				break;
			case "CANCEL":
				UnityEngine.Object.Destroy(game);
				mS_.menuState = 252;
				GUI_Select_MMOAddon_Init();
				break;
			// The first language's state decides for all: if it is off, every language is switched
			// on, otherwise every language is switched off, and the cost is recalculated.
			case "SPRACHE":
				i = 0;

				if (!gS_.sprache[0])
				{
					i = 0;

					while (i < mS_.anzSprachen)
					{
						gS_.sprache[i] = true;

						i++;
					}
				}
				else
				{
					i = 0;

					while (i < mS_.anzSprachen)
					{
						gS_.sprache[i] = false;

						i++;
					}
				}

				gS_.CalculateDevCosts();
				break;
		}
	}

	/// <summary>
	/// Both buttons create a game in the selected room, store the value returned by CreateGame as
	/// the room's workID and open the matching selection list; if the room is not found the menu
	/// just closes with state 0.
	/// </summary>
	public virtual void GUI_Nachfolger_Remaster_Main(string button)
	{
		switch (button)
		{
			case "NACHFOLGER":
				GameObject sequelRoomGo;

				sequelRoomGo = GameObject.Find(RuntimeServices.op_Addition("ROOM_", mS_.selectedRoomID.ToString()));

				roomScript roomScript;

				if ((bool)sequelRoomGo)
				{
					roomScript = (roomScript)sequelRoomGo.GetComponent(typeof(roomScript));

					roomScript.workID = CreateGame(roomScript.ID);

					mS_.ngS_.GUI_NewGame_SelectVorgaenger_Init();

					mS_.menuState = 41;
				}
				else
				{
					mS_.menuState = 0;
				}
				break;
			case "REMASTER":
				GameObject remasterRoomGo;

				remasterRoomGo = GameObject.Find(RuntimeServices.op_Addition("ROOM_", mS_.selectedRoomID.ToString()));

				roomScript roomScript2;

				if ((bool)remasterRoomGo)
				{
					roomScript2 = (roomScript)remasterRoomGo.GetComponent(typeof(roomScript));

					roomScript2.workID = CreateGame(roomScript2.ID);

					mS_.ngS_.GUI_NewGame_SelectRemaster_Init();

					mS_.menuState = 334;
				}
				else
				{
					mS_.menuState = 0;
				}

				break;
		}
	}

	/// <summary>
	/// Rebuilds the remaster list from the player's released games with typ 0 that are not
	/// remasters, budget games, bundles or MMO add-ons.
	/// </summary>
	public virtual void GUI_NewGame_SelectRemaster_Init()
	{

		mS_.sS_.RemoveAllChilds(GUI_NewGame_SelectRemaster_Objects[0]);

		GameObject[] array;
		array = null;
		array = GameObject.FindGameObjectsWithTag("Game");

		int num;
		GameObject[] array2;
		array2 = array;
		num = 0;

		while (num < array2.Length)
		{
			GameObject gameGo;
			gameGo = array2[num];

			gameScript gameScript;
			gameScript = (gameScript)gameGo.GetComponent(typeof(gameScript));

			if (!gameScript.remaster && gameScript.typ == 0 && gameScript.playerGame == true && gameScript.veroeffentlicht == true && !gameScript.budgetGame && !gameScript.bundle && !gameScript.mmoAddon)
			{
				GameObject newItem;
				newItem = UnityEngine.Object.Instantiate<GameObject>(mS_.prefabsGUI[75]);

				itemRemaster itemRemaster;
				itemRemaster = (itemRemaster)newItem.GetComponent(typeof(itemRemaster));

				itemRemaster.gS_ = gameScript;

				newItem.transform.SetParent(GUI_NewGame_SelectRemaster_Objects[0].transform, false);

				((Text)((Component)newItem.transform.FindChild("Text_Name")).GetComponent(typeof(Text))).text = gameScript.gameName;
				((Text)((Component)newItem.transform.FindChild("Text_Spass_Num")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(Mathf.RoundToInt(gameScript.wertungGesamt), "%");
				((Text)((Component)newItem.transform.FindChild("Text_Verkauf_Num")).GetComponent(typeof(Text))).text = mS_.GetMoney(gameScript.verkauftInsgesamt);
				((Image)((Component)newItem.transform.FindChild("Image_Screen")).GetComponent(typeof(Image))).sprite = gameScript.GetScreenshot();
				((Text)((Component)newItem.transform.FindChild("Text_Datum")).GetComponent(typeof(Text))).text = mS_.GetDatum(gameScript.jahr, gameScript.monat, gameScript.woche);

				// Weeks left before a remaster is allowed: 100 minus the weeks since release,
				// never below 0. For example 30 weeks since release shows 70 and the item cannot
				// be clicked.
				int num2;
				num2 = 100 - gameScript.wochenSeitVeroeffentlichung;

				if (num2 < 0)
				{
					num2 = 0;
				}

				((Text)((Component)newItem.transform.FindChild("Text_Lock_Num")).GetComponent(typeof(Text))).text = num2.ToString();

				if (num2 > 0)
				{
					((Button)newItem.GetComponent(typeof(Button))).interactable = false;
				}

				// Hype uses the same rating steps as add-on marketing, with smaller bonuses, and
				// is then expressed as a percent of 40000 and clamped to 0 to 100. For example a
				// rating of 75 gives 3750 + 600 + 1200 + 1800 = 7350, which is 18.375 and shows as
				// 18.
				float num3;
				num3 = gameScript.wertungGesamt * 50;

				if (!(gameScript.wertungGesamt <= 50))
				{
					num3 += 600f;
				}

				if (!(gameScript.wertungGesamt <= 60))
				{
					num3 += 1200f;
				}

				if (!(gameScript.wertungGesamt <= 70))
				{
					num3 += 1800f;
				}

				if (!(gameScript.wertungGesamt <= 80))
				{
					num3 += 2400f;
				}

				if (!(gameScript.wertungGesamt <= 90))
				{
					num3 += 3000f;
				}

				float num4;
				num4 = num3 / 40000 * 100;

				if (!(num4 <= 100))
				{
					num4 = 100;
				}

				if (!(num4 >= 0))
				{
					num4 = 0;
				}

				((Text)((Component)newItem.transform.FindChild("Text_Hype_Num")).GetComponent(typeof(Text))).text = Mathf.RoundToInt(num4).ToString();
				((Image)((Component)newItem.transform.FindChild("Image_Hype")).GetComponent(typeof(Image))).fillAmount = num4 * 0.01f;

				if (gameScript.maingenre > -1)
				{
					((Image)((Component)newItem.transform.FindChild("Image_Genre")).GetComponent(typeof(Image))).sprite = mS_.spriteGenres[gameScript.maingenre];
				}

				// The subgenre image and the NPC logo are shown when set and otherwise destroyed
				// on the item.
				if (gameScript.subgenre > -1)
				{
					((Component)newItem.transform.FindChild("Image_Subgenre")).gameObject.SetActive(true);
					((Image)((Component)newItem.transform.FindChild("Image_Subgenre")).GetComponent(typeof(Image))).sprite = mS_.spriteGenres[gameScript.subgenre];
				}
				else
				{
					UnityEngine.Object.Destroy(((Component)newItem.transform.FindChild("Image_Subgenre")).gameObject);
				}

				if (gameScript.npcID != -1)
				{
					((Component)newItem.transform.FindChild("Image_Logo")).gameObject.SetActive(true);
					((Image)((Component)newItem.transform.FindChild("Image_Logo")).GetComponent(typeof(Image))).sprite = mS_.sS_.GetNpcLogo(gameScript.npcID);
				}
				else
				{
					UnityEngine.Object.Destroy(((Component)newItem.transform.FindChild("Image_Logo")).gameObject);
				}
			}

			num++;
		}

		StartCoroutine_Auto(mS_.NoEntry(GUI_NewGame_SelectRemaster_Objects[0]));
	}

	/// <summary>
	/// Cancelling clears the list, destroys the draft game made by the REMASTER button and lowers
	/// mS_.gameNummer by one.
	/// </summary>
	public virtual void GUI_NewGame_SelectRemaster(string button)
	{
		if (button == "CANCEL")
		{
			mS_.sS_.RemoveAllChilds(GUI_NewGame_SelectRemaster_Objects[0]);
			mS_.menuState = 333;

			UnityEngine.Object.Destroy(game);
			mS_.gameNummer--;
		}
	}
}
