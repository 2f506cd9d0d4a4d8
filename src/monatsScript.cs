/*
 * Runs the game's monthly tick. MonatsUpdate calls a fixed sequence of steps. These spawn and
 * expire job offers and job applicants, charge salaries, upkeep, subsidiary costs and loan
 * interest through mainScript.AddMoney, recount open offers, extend the fan history, and roll
 * random world events. Almost all state lives on the mainScript that FindScripts fetches, so
 * Start, or a lazy FindScripts call, must run before the other methods. Tagged objects are looked
 * up again with GameObject.FindGameObjectsWithTag on every call rather than cached. Trends, the
 * balance resets and GetJahresbilanzResult are not called from MonatsUpdate.
 */
using UnityEngine;
using System;
using Vectrosity;
using UnityEngine.UI;

[Serializable]
public class monatsScript : MonoBehaviour
{
	private mainScript mS_;
	private logicScript lS_;
	private textScript tS_;
	/// <summary>
	/// Recomputed from zero by every CalcAmountAuftraege call; the values are only current after
	/// that method runs.
	/// </summary>
	public int amountAuftraegeProduktion = 0;
	public int amountAuftraegeProgrammierung = 0;
	public int amountAuftraegePublishingAngebote = 0;
	public int amountAuftragsSpiele = 0;
	/// <summary>
	/// UpdateZufall expects index 0 and 1 to carry Text components (title and body) and index 2 an
	/// Image for the event picture.
	/// </summary>
	public GameObject[] GUI_Zufall_Objects = null;

	public virtual void Start()
	{
		FindScripts();
	}

	public virtual void FindScripts()
	{
		// All three components must sit on the same GameObject as this script; otherwise the
		// fields stay null.
		mS_ = (mainScript)GetComponent(typeof(mainScript));
		lS_ = (logicScript)GetComponent(typeof(logicScript));
		tS_ = (textScript)GetComponent(typeof(textScript));
	}

	public virtual void MonatsUpdate()
	{
		NeuesPersonal(false);
		Kopierschutz();
		Lizenzen();
		Gehalt();
		Auftrag(false);
		Auftragsspiele(false);
		Produktionsauftrag();
		RemovePublishingAngebote();
		// The count runs after the spawning, expiry and publishing-withdrawal steps, so it
		// reflects this month's changes.
		CalcAmountAuftraege();
		Instandhaltung();
		TochterfirmenMonatskosten();
		mS_.immoS_.BerechneMonatskosten();
		Kreditlimit();
		KreditZinsen();
		FanVerlauf();
		UpdatePublisher();
		UpdateZufall();
	}

