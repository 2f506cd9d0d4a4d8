/*
 * Drives the game's dated one-shot events. Each call to Events walks a fixed list of slots. For
 * every slot whose scheduled year and month has arrived and whose eventShown flag is still clear,
 * it marks the slot and unlocks a feature, genre, console component, copy protection, engine or
 * mod platform. CheckYear records the scheduled date in bufJahr/bufMonat and sets correctDate only
 * when the current month is exactly the scheduled one; the Add and Create methods read those
 * fields right afterwards, so on-time events show news and history while late ones catch up
 * silently. Checks run only while mS_.menuState is 0, and GUI_Event sets it back to 0 on "JA",
 * while platform removal is deferred one frame through the RemovePlatform coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

[System.Serializable]
public class eventScript : MonoBehaviour
{
		/// <summary>
		/// Holds the game clock (jahr, monat, woche), menuState and the unlock tables that the Add
		/// methods write into.
		/// </summary>
		private mainScript mS_;
		private buildRoomScript brS_;
		private textScript tS_;
		private logicScript lS_;
		private loadTextFiles ltS_;
		private interfaceScript ifS_;
		/// <summary>
		/// One-shot flags indexed by the slot number Events passes; once set, that slot never fires
		/// again. Events uses 167 fixed slots (0 to 166) followed by one or two per mod platform,
		/// and every slot must stay below 500 or the array access throws.
		/// </summary>
		[HideInInspector] public bool[] eventShown = new bool[500];
		/// <summary>
		/// True only when the last CheckYear call found the current year and month equal to the
		/// scheduled ones; false means the event is being caught up late, so no message or history
		/// entry is produced. CheckYear resets it on every call, so it is valid only until the next
		/// check.
		/// </summary>
		private bool correctDate;
		/// <summary>
		/// Scheduled year and month of the most recent unshown slot checked while menuState is 0;
		/// new platforms and engines take these as their release date instead of the current date.
		/// </summary>
		private int bufJahr,bufMonat;
		/// <summary>
		/// Set to true for a group of entries in Events when the matching mS_ message setting is
		/// on, and reset to false after the last group.
		/// </summary>
		public bool dontShow;
        /// <summary>
        /// Last text produced by ReplaceText; CreateModPlatform and RemovePlatform write it into
        /// the history.
        /// </summary>
        public string mBuffer = "";
        /// <summary>
        /// Index 0 must carry a Text and index 1 an Image; GUI_Event fills them from
        /// mS_.eventString and mS_.eventPic.
        /// </summary>
        public GameObject[] GUI_Event_Objects;

/// <summary>
/// Resolves every helper with GetComponent on this same GameObject, so those components must be
/// attached beside it; until Start has run the references are null and Events or the Add methods
/// would throw.
/// </summary>
public virtual void Start(){
		mS_=((mainScript)GetComponent(typeof(mainScript)));
		brS_=((buildRoomScript)GetComponent(typeof(buildRoomScript)));
		tS_=((textScript)GetComponent(typeof(textScript)));
		lS_=((logicScript)GetComponent(typeof(logicScript)));
		ifS_=((interfaceScript)GetComponent(typeof(interfaceScript)));
		ltS_=((loadTextFiles)GetComponent(typeof(loadTextFiles)));
}

/// <summary>
/// Returns true when the slot has not fired, menuState is 0 and the current date is on or after the
/// scheduled year/month, comparing the year first and the month only within the same year. Example:
/// scheduled year 2 month 7 gives true with correctDate true in year 2 month 7, true with
/// correctDate false in year 2 month 9 or year 3 month 1, and false in year 2 month 6. It does not
/// set eventShown; the caller must follow with CheckEventNew or CheckEvent.
/// </summary>
public virtual bool CheckYear(int slot,int jahr,int monat){
		// Cleared before any test so a false result never leaves a stale true from an earlier
		// check.
		correctDate=false;
		if(!eventShown[slot] && mS_.menuState==0){
				// Buffered even when the date test then fails, so bufJahr/bufMonat always reflect
				// the last unshown slot examined.
				bufJahr=jahr;
				bufMonat=monat;
				if(mS_.jahr==jahr && mS_.monat==monat){
						correctDate=true;
						return true;
				}else//Aktuelles jahr - event kommt zwischen 2 monaten
				if(mS_.jahr==jahr && mS_.monat>monat){
						return true;
				}else
				if(mS_.jahr>jahr){
						return true;
				}
		}
		return false;
}

/// <summary>
/// Marks the slot shown and returns true when it was unshown and menuState is 0. Events passes a
/// ReplaceText result as the second argument, and building that argument is what stores the
/// platform message in mBuffer.
/// </summary>
public virtual bool CheckEvent(int slot,string text){
		if(!eventShown[slot] && mS_.menuState==0){
				eventShown[slot]=true;
				return true;
		}
		return false;
}

/// <summary>
/// Claims the slot: the first call for an unshown slot while menuState is 0 sets its flag and
/// returns true, and every later call returns false. Events calls it only after CheckYear succeeds,
/// through the short-circuit &amp;&amp;, so a slot is consumed only once its date has arrived.
/// </summary>
public virtual bool CheckEventNew(int slot){
		if(!eventShown[slot] && mS_.menuState==0){
				eventShown[slot]=true;
				return true;
		}
		return false;
}

/// <summary>
/// Substitutes the &lt;firma&gt; and &lt;platform&gt; placeholders; an empty value leaves its
/// placeholder in the text unchanged. The result is also kept in mBuffer for the history entry
/// written by CreateModPlatform or RemovePlatform.
/// </summary>
public virtual string ReplaceText(string firma,string platform,string text){
		var ergebnis=text;
		if(firma.Length>0)ergebnis=ergebnis.Replace("<firma>",firma);
		if(platform.Length>0)ergebnis=ergebnis.Replace("<platform>",platform);
        mBuffer = ergebnis;
		return ergebnis;
}

/// <summary>
/// Slots are numbered by position: zaehler starts at 0 and rises by one after every entry.
/// Inserting, removing or reordering an entry therefore shifts every later slot, and flags already
/// set in eventShown would then belong to other events. Each Add call must come directly after its
/// CheckYear, since it reads correctDate and bufJahr/bufMonat from that check. Entries are not
/// sorted by date; every unshown entry whose date has passed fires in the same call.
/// </summary>
public virtual void Events(){
    int zaehler = 0;
    // Cleared on every call before any event can run.
    mS_.eventString = "";
    mS_.eventPic = null;

    // This setting covers the feature, genre and console entries up to the copy protection group.
    dontShow = false;
    if (mS_.researchMessages == true)
        dontShow = true;
    if (CheckYear(zaehler, 1, 8) == true && CheckEventNew(zaehler) == true) //Dynamite Race
        AddForschung(0);
    zaehler += 1;
    if (CheckYear(zaehler, 2, 7) == true && CheckEventNew(zaehler) == true) //Deus Ex
        AddForschung(1);
    zaehler += 1;
    if (CheckYear(zaehler, 2, 2) == true && CheckEventNew(zaehler) == true) //Wonderdog
        AddForschung(2);
    zaehler += 1;
    if (CheckYear(zaehler, 2, 8) == true && CheckEventNew(zaehler) == true) //Ultima Underworld
        AddForschung(3);
    zaehler += 1;
    if (CheckYear(zaehler, 3, 1) == true && CheckEventNew(zaehler) == true) //Eishockey
        AddForschung(4);
    zaehler += 1;
    if (CheckYear(zaehler, 4, 2) == true && CheckEventNew(zaehler) == true) //APM
        AddForschung(5);
    zaehler += 1;
    if (CheckYear(zaehler, 5, 7) == true && CheckEventNew(zaehler) == true) //Mega Drive
        AddForschung(6);
    zaehler += 1;
    if (CheckYear(zaehler, 6, 6) == true && CheckEventNew(zaehler) == true) //Windows
        AddForschung(7);
    zaehler += 1;
    if (CheckYear(zaehler, 7, 8) == true && CheckEventNew(zaehler) == true) //PC 98
        AddForschung(8);
    zaehler += 1;
    if (CheckYear(zaehler, 8, 4) == true && CheckEventNew(zaehler) == true) //Ultra-Computing
        AddForschung(9);
    zaehler += 1;
    if (CheckYear(zaehler, 10, 5) == true && CheckEventNew(zaehler) == true) //AD&D
        AddForschung(10);
    zaehler += 1;
    if (CheckYear(zaehler, 11, 4) == true && CheckEventNew(zaehler) == true) //SC Speichermedien
        AddForschung(11);
    zaehler += 1;
    if (CheckYear(zaehler, 12, 6) == true && CheckEventNew(zaehler) == true) //StarTropics
        AddForschung(12);
    zaehler += 1;
    if (CheckYear(zaehler, 13, 4) == true && CheckEventNew(zaehler) == true) //Filmmusik
        AddForschung(13);
    zaehler += 1;
    if (CheckYear(zaehler, 15, 2) == true && CheckEventNew(zaehler) == true) //Betriebssysteme
        AddForschung(14);
    zaehler += 1;
    if (CheckYear(zaehler, 18, 7) == true && CheckEventNew(zaehler) == true) //QWERTY
        AddForschung(15);
    zaehler += 1;
    if (CheckYear(zaehler, 20, 2) == true && CheckEventNew(zaehler) == true) //Gordon Bombay
        AddForschung(16);
    zaehler += 1;
    if (CheckYear(zaehler, 22, 5) == true && CheckEventNew(zaehler) == true) //Tastentelefon
        AddForschung(17);
    zaehler += 1;
    if (CheckYear(zaehler, 27, 9) == true && CheckEventNew(zaehler) == true) //Datenbrillen
        AddForschung(18);
    zaehler += 1;
    if (CheckYear(zaehler, 30, 1) == true && CheckEventNew(zaehler) == true) //Kommunikation
        AddForschung(19);
    zaehler += 1;

    // Feature indices here jump to 41..52 while slots continue straight on from 20, so slot number
    // and feature index no longer match.
    if (CheckYear(zaehler, 31, 2) == true && CheckEventNew(zaehler) == true) //Bootdisks
        AddForschung(41);
    zaehler += 1;
    if (CheckYear(zaehler, 36, 3) == true && CheckEventNew(zaehler) == true) //Longnines
        AddForschung(42);
    zaehler += 1;
    if (CheckYear(zaehler, 32, 4) == true && CheckEventNew(zaehler) == true) //Quellcode
        AddForschung(43);
    zaehler += 1;
    if (CheckYear(zaehler, 33, 5) == true && CheckEventNew(zaehler) == true) //3D-Brille
        AddForschung(44);
    zaehler += 1;
    if (CheckYear(zaehler, 30, 5) == true && CheckEventNew(zaehler) == true) //CD-Duplikatoren
        AddForschung(45);
    zaehler += 1;
    if (CheckYear(zaehler, 29, 6) == true && CheckEventNew(zaehler) == true) //Onlinetech
        AddForschung(46);
    zaehler += 1;
    if (CheckYear(zaehler, 38, 7) == true && CheckEventNew(zaehler) == true) //Xootr
        AddForschung(47);
    zaehler += 1;
    if (CheckYear(zaehler, 26, 7) == true && CheckEventNew(zaehler) == true) //Mehrkernprozessoren
        AddForschung(48);
    zaehler += 1;
    if (CheckYear(zaehler, 21, 7) == true && CheckEventNew(zaehler) == true) //3D-Menue
        AddForschung(49);
    zaehler += 1;
    if (CheckYear(zaehler, 28, 7) == true && CheckEventNew(zaehler) == true) //3D-Zelle
        AddForschung(50);
    zaehler += 1;
    if (CheckYear(zaehler, 25, 7) == true && CheckEventNew(zaehler) == true) //Gyro-Engine
        AddForschung(51);
    zaehler += 1;
    if (CheckYear(zaehler, 40, 7) == true && CheckEventNew(zaehler) == true) //Sensor
        AddForschung(52);
    zaehler += 1;

    // Features 21..29 and 31..40 follow; slot numbers keep counting from where the previous block
    // ended.
    if (CheckYear(zaehler, 1, 3) == true && CheckEventNew(zaehler) == true) //Board
        AddForschung(21);
    zaehler += 1;
    if (CheckYear(zaehler, 4, 3) == true && CheckEventNew(zaehler) == true) //Kartensammelspiel
        AddForschung(22);
    zaehler += 1;
    if (CheckYear(zaehler, 6, 6) == true && CheckEventNew(zaehler) == true) //DTP
        AddForschung(23);
    zaehler += 1;
    if (CheckYear(zaehler, 10, 4) == true && CheckEventNew(zaehler) == true) //Malprogramme
        AddForschung(24);
    zaehler += 1;
    if (CheckYear(zaehler, 15, 2) == true && CheckEventNew(zaehler) == true) //Lernprogramm
        AddForschung(25);
    zaehler += 1;
    if (CheckYear(zaehler, 17, 8) == true && CheckEventNew(zaehler) == true) //GUI
        AddForschung(26);
    zaehler += 1;
    if (CheckYear(zaehler, 19, 4) == true && CheckEventNew(zaehler) == true) //Puzzle
        AddForschung(27);
    zaehler += 1;
    if (CheckYear(zaehler, 21, 2) == true && CheckEventNew(zaehler) == true) //MP3
        AddForschung(28);
    zaehler += 1;
    if (CheckYear(zaehler, 26, 6) == true && CheckEventNew(zaehler) == true) //Sampling
        AddForschung(29);
    zaehler += 1;
    if (CheckYear(zaehler, 1, 10) == true && CheckEventNew(zaehler) == true) //Bungie
        AddForschung(31);
    zaehler += 1;
    if (CheckYear(zaehler, 7, 3) == true && CheckEventNew(zaehler) == true) //Warspell
        AddForschung(32);
    zaehler += 1;
    if (CheckYear(zaehler, 8, 7) == true && CheckEventNew(zaehler) == true) //Arcade-Games
        AddForschung(33);
    zaehler += 1;
    if (CheckYear(zaehler, 10, 9) == true && CheckEventNew(zaehler) == true) //Grundrechenarten
        AddForschung(34);
    zaehler += 1;
    if (CheckYear(zaehler, 10, 10) == true && CheckEventNew(zaehler) == true) //Quake Arena
        AddForschung(35);
    zaehler += 1;
    if (CheckYear(zaehler, 13, 3) == true && CheckEventNew(zaehler) == true) //Baldurs Gate
        AddForschung(36);
    zaehler += 1;
    if (CheckYear(zaehler, 15, 9) == true && CheckEventNew(zaehler) == true) //RPG-Quests
        AddForschung(37);
    zaehler += 1;
    if (CheckYear(zaehler, 20, 5) == true && CheckEventNew(zaehler) == true) //New Wave
        AddForschung(38);
    zaehler += 1;
    if (CheckYear(zaehler, 25, 10) == true && CheckEventNew(zaehler) == true) //Qixel
        AddForschung(39);
    zaehler += 1;
    if (CheckYear(zaehler, 27, 11) == true && CheckEventNew(zaehler) == true) //Tripple-D
        AddForschung(40);
    zaehler += 1;

    // Genre unlocks run from genre index 3 to 15.
    if (CheckYear(zaehler, 1, 9) == true && CheckEventNew(zaehler) == true) //Horror
        AddGenre(3);
    zaehler += 1;
    if (CheckYear(zaehler, 1, 4) == true && CheckEventNew(zaehler) == true) //Platform
        AddGenre(4);
    zaehler += 1;
    if (CheckYear(zaehler, 1, 11) == true && CheckEventNew(zaehler) == true) //RPG
        AddGenre(5);
    zaehler += 1;
    if (CheckYear(zaehler, 2, 10) == true && CheckEventNew(zaehler) == true) //Shoot`Em Up
        AddGenre(6);
    zaehler += 1;
    if (CheckYear(zaehler, 2, 9) == true && CheckEventNew(zaehler) == true) //Sidescroller
        AddGenre(7);
    zaehler += 1;
    if (CheckYear(zaehler, 3, 4) == true && CheckEventNew(zaehler) == true) //Action-Adventure
        AddGenre(8);
    zaehler += 1;
    if (CheckYear(zaehler, 3, 8) == true && CheckEventNew(zaehler) == true) //Strategie
        AddGenre(9);
    zaehler += 1;
    if (CheckYear(zaehler, 2, 1) == true && CheckEventNew(zaehler) == true) //Sport
        AddGenre(10);
    zaehler += 1;
    if (CheckYear(zaehler, 4, 9) == true && CheckEventNew(zaehler) == true) //Infospiel
        AddGenre(11);
    zaehler += 1;
    if (CheckYear(zaehler, 10, 5) == true && CheckEventNew(zaehler) == true) //Dungeon Master
        AddGenre(12);
    zaehler += 1;
    if (CheckYear(zaehler, 10, 11) == true && CheckEventNew(zaehler) == true) //Edutainment
        AddGenre(13);
    zaehler += 1;
    if (CheckYear(zaehler, 11, 9) == true && CheckEventNew(zaehler) == true) //Logikrätsel
        AddGenre(14);
    zaehler += 1;
    if (CheckYear(zaehler, 12, 4) == true && CheckEventNew(zaehler) == true) //Wirtschaftssimulation
        AddGenre(15);
    zaehler += 1;

    // Console component indices are not ascending (41 and 42 come before 9, 40 before 15), so each
    // slot number is fixed by position in this list, not by the index.
    if (CheckYear(zaehler, 1, 4) == true && CheckEventNew(zaehler) == true) //Orbit
        AddKonsolenForschung(0);
    zaehler += 1;
    if (CheckYear(zaehler, 5, 4) == true && CheckEventNew(zaehler) == true) //LCD
        AddKonsolenForschung(1);
    zaehler += 1;
    if (CheckYear(zaehler, 8, 4) == true && CheckEventNew(zaehler) == true) //EA-Logos
        AddKonsolenForschung(2);
    zaehler += 1;
    if (CheckYear(zaehler, 11, 4) == true && CheckEventNew(zaehler) == true) //SiS
        AddKonsolenForschung(3);
    zaehler += 1;
    if (CheckYear(zaehler, 14, 4) == true && CheckEventNew(zaehler) == true) //Kosmos
        AddKonsolenForschung(4);
    zaehler += 1;
    if (CheckYear(zaehler, 20, 4) == true && CheckEventNew(zaehler) == true) //Oasis
        AddKonsolenForschung(5);
    zaehler += 1;
    if (CheckYear(zaehler, 26, 4) == true && CheckEventNew(zaehler) == true) //Emaxx
        AddKonsolenForschung(6);
    zaehler += 1;
    if (CheckYear(zaehler, 33, 4) == true && CheckEventNew(zaehler) == true) //Kernel
        AddKonsolenForschung(7);
    zaehler += 1;
    if (CheckYear(zaehler, 38, 4) == true && CheckEventNew(zaehler) == true) //Metagun
        AddKonsolenForschung(8);
    zaehler += 1;
    if (CheckYear(zaehler, 40, 4) == true && CheckEventNew(zaehler) == true) //Gyrogamepad
        AddKonsolenForschung(41);
    zaehler += 1;
    if (CheckYear(zaehler, 42, 4) == true && CheckEventNew(zaehler) == true)
        AddKonsolenForschung(42);
    zaehler += 1;
    if (CheckYear(zaehler, 1, 5) == true && CheckEventNew(zaehler) == true) //Handhelds
        AddKonsolenForschung(9);
    zaehler += 1;
    if (CheckYear(zaehler, 4, 4) == true && CheckEventNew(zaehler) == true) //DSP
        AddKonsolenForschung(10);
    zaehler += 1;
    if (CheckYear(zaehler, 7, 4) == true && CheckEventNew(zaehler) == true) //NowTV
        AddKonsolenForschung(11);
    zaehler += 1;
    if (CheckYear(zaehler, 13, 4) == true && CheckEventNew(zaehler) == true) //Open
        AddKonsolenForschung(12);
    zaehler += 1;
    if (CheckYear(zaehler, 19, 4) == true && CheckEventNew(zaehler) == true) //NEW
        AddKonsolenForschung(13);
    zaehler += 1;
    if (CheckYear(zaehler, 28, 4) == true && CheckEventNew(zaehler) == true) //Smart-Glasses
        AddKonsolenForschung(14);
    zaehler += 1;
    if (CheckYear(zaehler, 34, 4) == true && CheckEventNew(zaehler) == true) //Future
        AddKonsolenForschung(40);
    zaehler += 1;
    if (CheckYear(zaehler, 1, 6) == true && CheckEventNew(zaehler) == true) //Gewicht
        AddKonsolenForschung(15);
    zaehler += 1;
    if (CheckYear(zaehler, 5, 2) == true && CheckEventNew(zaehler) == true) //Auszeichnung
        AddKonsolenForschung(16);
    zaehler += 1;
    if (CheckYear(zaehler, 11, 2) == true && CheckEventNew(zaehler) == true) //Opt. Form
        AddKonsolenForschung(17);
    zaehler += 1;
    if (CheckYear(zaehler, 18, 2) == true && CheckEventNew(zaehler) == true) //Ergonomie
        AddKonsolenForschung(18);
    zaehler += 1;
    if (CheckYear(zaehler, 25, 2) == true && CheckEventNew(zaehler) == true) //Advanced
        AddKonsolenForschung(19);
    zaehler += 1;
    if (CheckYear(zaehler, 39, 2) == true && CheckEventNew(zaehler) == true) //Worldwide
        AddKonsolenForschung(20);
    zaehler += 1;
    if (CheckYear(zaehler, 41, 2) == true && CheckEventNew(zaehler) == true) //Extreme
        AddKonsolenForschung(43);
    zaehler += 1;
    if (CheckYear(zaehler, 1, 7) == true && CheckEventNew(zaehler) == true) //Angles
        AddKonsolenForschung(21);
    zaehler += 1;
    if (CheckYear(zaehler, 4, 7) == true && CheckEventNew(zaehler) == true) //Startkompatibilitaet
        AddKonsolenForschung(22);
    zaehler += 1;
    if (CheckYear(zaehler, 9, 7) == true && CheckEventNew(zaehler) == true) //Multikontroller
        AddKonsolenForschung(23);
    zaehler += 1;
    if (CheckYear(zaehler, 15, 7) == true && CheckEventNew(zaehler) == true) //Vibration
        AddKonsolenForschung(24);
    zaehler += 1;
    if (CheckYear(zaehler, 25, 7) == true && CheckEventNew(zaehler) == true) //WiFi
        AddKonsolenForschung(25);
    zaehler += 1;
    if (CheckYear(zaehler, 1, 3) == true && CheckEventNew(zaehler) == true) //ConsoleUI
        AddKonsolenForschung(26);
    zaehler += 1;
    if (CheckYear(zaehler, 4, 3) == true && CheckEventNew(zaehler) == true) //Transfer
        AddKonsolenForschung(27);
    zaehler += 1;
    if (CheckYear(zaehler, 7, 3) == true && CheckEventNew(zaehler) == true) //DD-Laufwerk
        AddKonsolenForschung(28);
    zaehler += 1;
    if (CheckYear(zaehler, 9, 3) == true && CheckEventNew(zaehler) == true) //Schwungrad
        AddKonsolenForschung(29);
    zaehler += 1;
    if (CheckYear(zaehler, 12, 3) == true && CheckEventNew(zaehler) == true) //Schacht
        AddKonsolenForschung(30);
    zaehler += 1;
    if (CheckYear(zaehler, 17, 3) == true && CheckEventNew(zaehler) == true) //Modul
        AddKonsolenForschung(31);
    zaehler += 1;
    if (CheckYear(zaehler, 20, 3) == true && CheckEventNew(zaehler) == true) //Namco-OS
        AddKonsolenForschung(32);
    zaehler += 1;
    if (CheckYear(zaehler, 22, 3) == true && CheckEventNew(zaehler) == true) //Mediaplayer
        AddKonsolenForschung(33);
    zaehler += 1;
    if (CheckYear(zaehler, 24, 3) == true && CheckEventNew(zaehler) == true) //CDROM
        AddKonsolenForschung(34);
    zaehler += 1;
    if (CheckYear(zaehler, 27, 3) == true && CheckEventNew(zaehler) == true) //Memcard
        AddKonsolenForschung(35);
    zaehler += 1;
    if (CheckYear(zaehler, 31, 3) == true && CheckEventNew(zaehler) == true) //WWW
        AddKonsolenForschung(36);
    zaehler += 1;
    if (CheckYear(zaehler, 35, 3) == true && CheckEventNew(zaehler) == true) //3D-Menue
        AddKonsolenForschung(37);
    zaehler += 1;
    if (CheckYear(zaehler, 38, 3) == true && CheckEventNew(zaehler) == true) //Cloud
        AddKonsolenForschung(38);
    zaehler += 1;
    if (CheckYear(zaehler, 41, 3) == true && CheckEventNew(zaehler) == true) //Infrarot
        AddKonsolenForschung(39);
    zaehler += 1;
    if (CheckYear(zaehler, 2, 8) == true && CheckEventNew(zaehler) == true) //Plug&Play
        AddKonsolenForschung(44);
    zaehler += 1;
    if (CheckYear(zaehler, 4, 9) == true && CheckEventNew(zaehler) == true) //3D
        AddKonsolenForschung(45);
    zaehler += 1;
    if (CheckYear(zaehler, 10, 9) == true && CheckEventNew(zaehler) == true) //Transformer
        AddKonsolenForschung(46);
    zaehler += 1;
    if (CheckYear(zaehler, 16, 9) == true && CheckEventNew(zaehler) == true) //USB
        AddKonsolenForschung(47);
    zaehler += 1;
    if (CheckYear(zaehler, 26, 9) == true && CheckEventNew(zaehler) == true) //Navigation
        AddKonsolenForschung(48);
    zaehler += 1;
    if (CheckYear(zaehler, 2, 10) == true && CheckEventNew(zaehler) == true) //Wasser
        AddKonsolenForschung(49);
    zaehler += 1;
    if (CheckYear(zaehler, 6, 10) == true && CheckEventNew(zaehler) == true) //Sky
        AddKonsolenForschung(50);
    zaehler += 1;
    if (CheckYear(zaehler, 12, 10) == true && CheckEventNew(zaehler) == true) //Brain-Control
        AddKonsolenForschung(51);
    zaehler += 1;
    if (CheckYear(zaehler, 19, 10) == true && CheckEventNew(zaehler) == true) //Hi-Res-Sound
        AddKonsolenForschung(52);
    zaehler += 1;
    if (CheckYear(zaehler, 26, 10) == true && CheckEventNew(zaehler) == true) //True-4K
        AddKonsolenForschung(53);
    zaehler += 1;
    if (CheckYear(zaehler, 35, 10) == true && CheckEventNew(zaehler) == true) //True-HDR
        AddKonsolenForschung(54);
    zaehler += 1;
    if (CheckYear(zaehler, 2, 11) == true && CheckEventNew(zaehler) == true) //False-8K
        AddKonsolenForschung(55);
    zaehler += 1;
    if (CheckYear(zaehler, 8, 11) == true && CheckEventNew(zaehler) == true) //User-Mods
        AddKonsolenForschung(56);
    zaehler += 1;
    if (CheckYear(zaehler, 14, 11) == true && CheckEventNew(zaehler) == true) //Augmented
        AddKonsolenForschung(57);
    zaehler += 1;
    if (CheckYear(zaehler, 20, 11) == true && CheckEventNew(zaehler) == true) //Virtual
        AddKonsolenForschung(58);
    zaehler += 1;

    //Kopierschutz :D
    dontShow = false;
    // Copy protection entries 1 to 19, two years apart, all in month 11; dontShow follows
    // mS_.copyprotectMessages for this group.
    if (mS_.copyprotectMessages == true)
        dontShow = true;
    if (CheckYear(zaehler, 2, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(1);
    zaehler += 1;
    if (CheckYear(zaehler, 4, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(2);
    zaehler += 1;
    if (CheckYear(zaehler, 6, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(3);
    zaehler += 1;
    if (CheckYear(zaehler, 8, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(4);
    zaehler += 1;
    if (CheckYear(zaehler, 10, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(5);
    zaehler += 1;
    if (CheckYear(zaehler, 12, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(6);
    zaehler += 1;
    if (CheckYear(zaehler, 14, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(7);
    zaehler += 1;
    if (CheckYear(zaehler, 16, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(8);
    zaehler += 1;
    if (CheckYear(zaehler, 18, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(9);
    zaehler += 1;
    if (CheckYear(zaehler, 20, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(10);
    zaehler += 1;
    if (CheckYear(zaehler, 22, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(11);
    zaehler += 1;
    if (CheckYear(zaehler, 24, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(12);
    zaehler += 1;
    if (CheckYear(zaehler, 26, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(13);
    zaehler += 1;
    if (CheckYear(zaehler, 28, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(14);
    zaehler += 1;
    if (CheckYear(zaehler, 30, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(15);
    zaehler += 1;
    if (CheckYear(zaehler, 32, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(16);
    zaehler += 1;
    if (CheckYear(zaehler, 34, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(17);
    zaehler += 1;
    if (CheckYear(zaehler, 36, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(18);
    zaehler += 1;
    if (CheckYear(zaehler, 38, 11) == true && CheckEventNew(zaehler) == true)
        AddKopierschutz(19);
    zaehler += 1;

    //GameEngine :D
    dontShow = false;
    // Engine prefabs are addressed by index into mS_.prefabsEngines. The indices skip 16 to 18,
    // 20, 24 and 26, so only the listed prefabs are added here.
    if (mS_.engineMessages == true)
        dontShow = true;
    if (CheckYear(zaehler,  1,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(0);
    zaehler += 1;
    if (CheckYear(zaehler,  2,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(1);
    zaehler += 1;
    if (CheckYear(zaehler,  3,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(2);
    zaehler += 1;
    if (CheckYear(zaehler,  4,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(3);
    zaehler += 1;
    if (CheckYear(zaehler,  5,8) == true && CheckEventNew(zaehler) == true)
        AddEngine(4);
    zaehler += 1;
    if (CheckYear(zaehler,  6,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(5);
    zaehler += 1;
    if (CheckYear(zaehler,  7,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(6);
    zaehler += 1;
    if (CheckYear(zaehler,  8,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(7);
    zaehler += 1;
    if (CheckYear(zaehler,  9,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(8);
    zaehler += 1;
    if (CheckYear(zaehler, 10,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(9);
    zaehler += 1;
    if (CheckYear(zaehler, 11,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(10);
    zaehler += 1;
    if (CheckYear(zaehler, 12,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(11);
    zaehler += 1;
    if (CheckYear(zaehler, 13,3) == true && CheckEventNew(zaehler) == true)
        AddEngine(12);
    zaehler += 1;
    if (CheckYear(zaehler, 14,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(13);
    zaehler += 1;
    if (CheckYear(zaehler, 15,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(14);
    zaehler += 1;
    if (CheckYear(zaehler, 16,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(15);
    zaehler += 1;
    if (CheckYear(zaehler, 20,6) == true && CheckEventNew(zaehler) == true)
		AddEngine(19);
    zaehler += 1;
    if (CheckYear(zaehler, 22,4) == true && CheckEventNew(zaehler) == true)
        AddEngine(21);
    zaehler += 1;
    if (CheckYear(zaehler, 23,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(22);
    zaehler += 1;
    if (CheckYear(zaehler, 25,8) == true && CheckEventNew(zaehler) == true)
        AddEngine(23);
    zaehler += 1;
    if (CheckYear(zaehler, 26,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(25);
    zaehler += 1;
    if (CheckYear(zaehler, 28,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(27);
    zaehler += 1;
    if (CheckYear(zaehler, 32,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(28);
    zaehler += 1;
    if (CheckYear(zaehler, 37,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(29);
    zaehler += 1;
    if (CheckYear(zaehler, 41,6) == true && CheckEventNew(zaehler) == true)
        AddEngine(30);
    zaehler += 1;

    //Plattform :D
    dontShow = false;
    // dontShow follows mS_.plattformMessages for the mod platform group.
    if (mS_.plattformMessages == true)
        dontShow = true;
    // Mod platforms come after the fixed slots. Each platform takes one slot for its release and,
    // only when modPlatform_EndYear is above 0, a second slot for its removal, so changing one
    // platform's end year shifts the slots of all platforms after it.
    for (var i = 0; i < ltS_.modPlatform_ID.Length; i += 1)
    {
        // The release text from tS_.@event[1] is built only when CheckYear succeeds, because &&
        // short-circuits; that is when mBuffer receives it for CreateModPlatform's history entry.
        if (CheckYear(zaehler, ltS_.modPlatform_Year[i], ltS_.modPlatform_Month[i]) == true && CheckEvent(zaehler, ReplaceText(ltS_.modPlatform_Manufacturer[i], ltS_.modPlatform_Name[i], tS_.@event[1])) == true)
        {
            CreateModPlatform(i);
        }
        zaehler += 1;
        if (ltS_.modPlatform_EndYear[i] > 0)
        {
            if (CheckYear(zaehler, ltS_.modPlatform_EndYear[i], ltS_.modPlatform_EndMonth[i]) == true && CheckEvent(zaehler, ReplaceText(ltS_.modPlatform_Manufacturer[i], ltS_.modPlatform_Name[i], tS_.@event[3])) == true)
            {
                // Removal runs as a coroutine one frame later; RemovePlatform keeps its own copy
                // of correctDate because later checks in this loop overwrite the field.
                StartCoroutine(RemovePlatform("PLATFORM_" + ltS_.modPlatform_ID[i]));
            }
            zaehler += 1;
        }
    }

    //Ende
    dontShow = false;
}

/// <summary>
/// Adds one engine prefab as a rival engine. A scene object named ENGINE_ plus the prefab's ID
/// means the engine is already present, and the method then returns without message or copy,
/// regardless of eventShown. The clone is placed at 9999 on each axis and takes the scheduled date
/// from bufJahr/bufMonat, so a late unlock keeps its original date; SetzeFeaturesFuerFremdEngine is
/// then called on it.
/// </summary>
public virtual void AddEngine(int i){

var gameID = ((engineScript)mS_.prefabsEngines[i].GetComponent(typeof(engineScript))).ID;
var goGame = GameObject.Find("ENGINE_" + gameID);
if (goGame){
    return;
}

// Only an on-time unlock writes history and shows a news message.
if (correctDate==true){
    lS_.AddHistory(GetEngineName(i) +" - "+ tS_.@event[205]);
    ifS_.AddNachricht(tS_.text[490], GetEngineName(i), mS_.bmpSprites[19]);
}

var go = (GameObject)Instantiate(mS_.prefabsEngines[i], new Vector3(9999, 9999, 9999), Quaternion.identity);
var comp = (engineScript)go.GetComponent(typeof(engineScript));
comp.jahr = bufJahr;
comp.monat = bufMonat;
comp.SetzeFeaturesFuerFremdEngine();
}

/// <summary>
/// Looks up the name in tS_.engines by the prefab's engineScript ID. If the prefab has no
/// engineScript, Unity's object-to-bool conversion is false and "-" is returned.
/// </summary>
public virtual string GetEngineName(int slot){
var s = ((engineScript)mS_.prefabsEngines[slot].GetComponent(typeof(engineScript)));
return s ? tS_.engines[s.ID] : "-";
}

/// <summary>
/// Clones platform prefab i off-screen at 9999 on each axis; no field of the clone is changed and
/// the reference is not kept.
/// </summary>
public virtual void AddPlatformSpielstart(int i){
var go = (GameObject)Instantiate(mS_.prefabsPlatforms[i],new Vector3(9999,9999,9999),Quaternion.identity);
}

/// <summary>
/// Builds a platform from mod data: prefab 0 is cloned as a template and its fields are overwritten
/// from the loadTextFiles arrays at index slot. A scene object named PLATFORM_ plus the mod ID
/// means the platform exists, and nothing happens. After setup, the player's own platform and
/// handheld lose quality, an on-time release writes the history entry from mBuffer, and logicScript
/// rebuilds its arrays so every market share is recomputed.
/// </summary>
public virtual void CreateModPlatform(int slot){

var goPlattform = GameObject.Find("PLATFORM_" + ltS_.modPlatform_ID[slot]);
if (goPlattform){
    return;
}

var go=(GameObject)Instantiate(mS_.prefabsPlatforms[0],new Vector3(9999,9999,9999),Quaternion.identity);

if (go){
		var comp=(platformScript)go.GetComponent(typeof(platformScript));
		comp.ID=ltS_.modPlatform_ID[slot];
		comp.platformName=ltS_.modPlatform_Name[slot];
		comp.maxSize=ltS_.modPlatform_Size[slot];
		comp.devKosten=ltS_.modPlatform_Costs[slot];
		comp.devKitPreis=ltS_.modPlatform_Devkit[slot];
		// Pictures are loaded at 128x128 from the Platforms folder.
		comp.pic_sprite=(Sprite)mS_.LoadPNG("Platforms/" + ltS_.modPlatform_Pic1[slot], 128, 128);
		comp.verkaufteEinheitenOriginal=ltS_.modPlatform_Units[slot];

		// The literal string "null" marks a platform without a second picture; picNeu_sprite then
		// keeps whatever the cloned prefab had.
		if(ltS_.modPlatform_Pic2[slot]!="null"){
				comp.picNeu_sprite=(Sprite)mS_.LoadPNG("Platforms/" + ltS_.modPlatform_Pic2[slot], 128, 128);
		}
		comp.jahrNeu=ltS_.modPlatform_Pic2Year[slot];
		// An end year of 0 or below means the platform never leaves the market, matching Events,
		// which allocates a removal slot only for an end year above 0.
		if(ltS_.modPlatform_EndYear[slot]<=0)
			comp.unendlich=true;
		// ID 17 is marked as owned; RemovePlatform also moves contract games to platform 17.
		if(comp.ID==17)comp.imBesitz=true;

		if(correctDate==true){
				// No news and no NPC game in week 1 of month 1 of year 1, so platforms released at
				// game start appear quietly.
				if(mS_.jahr!=1 || mS_.monat!=1 || mS_.woche!=1){
				ifS_.AddNachrichtSize(tS_.text[491],comp.platformName,comp.pic_sprite,64);
				//Verlag reicht Lizenz bei einem sich geldgierigen Firmenleiter ein
				GameObject[] gos;
				gos=null;
				gos=GameObject.FindGameObjectsWithTag("NPC");
				// Only the first NPC returned with aktien below 100 gets a game for the new
				// platform; the loop breaks after it.
				foreach(GameObject goe in gos) {
						var script_=((npcScript)goe.GetComponent(typeof(npcScript)));
						//erstmal Verlage
						if (script_.aktien<100) {
								lS_.CreateNPCGame(script_.ID,comp.ID);
								break;
						}
				}
				}
		}

		// The release year and month are the scheduled ones, while the week is the current week.
		comp.jahr=bufJahr;
		comp.monat=bufMonat;
		comp.woche=mS_.woche;

		comp.complete=true;

		//Falls Event verspätet kommt (alle anderen müssenden Verkauf updaten)
		if (correctDate==false && bufJahr>=1){
				var zaehler = 0;
				for(; zaehler < (mS_.jahr - bufJahr) * 12; zaehler++)
						comp.UpdateVerkauf(true);
		}
}



// Every new mod platform costs the player's own platform, and then the handheld, a random 2 to 7
// quality points, since integer Random.Range excludes the upper bound; -1 means the player has
// none.
if (mS_.myPlatform != -1){
	var platformScript_ = ((platformScript)GameObject.Find("PLATFORM_" + mS_.myPlatform).GetComponent(typeof(platformScript)));
	platformScript_.qualitaet -= UnityEngine.Random.Range(2, 8);
}
if (mS_.myHandheld != -1){
	var platformScript_ = ((platformScript)GameObject.Find("PLATFORM_" + mS_.myHandheld).GetComponent(typeof(platformScript)));
	platformScript_.qualitaet -= UnityEngine.Random.Range(2, 8);
}

// mBuffer here holds the release text built in Events.
if (correctDate==true)
	lS_.AddHistory(mBuffer);

// Arrays are rebuilt first so the new platform is included before market shares are recalculated.
lS_.CreateArrays();
foreach(platformScript scriptPlatform in lS_.scriptPlatforms){
	if(scriptPlatform)scriptPlatform.GetMarketshare();
}

}

/// <summary>
/// Withdraws the platform whose object is named c. It is flagged removed with market share 0, an
/// on-time removal produces news and a history entry from mBuffer, and every Auftragsspiel game
/// targeting it is moved to platform 17. The removed flag makes a second removal skip those steps,
/// but arrays and market shares are rebuilt whenever the object exists.
/// </summary>
public virtual IEnumerator RemovePlatform(string c){
// Copied before the yield so the value from the scheduling CheckYear survives; Events keeps
// calling CheckYear in the same frame, and each call resets the field.
var correctDate=this.correctDate;
// Resumes on the next frame.
yield return null;
var goPlattform = GameObject.Find(c);
if (goPlattform){
    platformScript platformScript_ = (platformScript)goPlattform.GetComponent(typeof(platformScript));
    if(platformScript_ && platformScript_.removed == false){
        platformScript_.removed = true;
        platformScript_.marketshare=0;
        if (correctDate == true) {
            ifS_.AddNachrichtSize(tS_.text[492], platformScript_.platformName, platformScript_.pic_sprite, 64);
            lS_.AddHistory(mBuffer);
        }
        //jetzt noch
        GameObject[] gos;
        gos = null;
        gos = GameObject.FindGameObjectsWithTag("Auftragsspiel");
        foreach (GameObject go in gos) {
            var script_ = ((auftragsspielScript)go.GetComponent(typeof(auftragsspielScript)));
            if (script_.platform == platformScript_.ID) {
                script_.platform = 17;
            }
        }
    }

    lS_.CreateArrays();
    foreach(platformScript scriptPlatform in lS_.scriptPlatforms){
    	if(scriptPlatform)scriptPlatform.GetMarketshare();
    }
}
}

/// <summary>
/// Pressing "JA" sets menuState to 0, which lets CheckYear and the Check methods fire events again.
/// For any button, the event text and picture from mS_ are then copied into GUI_Event_Objects[0]
/// (Text) and [1] (Image).
/// </summary>
public virtual void GUI_Event(string button)
{
    switch (button) {
        case "JA":
            mS_.menuState = 0;//loadstate darf nur hier sein!
            break;
    }
    ((Text)GUI_Event_Objects[0].GetComponent(typeof(Text))).text = mS_.eventString;
    ((Image)GUI_Event_Objects[1].GetComponent(typeof(Image))).sprite = mS_.eventPic;

}

/// <summary>
/// Unlocks copy protection i once: kopierschutz_exist goes from 0 to 1 and strength starts at 100.
/// A late unlock loses one point per month for each full year between bufJahr and now, never going
/// below 1. Example: bufJahr 4 in year 6 gives 24 steps and strength 76, while a delay of ten years
/// hits the floor after 99 steps and stays at 1.
/// </summary>
public virtual void AddKopierschutz(int i){
	if(mS_.kopierschutz_exist[i]==0){
	mS_.kopierschutz_exist[i]=1;
	mS_.kopierschutz_leistung[i]=100;
	if (correctDate==true){
		// The event text index is 128 plus i, so entries 1 to 19 read texts 129 to 147.
		lS_.AddHistory(tS_.kopierschutz[i] + ": " + tS_.@event[128+i]);
		ifS_.AddNachricht(tS_.text[489],tS_.kopierschutz[i],mS_.bmpSprites[34]);
	}
	if(correctDate==false){
			for (var a = 0; a < (mS_.jahr - bufJahr) * 12;a++) {
					if (mS_.kopierschutz_leistung [i] >1)
						mS_.kopierschutz_leistung[i] -= 1;
			}
	}
	}
}

/// <summary>
/// Marks feature i as existing once. An on-time unlock writes history and shows a message with the
/// feature's sprite; a late one instead sets forschung_Features[i] to 1 without any notice.
/// </summary>
public virtual void AddForschung(int i){
	if(mS_.forschung_FeaturesExist[i]==false){
	mS_.forschung_FeaturesExist[i]=true;
	if (correctDate==true){
		lS_.AddHistory(tS_.@event[161] + ": " + tS_.features[i]);
		ifS_.AddNachricht(tS_.@event[161],tS_.features[i],mS_.spriteFeatures[i]);
	} else
		mS_.forschung_Features[i]=1;
	}
}
/// <summary>
/// Marks genre i as existing once; a late unlock only sets the flag, without history or message.
/// </summary>
public virtual void AddGenre(int i){
	if(mS_.forschung_GenreExist[i]==false){
	mS_.forschung_GenreExist[i]=true;
	if (correctDate==true){
		lS_.AddHistory(tS_.@event[148] + ": " + tS_.genres[i]);
		ifS_.AddNachricht(tS_.@event[148],tS_.genres[i],mS_.spriteGenres[i]);
	}
	}
}
/// <summary>
/// Marks console component i as existing once; as with genres, only an on-time unlock produces
/// history and a message.
/// </summary>
public virtual void AddKonsolenForschung(int i){
	if(mS_.forschung_KonsolenExist[i]==false){
	mS_.forschung_KonsolenExist[i]=true;
	if (correctDate==true){
		lS_.AddHistory(tS_.@event[206] + ": " + tS_.resKonsole[i]);
		ifS_.AddNachricht(tS_.@event[206],tS_.resKonsole[i],mS_.spriteKonsolenForschung[i]);
	}
	}
}

public virtual void Main() {
}

}
