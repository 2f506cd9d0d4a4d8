/*
 * Runs the dialogs around one selected game: confirming a discard or a release, publisher offers
 * and the publisher search, packaging and price, release dates, reviews, XP, sales reports and
 * random events. Each GUI_ handler takes a button string such as "JA", "NEIN" or "CANCEL". It acts
 * on that button by changing selGameS_ or mainScript state, moves to another screen by writing
 * mS_.menuState, and refreshes its array of UI objects from the game. Start must run first to
 * cache the sibling mainScript, textScript and logicScript, and a caller must set selGameS_ before
 * any handler runs. The _Init methods seed input fields, toggles and sliders that the matching
 * handler reads back into the game on every call. Some fields carry state between calls or
 * dialogs: filter for the publisher list, the bew values for the review count-up, anzStornierungen
 * from packaging to cancellation, and fansAbzug from SetGenreList to the fans dialog.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using UnityScript.Lang;

/// <summary>
/// The public GameObject arrays are serialized, so their contents come from the scene. Handlers
/// index them by fixed positions, so reordering an array's elements changes which text, image,
/// toggle or button a handler writes to.
/// </summary>
[Serializable]
public class gameMenuScripts : MonoBehaviour
{
	/// <summary>
	/// Cached by Start from the same GameObject. Handlers reach most shared state through it,
	/// including money, the date, menuState, the tutorial step, sprites and colours.
	/// </summary>
	private mainScript mS_;

	private textScript tS_;

	private logicScript lS_;

	/// <summary>
	/// The game that every handler reads and changes. Nothing here checks it for null, so it must
	/// be assigned before a dialog is shown. The 245 branch of GUI_Packung also copies it into
	/// mS_.gmS_.selGameS_.
	/// </summary>
	public gameScript selGameS_;

	public GameObject[] GUI_Wirklich_Game_verwerfen_Objects;

	public GameObject[] GUI_Wirklich_Spiel_veroeffentlichen_Objects;

	public GameObject[] GUI_PublishingAngebot_Objects;

	public GameObject[] GUI_Entwicklungsbericht_Objects;

	public GameObject[] GUI_VerkaufEnde_Objects;

	public GameObject[] GUI_ShowEngineUmsatzbeteiligung_Objects;

	public GameObject[] GUI_GameVonTochterfirmerFertig_Objects;

	public GameObject[] GUI_Event_Objects;

	public GameObject[] GUI_Fertig_Objects;

	public GameObject[] GUI_GameFertig_Objects;

	/// <summary>
	/// Sort key for the publisher list: 0 is anteil, 1 is marktDominanz, 2 is beziehung and 3 is
	/// genre. The value persists between openings, and GUI_PublisherSuchen_Init resets anything
	/// outside 0..3 to 0.
	/// </summary>
	private int filter;

	public GameObject[] GUI_PublisherSuchen_Objects;

	public GameObject[] GUI_XP_Objects;

	public GameObject[] GUI_GameKonkurrenz_Objects;

	public GameObject[] myMenues;

	/// <summary>
	/// Shown review scores. They survive between GUI_Review calls, so each call can move them a
	/// little further toward the game's ratings. Closing a finished review zeroes them, so the next
	/// review counts up from 0 again.
	/// </summary>
	private float bewGameplay;

	private float bewGrafik;

	private float bewSound;

	private float bewSteuerung;

	private float bewGesamt;

	[HideInInspector]
	public int reviewMenuState;

	public GameObject[] GUI_Review_Objects;

	public GameObject[] GUI_Stornieren_Objects;

	public GameObject[] GUI_NeuerTrend_Objects;

	[HideInInspector]
	public int orgPreis;

	[HideInInspector]
	public int anzStornierungen;

	public GameObject[] GUI_Packung_Objects;

	public GameObject[] GUI_VeroeffentlichungsDatum_Objects;

	public GameObject[] GUI_VeroeffentlichungsDatumBudget_objects;

	public GameObject[] GUI_VeroeffentlichungsDatumBundle_Objects;

	public GameObject[] GUI_ShowUmsatz_Objects;

	[HideInInspector]
	public float fansAbzug;

	public GameObject[] GUI_Fans_Sauer_Objects;

	/// <summary>
	/// Looks up the three helper components on this same GameObject. If one is missing, its field
	/// stays null, so all three components must sit on the object that carries this script.
	/// </summary>
	public virtual void Start()
	{
		mS_ = (mainScript)GetComponent(typeof(mainScript));
		tS_ = (textScript)GetComponent(typeof(textScript));
		lS_ = (logicScript)GetComponent(typeof(logicScript));
	}

	/// <summary>
	/// Confirms discarding selGameS_. The name and screenshot are filled in before the button is
	/// checked, so they are refreshed on every call whatever the button.
	/// </summary>
	public virtual void GUI_Wirklich_Game_verwerfen(string button)
	{
		((Text)GUI_Wirklich_Game_verwerfen_Objects[0].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Image)GUI_Wirklich_Game_verwerfen_Objects[1].GetComponent(typeof(Image))).sprite = selGameS_.GetScreenshot();
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 0;
			// Unity's Destroy takes effect at the end of the frame. selGameS_ is not cleared here
			// and still refers to the discarded object afterwards.
			UnityEngine.Object.Destroy(selGameS_.gameObject);
		}
		else if (text == "NEIN")
		{
			// "NEIN" returns to menuState 237, the same state that a release confirmed here or in
			// GUI_Fertig leads to.
			mS_.menuState = 237;
		}
	}

	/// <summary>
	/// Confirms the release of a finished game. The platform check runs before the button is read.
	/// While none of the game's platforms is on the market, every call, even one with "NEIN", goes
	/// to menuState 272 and returns without refreshing the dialog.
	/// </summary>
	public virtual void GUI_Wirklich_Spiel_veroeffentlichen(string button)
	{
		if (!selGameS_.EinePlatformBereitsAufMarkt())
		{
			mS_.menuState = 272;
			return;
		}
		string text = button;
		if (text == "JA")
		{
			// A normal game is stamped with the current week, month and year from mS_, marked
			// released, logged to the history and removed from its room. A contract game (auftrag)
			// goes through CompleteAuftragsspiel instead, which hands it to the publisher that
			// ordered it.
			if (!selGameS_.auftrag)
			{
				selGameS_.jahr = mS_.jahr;
				selGameS_.monat = mS_.monat;
				selGameS_.woche = mS_.woche;
				selGameS_.veroeffentlicht = true;
				mS_.menuState = 237;
				// The history entry is tS_.text[84] + ": " + the game name. GUI_Fertig writes the
				// same entry for its release path.
				mS_.lS_.AddHistory(RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[84], ": "), selGameS_.gameName));
				selGameS_.RemoveFromRoom();
			}
			else
			{
				CompleteAuftragsspiel();
			}
		}
		else if (text == "NEIN")
		{
			mS_.menuState = 0;
		}
		((Text)GUI_Wirklich_Spiel_veroeffentlichen_Objects[0].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Image)GUI_Wirklich_Spiel_veroeffentlichen_Objects[1].GetComponent(typeof(Image))).sprite = selGameS_.GetScreenshot();
	}

	/// <summary>
	/// Offers to publish an NPC developer's game under the player's own label. The price is
	/// devKosten * 0.45 + 35000, rounded down to a multiple of 500. GUI_VeroeffentlichungsDatum
	/// computes the same amount later.
	/// </summary>
	public virtual void GUI_PublishingAngebot(string button)
	{
		// The NPC object is found by the name "NPC_" + npcID. If the object or its npcScript is
		// missing, the handler returns before it acts on the button or updates the dialog.
		GameObject npcGo = GameObject.Find(RuntimeServices.op_Addition("NPC_", selGameS_.npcID.ToString()));
		npcScript npcScript = default(npcScript);
		if ((bool)npcGo)
		{
			npcScript = (npcScript)npcGo.GetComponent(typeof(npcScript));
		}
		if (!npcScript)
		{
			return;
		}
		// Example: devKosten 12345 gives (int)5555.25 = 5555, plus 35000 is 40555, and 40555 / 500
		// * 500 in integer math is 40500.
		int num = (int)((float)selGameS_.devKosten * 0.45f);
		num += 35000;
		num = num / 500 * 500;
		string text = tS_.text[403];
		text = text.Replace("<name>", npcScript.npcName);
		string text2 = button;
		if (text2 == "JA")
		{
			// Money is only compared here, not spent. With enough money the game becomes a player
			// game with publisherID -1 and moves to menuState 248. Otherwise mS_.Show_NGG is
			// called and the game is left as it was.
			if (mS_.money >= num)
			{
				selGameS_.publisherID = -1;
				selGameS_.playerGame = true;
				selGameS_.veroeffentlicht = true;
				mS_.menuState = 248;
			}
			else
			{
				mS_.Show_NGG();
			}
		}
		else if (text2 == "NEIN")
		{
			// Declining goes to menuState 190.
			mS_.menuState = 190;
		}
		((Text)GUI_PublishingAngebot_Objects[0].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Text)GUI_PublishingAngebot_Objects[1].GetComponent(typeof(Text))).text = text;
		((Image)GUI_PublishingAngebot_Objects[2].GetComponent(typeof(Image))).sprite = selGameS_.GetScreenshot();
	}

	/// <summary>
	/// Copies the current name into the name field. GUI_Entwicklungsbericht writes that field back
	/// into gameName on every call, so this must run when the report opens, or stale field text
	/// would rename the game.
	/// </summary>
	public virtual void GUI_Entwicklungsbericht_Init()
	{
		((InputField)GUI_Entwicklungsbericht_Objects[3].GetComponent(typeof(InputField))).text = selGameS_.gameName;
	}

	/// <summary>
	/// Development report. "JA" only closes it. Every call refreshes the cost, the current feature,
	/// progress, genres, topic, the five point values and the improvement and motion-capture icons,
	/// then copies the edited name back.
	/// </summary>
	public virtual void GUI_Entwicklungsbericht(string button)
	{
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 0;
		}
		((Text)GUI_Entwicklungsbericht_Objects[0].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.devKosten));
		// A finished game has no current feature, so "---" is shown instead of indexing
		// tS_.features with aktFeature.
		if (!selGameS_.fertig)
		{
			((Text)GUI_Entwicklungsbericht_Objects[1].GetComponent(typeof(Text))).text = tS_.features[selGameS_.aktFeature];
		}
		else
		{
			((Text)GUI_Entwicklungsbericht_Objects[1].GetComponent(typeof(Text))).text = "---";
		}
		((Text)GUI_Entwicklungsbericht_Objects[2].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(selGameS_.GetFortschritt().ToString(), "%");
		((Text)GUI_Entwicklungsbericht_Objects[5].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[265], ": "), mS_.GetThemen(selGameS_));
		// A subgenre of -1 means there is none. Otherwise both genres are joined as "main / sub"
		// after the label tS_.text[222].
		if (selGameS_.subgenre != -1)
		{
			((Text)GUI_Entwicklungsbericht_Objects[4].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[222], ": "), tS_.genres[selGameS_.maingenre]), " / "), tS_.genres[selGameS_.subgenre]);
		}
		else
		{
			((Text)GUI_Entwicklungsbericht_Objects[4].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[222], ": "), tS_.genres[selGameS_.maingenre]);
		}
		((Image)GUI_Entwicklungsbericht_Objects[6].GetComponent(typeof(Image))).sprite = selGameS_.GetScreenshot();
		((Text)GUI_Entwicklungsbericht_Objects[7].GetComponent(typeof(Text))).text = Mathf.RoundToInt(selGameS_.pointsGameplay).ToString();
		((Text)GUI_Entwicklungsbericht_Objects[8].GetComponent(typeof(Text))).text = Mathf.RoundToInt(selGameS_.pointsGrafik).ToString();
		((Text)GUI_Entwicklungsbericht_Objects[9].GetComponent(typeof(Text))).text = Mathf.RoundToInt(selGameS_.pointsSound).ToString();
		((Text)GUI_Entwicklungsbericht_Objects[10].GetComponent(typeof(Text))).text = Mathf.RoundToInt(selGameS_.pointsTechnik).ToString();
		((Text)GUI_Entwicklungsbericht_Objects[11].GetComponent(typeof(Text))).text = Mathf.RoundToInt(selGameS_.pointsBugs).ToString();
		int num = 0;
		// Improvement icons start at 12 for gameplay, 18 for sound and 24 for graphics. These
		// bases are six apart, so each loop, bounded by its studio's price list length, stays
		// inside its own group only while that list has six entries or fewer. Owned improvements
		// are full white; the others are dimmed to alpha 0.3.
		for (num = 0; num < mS_.alphaTestS_.preisImpGameplay.Length; num++)
		{
			if (selGameS_.impGameplay[num] == true)
			{
				((Graphic)(Image)GUI_Entwicklungsbericht_Objects[12 + num].GetComponent(typeof(Image))).color = Color.white;
			}
			else
			{
				((Graphic)(Image)GUI_Entwicklungsbericht_Objects[12 + num].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 0.3f);
			}
		}
		for (num = 0; num < mS_.soundstudioS_.preisImpSound.Length; num++)
		{
			if (selGameS_.impSound[num] == true)
			{
				((Graphic)(Image)GUI_Entwicklungsbericht_Objects[18 + num].GetComponent(typeof(Image))).color = Color.white;
			}
			else
			{
				((Graphic)(Image)GUI_Entwicklungsbericht_Objects[18 + num].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 0.3f);
			}
		}
		for (num = 0; num < mS_.grafikstudioS_.preisImpGrafik.Length; num++)
		{
			if (selGameS_.impGrafik[num] == true)
			{
				((Graphic)(Image)GUI_Entwicklungsbericht_Objects[24 + num].GetComponent(typeof(Image))).color = Color.white;
			}
			else
			{
				((Graphic)(Image)GUI_Entwicklungsbericht_Objects[24 + num].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 0.3f);
			}
		}
		// The name is written back on every call, so typing in the field renames the game
		// immediately. For a remaster the field is made non-interactable below, so the name stays
		// as it is.
		selGameS_.gameName = ((InputField)GUI_Entwicklungsbericht_Objects[3].GetComponent(typeof(InputField))).text;
		// Motion-capture levels share two images: indices 0, 2 and 4 use image 30, and indices 1,
		// 3 and 5 use image 31. A later owned level replaces the sprite of an earlier one. The
		// brightness set below depends only on indices 0 and 1.
		if (selGameS_.impMotionCapture[0] == true)
		{
			((Image)GUI_Entwicklungsbericht_Objects[30].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[0];
		}
		if (selGameS_.impMotionCapture[1] == true)
		{
			((Image)GUI_Entwicklungsbericht_Objects[31].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[1];
		}
		if (selGameS_.impMotionCapture[2] == true)
		{
			((Image)GUI_Entwicklungsbericht_Objects[30].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[2];
		}
		if (selGameS_.impMotionCapture[3] == true)
		{
			((Image)GUI_Entwicklungsbericht_Objects[31].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[3];
		}
		if (selGameS_.impMotionCapture[4] == true)
		{
			((Image)GUI_Entwicklungsbericht_Objects[30].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[4];
		}
		if (selGameS_.impMotionCapture[5] == true)
		{
			((Image)GUI_Entwicklungsbericht_Objects[31].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[5];
		}
		if (!selGameS_.impMotionCapture[0])
		{
			((Graphic)(Image)GUI_Entwicklungsbericht_Objects[30].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 0.3f);
		}
		else
		{
			((Graphic)(Image)GUI_Entwicklungsbericht_Objects[30].GetComponent(typeof(Image))).color = Color.white;
		}
		if (!selGameS_.impMotionCapture[1])
		{
			((Graphic)(Image)GUI_Entwicklungsbericht_Objects[31].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 0.3f);
		}
		else
		{
			((Graphic)(Image)GUI_Entwicklungsbericht_Objects[31].GetComponent(typeof(Image))).color = Color.white;
		}
		if (selGameS_.remaster == true)
		{
			((InputField)GUI_Entwicklungsbericht_Objects[3].GetComponent(typeof(InputField))).interactable = false;
		}
		else
		{
			((InputField)GUI_Entwicklungsbericht_Objects[3].GetComponent(typeof(InputField))).interactable = true;
		}
	}

	/// <summary>
	/// End-of-sales report. The labels depend on bundle, the publisher column depends on
	/// publisherID, and the set of visible rows depends on typ and on whether a publisher is
	/// involved.
	/// </summary>
	public virtual void GUI_VerkaufEnde(string button)
	{
		// GetGewinn is read once and used for both the text and its colour: a negative profit is
		// red, and zero or more uses mS_.colors[2].
		long gewinn = selGameS_.GetGewinn();
		if (!selGameS_.bundle)
		{
			((Text)GUI_VerkaufEnde_Objects[0].GetComponent(typeof(Text))).text = tS_.text[127];
		}
		else
		{
			((Text)GUI_VerkaufEnde_Objects[0].GetComponent(typeof(Text))).text = tS_.text[439];
		}
		if (!selGameS_.bundle)
		{
			((Text)GUI_VerkaufEnde_Objects[1].GetComponent(typeof(Text))).text = tS_.text[128];
		}
		else
		{
			((Text)GUI_VerkaufEnde_Objects[1].GetComponent(typeof(Text))).text = tS_.text[438];
		}
		publisherScript publisherScript = null;
		GameObject publisherGo;
		// publisherID -1 means the game is self-published, so the company name is shown. If the
		// publisher object cannot be found, field 3 keeps whatever text it had before.
		if (selGameS_.publisherID != -1)
		{
			publisherGo = GameObject.Find(RuntimeServices.op_Addition("PUBLISHER_", selGameS_.publisherID.ToString()));
			if ((bool)publisherGo)
			{
				publisherScript = (publisherScript)publisherGo.GetComponent(typeof(publisherScript));
				if ((bool)publisherScript)
				{
					((Text)GUI_VerkaufEnde_Objects[3].GetComponent(typeof(Text))).text = publisherScript.publisherName;
				}
			}
		}
		else
		{
			((Text)GUI_VerkaufEnde_Objects[3].GetComponent(typeof(Text))).text = mS_.companyName;
		}
		((Text)GUI_VerkaufEnde_Objects[2].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Text)GUI_VerkaufEnde_Objects[4].GetComponent(typeof(Text))).text = Mathf.RoundToInt((float)selGameS_.wochenImVerkauf).ToString();
		((Text)GUI_VerkaufEnde_Objects[5].GetComponent(typeof(Text))).text = mS_.GetMoney(selGameS_.verkauftInsgesamt);
		((Text)GUI_VerkaufEnde_Objects[6].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)selGameS_.devKosten));
		((Text)GUI_VerkaufEnde_Objects[7].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)selGameS_.ausgaben_produktion));
		((Text)GUI_VerkaufEnde_Objects[8].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.ausgaben_marketing));
		((Text)GUI_VerkaufEnde_Objects[9].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)selGameS_.engineabgabe));
		((Text)GUI_VerkaufEnde_Objects[21].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.ausgaben_server));
		((Text)GUI_VerkaufEnde_Objects[10].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.publishingAbgaben)), " ("), (100 - selGameS_.publisherAnteil).ToString()), "%)");
		((Text)GUI_VerkaufEnde_Objects[11].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.income).ToString());
		((Text)GUI_VerkaufEnde_Objects[12].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.income_abos).ToString());
		((Text)GUI_VerkaufEnde_Objects[14].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.income_inApp).ToString());
		((Text)GUI_VerkaufEnde_Objects[13].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(gewinn).ToString());
		if (gewinn < 0)
		{
			((Graphic)(Text)GUI_VerkaufEnde_Objects[13].GetComponent(typeof(Text))).color = Color.red;
		}
		else
		{
			((Graphic)(Text)GUI_VerkaufEnde_Objects[13].GetComponent(typeof(Text))).color = mS_.colors[2];
		}
		if (selGameS_.typ != 2)
		{
			((Text)GUI_VerkaufEnde_Objects[19].GetComponent(typeof(Text))).text = tS_.text[130];
		}
		else
		{
			((Text)GUI_VerkaufEnde_Objects[19].GetComponent(typeof(Text))).text = tS_.text[670];
		}
		// All optional rows are switched on first and then hidden by the checks below. Without
		// this reset, rows hidden for a previous game would stay hidden. The hiding checks add up,
		// so a typ 2 game with a publisher loses the rows of both checks.
		GUI_VerkaufEnde_Objects[7].SetActive(true);
		GUI_VerkaufEnde_Objects[11].SetActive(true);
		GUI_VerkaufEnde_Objects[12].SetActive(true);
		GUI_VerkaufEnde_Objects[14].SetActive(true);
		GUI_VerkaufEnde_Objects[21].SetActive(true);
		GUI_VerkaufEnde_Objects[15].SetActive(true);
		GUI_VerkaufEnde_Objects[16].SetActive(true);
		GUI_VerkaufEnde_Objects[17].SetActive(true);
		GUI_VerkaufEnde_Objects[18].SetActive(true);
		GUI_VerkaufEnde_Objects[20].SetActive(true);
		// typ 0 hides rows 12, 14, 17, 18, 20 and 21. typ 1 hides 14 and 18. typ 2 hides 7, 11,
		// 12, 15, 16 and 17, and row 19 is relabelled with text 670 above.
		if (selGameS_.typ == 0)
		{
			GUI_VerkaufEnde_Objects[12].SetActive(false);
			GUI_VerkaufEnde_Objects[14].SetActive(false);
			GUI_VerkaufEnde_Objects[17].SetActive(false);
			GUI_VerkaufEnde_Objects[18].SetActive(false);
			GUI_VerkaufEnde_Objects[21].SetActive(false);
			GUI_VerkaufEnde_Objects[20].SetActive(false);
		}
		// A game with a publisher hides rows 7 and 15, on top of what its typ hides.
		if (selGameS_.publisherID != -1)
		{
			GUI_VerkaufEnde_Objects[7].SetActive(false);
			GUI_VerkaufEnde_Objects[15].SetActive(false);
		}
		if (selGameS_.typ == 1)
		{
			GUI_VerkaufEnde_Objects[14].SetActive(false);
			GUI_VerkaufEnde_Objects[18].SetActive(false);
		}
		if (selGameS_.typ == 2)
		{
			GUI_VerkaufEnde_Objects[7].SetActive(false);
			GUI_VerkaufEnde_Objects[11].SetActive(false);
			GUI_VerkaufEnde_Objects[12].SetActive(false);
			GUI_VerkaufEnde_Objects[15].SetActive(false);
			GUI_VerkaufEnde_Objects[16].SetActive(false);
			GUI_VerkaufEnde_Objects[17].SetActive(false);
		}
		// "JA" sets ifS_.key_esc to true before closing. The engine-share, XP, competition and
		// review dialogs set it to false instead.
		string text = button;
		if (text == "JA")
		{
			mS_.ifS_.key_esc = true;
			mS_.menuState = 0;
		}
	}

	/// <summary>
	/// Returns true as soon as a second non-player game by NPC npc_ lists konsole_ in any of its
	/// four platform slots, so the result means at least two such games. Every object tagged "Game"
	/// is expected to carry a gameScript.
	/// </summary>
	public virtual bool HasEntwicklerMyKonsole(int konsole_, int npc_)
	{
		int num = 0;
		GameObject[] array = null;
		array = GameObject.FindGameObjectsWithTag("Game");
		foreach (GameObject gameGo in array)
		{
			gameScript gameScript = (gameScript)gameGo.GetComponent(typeof(gameScript));
			if (!gameScript.playerGame && gameScript.npcID == npc_)
			{
				if (gameScript.platform[0] == konsole_ || gameScript.platform[1] == konsole_ || gameScript.platform[2] == konsole_ || gameScript.platform[3] == konsole_)
				{
					num++;
					// Exiting at the second match is enough, because more games cannot change the
					// answer.
					if (num >= 2)
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Uses the same counting rule as HasEntwicklerMyKonsole, but on the engine field. It returns
	/// true when at least two non-player games by npc_ use engine_.
	/// </summary>
	public virtual bool HasPublisherMyEngine(int engine_, int npc_)
	{
		int num = 0;
		GameObject[] array = null;
		array = GameObject.FindGameObjectsWithTag("Game");
		foreach (GameObject gameGo in array)
		{
			gameScript gameScript = (gameScript)gameGo.GetComponent(typeof(gameScript));
			if (!gameScript.playerGame && gameScript.engine == engine_ && gameScript.npcID == npc_)
			{
				num++;
				if (num >= 2)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Shows the share an NPC game pays on one of the engines and books that share on "JA".
	/// </summary>
	public virtual void GUI_ShowEngineUmsatzbeteiligung(string button)
	{
		// With mS_.engineUmsatzbeteiligung set, the dialog confirms itself on the first call.
		if (mS_.engineUmsatzbeteiligung == true)
		{
			button = "JA";
		}
		// If this NPC already has two or more games on this engine, flag2 is true. That switches
		// text 251 to 418, shows "---" in the price row and leaves the engine price out of the
		// total.
		bool flag2 = HasPublisherMyEngine(selGameS_.engine, selGameS_.npcID);
		GameObject publisherGo = GameObject.Find(RuntimeServices.op_Addition("PUBLISHER_", selGameS_.publisherID.ToString()));
		publisherScript publisherScript = default(publisherScript);
		if ((bool)publisherGo)
		{
			publisherScript = (publisherScript)publisherGo.GetComponent(typeof(publisherScript));
		}
		GameObject engineGo = GameObject.Find(RuntimeServices.op_Addition("ENGINE_", selGameS_.engine.ToString()));
		engineScript engineScript = default(engineScript);
		int num = default(int);
		// Without the engine object the dialog closes with menuState 0 and returns before any
		// money is booked.
		if ((bool)engineGo)
		{
			engineScript = (engineScript)engineGo.GetComponent(typeof(engineScript));
			if ((bool)engineScript)
			{
				// share = income * engine_lizenzabgabe / 100, truncated. For example, income
				// 200000 at 15 gives 30000. If the engine object exists but has no engineScript,
				// num stays 0.
				num = (int)((float)selGameS_.income * (selGameS_.engine_lizenzabgabe / 100f));
			}
		}
		else
		{
			mS_.menuState = 0;
			return;
		}
		string text = button;
		if (text == "JA")
		{
			mS_.ifS_.key_esc = false;
			mS_.menuState = 0;
			// The share goes to AddMoney with category 2 and is also added to the engine's
			// einnahmen total.
			mS_.AddMoney(2, num);
			if ((bool)engineScript)
			{
				engineScript.einnahmen = engineScript.einnahmen + num;
			}
		}
		((Image)GUI_ShowEngineUmsatzbeteiligung_Objects[0].GetComponent(typeof(Image))).sprite = publisherScript.spriteLogo;
		((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[1].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[2].GetComponent(typeof(Text))).text = publisherScript.publisherName;
		((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[3].GetComponent(typeof(Text))).text = engineScript.engineName;
		((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[4].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[217], " ("), selGameS_.engine_lizenzabgabe.ToString()), "%)");
		if ((bool)engineScript && !flag2)
		{
			((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[5].GetComponent(typeof(Text))).text = tS_.text[251];
		}
		if ((bool)engineScript && flag2 == true)
		{
			((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[5].GetComponent(typeof(Text))).text = tS_.text[418];
		}
		((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[6].GetComponent(typeof(Text))).text = mS_.GetMoney(selGameS_.verkauftInsgesamt).ToString();
		((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[7].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.income));
		((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[8].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(num));
		if ((bool)engineScript && !flag2)
		{
			((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[9].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(engineScript.preis));
		}
		if ((bool)engineScript && flag2 == true)
		{
			((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[9].GetComponent(typeof(Text))).text = "---";
		}
		// The total adds the engine price when flag2 is false. A share of 30000 with preis 50000
		// shows 80000; with flag2 true the total stays 30000.
		int num2 = num;
		if ((bool)engineScript && !flag2)
		{
			num2 += engineScript.preis;
		}
		((Text)GUI_ShowEngineUmsatzbeteiligung_Objects[10].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(num2));
	}

	/// <summary>
	/// Seeds the name field and runs CalcReview, so wertungGesamt is ready for the star count. Call
	/// this before GUI_GameVonTochterfirmerFertig.
	/// </summary>
	public virtual void GUI_GameVonTochterfirmerFertig_Init()
	{
		((InputField)GUI_GameVonTochterfirmerFertig_Objects[0].GetComponent(typeof(InputField))).text = selGameS_.gameName;
		selGameS_.CalcReview();
	}

	/// <summary>
	/// Decides how a finished game from a subsidiary is released. "SELBST" keeps it for the player;
	/// "TOCHTER" hands it to a randomly chosen publisher.
	/// </summary>
	public virtual void GUI_GameVonTochterfirmerFertig(string button)
	{
		// stars = wertungGesamt / 18, truncated. For example, 71 gives 3 and 90 gives 5. Fewer
		// stars than mS_.minStarsTochterfirma force "TOCHTER" whatever was pressed.
		int num2 = (int)(selGameS_.wertungGesamt / 18f);
		if (num2 < mS_.minStarsTochterfirma)
		{
			button = "TOCHTER";
		}
		GameObject npcGo = GameObject.Find(RuntimeServices.op_Addition("NPC_", selGameS_.npcID.ToString()));
		npcScript npcScript = default(npcScript);
		if ((bool)npcGo)
		{
			npcScript = (npcScript)npcGo.GetComponent(typeof(npcScript));
		}
		// If the NPC object or its script is missing, the handler returns before any button is
		// acted on.
		if (!npcScript)
		{
			return;
		}
		// An NPC set to automatic also forces "TOCHTER". Both overrides run on every call, so
		// either one settles the game on the first call.
		if (npcScript.automatic == true)
		{
			button = "TOCHTER";
		}
		string text = button;
		// "SELBST" clears the publisher, makes it a player game and leaves veroeffentlicht false.
		if (text == "SELBST")
		{
			selGameS_.publisherID = -1;
			selGameS_.playerGame = true;
			selGameS_.veroeffentlicht = false;
			mS_.menuState = 0;
		}
		else if (text == "TOCHTER")
		{
			selGameS_.playerGame = false;
			selGameS_.veroeffentlicht = true;
			mS_.menuState = 0;
			GameObject[] array = GameObject.FindGameObjectsWithTag("Publisher");
			// Random.Range with ints excludes the upper bound, so the index is valid whenever at
			// least one "Publisher"-tagged object exists.
			int num3 = UnityEngine.Random.Range(0, array.Length);
			publisherScript publisherScript = (publisherScript)array[num3].GetComponent(typeof(publisherScript));
			selGameS_.publisherID = publisherScript.ID;
		}
		if (selGameS_.subgenre > -1)
		{
			((Text)GUI_GameVonTochterfirmerFertig_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.genres[selGameS_.maingenre], "-"), tS_.genres[selGameS_.subgenre]);
		}
		else
		{
			((Text)GUI_GameVonTochterfirmerFertig_Objects[1].GetComponent(typeof(Text))).text = tS_.genres[selGameS_.maingenre];
		}
		((Text)GUI_GameVonTochterfirmerFertig_Objects[10].GetComponent(typeof(Text))).text = tS_.gameTyp[selGameS_.typ];
		((Text)GUI_GameVonTochterfirmerFertig_Objects[9].GetComponent(typeof(Text))).text = mS_.GetThemen(selGameS_);
		string text2 = tS_.text[306];
		text2 = text2.Replace("<name>", npcScript.npcName);
		((Text)GUI_GameVonTochterfirmerFertig_Objects[2].GetComponent(typeof(Text))).text = text2;
		((Image)GUI_GameVonTochterfirmerFertig_Objects[3].GetComponent(typeof(Image))).sprite = selGameS_.GetScreenshot();
		// The name is written back from the field on every call.
		// GUI_GameVonTochterfirmerFertig_Init must have seeded the field first.
		selGameS_.gameName = ((InputField)GUI_GameVonTochterfirmerFertig_Objects[0].GetComponent(typeof(InputField))).text;
		// Star icon 4 + i is shown while stars > i, so 3 stars lights icons 4, 5 and 6 and hides 7
		// and 8.
		for (int i = 0; i < 5; i++)
		{
			if (num2 > i)
			{
				GUI_GameVonTochterfirmerFertig_Objects[4 + i].SetActive(true);
			}
			else
			{
				GUI_GameVonTochterfirmerFertig_Objects[4 + i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Shows a random event for the game. Only "JA" acts, and it just closes the dialog. The text,
	/// icon and amount are refreshed on every call from randomTyp and randomAmount.
	/// </summary>
	public virtual void GUI_Event(string button)
	{
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 0;
		}
		((Text)GUI_Event_Objects[0].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Text)GUI_Event_Objects[3].GetComponent(typeof(Text))).text = tS_.gameEvents[selGameS_.randomTyp];
		// randomTyp 0 shows "+" in red, 1 to 4 show "-" in red, 5 shows "-" in mS_.colors[2], and
		// 6 to 9 show "+" in colors[2]. Types 10 and 11 show the amount converted by GetHype, with
		// "+" and colors[2] for 10 and "-" and red for 11. Values outside 0..11 leave the icon and
		// amount unchanged.
		int num = selGameS_.randomTyp;
		if (num == 0)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[48];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("+", Mathf.RoundToInt((float)selGameS_.randomAmount).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = Color.red;
		}
		else if (num == 1)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[44];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("-", Mathf.RoundToInt((float)selGameS_.randomAmount).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = Color.red;
		}
		else if (num == 2)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[45];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("-", Mathf.RoundToInt((float)selGameS_.randomAmount).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = Color.red;
		}
		else if (num == 3)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[54];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("-", Mathf.RoundToInt((float)selGameS_.randomAmount).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = Color.red;
		}
		else if (num == 4)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[43];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("-", Mathf.RoundToInt((float)selGameS_.randomAmount).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = Color.red;
		}
		else if (num == 5)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[48];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("-", Mathf.RoundToInt((float)selGameS_.randomAmount).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = mS_.colors[2];
		}
		else if (num == 6)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[44];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("+", Mathf.RoundToInt((float)selGameS_.randomAmount).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = mS_.colors[2];
		}
		else if (num == 7)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[45];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("+", Mathf.RoundToInt((float)selGameS_.randomAmount).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = mS_.colors[2];
		}
		else if (num == 8)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[54];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("+", Mathf.RoundToInt((float)selGameS_.randomAmount).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = mS_.colors[2];
		}
		else if (num == 9)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[43];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("+", Mathf.RoundToInt((float)selGameS_.randomAmount).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = mS_.colors[2];
		}
		else if (num == 10)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[16];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("+", Mathf.RoundToInt(GetHype((float)selGameS_.randomAmount)).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = mS_.colors[2];
		}
		else if (num == 11)
		{
			((Image)GUI_Event_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[16];
			((Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("-", Mathf.RoundToInt(GetHype((float)selGameS_.randomAmount)).ToString());
			((Graphic)(Text)GUI_Event_Objects[1].GetComponent(typeof(Text))).color = Color.red;
		}
	}

	/// <summary>
	/// Converts an amount into a percentage of 40000, clamped to 0..100. For example, 10000 gives
	/// 25, 60000 gives 150 and is cut to 100, and a negative amount gives 0.
	/// </summary>
	public virtual float GetHype(float m)
	{
		float num = m / 40000f * 100f;
		// The negated comparison also catches NaN, which fails <= 100 and so becomes 100.
		if (!(num <= 100f))
		{
			num = 100f;
		}
		if (!(num >= 0f))
		{
			num = 0f;
		}
		return num;
	}

	/// <summary>
	/// Called when development is finished. NPC games (npcID other than -1) are released at once.
	/// Player games wait for "JA", which releases them or completes a contract, or "NEIN", which
	/// closes the dialog.
	/// </summary>
	public virtual void GUI_Fertig(string button)
	{
		// NPC path: the game is marked released, sent to menuState 248 (or 0 for typ 2) and
		// logged. The handler then returns before the tutorial checks, the button handling and the
		// dialog refresh.
		if (selGameS_.npcID != -1)
		{
			selGameS_.veroeffentlicht = true;
			if (selGameS_.typ != 2)
			{
				mS_.menuState = 248;
			}
			else
			{
				mS_.menuState = 0;
			}
			mS_.lS_.AddHistory(RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[84], ": "), selGameS_.gameName));
			return;
		}
		// Any call at tutorial step 20 advances the tutorial. At step 21, "NEIN" is blanked out,
		// which leaves "JA" as the only button that acts.
		if (mS_.tutS_.step == 20)
		{
			mS_.tutS_.NextStep();
		}
		if (mS_.tutS_.step == 21 && button == "NEIN")
		{
			button = string.Empty;
		}
		string text = button;
		if (text == "JA")
		{
			if (!selGameS_.auftrag)
			{
				// If none of the game's platforms is on the market, the release is refused:
				// menuState becomes 272, warteAufAbschluss is set, and the handler returns before
				// the refresh.
				if (!selGameS_.EinePlatformBereitsAufMarkt())
				{
					mS_.menuState = 272;
					selGameS_.warteAufAbschluss = true;
					return;
				}
				selGameS_.veroeffentlicht = true;
				mS_.menuState = 237;
				mS_.lS_.AddHistory(RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[84], ": "), selGameS_.gameName));
				selGameS_.RemoveFromRoom();
				if (mS_.tutS_.step == 21)
				{
					mS_.tutS_.NextStep();
				}
			}
			else
			{
				CompleteAuftragsspiel();
			}
		}
		else if (text == "NEIN")
		{
			// "NEIN" closes the dialog and sets warteAufAbschluss, the same flag set when no
			// platform is on the market.
			mS_.menuState = 0;
			selGameS_.warteAufAbschluss = true;
		}
		((Text)GUI_Fertig_Objects[0].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Image)GUI_Fertig_Objects[1].GetComponent(typeof(Image))).sprite = selGameS_.GetScreenshot();
		if (!selGameS_.mmoAddon)
		{
			((Text)GUI_Fertig_Objects[2].GetComponent(typeof(Text))).text = tS_.text[359];
		}
		else
		{
			((Text)GUI_Fertig_Objects[2].GetComponent(typeof(Text))).text = tS_.text[551];
		}
	}

	/// <summary>
	/// Hands a finished contract game (auftrag) to the publisher that ordered it.
	/// GUI_Wirklich_Spiel_veroeffentlichen and GUI_Fertig call it for their contract paths.
	/// </summary>
	public virtual void CompleteAuftragsspiel()
	{
		// publisherID is taken from auftrag_publisher first, because the lookup below finds the
		// publisher through it.
		selGameS_.publisherID = selGameS_.auftrag_publisher;
		selGameS_.CalcReview();
		// The game becomes a non-player game, is marked released, is stamped with the current
		// date, is removed from its room, and runs CheckXP. menuState 239 follows.
		selGameS_.playerGame = false;
		selGameS_.veroeffentlicht = true;
		selGameS_.jahr = mS_.jahr;
		selGameS_.monat = mS_.monat;
		selGameS_.woche = mS_.woche;
		selGameS_.RemoveFromRoom();
		selGameS_.CheckXP();
		mS_.menuState = 239;
		// If the publisher object exists, a notice (hint 12) and a history line are written, with
		// the <name> and <firma> placeholders of tS_.gameHinweis[12] replaced by the game and
		// publisher names. A missing publisher skips both.
		GameObject publisherGo = GameObject.Find(RuntimeServices.op_Addition("PUBLISHER_", selGameS_.publisherID.ToString()));
		if ((bool)publisherGo)
		{
			publisherScript publisherScript = (publisherScript)publisherGo.GetComponent(typeof(publisherScript));
			mS_.ifS_.SetHinweisNewNpcGame(12, selGameS_.gameName, publisherScript.publisherName);
			string text = tS_.gameHinweis[12];
			text = text.Replace("<name>", selGameS_.gameName);
			text = text.Replace("<firma>", publisherScript.publisherName);
			mS_.lS_.AddHistory(text);
		}
	}

	/// <summary>
	/// Result screen for a finished game. It shows the scores, record markers and improvements, and
	/// offers "VERWERFEN", "PUBLISHER", "VERTRIEB" and "F2P".
	/// </summary>
	public virtual void GUI_GameFertig(string button)
	{
		// At tutorial step 22, "VERWERFEN" and "VERTRIEB" are blanked out; the other buttons still
		// act.
		if (mS_.tutS_.step == 22 && button == "VERWERFEN")
		{
			button = string.Empty;
		}
		if (mS_.tutS_.step == 22 && button == "VERTRIEB")
		{
			button = string.Empty;
		}
		((Text)GUI_GameFertig_Objects[0].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Text)GUI_GameFertig_Objects[1].GetComponent(typeof(Text))).text = Mathf.RoundToInt(selGameS_.pointsGameplay).ToString();
		((Text)GUI_GameFertig_Objects[2].GetComponent(typeof(Text))).text = Mathf.RoundToInt(selGameS_.pointsGrafik).ToString();
		((Text)GUI_GameFertig_Objects[3].GetComponent(typeof(Text))).text = Mathf.RoundToInt(selGameS_.pointsSound).ToString();
		((Text)GUI_GameFertig_Objects[4].GetComponent(typeof(Text))).text = Mathf.RoundToInt(selGameS_.pointsTechnik).ToString();
		((Text)GUI_GameFertig_Objects[5].GetComponent(typeof(Text))).text = Mathf.RoundToInt(selGameS_.pointsBugs).ToString();
		// Record markers 6 to 9 appear only when the game strictly beats the stored record, so a
		// tie hides the marker. The records themselves are raised only when a route is chosen
		// below, not when the screen is viewed.
		if (!(mS_.rekord_pointsGameplay >= selGameS_.pointsGameplay))
		{
			GUI_GameFertig_Objects[6].SetActive(true);
		}
		else
		{
			GUI_GameFertig_Objects[6].SetActive(false);
		}
		if (!(mS_.rekord_pointsGrafik >= selGameS_.pointsGrafik))
		{
			GUI_GameFertig_Objects[7].SetActive(true);
		}
		else
		{
			GUI_GameFertig_Objects[7].SetActive(false);
		}
		if (!(mS_.rekord_pointsTechnik >= selGameS_.pointsTechnik))
		{
			GUI_GameFertig_Objects[8].SetActive(true);
		}
		else
		{
			GUI_GameFertig_Objects[8].SetActive(false);
		}
		if (!(mS_.rekord_pointsSound >= selGameS_.pointsSound))
		{
			GUI_GameFertig_Objects[9].SetActive(true);
		}
		else
		{
			GUI_GameFertig_Objects[9].SetActive(false);
		}
		int num = 0;
		// These are the same six-wide icon groups as in the development report, here starting at
		// 10, 16 and 22.
		for (num = 0; num < mS_.alphaTestS_.preisImpGameplay.Length; num++)
		{
			if (selGameS_.impGameplay[num] == true)
			{
				((Graphic)(Image)GUI_GameFertig_Objects[10 + num].GetComponent(typeof(Image))).color = Color.white;
			}
			else
			{
				((Graphic)(Image)GUI_GameFertig_Objects[10 + num].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 0.3f);
			}
		}
		for (num = 0; num < mS_.soundstudioS_.preisImpSound.Length; num++)
		{
			if (selGameS_.impSound[num] == true)
			{
				((Graphic)(Image)GUI_GameFertig_Objects[16 + num].GetComponent(typeof(Image))).color = Color.white;
			}
			else
			{
				((Graphic)(Image)GUI_GameFertig_Objects[16 + num].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 0.3f);
			}
		}
		for (num = 0; num < mS_.grafikstudioS_.preisImpGrafik.Length; num++)
		{
			if (selGameS_.impGrafik[num] == true)
			{
				((Graphic)(Image)GUI_GameFertig_Objects[22 + num].GetComponent(typeof(Image))).color = Color.white;
			}
			else
			{
				((Graphic)(Image)GUI_GameFertig_Objects[22 + num].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 0.3f);
			}
		}
		// Until the production room is unlocked, notice 28 shows and button 29 is disabled. The
		// "VERTRIEB" branch checks the same flag, so that button does nothing until the room is
		// unlocked.
		if (!mS_.freischaltungRoomProduktion)
		{
			GUI_GameFertig_Objects[28].SetActive(true);
			((Button)GUI_GameFertig_Objects[29].GetComponent(typeof(Button))).interactable = false;
		}
		else
		{
			GUI_GameFertig_Objects[28].SetActive(false);
			((Button)GUI_GameFertig_Objects[29].GetComponent(typeof(Button))).interactable = true;
		}
		if (!selGameS_.mmoAddon)
		{
			((Text)GUI_GameFertig_Objects[30].GetComponent(typeof(Text))).text = tS_.text[85];
		}
		else
		{
			((Text)GUI_GameFertig_Objects[30].GetComponent(typeof(Text))).text = tS_.text[550];
		}
		// typ 2 overrides the heading chosen by mmoAddon. The block below then swaps button 29,
		// object 35 and notice 28 for object 34.
		if (selGameS_.typ == 2)
		{
			((Text)GUI_GameFertig_Objects[30].GetComponent(typeof(Text))).text = tS_.text[669];
		}
		if (selGameS_.typ != 2)
		{
			GUI_GameFertig_Objects[34].SetActive(false);
			GUI_GameFertig_Objects[29].SetActive(true);
			GUI_GameFertig_Objects[35].SetActive(true);
		}
		else
		{
			GUI_GameFertig_Objects[34].SetActive(true);
			GUI_GameFertig_Objects[29].SetActive(false);
			GUI_GameFertig_Objects[35].SetActive(false);
			GUI_GameFertig_Objects[28].SetActive(false);
		}
		// The same motion-capture rule as in the development report applies, here on images 31 and
		// 32.
		if (selGameS_.impMotionCapture[0] == true)
		{
			((Image)GUI_GameFertig_Objects[31].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[0];
		}
		if (selGameS_.impMotionCapture[1] == true)
		{
			((Image)GUI_GameFertig_Objects[32].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[1];
		}
		if (selGameS_.impMotionCapture[2] == true)
		{
			((Image)GUI_GameFertig_Objects[31].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[2];
		}
		if (selGameS_.impMotionCapture[3] == true)
		{
			((Image)GUI_GameFertig_Objects[32].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[3];
		}
		if (selGameS_.impMotionCapture[4] == true)
		{
			((Image)GUI_GameFertig_Objects[31].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[4];
		}
		if (selGameS_.impMotionCapture[5] == true)
		{
			((Image)GUI_GameFertig_Objects[32].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[5];
		}
		if (!selGameS_.impMotionCapture[0])
		{
			((Graphic)(Image)GUI_GameFertig_Objects[31].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 0.3f);
		}
		else
		{
			((Graphic)(Image)GUI_GameFertig_Objects[31].GetComponent(typeof(Image))).color = Color.white;
		}
		if (!selGameS_.impMotionCapture[1])
		{
			((Graphic)(Image)GUI_GameFertig_Objects[32].GetComponent(typeof(Image))).color = new Color(1f, 1f, 1f, 0.3f);
		}
		else
		{
			((Graphic)(Image)GUI_GameFertig_Objects[32].GetComponent(typeof(Image))).color = Color.white;
		}
		// The three publishing routes each call SetGenreList and raise the records. Records store
		// the truncated int of the float points, so 87.9 is saved as 87, and a later game with
		// 87.5 still counts as beating it.
		string text = button;
		if (text == "VERWERFEN")
		{
			mS_.menuState = 228;
		}
		else if (text == "PUBLISHER")
		{
			// "PUBLISHER" runs CalcReview before GUI_PublisherSuchen_Init, because the list leaves
			// out publishers by comparing against wertungGesamt. The scrollbar is then set to
			// value 1.
			SetGenreList();
			if (mS_.tutS_.step == 22)
			{
				mS_.tutS_.NextStep();
			}
			mS_.menuState = 238;
			if (!(mS_.rekord_pointsGameplay >= selGameS_.pointsGameplay))
			{
				mS_.rekord_pointsGameplay = (int)selGameS_.pointsGameplay;
			}
			if (!(mS_.rekord_pointsGrafik >= selGameS_.pointsGrafik))
			{
				mS_.rekord_pointsGrafik = (int)selGameS_.pointsGrafik;
			}
			if (!(mS_.rekord_pointsTechnik >= selGameS_.pointsTechnik))
			{
				mS_.rekord_pointsTechnik = (int)selGameS_.pointsTechnik;
			}
			if (!(mS_.rekord_pointsSound >= selGameS_.pointsSound))
			{
				mS_.rekord_pointsSound = (int)selGameS_.pointsSound;
			}
			selGameS_.CalcReview();
			GUI_PublisherSuchen_Init();
			((Scrollbar)GUI_GameFertig_Objects[33].GetComponent(typeof(Scrollbar))).value = 1f;
		}
		else if (text == "VERTRIEB")
		{
			if (mS_.freischaltungRoomProduktion == true)
			{
				SetGenreList();
				mS_.menuState = 248;
				if (!(mS_.rekord_pointsGameplay >= selGameS_.pointsGameplay))
				{
					mS_.rekord_pointsGameplay = (int)selGameS_.pointsGameplay;
				}
				if (!(mS_.rekord_pointsGrafik >= selGameS_.pointsGrafik))
				{
					mS_.rekord_pointsGrafik = (int)selGameS_.pointsGrafik;
				}
				if (!(mS_.rekord_pointsTechnik >= selGameS_.pointsTechnik))
				{
					mS_.rekord_pointsTechnik = (int)selGameS_.pointsTechnik;
				}
				if (!(mS_.rekord_pointsSound >= selGameS_.pointsSound))
				{
					mS_.rekord_pointsSound = (int)selGameS_.pointsSound;
				}
			}
		}
		else if (text == "F2P")
		{
			// "F2P" first sets menuState to 248, like "VERTRIEB", but then runs CheckXP and ends
			// on 239, the value the last assignment leaves.
			SetGenreList();
			mS_.menuState = 248;
			if (!(mS_.rekord_pointsGameplay >= selGameS_.pointsGameplay))
			{
				mS_.rekord_pointsGameplay = (int)selGameS_.pointsGameplay;
			}
			if (!(mS_.rekord_pointsGrafik >= selGameS_.pointsGrafik))
			{
				mS_.rekord_pointsGrafik = (int)selGameS_.pointsGrafik;
			}
			if (!(mS_.rekord_pointsTechnik >= selGameS_.pointsTechnik))
			{
				mS_.rekord_pointsTechnik = (int)selGameS_.pointsTechnik;
			}
			if (!(mS_.rekord_pointsSound >= selGameS_.pointsSound))
			{
				mS_.rekord_pointsSound = (int)selGameS_.pointsSound;
			}
			selGameS_.CheckXP();
			mS_.menuState = 239;
		}
	}

	/// <summary>
	/// Reads genreAbzug for the game's main genre and topic, and may mark the fans as angry. This
	/// applies only to player games with nachfolgerID -1; other games are left untouched.
	/// </summary>
	public virtual void SetGenreList()
	{
		if (selGameS_.nachfolgerID == -1 && selGameS_.playerGame == true)
		{
			// genreAbzug is read before SetNewGenre is called with the same genre and topic, so it
			// reflects the state before this game.
			selGameS_.genreAbzug = mS_.GetGenreAbzug(selGameS_.maingenre, selGameS_.thema);
			mS_.SetNewGenre(selGameS_.maingenre, selGameS_.thema);
			// Fans become angry when genreAbzug is 0.4 or less, or when it is above 0.4 and at
			// most 0.6 and a 3-in-10 roll succeeds (Range(0, 10) yields 0 to 9). Above 0.6 they
			// never do. When they do, genreAbzug is set to 0.9.
			if (!(selGameS_.genreAbzug > 0.6f) && (UnityEngine.Random.Range(0, 10) < 3 || !(selGameS_.genreAbzug > 0.4f)))
			{
				selGameS_.fansSauer = true;
				selGameS_.genreAbzug = 0.9f;
				// The loss is a random 5 to 10 percent of the current fans. For example, 20000
				// fans give a loss between 1000 and 2000.
				fansAbzug = UnityEngine.Random.Range((float)mS_.fans * 0.05f, (float)mS_.fans * 0.1f);
			}
		}
	}

	/// <summary>
	/// Rebuilds the publisher list. It clears the container, orders all publishers by the filter
	/// key from high to low, drops those whose demand exceeds the game's rating, and creates one
	/// row per publisher left.
	/// </summary>
	public virtual void GUI_PublisherSuchen_Init()
	{
		if (filter < 0 || filter > 3)
		{
			filter = 0;
		}
		// Old rows are removed first, so the repeated calls from the filter buttons do not stack
		// rows.
		mS_.sS_.RemoveAllChilds(GUI_PublisherSuchen_Objects[0]);
		GameObject[] array = null;
		array = GameObject.FindGameObjectsWithTag("Publisher");
		UnityScript.Lang.Array array2 = new UnityScript.Lang.Array();
		UnityScript.Lang.Array array3 = new UnityScript.Lang.Array();
		foreach (GameObject publisherGo in array)
		{
			publisherScript publisherScript = (publisherScript)publisherGo.GetComponent(typeof(publisherScript));
			// Keys are boxed into a UnityScript Array and later unboxed with UnboxInt32, so every
			// key field must hold an int.
			switch (filter)
			{
			case 0:
				array2.Push(publisherScript.anteil);
				break;
			case 1:
				array2.Push(publisherScript.marktDominanz);
				break;
			case 2:
				array2.Push(publisherScript.beziehung);
				break;
			case 3:
				array2.Push(publisherScript.genre);
				break;
			}
		}
		// Sort followed by Reverse gives descending order.
		array2.Sort();
		array2.Reverse();
		// num remembers the previous key, so a key repeated in the sorted list is matched only
		// once, and each match adds every publisher with that key. Example: keys 3, 1, 3, 2 sort
		// to 3, 3, 2, 1. The first 3 adds both publishers with key 3, the second 3 is skipped, and
		// 2 and 1 add one publisher each.
		int num = -1;
		IEnumerator enumerator = array2.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				object current = enumerator.Current;
				if (!RuntimeServices.EqualityOperator(num, current))
				{
					GameObject[] array4 = array;
					foreach (GameObject otherPublisherGo in array4)
					{
						publisherScript publisherScript2 = (publisherScript)otherPublisherGo.GetComponent(typeof(publisherScript));
						switch (filter)
						{
						case 0:
							if (RuntimeServices.EqualityOperator(publisherScript2.anteil, current))
							{
								array3.Push(publisherScript2);
							}
							break;
						case 1:
							if (RuntimeServices.EqualityOperator(publisherScript2.marktDominanz, current))
							{
								array3.Push(publisherScript2);
							}
							break;
						case 2:
							if (RuntimeServices.EqualityOperator(publisherScript2.beziehung, current))
							{
								array3.Push(publisherScript2);
							}
							break;
						case 3:
							if (RuntimeServices.EqualityOperator(publisherScript2.genre, current))
							{
								array3.Push(publisherScript2);
							}
							break;
						}
					}
				}
				num = RuntimeServices.UnboxInt32(current);
			}
		}
		finally
		{
			IDisposable disposable;
			if ((disposable = enumerator as IDisposable) != null)
			{
				disposable.Dispose();
			}
		}
		IEnumerator enumerator2 = array3.GetEnumerator();
		try
		{
			while (enumerator2.MoveNext())
			{
				object current2 = enumerator2.Current;
				if (!(current2 is publisherScript))
				{
					current2 = RuntimeServices.Coerce(current2, typeof(publisherScript));
				}
				publisherScript item = (publisherScript)current2;
				// A publisher is listed unless mindestSpielspass - beziehung * 5 is above
				// wertungGesamt. With mindestSpielspass 70 and beziehung 2, the game needs a
				// rating of at least 60; each point of beziehung lowers the bar by 5.
				if (!((float)(item.mindestSpielspass - item.beziehung * 5) > selGameS_.wertungGesamt))
				{
					// Each row is a copy of prefabsGUI[55]. SetParent with false keeps the
					// prefab's local layout rather than its world position.
					GameObject newItem = UnityEngine.Object.Instantiate(mS_.prefabsGUI[55]);
					newItem.transform.SetParent(GUI_PublisherSuchen_Objects[0].transform, false);
					itemPublisherSuche itemPublisherSuche = (itemPublisherSuche)newItem.GetComponent(typeof(itemPublisherSuche));
					// The row's itemPublisherSuche gets both the game and the publisher.
					itemPublisherSuche.gS_ = selGameS_;
					itemPublisherSuche.pS_ = item;
					UnityRuntimeServices.Update(enumerator2, item);
					((Text)newItem.transform.FindChild("Text_Name").GetComponent(typeof(Text))).text = item.publisherName;
					UnityRuntimeServices.Update(enumerator2, item);
					((Text)newItem.transform.FindChild("Text_Gerne").GetComponent(typeof(Text))).text = tS_.genres[item.genre];
					UnityRuntimeServices.Update(enumerator2, item);
					((Text)newItem.transform.FindChild("Text_Gewinn_Num").GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)item.anteil));
					UnityRuntimeServices.Update(enumerator2, item);
					((Image)newItem.transform.FindChild("Image_Genre").GetComponent(typeof(Image))).sprite = mS_.spriteGenres[item.genre];
					UnityRuntimeServices.Update(enumerator2, item);
					((Image)newItem.transform.FindChild("Image_Logo").GetComponent(typeof(Image))).sprite = item.spriteLogo;
					UnityRuntimeServices.Update(enumerator2, item);
					// Image_Star1 up to marktDominanz and Image_Herz1 up to beziehung are switched
					// on, so the prefab must contain that many of each child.
					for (int j = 0; j < item.marktDominanz; j++)
					{
						newItem.transform.FindChild(RuntimeServices.op_Addition("Image_Star", (j + 1).ToString())).gameObject.SetActive(true);
					}
					for (int k = 0; k < item.beziehung; k++)
					{
						newItem.transform.FindChild(RuntimeServices.op_Addition("Image_Herz", (k + 1).ToString())).gameObject.SetActive(true);
					}
				}
			}
		}
		finally
		{
			IDisposable disposable2;
			if ((disposable2 = enumerator2 as IDisposable) != null)
			{
				disposable2.Dispose();
			}
		}
	}

	/// <summary>
	/// Button handler for the publisher list. The four sort buttons set filter and rebuild the
	/// list.
	/// </summary>
	public virtual void GUI_PublisherSuchen(string button)
	{
		// Tutorial step 23 blanks out "CANCEL".
		if (mS_.tutS_.step == 23 && button == "CANCEL")
		{
			button = string.Empty;
		}
		string text = button;
		if (text == "CANCEL")
		{
			// Cancel returns to menuState 237 and removes the list rows.
			mS_.menuState = 237;
			mS_.sS_.RemoveAllChilds(GUI_PublisherSuchen_Objects[0]);
		}
		else if (text == "GEWINN")
		{
			filter = 0;
			GUI_PublisherSuchen_Init();
		}
		else if (text == "MARKT")
		{
			filter = 1;
			GUI_PublisherSuchen_Init();
		}
		else if (text == "BEZIEHUNG")
		{
			filter = 2;
			GUI_PublisherSuchen_Init();
		}
		else if (text == "FANBASE")
		{
			filter = 3;
			GUI_PublisherSuchen_Init();
		}
		((Text)GUI_PublisherSuchen_Objects[1].GetComponent(typeof(Text))).text = selGameS_.gameName;
		if (selGameS_.subgenre == -1)
		{
			((Text)GUI_PublisherSuchen_Objects[2].GetComponent(typeof(Text))).text = tS_.genres[selGameS_.maingenre];
		}
		else
		{
			((Text)GUI_PublisherSuchen_Objects[2].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.genres[selGameS_.maingenre], " / "), tS_.genres[selGameS_.subgenre]);
		}
		((Button)GUI_PublisherSuchen_Objects[3].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_PublisherSuchen_Objects[4].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_PublisherSuchen_Objects[5].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_PublisherSuchen_Objects[6].GetComponent(typeof(Button))).interactable = true;
		// All four sort buttons are enabled, and then the one for the active filter is disabled,
		// which marks the current sort.
		if (filter == 0)
		{
			((Button)GUI_PublisherSuchen_Objects[3].GetComponent(typeof(Button))).interactable = false;
		}
		if (filter == 1)
		{
			((Button)GUI_PublisherSuchen_Objects[4].GetComponent(typeof(Button))).interactable = false;
		}
		if (filter == 2)
		{
			((Button)GUI_PublisherSuchen_Objects[5].GetComponent(typeof(Button))).interactable = false;
		}
		if (filter == 3)
		{
			((Button)GUI_PublisherSuchen_Objects[6].GetComponent(typeof(Button))).interactable = false;
		}
	}

	/// <summary>
	/// Shows the XP the game earned per topic, subtopic, genre and platform. NPC, bundle and budget
	/// games skip straight to menuState 0.
	/// </summary>
	public virtual void GUI_XP(string button)
	{
		if (selGameS_.npcID != -1 || selGameS_.bundle == true || selGameS_.budgetGame == true)
		{
			mS_.menuState = 0;
			return;
		}
		// With xpVerbergen set, or when the game has no XP in topic, main genre, subgenre and all
		// four platform slots, the dialog confirms itself.
		if (mS_.xpVerbergen == true)
		{
			button = "JA";
		}
		if (selGameS_.xp_thema <= 0 && selGameS_.xp_maingenre <= 0 && selGameS_.xp_subgenre <= 0 && selGameS_.xp_platform[0] <= 0 && selGameS_.xp_platform[1] <= 0 && selGameS_.xp_platform[2] <= 0 && selGameS_.xp_platform[3] <= 0)
		{
			button = "JA";
		}
		string text = button;
		if (text == "JA")
		{
			// Normal games go to menuState 240 and advance tutorial step 24. Contract games go to
			// 241 and set reviewMenuState to 298, where GUI_Review goes when it is closed.
			if (!selGameS_.auftrag)
			{
				if (mS_.tutS_.step == 24)
				{
					mS_.tutS_.NextStep();
				}
				mS_.ifS_.key_esc = false;
				mS_.menuState = 240;
			}
			else
			{
				reviewMenuState = 298;
				mS_.menuState = 241;
			}
		}
		if (selGameS_.xp_thema > 0)
		{
			GUI_XP_Objects[0].SetActive(true);
		}
		else
		{
			GUI_XP_Objects[0].SetActive(false);
		}
		if (selGameS_.xp_subthema > 0)
		{
			GUI_XP_Objects[29].SetActive(true);
		}
		else
		{
			GUI_XP_Objects[29].SetActive(false);
		}
		if (selGameS_.xp_maingenre > 0)
		{
			GUI_XP_Objects[1].SetActive(true);
		}
		else
		{
			GUI_XP_Objects[1].SetActive(false);
		}
		if (selGameS_.xp_subgenre > 0)
		{
			GUI_XP_Objects[2].SetActive(true);
		}
		else
		{
			GUI_XP_Objects[2].SetActive(false);
		}
		if (selGameS_.xp_platform[0] > 0)
		{
			GUI_XP_Objects[3].SetActive(true);
		}
		else
		{
			GUI_XP_Objects[3].SetActive(false);
		}
		if (selGameS_.xp_platform[1] > 0)
		{
			GUI_XP_Objects[4].SetActive(true);
		}
		else
		{
			GUI_XP_Objects[4].SetActive(false);
		}
		if (selGameS_.xp_platform[2] > 0)
		{
			GUI_XP_Objects[5].SetActive(true);
		}
		else
		{
			GUI_XP_Objects[5].SetActive(false);
		}
		if (selGameS_.xp_platform[3] > 0)
		{
			GUI_XP_Objects[6].SetActive(true);
		}
		else
		{
			GUI_XP_Objects[6].SetActive(false);
		}
		if (selGameS_.xp_thema > 0)
		{
			((Text)GUI_XP_Objects[19].GetComponent(typeof(Text))).text = tS_.themen[selGameS_.thema];
			((Image)GUI_XP_Objects[20].GetComponent(typeof(Image))).sprite = mS_.spriteStars[mS_.stars_Themen[selGameS_.thema]];
		}
		if (selGameS_.xp_subthema > 0)
		{
			((Text)GUI_XP_Objects[27].GetComponent(typeof(Text))).text = tS_.themen[selGameS_.subthema];
			((Image)GUI_XP_Objects[28].GetComponent(typeof(Image))).sprite = mS_.spriteStars[mS_.stars_Themen[selGameS_.subthema]];
		}
		if (selGameS_.xp_maingenre > 0)
		{
			((Image)GUI_XP_Objects[21].GetComponent(typeof(Image))).sprite = mS_.spriteGenres[selGameS_.maingenre];
			((Text)GUI_XP_Objects[22].GetComponent(typeof(Text))).text = tS_.genres[selGameS_.maingenre];
			((Image)GUI_XP_Objects[23].GetComponent(typeof(Image))).sprite = mS_.spriteStars[mS_.stars_Genre[selGameS_.maingenre]];
		}
		if (selGameS_.xp_subgenre > 0)
		{
			((Image)GUI_XP_Objects[24].GetComponent(typeof(Image))).sprite = mS_.spriteGenres[selGameS_.subgenre];
			((Text)GUI_XP_Objects[25].GetComponent(typeof(Text))).text = tS_.genres[selGameS_.subgenre];
			((Image)GUI_XP_Objects[26].GetComponent(typeof(Image))).sprite = mS_.spriteStars[mS_.stars_Genre[selGameS_.subgenre]];
		}
		GameObject platformGo = null;
		// Each platform row uses three objects starting at 7 + i * 3: icon, name and stars. For
		// example, slot 2 uses 13, 14 and 15. A platform whose object cannot be found leaves its
		// row's content unchanged.
		for (int i = 0; i < 4; i++)
		{
			if (selGameS_.xp_platform[i] > 0)
			{
				platformGo = GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", selGameS_.platform[i].ToString()));
				if ((bool)platformGo)
				{
					platformScript platformScript = (platformScript)platformGo.GetComponent(typeof(platformScript));
					if ((bool)platformScript)
					{
						((Image)GUI_XP_Objects[7 + i * 3].GetComponent(typeof(Image))).sprite = platformScript.pic_sprite;
						((Text)GUI_XP_Objects[8 + i * 3].GetComponent(typeof(Text))).text = platformScript.platformName;
						((Image)GUI_XP_Objects[9 + i * 3].GetComponent(typeof(Image))).sprite = mS_.spriteStars[platformScript.stars];
					}
				}
			}
		}
	}

	/// <summary>
	/// Shows the values in lS_'s konkurrenz tables for the game's main genre and topic. "JA" closes
	/// the dialog and advances tutorial step 25.
	/// </summary>
	public virtual void GUI_GameKonkurrenz(string button)
	{
		string text = button;
		if (text == "JA")
		{
			if (mS_.tutS_.step == 25)
			{
				mS_.tutS_.NextStep();
			}
			mS_.ifS_.key_esc = false;
			mS_.menuState = 0;
		}
		// CalcKonkurrenz runs on every call before the tables are read, so the values are
		// recomputed each time. The shown numbers are the table entries less one.
		lS_.CalcKonkurrenz();
		int num = lS_.konkurrenz_Genres[selGameS_.maingenre] - 1;
		int num2 = lS_.konkurrenz_Themen[selGameS_.thema] - 1;
		((Image)GUI_GameKonkurrenz_Objects[0].GetComponent(typeof(Image))).sprite = mS_.spriteGenres[selGameS_.maingenre];
		((Text)GUI_GameKonkurrenz_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.genres[selGameS_.maingenre], " / "), tS_.themen[selGameS_.thema]);
		((Text)GUI_GameKonkurrenz_Objects[2].GetComponent(typeof(Text))).text = num.ToString();
		((Text)GUI_GameKonkurrenz_Objects[3].GetComponent(typeof(Text))).text = num2.ToString();
	}

	/// <summary>
	/// Review screen. Each call moves the shown scores a little toward the real ones, and the
	/// badges and highlights appear only once the overall score has arrived.
	/// </summary>
	public virtual void GUI_Review(string button)
	{
		bool flag2 = false;
		// Lerp with 0.01 closes 1 percent of the remaining gap per call. Counting from 0 toward
		// 80, the value is 0.8 after one call and about 50.7 after 100, and the rounded value
		// reaches 80 only after roughly 505 calls.
		bewGameplay = Mathf.Lerp(bewGameplay, selGameS_.wertungGameplay, 0.01f);
		bewGrafik = Mathf.Lerp(bewGrafik, selGameS_.wertungGrafik, 0.01f);
		bewSound = Mathf.Lerp(bewSound, selGameS_.wertungSound, 0.01f);
		bewSteuerung = Mathf.Lerp(bewSteuerung, selGameS_.wertungSteuerung, 0.01f);
		bewGesamt = Mathf.Lerp(bewGesamt, selGameS_.wertungGesamt, 0.01f);
		// Only the overall score decides when the count-up has finished; the other four scores may
		// still be slightly short.
		if (Mathf.RoundToInt(bewGesamt) == Mathf.RoundToInt(selGameS_.wertungGesamt))
		{
			flag2 = true;
		}
		((Text)GUI_Review_Objects[7].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Text)GUI_Review_Objects[8].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[169], " "), mS_.GetDatum(selGameS_.jahr, selGameS_.monat, selGameS_.woche));
		// Developer line for a non-player game: "npc [publisher]" when both objects are found, or
		// the company name with the publisher when only the publisher is found. A player game
		// shows the company name alone when publisherID is -1, and with the publisher otherwise.
		if (!selGameS_.playerGame)
		{
			GameObject publisherGo = GameObject.Find(RuntimeServices.op_Addition("PUBLISHER_", selGameS_.publisherID.ToString()));
			GameObject npcGo = GameObject.Find(RuntimeServices.op_Addition("NPC_", selGameS_.npcID.ToString()));
			if ((bool)publisherGo && (bool)npcGo)
			{
				publisherScript publisherScript = (publisherScript)publisherGo.GetComponent(typeof(publisherScript));
				npcScript npcScript = (npcScript)npcGo.GetComponent(typeof(npcScript));
				((Text)GUI_Review_Objects[9].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(npcScript.npcName, " ["), publisherScript.publisherName), "]");
			}
			else if ((bool)publisherGo)
			{
				publisherScript publisherScript2 = (publisherScript)publisherGo.GetComponent(typeof(publisherScript));
				((Text)GUI_Review_Objects[9].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(mS_.companyName, " ["), publisherScript2.publisherName), "]");
			}
		}
		else if (selGameS_.publisherID == -1)
		{
			((Text)GUI_Review_Objects[9].GetComponent(typeof(Text))).text = mS_.companyName;
		}
		else
		{
			GameObject publisherGo2 = GameObject.Find(RuntimeServices.op_Addition("PUBLISHER_", selGameS_.publisherID.ToString()));
			if ((bool)publisherGo2)
			{
				publisherScript publisherScript3 = (publisherScript)publisherGo2.GetComponent(typeof(publisherScript));
				((Text)GUI_Review_Objects[9].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(mS_.companyName, " ["), publisherScript3.publisherName), "]");
			}
		}
		if (selGameS_.subgenre > -1)
		{
			((Text)GUI_Review_Objects[10].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.genres[selGameS_.maingenre], "-"), tS_.genres[selGameS_.subgenre]);
		}
		else
		{
			((Text)GUI_Review_Objects[10].GetComponent(typeof(Text))).text = tS_.genres[selGameS_.maingenre];
		}
		((Text)GUI_Review_Objects[11].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(selGameS_.GetBewertungstext(0), " "), selGameS_.GetBewertungstext(1)), " "), selGameS_.GetBewertungstext(2)), " "), selGameS_.GetBewertungstext(4)), " "), selGameS_.GetBewertungstext(5)), " "), selGameS_.GetBewertungstext(3));
		((Image)GUI_Review_Objects[12].GetComponent(typeof(Image))).sprite = selGameS_.GetScreenshot();
		((Text)GUI_Review_Objects[23].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(Mathf.RoundToInt(bewGameplay).ToString(), "%");
		((Text)GUI_Review_Objects[13].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(Mathf.RoundToInt(bewGrafik).ToString(), "%");
		((Text)GUI_Review_Objects[14].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(Mathf.RoundToInt(bewSound).ToString(), "%");
		((Text)GUI_Review_Objects[15].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(Mathf.RoundToInt(bewSteuerung).ToString(), "%");
		((Text)GUI_Review_Objects[16].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(Mathf.RoundToInt(bewGesamt).ToString(), "%");
		// Badge 17 needs 80 or more and badge 18 needs 90 or more, and both appear only after the
		// count-up; while it runs, both are hidden.
		if (flag2 == true)
		{
			if (!(selGameS_.wertungGesamt < 80f))
			{
				GUI_Review_Objects[17].SetActive(true);
			}
			if (!(selGameS_.wertungGesamt < 90f))
			{
				GUI_Review_Objects[18].SetActive(true);
			}
		}
		else
		{
			GUI_Review_Objects[17].SetActive(false);
			GUI_Review_Objects[18].SetActive(false);
		}
		int num = 0;
		for (num = 0; num < 4; num++)
		{
			// Platform slots set to -1 hide their icon. A platform whose object is missing leaves
			// its icon as it was.
			if (selGameS_.platform[num] != -1)
			{
				GameObject platformGo = GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", selGameS_.platform[num].ToString()));
				if ((bool)platformGo)
				{
					GUI_Review_Objects[19 + num].SetActive(true);
					platformScript platformScript = (platformScript)platformGo.GetComponent(typeof(platformScript));
					((Image)GUI_Review_Objects[19 + num].GetComponent(typeof(Image))).sprite = platformScript.pic_sprite;
					((tooltipScript)GUI_Review_Objects[19 + num].GetComponent(typeof(tooltipScript))).c = platformScript.platformName;
				}
			}
			else
			{
				GUI_Review_Objects[19 + num].SetActive(false);
			}
		}
		// Counts the eight packaging extras; five or more lights highlight 5.
		int num2 = 0;
		if (selGameS_.anleitung_sw == true)
		{
			num2++;
		}
		if (selGameS_.anleitung_bunt == true)
		{
			num2++;
		}
		if (selGameS_.tshirt == true)
		{
			num2++;
		}
		if (selGameS_.poster == true)
		{
			num2++;
		}
		if (selGameS_.aufkleber == true)
		{
			num2++;
		}
		if (selGameS_.ballon == true)
		{
			num2++;
		}
		if (selGameS_.karten == true)
		{
			num2++;
		}
		if (selGameS_.kugelschreiber == true)
		{
			num2++;
		}
		// Highlights 0 to 6 are hidden on every call and shown again only once the count-up has
		// finished. They stand for a good genre combination, graphics above 80, sound above 80,
		// the trend topic, the trend genre, five or more extras, and bugReview.
		for (num = 0; num < 7; num++)
		{
			GUI_Review_Objects[num].SetActive(false);
		}
		if (flag2 == true)
		{
			if (selGameS_.guteGenreKombie > 0)
			{
				GUI_Review_Objects[0].SetActive(true);
			}
			if (!(selGameS_.wertungGrafik <= 80f))
			{
				GUI_Review_Objects[1].SetActive(true);
			}
			if (!(selGameS_.wertungSound <= 80f))
			{
				GUI_Review_Objects[2].SetActive(true);
			}
			if (selGameS_.thema == mS_.trendThema)
			{
				GUI_Review_Objects[3].SetActive(true);
			}
			if (selGameS_.maingenre == mS_.trendGenre)
			{
				GUI_Review_Objects[4].SetActive(true);
			}
			if (num2 >= 5)
			{
				GUI_Review_Objects[5].SetActive(true);
			}
			if (selGameS_.bugReview == true)
			{
				GUI_Review_Objects[6].SetActive(true);
			}
		}
		string text = button;
		if (text == "CANCEL")
		{
			// Closing after the count-up returns to reviewMenuState, advances tutorial step 26 and
			// zeroes the shown scores for the next review.
			if (flag2 == true)
			{
				if (mS_.tutS_.step == 26)
				{
					mS_.tutS_.NextStep();
				}
				mS_.ifS_.key_esc = false;
				mS_.menuState = reviewMenuState;
				bewGameplay = 0f;
				bewGrafik = 0f;
				bewSound = 0f;
				bewSteuerung = 0f;
				bewGesamt = 0f;
			}
			else
			{
				// Closing during the count-up skips it instead. The shown scores jump to their
				// targets and the dialog stays open; the next call sees the match and shows the
				// badges, and a second "CANCEL" then closes.
				bewGameplay = selGameS_.wertungGameplay;
				bewGrafik = selGameS_.wertungGrafik;
				bewSound = selGameS_.wertungSound;
				bewSteuerung = selGameS_.wertungSteuerung;
				bewGesamt = selGameS_.wertungGesamt;
			}
		}
	}

	/// <summary>
	/// Confirms the wait-list cancellations that GUI_Packung computed after a price rise.
	/// </summary>
	public virtual void GUI_Stornieren(string button)
	{
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 52;
			// warteliste drops by anzStornierungen, is floored at 0, and the game returns to
			// menuState 52.
			selGameS_.warteliste -= anzStornierungen;
			if (selGameS_.warteliste < 0)
			{
				selGameS_.warteliste = 0;
			}
		}
		((Text)GUI_Stornieren_Objects[0].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Text)GUI_Stornieren_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("-", mS_.GetMoney(anzStornierungen)), " "), tS_.text[165]);
	}

	/// <summary>
	/// Confirming makes the game's main genre and topic the current trend, which GUI_Review then
	/// checks for highlights 3 and 4.
	/// </summary>
	public virtual void GUI_NeuerTrend(string button)
	{
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 0;
			mS_.trendGenre = selGameS_.maingenre;
			mS_.trendThema = selGameS_.thema;
		}
		((Text)GUI_NeuerTrend_Objects[0].GetComponent(typeof(Text))).text = selGameS_.gameName;
		if (selGameS_.subgenre == -1)
		{
			((Text)GUI_NeuerTrend_Objects[1].GetComponent(typeof(Text))).text = tS_.genres[selGameS_.maingenre];
		}
		else
		{
			((Text)GUI_NeuerTrend_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.genres[selGameS_.maingenre], " / "), tS_.genres[selGameS_.subgenre]);
		}
		((Text)GUI_NeuerTrend_Objects[2].GetComponent(typeof(Text))).text = tS_.themen[selGameS_.thema];
		((Image)GUI_NeuerTrend_Objects[3].GetComponent(typeof(Image))).sprite = mS_.spriteGenres[selGameS_.maingenre];
		if (selGameS_.subgenre != -1)
		{
			((Image)GUI_NeuerTrend_Objects[4].GetComponent(typeof(Image))).sprite = mS_.spriteGenres[selGameS_.subgenre];
		}
	}

	/// <summary>
	/// Copies the game's extras, price and autoPreis into the controls. GUI_Packung reads them back
	/// on every call, so this must run when the dialog opens.
	/// </summary>
	public virtual void GUI_Packung_Objects_Init()
	{
		((Toggle)GUI_Packung_Objects[18].GetComponent(typeof(Toggle))).isOn = selGameS_.anleitung_sw;
		((Toggle)GUI_Packung_Objects[19].GetComponent(typeof(Toggle))).isOn = selGameS_.anleitung_bunt;
		((Toggle)GUI_Packung_Objects[25].GetComponent(typeof(Toggle))).isOn = selGameS_.tshirt;
		((Toggle)GUI_Packung_Objects[20].GetComponent(typeof(Toggle))).isOn = selGameS_.poster;
		((Toggle)GUI_Packung_Objects[21].GetComponent(typeof(Toggle))).isOn = selGameS_.aufkleber;
		((Toggle)GUI_Packung_Objects[22].GetComponent(typeof(Toggle))).isOn = selGameS_.ballon;
		((Toggle)GUI_Packung_Objects[23].GetComponent(typeof(Toggle))).isOn = selGameS_.karten;
		((Toggle)GUI_Packung_Objects[24].GetComponent(typeof(Toggle))).isOn = selGameS_.kugelschreiber;
		((Slider)GUI_Packung_Objects[7].GetComponent(typeof(Slider))).value = selGameS_.preis;
		((Toggle)GUI_Packung_Objects[30].GetComponent(typeof(Toggle))).isOn = selGameS_.autoPreis;
	}

	/// <summary>
	/// Packaging and price dialog, shared by menuStates 244 to 247. It computes the engine fee, the
	/// publisher's cut and the unit production cost, then the margin per copy, and on "JA" moves on
	/// according to menuState.
	/// </summary>
	public virtual void GUI_Packung(string button)
	{
		GameObject engineGo = null;
		engineScript engineScript = null;
		if (selGameS_.engine != -1)
		{
			engineGo = GameObject.Find(RuntimeServices.op_Addition("ENGINE_", selGameS_.engine.ToString()));
			if ((bool)engineGo)
			{
				engineScript = (engineScript)engineGo.GetComponent(typeof(engineScript));
			}
		}
		// num is the unit production cost. It is still 0 when the engine fee is computed, so that
		// fee is a share of the full price.
		int num = 0;
		((Text)GUI_Packung_Objects[0].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[247], " (--)");
		((Text)GUI_Packung_Objects[1].GetComponent(typeof(Text))).text = "$0";
		float num2 = default(float);
		// The engine fee applies only to a non-bundle game with no publisher share, built on an
		// engine that is found and is not eigenproduktion. fee = preis * lizenzabgaben / 100,
		// rounded and floored at 0; for example, 40 at 10 gives 4.
		if (!selGameS_.bundle && selGameS_.publisherAnteil == 0 && (bool)engineScript && !engineScript.eigenproduktion)
		{
			num2 = 0f;
			num2 = (float)selGameS_.preis - (float)num;
			num2 = num2 / 100f * (float)engineScript.lizenzabgaben;
			num2 = Mathf.RoundToInt(num2);
			if (!(num2 >= 0f))
			{
				num2 = 0f;
			}
			((Text)GUI_Packung_Objects[0].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[247], " ("), engineScript.lizenzabgaben.ToString()), "%)");
			((Text)GUI_Packung_Objects[1].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)num2));
		}
		((Text)GUI_Packung_Objects[2].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[407], " (--)");
		((Text)GUI_Packung_Objects[3].GetComponent(typeof(Text))).text = "$0";
		float num3 = default(float);
		// The publisher's cut applies when publisherAnteil > 0: preis * (100 - publisherAnteil) /
		// 100, rounded. For example, 40 with publisherAnteil 30 gives 28. This branch and the
		// engine fee never both apply, because the fee requires publisherAnteil 0.
		if (selGameS_.publisherAnteil > 0)
		{
			num3 = 0f;
			num3 = (float)selGameS_.preis * ((float)(100 - selGameS_.publisherAnteil) / 100f);
			num3 = Mathf.RoundToInt(num3);
			if (!(num3 >= 0f))
			{
				num3 = 0f;
			}
			((Text)GUI_Packung_Objects[2].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[407], " ("), (100 - selGameS_.publisherAnteil).ToString()), "%)");
			((Text)GUI_Packung_Objects[3].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)num3));
		}
		// Unit cost starts at 2 and adds 1 for anleitung_sw, 2 for anleitung_bunt, 3 for tshirt, 1
		// each for poster, aufkleber, ballon and karten, and 2 for kugelschreiber. It uses the
		// flags stored before this call reads the toggles, so it reflects the previous call's
		// choices.
		num += 2;
		if (selGameS_.anleitung_sw)
		{
			num++;
		}
		if (selGameS_.anleitung_bunt)
		{
			num += 2;
		}
		if (selGameS_.tshirt)
		{
			num += 3;
		}
		if (selGameS_.poster)
		{
			num++;
		}
		if (selGameS_.aufkleber)
		{
			num++;
		}
		if (selGameS_.ballon)
		{
			num++;
		}
		if (selGameS_.karten)
		{
			num++;
		}
		if (selGameS_.kugelschreiber)
		{
			num += 2;
		}
		// The heading follows menuState: 244 and 245 share text 88, 246 uses 423 and 247 uses 424.
		switch (mS_.menuState)
		{
		case 244:
			((Text)GUI_Packung_Objects[4].GetComponent(typeof(Text))).text = tS_.text[88];
			break;
		case 245:
			((Text)GUI_Packung_Objects[4].GetComponent(typeof(Text))).text = tS_.text[88];
			break;
		case 246:
			((Text)GUI_Packung_Objects[4].GetComponent(typeof(Text))).text = tS_.text[423];
			break;
		case 247:
			((Text)GUI_Packung_Objects[4].GetComponent(typeof(Text))).text = tS_.text[424];
			break;
		}
		// A budget game gets text 427 even when it is also a bundle, because that check runs last.
		if (!selGameS_.budgetGame || selGameS_.bundle == true)
		{
			((Text)GUI_Packung_Objects[5].GetComponent(typeof(Text))).text = tS_.text[164];
		}
		if (selGameS_.budgetGame == true)
		{
			((Text)GUI_Packung_Objects[5].GetComponent(typeof(Text))).text = tS_.text[427];
		}
		((Text)GUI_Packung_Objects[6].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.preis));
		// The price label above still shows the value from before this read, so it trails the
		// slider by one call. Budget games are capped at 19, and the slider is pushed back to
		// match.
		selGameS_.preis = (int)((Slider)GUI_Packung_Objects[7].GetComponent(typeof(Slider))).value;
		if (selGameS_.preis > 19 && selGameS_.budgetGame == true)
		{
			selGameS_.preis = 19;
			((Slider)GUI_Packung_Objects[7].GetComponent(typeof(Slider))).value = selGameS_.preis;
		}
		// Both manuals at once are not kept: if both flags are set, both are cleared and their
		// toggles are switched off.
		if (selGameS_.anleitung_sw && selGameS_.anleitung_bunt)
		{
			selGameS_.anleitung_sw = false;
			selGameS_.anleitung_bunt = false;
			((Toggle)GUI_Packung_Objects[18].GetComponent(typeof(Toggle))).isOn = false;
			((Toggle)GUI_Packung_Objects[19].GetComponent(typeof(Toggle))).isOn = false;
		}
		// Objects 8 and 9 swap over once mS_.jahr reaches 12.
		if (mS_.jahr < 12)
		{
			GUI_Packung_Objects[8].SetActive(true);
			GUI_Packung_Objects[9].SetActive(false);
		}
		else
		{
			GUI_Packung_Objects[8].SetActive(false);
			GUI_Packung_Objects[9].SetActive(true);
		}
		GUI_Packung_Objects[10].SetActive(selGameS_.anleitung_sw);
		GUI_Packung_Objects[11].SetActive(selGameS_.anleitung_bunt);
		GUI_Packung_Objects[12].SetActive(selGameS_.tshirt);
		GUI_Packung_Objects[17].SetActive(selGameS_.poster);
		GUI_Packung_Objects[13].SetActive(selGameS_.aufkleber);
		GUI_Packung_Objects[14].SetActive(selGameS_.ballon);
		GUI_Packung_Objects[15].SetActive(selGameS_.karten);
		GUI_Packung_Objects[16].SetActive(selGameS_.kugelschreiber);
		((Text)GUI_Packung_Objects[29].GetComponent(typeof(Text))).text = selGameS_.gameName;
		if (selGameS_.anleitung_sw == true || selGameS_.anleitung_bunt == true)
		{
			GUI_Packung_Objects[29].SetActive(true);
		}
		else
		{
			GUI_Packung_Objects[29].SetActive(false);
		}
		((Text)GUI_Packung_Objects[27].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(num));
		// margin = preis - (unit cost + engine fee + publisher cut). For example, price 40, cost
		// 3, no engine fee and a cut of 28 give 9. The margin is black at 0 or more and red when
		// negative.
		int num4 = (int)((float)selGameS_.preis - ((float)num + num2 + num3));
		((Text)GUI_Packung_Objects[26].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(num4));
		if (num4 >= 0)
		{
			((Graphic)(Text)GUI_Packung_Objects[26].GetComponent(typeof(Text))).color = Color.black;
		}
		else
		{
			((Graphic)(Text)GUI_Packung_Objects[26].GetComponent(typeof(Text))).color = Color.red;
		}
		selGameS_.autoPreis = ((Toggle)GUI_Packung_Objects[30].GetComponent(typeof(Toggle))).isOn;
		// In menuState 245 with stock on hand (lagerbestand > 0), the extras are locked: notice 28
		// shows and the toggles are forced back to the game's flags. Otherwise the game takes the
		// toggle states.
		if (mS_.menuState == 245 && selGameS_.lagerbestand > 0)
		{
			GUI_Packung_Objects[28].SetActive(true);
			((Toggle)GUI_Packung_Objects[18].GetComponent(typeof(Toggle))).isOn = selGameS_.anleitung_sw;
			((Toggle)GUI_Packung_Objects[19].GetComponent(typeof(Toggle))).isOn = selGameS_.anleitung_bunt;
			((Toggle)GUI_Packung_Objects[25].GetComponent(typeof(Toggle))).isOn = selGameS_.tshirt;
			((Toggle)GUI_Packung_Objects[20].GetComponent(typeof(Toggle))).isOn = selGameS_.poster;
			((Toggle)GUI_Packung_Objects[21].GetComponent(typeof(Toggle))).isOn = selGameS_.aufkleber;
			((Toggle)GUI_Packung_Objects[22].GetComponent(typeof(Toggle))).isOn = selGameS_.ballon;
			((Toggle)GUI_Packung_Objects[23].GetComponent(typeof(Toggle))).isOn = selGameS_.karten;
			((Toggle)GUI_Packung_Objects[24].GetComponent(typeof(Toggle))).isOn = selGameS_.kugelschreiber;
		}
		else
		{
			GUI_Packung_Objects[28].SetActive(false);
			selGameS_.anleitung_sw = ((Toggle)GUI_Packung_Objects[18].GetComponent(typeof(Toggle))).isOn;
			selGameS_.anleitung_bunt = ((Toggle)GUI_Packung_Objects[19].GetComponent(typeof(Toggle))).isOn;
			selGameS_.tshirt = ((Toggle)GUI_Packung_Objects[25].GetComponent(typeof(Toggle))).isOn;
			selGameS_.poster = ((Toggle)GUI_Packung_Objects[20].GetComponent(typeof(Toggle))).isOn;
			selGameS_.aufkleber = ((Toggle)GUI_Packung_Objects[21].GetComponent(typeof(Toggle))).isOn;
			selGameS_.ballon = ((Toggle)GUI_Packung_Objects[22].GetComponent(typeof(Toggle))).isOn;
			selGameS_.karten = ((Toggle)GUI_Packung_Objects[23].GetComponent(typeof(Toggle))).isOn;
			selGameS_.kugelschreiber = ((Toggle)GUI_Packung_Objects[24].GetComponent(typeof(Toggle))).isOn;
		}
		string text = button;
		// On "JA", the computed unit cost is stored in produktionskosten whichever menuState is
		// active.
		if (text == "JA")
		{
			switch (mS_.menuState)
			{
			case 244:
				selGameS_.CheckXP();
				mS_.menuState = 239;
				break;
			case 245:
			{
				// num5 is the new price minus orgPreis. Only a rise combined with a non-empty wait
				// list leads to cancellations.
				float num5 = (float)selGameS_.preis - (float)orgPreis;
				if ((int)selGameS_.warteliste > 0 && !(num5 <= 0f))
				{
					mS_.gmS_.selGameS_ = selGameS_;
					mS_.menuState = 242;
					// cancellations = warteliste * rise * 0.05, capped at the list size, then a
					// random amount between half and all of that. With 1000 waiting, a rise of 4
					// gives 200 and then 100 to 200; a rise of 30 gives 1500, capped to 1000, then
					// 500 to 1000.
					anzStornierungen = (int)((float)(int)selGameS_.warteliste * (num5 * 0.05f));
					if (anzStornierungen > (int)selGameS_.warteliste)
					{
						anzStornierungen = (int)selGameS_.warteliste;
					}
					anzStornierungen = (int)UnityEngine.Random.Range((float)anzStornierungen * 0.5f, (float)anzStornierungen);
				}
				else
				{
					mS_.menuState = 52;
				}
				// GUI_SelectPreis_Init on pS_ runs whether or not cancellations were rolled.
				mS_.pS_.GUI_SelectPreis_Init();
				break;
			}
			case 246:
				mS_.menuState = 0;
				break;
			case 247:
				mS_.menuState = 0;
				break;
			}
			selGameS_.produktionskosten = num;
		}
	}

	/// <summary>
	/// Release-date dialog. The slider value is written to wochen_bis_veroeffentlicht on every
	/// call, including the call that confirms.
	/// </summary>
	public virtual void GUI_VeroeffentlichungsDatum(string button)
	{
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 244;
			// Confirming an NPC game with a publisher share computes the same rounded amount as
			// GUI_PublishingAngebot and passes it to AddMoney with category 13. devKosten is then
			// replaced by that amount.
			if (selGameS_.npcID != -1 && selGameS_.publisherAnteil > 0)
			{
				int num = (int)((float)selGameS_.devKosten * 0.45f);
				num += 35000;
				num = num / 500 * 500;
				mS_.AddMoney(13, num);
				selGameS_.devKosten = num;
			}
		}
		else if (text == "CANCEL")
		{
			// Cancelling an NPC game with a publisher share returns to menuState 230 and clears
			// its publisher, player and released flags. An NPC game without a share goes to 234,
			// and a player game goes to 237.
			if (selGameS_.npcID != -1 && selGameS_.publisherAnteil > 0)
			{
				mS_.menuState = 230;
				selGameS_.publisherID = -1;
				selGameS_.playerGame = false;
				selGameS_.veroeffentlicht = false;
			}
			else if (selGameS_.npcID != -1 && selGameS_.publisherAnteil == 0)
			{
				mS_.menuState = 234;
			}
			else
			{
				mS_.menuState = 237;
			}
		}
		selGameS_.wochen_bis_veroeffentlicht = (int)((Slider)GUI_VeroeffentlichungsDatum_Objects[1].GetComponent(typeof(Slider))).value;
		((Text)GUI_VeroeffentlichungsDatum_Objects[0].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Text)GUI_VeroeffentlichungsDatum_Objects[2].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(selGameS_.wochen_bis_veroeffentlicht.ToString(), " "), tS_.text[228]);
	}

	/// <summary>
	/// Budget release dialog. The name field uses "---" as an empty marker: when the field shows
	/// it, the field is filled with the current name, and "JA" puts "---" back so that the next
	/// opening fills it again.
	/// </summary>
	public virtual void GUI_VeroeffentlichungsDatumBudget(string button)
	{
		if (((InputField)GUI_VeroeffentlichungsDatumBudget_objects[3].GetComponent(typeof(InputField))).text == "---")
		{
			((InputField)GUI_VeroeffentlichungsDatumBudget_objects[3].GetComponent(typeof(InputField))).text = selGameS_.gameName;
		}
		selGameS_.wochen_bis_veroeffentlicht = (int)((Slider)GUI_VeroeffentlichungsDatumBudget_objects[1].GetComponent(typeof(Slider))).value;
		selGameS_.gameName = ((InputField)GUI_VeroeffentlichungsDatumBudget_objects[3].GetComponent(typeof(InputField))).text;
		((Text)GUI_VeroeffentlichungsDatumBudget_objects[2].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(selGameS_.wochen_bis_veroeffentlicht.ToString(), " "), tS_.text[228]);
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 246;
			((InputField)GUI_VeroeffentlichungsDatumBudget_objects[3].GetComponent(typeof(InputField))).text = "---";
		}
	}

	/// <summary>
	/// Bundle release dialog. The slider is read on every call, and "JA" moves on to menuState 247.
	/// </summary>
	public virtual void GUI_VeroeffentlichungsDatumBundle(string button)
	{
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 247;
		}
		selGameS_.wochen_bis_veroeffentlicht = (int)((Slider)GUI_VeroeffentlichungsDatumBundle_Objects[1].GetComponent(typeof(Slider))).value;
		((Text)GUI_VeroeffentlichungsDatumBundle_Objects[0].GetComponent(typeof(Text))).text = selGameS_.gameName;
		((Text)GUI_VeroeffentlichungsDatumBundle_Objects[2].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(selGameS_.wochen_bis_veroeffentlicht.ToString(), " "), tS_.text[228]);
	}

	/// <summary>
	/// Running sales report. It uses the same figures and row rules as GUI_VerkaufEnde but its own
	/// object indices, and "CANCEL" returns to menuState 50.
	/// </summary>
	public virtual void GUI_ShowUmsatz(string button)
	{
		long gewinn = selGameS_.GetGewinn();
		((Text)GUI_ShowUmsatz_Objects[0].GetComponent(typeof(Text))).text = Mathf.RoundToInt((float)selGameS_.wochenImVerkauf).ToString();
		((Text)GUI_ShowUmsatz_Objects[1].GetComponent(typeof(Text))).text = mS_.GetMoney(selGameS_.verkauftInsgesamt);
		((Text)GUI_ShowUmsatz_Objects[2].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)selGameS_.devKosten));
		((Text)GUI_ShowUmsatz_Objects[3].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)selGameS_.ausgaben_produktion));
		((Text)GUI_ShowUmsatz_Objects[4].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.ausgaben_marketing));
		((Text)GUI_ShowUmsatz_Objects[5].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney((long)selGameS_.engineabgabe));
		((Text)GUI_ShowUmsatz_Objects[19].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.ausgaben_server));
		((Text)GUI_ShowUmsatz_Objects[6].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.publishingAbgaben)), " ("), (100 - selGameS_.publisherAnteil).ToString()), "%)");
		((Text)GUI_ShowUmsatz_Objects[7].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.income).ToString());
		((Text)GUI_ShowUmsatz_Objects[8].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.income_abos).ToString());
		((Text)GUI_ShowUmsatz_Objects[12].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(selGameS_.income_inApp).ToString());
		((Text)GUI_ShowUmsatz_Objects[9].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(gewinn).ToString());
		if (gewinn < 0)
		{
			((Graphic)(Text)GUI_ShowUmsatz_Objects[9].GetComponent(typeof(Text))).color = Color.red;
		}
		else
		{
			((Graphic)(Text)GUI_ShowUmsatz_Objects[9].GetComponent(typeof(Text))).color = mS_.colors[2];
		}
		if (selGameS_.typ != 2)
		{
			((Text)GUI_ShowUmsatz_Objects[17].GetComponent(typeof(Text))).text = tS_.text[130];
		}
		else
		{
			((Text)GUI_ShowUmsatz_Objects[17].GetComponent(typeof(Text))).text = tS_.text[670];
		}
		// Rows are reset and then hidden, as in GUI_VerkaufEnde. typ 0 hides 8, 12, 15, 16, 18 and
		// 19; a publisher hides 3 and 13; typ 1 hides 12 and 16; typ 2 hides 3, 7, 8, 13, 14 and
		// 15.
		GUI_ShowUmsatz_Objects[3].SetActive(true);
		GUI_ShowUmsatz_Objects[7].SetActive(true);
		GUI_ShowUmsatz_Objects[8].SetActive(true);
		GUI_ShowUmsatz_Objects[12].SetActive(true);
		GUI_ShowUmsatz_Objects[19].SetActive(true);
		GUI_ShowUmsatz_Objects[13].SetActive(true);
		GUI_ShowUmsatz_Objects[14].SetActive(true);
		GUI_ShowUmsatz_Objects[15].SetActive(true);
		GUI_ShowUmsatz_Objects[16].SetActive(true);
		GUI_ShowUmsatz_Objects[18].SetActive(true);
		if (selGameS_.typ == 0)
		{
			GUI_ShowUmsatz_Objects[8].SetActive(false);
			GUI_ShowUmsatz_Objects[12].SetActive(false);
			GUI_ShowUmsatz_Objects[15].SetActive(false);
			GUI_ShowUmsatz_Objects[16].SetActive(false);
			GUI_ShowUmsatz_Objects[19].SetActive(false);
			GUI_ShowUmsatz_Objects[18].SetActive(false);
		}
		if (selGameS_.publisherID != -1)
		{
			GUI_ShowUmsatz_Objects[3].SetActive(false);
			GUI_ShowUmsatz_Objects[13].SetActive(false);
		}
		if (selGameS_.typ == 1)
		{
			GUI_ShowUmsatz_Objects[12].SetActive(false);
			GUI_ShowUmsatz_Objects[16].SetActive(false);
		}
		if (selGameS_.typ == 2)
		{
			GUI_ShowUmsatz_Objects[3].SetActive(false);
			GUI_ShowUmsatz_Objects[7].SetActive(false);
			GUI_ShowUmsatz_Objects[8].SetActive(false);
			GUI_ShowUmsatz_Objects[13].SetActive(false);
			GUI_ShowUmsatz_Objects[14].SetActive(false);
			GUI_ShowUmsatz_Objects[15].SetActive(false);
		}
		publisherScript publisherScript = null;
		GameObject publisherGo;
		// If the publisher object cannot be found, field 10 keeps its previous text.
		if (selGameS_.publisherID != -1)
		{
			publisherGo = GameObject.Find(RuntimeServices.op_Addition("PUBLISHER_", selGameS_.publisherID.ToString()));
			if ((bool)publisherGo)
			{
				publisherScript = (publisherScript)publisherGo.GetComponent(typeof(publisherScript));
				if ((bool)publisherScript)
				{
					((Text)GUI_ShowUmsatz_Objects[10].GetComponent(typeof(Text))).text = publisherScript.publisherName;
				}
			}
		}
		else
		{
			((Text)GUI_ShowUmsatz_Objects[10].GetComponent(typeof(Text))).text = mS_.companyName;
		}
		((Text)GUI_ShowUmsatz_Objects[11].GetComponent(typeof(Text))).text = selGameS_.gameName;
		string text = button;
		if (text == "CANCEL")
		{
			mS_.ifS_.key_esc = true;
			mS_.menuState = 50;
		}
	}

	/// <summary>
	/// Shows or applies the fan loss that SetGenreList rolled. Any button other than "JA" only
	/// refreshes the amount text.
	/// </summary>
	public virtual void GUI_Fans_Sauer(string button)
	{
		string text = button;
		if (text == "JA")
		{
			mS_.menuState = 0;
			// Subtracts fansAbzug and truncates the result to an int. For example, 20000 fans
			// minus 1523.7 gives 18476.
			mS_.fans = (int)((float)mS_.fans - fansAbzug);
		}
		else
		{
			((Text)GUI_Fans_Sauer_Objects[0].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("-", mS_.GetMoney((long)fansAbzug)), " "), tS_.text[37]);
		}
	}

	public virtual void Main()
	{
	}
}