	/// <summary>
	/// Decrement branches come before every roll branch in this else-if chain. So while any event
	/// counter is positive it only ticks down, and new events roll only once all counters are zero.
	/// With bankenkrise 2 and legenden 3, this month only bankenkrise drops, to 1. At most one
	/// counter changes per call.
	/// </summary>
	public virtual void UpdateZufall()
	{
		if(mS_.keinZufall == true)	return;

		if(mS_.bankenkrise > 0) {
			mS_.bankenkrise = mS_.bankenkrise - 1;
		} else if(mS_.legenden > 0) {
			mS_.legenden = mS_.legenden - 1;
		} else if(mS_.mitarbeitermangel > 0) {
			mS_.mitarbeitermangel = mS_.mitarbeitermangel - 1;
		} else if(mS_.gameCrash > 0) {
			mS_.gameCrash = mS_.gameCrash - 1;
		} else if(mS_.gameBoom > 0) {
			mS_.gameBoom = mS_.gameBoom - 1;
		} else if(mS_.strom > 0) {
			mS_.strom = mS_.strom - 1;
		} else if(mS_.auftragsflaute > 0) {
			mS_.auftragsflaute = mS_.auftragsflaute - 1;
		} else if(mS_.konsoleProdCosts > 0) {
			mS_.konsoleProdCosts = mS_.konsoleProdCosts - 1;
			// Undoes the +100 production cost applied when this event started.
			if(mS_.konsoleProdCosts <= 0) {
				foreach(platformScript ps in mS_.lS_.scriptPlatforms) {
					if(ps)	 ps.AddZufallProduktionskosten(-100);
				}
			}
		} else if(mS_.bankenkrise <= 0 && UnityEngine.Random.Range(0, 100) == 1) {
			// The int Range maximum is exclusive, so the duration is 3 to 11 + schwierigkeit
			// months; schwierigkeit 2 gives 3 to 13.
			mS_.bankenkrise = UnityEngine.Random.Range(3, 12 + mS_.schwierigkeit);
			// The event starts even if another menu is open; only the popup is skipped.
			if(mS_.menuState <= 0)	{
				mS_.menuState = (int)MenuStates.ZUFALL;
				((Text)GUI_Zufall_Objects[0].GetComponent(typeof(Text))).text = tS_.text[695];
				((Text)GUI_Zufall_Objects[1].GetComponent(typeof(Text))).text = tS_.text[696];
				((Image)GUI_Zufall_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[30];
			}
		} else if(mS_.legenden <= 0 && UnityEngine.Random.Range(0, 100) == 1) {
			mS_.legenden = UnityEngine.Random.Range(3, 12 + mS_.schwierigkeit);
			if(mS_.menuState <= 0)	{
				mS_.menuState = (int)MenuStates.ZUFALL;
				((Text)GUI_Zufall_Objects[0].GetComponent(typeof(Text))).text = tS_.text[686];
				((Text)GUI_Zufall_Objects[1].GetComponent(typeof(Text))).text = tS_.text[687];
				((Image)GUI_Zufall_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[20];
			}
		} else if(mS_.mitarbeitermangel <= 0 && UnityEngine.Random.Range(0, 100) == 1) {
			mS_.mitarbeitermangel = UnityEngine.Random.Range(3, 12 + mS_.schwierigkeit);
			if(mS_.menuState <= 0)	{
				mS_.menuState = (int)MenuStates.ZUFALL;
				((Text)GUI_Zufall_Objects[0].GetComponent(typeof(Text))).text = tS_.text[684];
				((Text)GUI_Zufall_Objects[1].GetComponent(typeof(Text))).text = tS_.text[685];
				((Image)GUI_Zufall_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[17];
			}
		} else if(mS_.gameCrash <= 0 && UnityEngine.Random.Range(0, 150) == 1) {
			// Range(0, 150) makes this event rarer, at 1 in 150.
			mS_.gameCrash = UnityEngine.Random.Range(3, 12 + mS_.schwierigkeit);
			if(mS_.menuState <= 0)	{
				mS_.menuState = (int)MenuStates.ZUFALL;
				((Text)GUI_Zufall_Objects[0].GetComponent(typeof(Text))).text = tS_.text[615];
				((Text)GUI_Zufall_Objects[1].GetComponent(typeof(Text))).text = tS_.text[616];
				((Image)GUI_Zufall_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[10];
			}
		} else if(mS_.gameBoom <= 0 && UnityEngine.Random.Range(0, 100) == 1) {
			// Here difficulty shortens the duration instead: schwierigkeit 3 gives 3 to 8 months.
			mS_.gameBoom = UnityEngine.Random.Range(3, 12 - mS_.schwierigkeit);
			if(mS_.menuState <= 0)	{
				mS_.menuState = (int)MenuStates.ZUFALL;
				((Text)GUI_Zufall_Objects[0].GetComponent(typeof(Text))).text = tS_.text[623];
				((Text)GUI_Zufall_Objects[1].GetComponent(typeof(Text))).text = tS_.text[624];
				((Image)GUI_Zufall_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[12];
			}
		} else if(mS_.freischaltungRoomServerRaum == true && mS_.forschung_FeaturesExist[(int)ForschungFeatures.ServerMicroservices] == true
		          && mS_.strom <= 0 && UnityEngine.Random.Range(0, 100) == 1) {
			// This event can only roll once the server room is unlocked and the
			// ServerMicroservices feature exists.
			mS_.strom = UnityEngine.Random.Range(3, 12 - mS_.schwierigkeit);
			if(mS_.menuState <= 0)	{
				mS_.menuState = (int)MenuStates.ZUFALL;
				((Text)GUI_Zufall_Objects[0].GetComponent(typeof(Text))).text = tS_.text[653];
				((Text)GUI_Zufall_Objects[1].GetComponent(typeof(Text))).text = tS_.text[654];
				((Image)GUI_Zufall_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[13];
			}
		} else if(mS_.auftragsflaute <= 0 && UnityEngine.Random.Range(0, 100) == 1) {
			mS_.auftragsflaute = UnityEngine.Random.Range(3, 12 - mS_.schwierigkeit);
			if(mS_.menuState <= 0)	{
				mS_.menuState = (int)MenuStates.ZUFALL;
				((Text)GUI_Zufall_Objects[0].GetComponent(typeof(Text))).text = tS_.text[655];
				((Text)GUI_Zufall_Objects[1].GetComponent(typeof(Text))).text = tS_.text[656];
				((Image)GUI_Zufall_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[14];
			}
		} else if(mS_.konsoleProdCosts <= 0 && UnityEngine.Random.Range(0, 100) == 1) {
			mS_.konsoleProdCosts = UnityEngine.Random.Range(3, 12 - mS_.schwierigkeit);
			if(mS_.menuState <= 0)	{
				mS_.menuState = (int)MenuStates.ZUFALL;
				((Text)GUI_Zufall_Objects[0].GetComponent(typeof(Text))).text = tS_.text[679];
				((Text)GUI_Zufall_Objects[1].GetComponent(typeof(Text))).text = tS_.text[680];
				((Image)GUI_Zufall_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[15];
			}
			// The +100 cost applies whether or not the popup is shown, as the -100 on expiry does.
			foreach(platformScript ps in mS_.lS_.scriptPlatforms) {
				if(ps)	 ps.AddZufallProduktionskosten(100);
			}
		}
	}

	/// <summary>
	/// Only "JA" reacts, closing the popup by resetting menuState to 0; other button strings are
	/// ignored.
	/// </summary>
	public virtual void GUI_Zufall_Window(string button)
	{
		switch (button) {
		case "JA":
			mS_.menuState = 0;
			break;
		}
	}

	/// <summary>
	/// Each Publisher-tagged object has a 1 in 10 chance per month to switch genre. If the random
	/// genre is not yet researched, the genre stays as it is.
	/// </summary>
	public virtual void UpdatePublisher()
	{
		GameObject[] publisher = null;
		publisher = GameObject.FindGameObjectsWithTag("Publisher");

		foreach(GameObject publisher_ in publisher) {
			if(UnityEngine.Random.Range(0, 10) == 1) {
				publisherScript p = (publisherScript)publisher_.GetComponent(typeof(publisherScript));
				int g = UnityEngine.Random.Range(0, mS_.anzGenres);
				if(mS_.forschung_GenreExist[g] == true)
					p.genre = g;
			}
		}
	}

	public virtual void FanVerlauf()
	{
		// Keeps a rolling history of at most 100 monthly fan values by dropping the oldest entry
		// after each push.
		mS_.fanEntwicklung.Push(mS_.fans);
		if(mS_.fanEntwicklung.length > 100) {
			mS_.fanEntwicklung.RemoveAt(0);
		}
	}

	/// <summary>
	/// With spielstart true it always creates 5 applicants with verlangt set to 0. Otherwise it may
	/// add applicants and then remove at most one existing one.
	/// </summary>
	public virtual void NeuesPersonal(bool spielstart)
	{
		int i = 0;
		GameObject personal = null;
		freePersonalScript p = null;

		GameObject[] freePersonal = null;
		freePersonal = GameObject.FindGameObjectsWithTag("freePersonal");
		int anzPersonal = freePersonal.Length;

		if(spielstart == true) {
			for(i = 0; i < 5; i++) {
				// Spawned far out of view at 9999, since applicants are not placed in the scene.
				personal = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabs[19], new Vector3(9999, 9999, 9999), Quaternion.identity);
				p = (freePersonalScript)personal.GetComponent(typeof(freePersonalScript));
				p.Init();
				p.verlangt = 0;
			}
		} else {
			if(mS_.mitarbeitermangel <= 0) {
				// The cap is roomQualitaet / 25 with integer division, so roomQualitaet 200 allows
				// 8 applicants. Fewer than 3 always allows more, and 250 is a hard ceiling.
				if(anzPersonal < mS_.roomQualitaet / 25 || anzPersonal < 3) {
					if(anzPersonal < 250) {
						for(i = 0; i < 5; i++) {
							// Values 51 to 99 pass, a 49% chance per try, so 5 tries add about
							// 2.45 applicants on average.
							if(UnityEngine.Random.Range(0, 100) > 50) {
								personal = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabs[19], new Vector3(9999, 9999, 9999), Quaternion.identity);
								p = (freePersonalScript)personal.GetComponent(typeof(freePersonalScript));
								p.Init();
							}
						}
					}
				}
			}

			// This walks the array found before spawning, so new applicants cannot be removed this
			// month. Each old one has a 9% chance (91 to 99), and the break stops after the first
			// removal.
			foreach(GameObject freePersonal_ in freePersonal) {
				personal = freePersonal_;
				if(UnityEngine.Random.Range(0, 100) > 90) {
					UnityEngine.Object.Destroy(personal);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Zeroes all 18 monthly revenue and expense fields.
	/// </summary>
	public virtual void ResetMonatsBilanz()
	{
		mS_.mbUmsatzVerkauf = 0L;
		mS_.mbUmsatzAbos = 0L;
		mS_.mbUmsatzEngines = 0L;
		mS_.mbUmsatzAuftrag = 0L;
		mS_.mbUmsatzTochterfirmen = 0L;
		mS_.mbUmsatzSonstiges = 0L;
		mS_.mbAusgabenPersonal = 0L;
		mS_.mbAusgabenBuero = 0L;
		mS_.mbAusgabenEntwicklung = 0L;
		mS_.mbAusgabenServer = 0L;
		mS_.mbAusgabenProduktion = 0L;
		mS_.mbAusgabenForschung = 0L;
		mS_.mbAusgabenMarketing = 0L;
		mS_.mbAusgabenTraining = 0L;
		mS_.mbAusgabenSupport = 0L;
		mS_.mbAusgabenSonstiges = 0L;
		mS_.mbUmsatzKonsolen = 0L;
		mS_.mbAusgabenKonsolen = 0L;
	}

	public virtual void ResetJahresBilanz()
	{
		mS_.jbUmsatzVerkauf = 0L;
		mS_.jbUmsatzAbos = 0L;
		mS_.jbUmsatzEngines = 0L;
		mS_.jbUmsatzAuftrag = 0L;
		mS_.jbUmsatzTochterfirmen = 0L;
		mS_.jbUmsatzSonstiges = 0L;
		mS_.jbAusgabenPersonal = 0L;
		mS_.jbAusgabenBuero = 0L;
		mS_.jbAusgabenEntwicklung = 0L;
		mS_.jbAusgabenServer = 0L;
		mS_.jbAusgabenProduktion = 0L;
		mS_.jbAusgabenForschung = 0L;
		mS_.jbAusgabenMarketing = 0L;
		mS_.jbAusgabenTraining = 0L;
		mS_.jbAusgabenSupport = 0L;
		mS_.jbAusgabenSonstiges = 0L;
		mS_.jbUmsatzKonsolen = 0L;
		mS_.jbAusgabenKonsolen = 0L;
	}

	/// <summary>
	/// Case 0 sums the 7 yearly revenue fields, case 1 sums the 11 yearly expense fields, and any
	/// other value returns 0.
	/// </summary>
	public virtual long GetJahresbilanzResult(int i)
	{
		switch (i) {
		case 0:
			long sumUmsatz = 0;
			sumUmsatz = sumUmsatz + mS_.jbUmsatzVerkauf;
			sumUmsatz = sumUmsatz + mS_.jbUmsatzAbos;
			sumUmsatz = sumUmsatz + mS_.jbUmsatzEngines;
			sumUmsatz = sumUmsatz + mS_.jbUmsatzAuftrag;
			sumUmsatz = sumUmsatz + mS_.jbUmsatzTochterfirmen;
			sumUmsatz = sumUmsatz + mS_.jbUmsatzSonstiges;
			sumUmsatz = sumUmsatz + mS_.jbUmsatzKonsolen;
			return sumUmsatz;
		case 1:
			long sumAusgaben = 0;
			sumAusgaben = sumAusgaben + mS_.jbAusgabenPersonal;
			sumAusgaben = sumAusgaben + mS_.jbAusgabenBuero;
			sumAusgaben = sumAusgaben + mS_.jbAusgabenEntwicklung;
			sumAusgaben = sumAusgaben + mS_.jbAusgabenServer;
			sumAusgaben = sumAusgaben + mS_.jbAusgabenProduktion;
			sumAusgaben = sumAusgaben + mS_.jbAusgabenForschung;
			sumAusgaben = sumAusgaben + mS_.jbAusgabenMarketing;
			sumAusgaben = sumAusgaben + mS_.jbAusgabenTraining;
			sumAusgaben = sumAusgaben + mS_.jbAusgabenSupport;
			sumAusgaben = sumAusgaben + mS_.jbAusgabenSonstiges;
			sumAusgaben = sumAusgaben + mS_.jbAusgabenKonsolen;
			return sumAusgaben;
		default:
			return 0;
		}
	}

	public virtual void Kreditlimit()
	{
		// Lazy lookup covers calls made before Start.
		if(!mS_)	FindScripts();

		int k = mS_.schwierigkeit;

		// The limit grows linearly with jahr; jahr 5 at difficulty 2 gives 2,500,000. A difficulty
		// outside 0 to 3 leaves the limit unchanged.
		if(k == 0) {
			mS_.kreditLimit = mS_.jahr * 1000000;
		} else if(k == 1) {
			mS_.kreditLimit = mS_.jahr * 750000;
		} else if(k == 2) {
			mS_.kreditLimit = mS_.jahr * 500000;
		} else if(k == 3) {
			mS_.kreditLimit = mS_.jahr * 250000;
		}
	}

	public virtual void KreditZinsen()
	{
		// Interest from lS_.GetZinsen is booked under AddMoney category 13, the same category used
		// for subsidiary costs.
		mS_.AddMoney(13, (long)lS_.GetZinsen());
	}

	public virtual void TochterfirmenMonatskosten()
	{
		GameObject[] NPCs;
		NPCs = GameObject.FindGameObjectsWithTag("NPC");
		foreach(GameObject n in NPCs) {
			npcScript n_ = (npcScript)n.GetComponent(typeof(npcScript));

			// Only NPC companies with aktien of at least 100 are charged and have their revenue
			// history advanced.
			if(n_.aktien >= 100) {
				// Tochterfirmen Kosten abbuchen
				mS_.AddMoney(13, (long)n_.GetMonatskosten());
				// Umsatzentwicklung verschieben
				for(int i = 0; i < 11; i++) {
					n_.umsatzbeteiligung[i] = n_.umsatzbeteiligung[i + 1];
				}
				n_.umsatzbeteiligung[11] = 0;
			}
		}
	}

	/// <summary>
	/// Makes auftragsFame / 10 + 1 spawn attempts; auftragsFame 35 gives 4. Each attempt has a 40%
	/// chance (6 to 9) while fewer than 20 offers existed before spawning, so one month can push
	/// the count past 20. force bypasses both the chance and the cap.
	/// </summary>
	public virtual void Auftrag(bool force)
	{
		GameObject[] auftrag = null;
		auftrag = GameObject.FindGameObjectsWithTag("Auftrag");

		int i = 0;
		int a = 0;
		GameObject auftrag_ = null;

		if(mS_.auftragsflaute <= 0) {
			i = (int)(mS_.auftragsFame / 10);
			for(a = 0; a < i + 1; a++) {
				if((UnityEngine.Random.Range(0, 10) > 5 && auftrag.Length < 20) || force == true) {
					auftrag_ = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabs[5], new Vector3(0, 0, 0), Quaternion.identity);
				}
			}
		}

		// Expiry is skipped when forced. Only offers not assigned to a room (roomID -1) can go,
		// each with a 10% chance, and at most one per call.
		if(force == false) {
			foreach(GameObject auftrag_Ext in auftrag) {
				auftragScript a_ = (auftragScript)auftrag_Ext.GetComponent(typeof(auftragScript));
				if(a_.roomID == -1) {
					if(UnityEngine.Random.Range(0, 10) > 8) {
						UnityEngine.Object.Destroy(auftrag_Ext);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Follows the same spawn pattern as Auftrag with prefab 24. Expiry checks no roomID here, so
	/// any game order can be removed.
	/// </summary>
	public virtual void Auftragsspiele(bool force)
	{
		GameObject[] auftrag = null;
		auftrag = GameObject.FindGameObjectsWithTag("Auftragsspiel");

		int i = 0;
		int a = 0;
		GameObject auftrag_ = null;

		if(mS_.auftragsflaute <= 0) {
			i = (int)(mS_.auftragsFame / 10);
			for(a = 0; a < i + 1; a++) {
				if((UnityEngine.Random.Range(0, 10) > 5 && auftrag.Length < 20) || force == true) {
					auftrag_ = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabs[24], new Vector3(0, 0, 0), Quaternion.identity);
				}
			}
		}

		if(force == false) {
			foreach(GameObject a_ext in auftrag) {
				if(UnityEngine.Random.Range(0, 10) > 8) {
					UnityEngine.Object.Destroy(a_ext);
					break;
				}
			}
		}
	}

	public virtual void CalcAmountAuftraege()
	{
		// This null check uses Unity's overloaded equality, so a destroyed component also counts
		// as missing.
		if(mS_ == null)	FindScripts();

		GameObject[] auftrag = null;

		amountAuftraegeProduktion = 0;
		amountAuftraegeProgrammierung = 0;
		amountAuftraegePublishingAngebote = 0;
		amountAuftragsSpiele = 0;

		//Auftrags-Programmieraufträge
		auftrag = GameObject.FindGameObjectsWithTag("Auftrag");
		foreach(GameObject au in auftrag) {
			auftragScript au_ = (auftragScript)au.GetComponent(typeof(auftragScript));
			if(au_.roomID == -1)
				amountAuftraegeProgrammierung++;
		}
		//Auftragsspiele
		auftrag = GameObject.FindGameObjectsWithTag("Auftragsspiel");
		// Every game order counts, with no room filter.
		amountAuftragsSpiele = auftrag.Length;


		// Production and publishing counts are only gathered once the production room is unlocked;
		// otherwise they stay 0.
		if(mS_.freischaltungRoomProduktion == true) {
			//Konsolen Produktionsaufträge
			auftrag = GameObject.FindGameObjectsWithTag("Produktionsauftrag");
			foreach(GameObject a in auftrag) {
				produktionsAuftragScript a_ = (produktionsAuftragScript)a.GetComponent(typeof(produktionsAuftragScript));
				if(a_.roomID == -1)
					amountAuftraegeProduktion++;
			}
			foreach(gameScript g in lS_.scriptGames) {
				if(g) {
					// This condition must match the one in RemovePublishingAngebote, or the count
					// and the withdrawal would disagree.
					if(g.playerGame == false && g.veroeffentlicht == false && g.fertig == true && g.warteAufAbschluss == false && g.publisherAnteil > 0) {
						amountAuftraegePublishingAngebote++;
					}
				}
			}
		}
	}


	// Publishing-Angebote nicht länger verfügbar machen
	public virtual void RemovePublishingAngebote()
	{
		foreach(gameScript g in lS_.scriptGames) {
			if(g) {
				if(g.playerGame == false && g.veroeffentlicht == false && g.fertig == true && g.warteAufAbschluss == false && g.publisherAnteil > 0) {
					// An offer from jahr 3 is withdrawn once mS_.jahr reaches 5; before that it
					// has a 9% chance per month. Setting veroeffentlicht drops it out of the offer
					// condition.
					if(mS_.jahr - g.jahr > 1 || UnityEngine.Random.Range(0, 100) > 90) {
						g.veroeffentlicht = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Same spawn and expiry pattern as Auftrag with prefab 16, but there is no force option.
	/// </summary>
	public virtual void Produktionsauftrag()
	{
		GameObject[] auftrag = null;
		auftrag = GameObject.FindGameObjectsWithTag("Produktionsauftrag");

		int i = 0;
		int a = 0;
		GameObject auftrag_ = null;

		if(mS_.auftragsflaute <= 0) {
			i = (int)(mS_.auftragsFame / 10);
			for(a = 0; a < i + 1; a++) {
				if((UnityEngine.Random.Range(0, 10) > 5 && auftrag.Length < 20)) {
					auftrag_ = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabs[16], new Vector3(0, 0, 0), Quaternion.identity);
				}
			}
		}

		foreach(GameObject auftrag_Ext in auftrag) {
			produktionsAuftragScript p_ = (produktionsAuftragScript)auftrag_Ext.GetComponent(typeof(produktionsAuftragScript));
			if(p_.roomID == -1) {
				if(UnityEngine.Random.Range(0, 10) > 8) {
					UnityEngine.Object.Destroy(auftrag_Ext);
					break;
				}
			}
		}
	}

	public virtual void Instandhaltung()
	{
		mS_.PlaySound("SoundCoin");

		GameObject[] objects = null;
		objects = GameObject.FindGameObjectsWithTag("Object");
		foreach(GameObject object_Ext in objects) {
			objectScript obj = (objectScript)object_Ext.GetComponent(typeof(objectScript));
			// Tagged objects without the component are skipped by this check.
			if(obj)			obj.Monatskosten_Objekte();
		}

		objects = GameObject.FindGameObjectsWithTag("Room");
		foreach(GameObject object_Ext in objects) {
			roomScript ro = (roomScript)object_Ext.GetComponent(typeof(roomScript));
			if(ro)			ro.Monatskosten_Room();
		}
	}

	public virtual void Gehalt()
	{
		mS_.PlaySound("SoundCoin");

		GameObject[] chars = null;
		chars = GameObject.FindGameObjectsWithTag("Character");
		foreach(GameObject char_ in chars) {
			characterScript c = (characterScript)char_.GetComponent(typeof(characterScript));
			// This call has no null check, so every Character-tagged object must carry a
			// characterScript.
			c.Gehalt();
		}
	}

	/// <summary>
	/// Each existing entry among the first 20 loses 1 point per month, but never below 1. Index 19
	/// is then set back to 100 every month.
	/// </summary>
	public virtual void Kopierschutz()
	{
		int i = 0;
		for(i = 0; i < 20; i++) {
			if(mS_.kopierschutz_exist[i] > 0) {
				if(mS_.kopierschutz_leistung[i] > 1) {
					mS_.kopierschutz_leistung[i] = mS_.kopierschutz_leistung[i] - 1;
				}
			}
		}
		mS_.kopierschutz_leistung[19] = 100;
	}

	public virtual void Lizenzen()
	{
		if(!mS_)	mS_ = (mainScript)GetComponent(typeof(mainScript));
		int i = 0;
		// Each of 1000 slots is offered with a 1% chance when its lizenz entry is non-empty. All
		// other slots are cleared, so an offer lasts one month.
		for(i = 0; i < 1000; i++) {
			if(UnityEngine.Random.Range(0, 100) == 1 && mS_.tS_.lizenz[i].Length > 0)
				mS_.lizenz_angebot[i] = 1;
			else
				mS_.lizenz_angebot[i] = 0;
		}
	}

	public virtual void Trends()
	{
		int timeout = 0;
		// weeksTrend counts calls down; when it runs out, a new trend lasting 40 to 99 calls is
		// chosen.
		mS_.weeksTrend = mS_.weeksTrend - 1;
		if(mS_.weeksTrend <= 0) {
			mS_.weeksTrend = UnityEngine.Random.Range(40, 100);

			timeout = 0;
			mS_.trendGenre = UnityEngine.Random.Range(0, mS_.forschung_Genre.Length);
			// Retries until a researched genre is found. The timeout bounds the loop if none
			// exists, leaving the last random pick.
			while(mS_.forschung_GenreExist[mS_.trendGenre] == false) {
				mS_.trendGenre = UnityEngine.Random.Range(0, mS_.forschung_Genre.Length);
				timeout++;
				if(timeout > 10000) {
					break;
				}

			}

			// The trend topic is not checked against research.
			mS_.trendThema = UnityEngine.Random.Range(0, mS_.forschung_themen.Length);

			timeout = 0;
			mS_.trendGenreAnti = UnityEngine.Random.Range(0, mS_.forschung_Genre.Length);
			// The anti-trend genre must be researched and differ from trendGenre. With only one
			// researched genre, the loop ends on timeout and the rule may not hold.
			while(mS_.forschung_GenreExist[mS_.trendGenreAnti] == false || mS_.trendGenreAnti == mS_.trendGenre) {
				mS_.trendGenreAnti = UnityEngine.Random.Range(0, mS_.forschung_Genre.Length);
				timeout++;
				if(timeout > 10000) {
					break;
				}
			}

			timeout = 0;
			mS_.trendThemaAnti = UnityEngine.Random.Range(0, mS_.forschung_themen.Length);
			while(mS_.trendThemaAnti == mS_.trendThema) {
				mS_.trendThemaAnti = UnityEngine.Random.Range(0, mS_.forschung_themen.Length);
				timeout++;
				if(timeout > 10000) {
					break;
				}
			}

			if(mS_.ifS_)		mS_.ifS_.AnimateTrendIcons();
		}
	}

	public virtual void Main()
	{
	}
}
