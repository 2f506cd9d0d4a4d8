/*
 * Restores and stores the studio's game state through Easy Save 2 tags: in-progress platforms,
 * characters in both a per-field tag layout and a packed array layout, and publisher relations in
 * both layouts as well. Platform and character loaders create new objects from prefabs and copy
 * every saved value onto the attached script. Publisher loaders create nothing and only update
 * publishers already in the scene that carry the "Publisher" tag. SaveCharactersArray and
 * LoadCharactersArray share one fixed index layout per array, so a slot moved in one must be moved
 * in the other. The publisher saver and array loader share a layout in the same way.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class saveScript : MonoBehaviour {

	/// <summary>
	/// Rebuilds each saved in-progress platform as a new object, reading every field first and only
	/// then assigning them to the platformScript.
	/// </summary>
	public virtual void LoadPlatformsInWork( ES2Reader  reader ,   string  filename  ){
		int __platIW_ID_int;
		float __platIW_marketshare_float;
		int __platIW_jahr_int;
		int __platIW_monat_int;
		int __platIW_woche_int;
		int __platIW_games_int;
		int __platIW_verkauftInsgesamt_int;
		int __platIW_stars_int;
		bool __platIW_removed_bool;
		bool __platIW_imBesitz_bool;
		int __platIW_verkaufteEinheitenOriginal_int;
		bool __platIW_player_bool;
		bool __platIW_complete_bool;
		int __platIW_chip_int;
		int __platIW_controller_int;
		int __platIW_medium_int;
		int __platIW_design_int;
		int __platIW_farbe_int;
		int __platIW_devCosts_int;
		int __platIW_punkteMax_int;
		int __platIW_punkte_int;
		int __platIW_roomID_int;
		int __platIW_preis_int;
		int __platIW_produktionsKosten_int;
		float __platIW_qualitaet_float;
		string __platIW_platformName_string;
		bool __platIW_thirdparty_bool;
		int __platIW_bonus_int;
		long __platIW_ausgaben_produktion_long;
		long __platIW_umsatz_long;
		int __platIW_start_qualitaet_int;
		bool __platIW_autoPreis_bool;
		int __platIW_speicher_int;
		float __platIW_pointsHardware_float;
		int __platIW_devKitPreis_int;
		float __platIW_marketing_float;
		// Only the two optional fields get a default value, because only they are read
		// conditionally; every other local is assigned on every pass before it is used.
		int __platIW_maxSize_int = default(int);
		bool __platIW_isHandheld_bool = default(bool);
		// At most 300 entries are read, and the loop stops at the first index whose ID tag is
		// missing, so entries must be stored with consecutive indexes starting at 0.
		for ( int idx = 0;(idx < 300);idx++ ){
			// ES2.Exists with a "?tag=" suffix checks for that tag inside the file rather than for
			// the file itself.
			if ( (ES2.Exists(filename + "?tag=platIW_ID_" + idx) == false) ){
				return;
			}
			__platIW_ID_int = reader.Read<int>("platIW_ID_" + idx);
			__platIW_marketshare_float = reader.Read<float>("platIW_marketshare_" + idx);
			__platIW_jahr_int = reader.Read<int>("platIW_jahr_" + idx);
			__platIW_monat_int = reader.Read<int>("platIW_monat_" + idx);
			__platIW_woche_int = reader.Read<int>("platIW_woche_" + idx);
			__platIW_games_int = reader.Read<int>("platIW_games_" + idx);
			__platIW_verkauftInsgesamt_int = reader.Read<int>("platIW_verkauftInsgesamt_" + idx);
			__platIW_stars_int = reader.Read<int>("platIW_stars_" + idx);
			__platIW_removed_bool = reader.Read<bool>("platIW_removed_" + idx);
			__platIW_imBesitz_bool = reader.Read<bool>("platIW_imBesitz_" + idx);
			__platIW_verkaufteEinheitenOriginal_int = reader.Read<int>("platIW_verkaufteEinheitenOriginal_" + idx);
			__platIW_player_bool = reader.Read<bool>("platIW_player_" + idx);
			__platIW_complete_bool = reader.Read<bool>("platIW_complete_" + idx);
			__platIW_chip_int = reader.Read<int>("platIW_chip_" + idx);
			__platIW_controller_int = reader.Read<int>("platIW_controller_" + idx);
			__platIW_medium_int = reader.Read<int>("platIW_medium_" + idx);
			__platIW_design_int = reader.Read<int>("platIW_design_" + idx);
			__platIW_farbe_int = reader.Read<int>("platIW_farbe_" + idx);
			__platIW_devCosts_int = reader.Read<int>("platIW_devCosts_" + idx);
			__platIW_punkteMax_int = reader.Read<int>("platIW_punkteMax_" + idx);
			__platIW_punkte_int = reader.Read<int>("platIW_punkte_" + idx);
			__platIW_roomID_int = reader.Read<int>("platIW_roomID_" + idx);
			__platIW_preis_int = reader.Read<int>("platIW_preis_" + idx);
			__platIW_produktionsKosten_int = reader.Read<int>("platIW_produktionsKosten_" + idx);
			__platIW_qualitaet_float = reader.Read<float>("platIW_qualitaet_" + idx);
			__platIW_platformName_string = reader.Read<string>("platIW_platformName_" + idx);
			__platIW_thirdparty_bool = reader.Read<bool>("platIW_thirdparty_" + idx);
			__platIW_bonus_int = reader.Read<int>("platIW_bonus_" + idx);
			__platIW_ausgaben_produktion_long = reader.Read<long>("platIW_ausgaben_produktion_" + idx);
			__platIW_umsatz_long = reader.Read<long>("platIW_umsatz_" + idx);
			__platIW_start_qualitaet_int = reader.Read<int>("platIW_start_qualitaet_" + idx);
			__platIW_autoPreis_bool = reader.Read<bool>("platIW_autoPreis_" + idx);
			__platIW_speicher_int = reader.Read<int>("platIW_speicher_" + idx);
			__platIW_pointsHardware_float = reader.Read<float>("platIW_pointsHardware_" + idx);
			__platIW_devKitPreis_int = reader.Read<int>("platIW_devKitPreis_" + idx);
			__platIW_marketing_float = reader.Read<float>("platIW_marketing_" + idx);
			// maxSize and isHandheld are optional tags; when one is missing the local keeps the
			// value from an earlier entry, or 0/false if no earlier entry had it.
			if ( ES2.Exists(filename + "?tag=platIW_maxSize_" + idx) ){
				__platIW_maxSize_int = reader.Read<int>("platIW_maxSize_" + idx);
			}
			if ( ES2.Exists(filename + "?tag=platIW_isHandheld_" + idx) ){
				__platIW_isHandheld_bool = reader.Read<bool>("platIW_isHandheld_" + idx);
			}
			// Every platform uses the first platform prefab and is placed at the origin, because
			// the platform's look and data come entirely from the assigned fields.
			GameObject platform = (GameObject)UnityEngine.Object.Instantiate( mS_.prefabsPlatforms[0], new Vector3( 0f, 0f, 0f ), Quaternion.identity );
			// The "Platform_InWork" tag marks the object so tag lookups can separate it from other
			// platforms.
			platform.tag = "Platform_InWork";
			platformScript p = (platformScript)platform.GetComponent(typeof(platformScript));
			p.ID = __platIW_ID_int;
			p.marketshare = __platIW_marketshare_float;
			p.jahr = __platIW_jahr_int;
			p.monat = __platIW_monat_int;
			p.woche = __platIW_woche_int;
			p.games = __platIW_games_int;
			p.verkauftInsgesamt = __platIW_verkauftInsgesamt_int;
			p.stars = __platIW_stars_int;
			p.removed = __platIW_removed_bool;
			p.imBesitz = __platIW_imBesitz_bool;
			p.verkaufteEinheitenOriginal = __platIW_verkaufteEinheitenOriginal_int;
			p.player = __platIW_player_bool;
			p.complete = __platIW_complete_bool;
			p.chip = __platIW_chip_int;
			p.controller = __platIW_controller_int;
			p.medium = __platIW_medium_int;
			p.design = __platIW_design_int;
			p.farbe = __platIW_farbe_int;
			p.devCosts = __platIW_devCosts_int;
			p.punkteMax = __platIW_punkteMax_int;
			p.punkte = __platIW_punkte_int;
			p.roomID = __platIW_roomID_int;
			p.preis = __platIW_preis_int;
			p.produktionsKosten = __platIW_produktionsKosten_int;
			p.qualitaet = __platIW_qualitaet_float;
			p.thirdparty = __platIW_thirdparty_bool;
			p.isHandheld = __platIW_isHandheld_bool;
			p.bonus = __platIW_bonus_int;
			p.ausgaben_produktion = __platIW_ausgaben_produktion_long;
			p.umsatz = __platIW_umsatz_long;
			p.start_qualitaet = __platIW_start_qualitaet_int;
			p.autoPreis = __platIW_autoPreis_bool;
			p.speicher = __platIW_speicher_int;
			p.pointsHardware = __platIW_pointsHardware_float;
			p.devKitPreis = __platIW_devKitPreis_int;
			p.marketing = __platIW_marketing_float;
			// For player platforms the saved maxSize is set before SetSprite runs and is later
			// replaced by GetMaxSize's result; other platforms keep the prefab's maxSize.
			if ( __platIW_player_bool == true ){
				p.maxSize = __platIW_maxSize_int;
			}
			p.SetSprite( );
			// The name is assigned after SetSprite.
			p.platformName = __platIW_platformName_string;
			if ( __platIW_player_bool == true ){
				p.maxSize = p.GetMaxSize( );
			}
		}
		return;
	}


	/// <summary>
	/// Loads characters stored with one tag per field, up to 500 of them, spawning each one and
	/// filling its characterScript.
	/// </summary>
	public virtual void LoadCharacters( ES2Reader  reader ,   string  filename  ){
		// The spawn point is looked up once and used only when the file name is "savegame99.txt".
		GameObject spawn = GameObject.Find( "SPAWNPOINT" );
		int idx = 0;
		// These three optional fields live outside the loop, so a missing tag leaves the value
		// read for the previous character, or 0 for the first.
		int __char_roomIDmanuell_int = default(int);
		int __char_group_int = default(int);
		int __char_krank_int = default(int);
		// Reading stops at the first index whose char_ID tag is absent, so characters must be
		// saved with consecutive indexes from 0.
		for ( idx = 0;(idx < 500);idx++ ){
			if ( (ES2.Exists(filename + "?tag=char_ID_" + idx) == false) ){
				return;
			}
			int __char_ID_int = reader.Read<int>("char_ID_" + idx);
			int __char_slot_int = reader.Read<int>("char_slot_" + idx);
			string __char_characterName_string = reader.Read<string>("char_characterName_" + idx);
			int __char_roomID_int = reader.Read<int>("char_roomID_" + idx);
			int __char_gehalt_int = reader.Read<int>("char_gehalt_" + idx);
			int __char_verlangt_int = reader.Read<int>("char_verlangt_" + idx);
			float __char_gamedesign_float = reader.Read<float>("char_gamedesign_" + idx);
			float __char_programmierung_float = reader.Read<float>("char_programmierung_" + idx);
			float __char_grafik_float = reader.Read<float>("char_grafik_" + idx);
			float __char_sound_float = reader.Read<float>("char_sound_" + idx);
			float __char_office_float = reader.Read<float>("char_office_" + idx);
			float __char_speed_float = reader.Read<float>("char_speed_" + idx);
			float __char_ausdauer_float = reader.Read<float>("char_ausdauer_" + idx);
			int __char_spezialgenre_int = reader.Read<int>("char_spezialgenre_" + idx);
			int __char_spezialfeature_int = reader.Read<int>("char_spezialfeature_" + idx);
			float __char_xp_gamedesign_float = reader.Read<float>("char_xp_gamedesign_" + idx);
			float __char_xp_programmierung_float = reader.Read<float>("char_xp_programmierung_" + idx);
			float __char_xp_grafik_float = reader.Read<float>("char_xp_grafik_" + idx);
			float __char_xp_sound_float = reader.Read<float>("char_xp_sound_" + idx);
			float __char_xp_speed_float = reader.Read<float>("char_xp_speed_" + idx);
			float __char_xp_ausdauer_float = reader.Read<float>("char_xp_ausdauer_" + idx);
			float __char_xp_office_float = reader.Read<float>("char_xp_office_" + idx);
			float __char_want_beduerfniss_float = reader.Read<float>("char_want_beduerfniss_" + idx);
			float __char_arbeitsfortschritt_float = reader.Read<float>("char_arbeitsfortschritt_" + idx);
			float __char_x_float = reader.Read<float>("char_x_" + idx);
			float __char_z_float = reader.Read<float>("char_z_" + idx);

			if ( ES2.Exists(filename + "?tag=char_roomIDmanuell_" + idx) ){
				__char_roomIDmanuell_int = reader.Read<int>("char_roomIDmanuell_" + idx);
			}
			if ( ES2.Exists(filename + "?tag=char_group_" + idx) ){
				__char_group_int = reader.Read<int>("char_group_" + idx);
			}
			if ( ES2.Exists(filename + "?tag=char_krank_" + idx) ){
				__char_krank_int = reader.Read<int>("char_krank_" + idx);
			}
			GameObject temp_ = null;
			//spawn character 

			if ( __char_ID_int !=  1){
			// For the file "savegame99.txt", characters appear at SPAWNPOINT; for any other file
			// they go back to their saved x/z position with y set to 0.
			if ( filename ==  "savegame99.txt" ){
				// Characters whose ID is not 1 use the prefab selected by their saved slot.
				temp_ = (GameObject)UnityEngine.Object.Instantiate( mS_.npS_.prefabs[__char_slot_int], spawn.transform.position, Quaternion.identity );
			}
			else{
				temp_ = (GameObject)UnityEngine.Object.Instantiate( mS_.npS_.prefabs[__char_slot_int], new Vector3( __char_x_float, 0f, __char_z_float), Quaternion.identity );
			}
			}
			else{
			//Spieler
			if ( filename ==  "savegame99.txt" ){
				// The character with ID 1 is built from the player prefab chosen by
				// mS_.playerCharacter, not from its saved slot.
				temp_ = (GameObject)UnityEngine.Object.Instantiate( mS_.prefabsPlayer[mS_.playerCharacter], spawn.transform.position, Quaternion.identity );
			}
			else{
				temp_ = (GameObject)UnityEngine.Object.Instantiate( mS_.prefabsPlayer[mS_.playerCharacter], new Vector3( __char_x_float, 0f, __char_z_float), Quaternion.identity );
			}
			}


			// The component lookup and cast assume every prefab used above carries a
			// characterScript.
			characterScript c = (characterScript)temp_.GetComponent(typeof(characterScript));
			//Werte setzen
			c.ID = __char_ID_int;
			c.slot = __char_slot_int;
			c.characterName = __char_characterName_string;
			c.roomID = __char_roomID_int;
			c.gehalt = __char_gehalt_int;
			c.verlangt = __char_verlangt_int;
			c.gamedesign = __char_gamedesign_float;
			c.programmierung = __char_programmierung_float;
			c.grafik = __char_grafik_float;
			c.sound = __char_sound_float;
			c.office = __char_office_float;
			c.speed = __char_speed_float;
			c.ausdauer = __char_ausdauer_float;
			c.spezialgenre = __char_spezialgenre_int;
			c.spezialfeature = __char_spezialfeature_int;
			c.xp_gamedesign = __char_xp_gamedesign_float;
			c.xp_programmierung = __char_xp_programmierung_float;
			c.xp_grafik = __char_xp_grafik_float;
			c.xp_sound = __char_xp_sound_float;
			c.xp_speed = __char_xp_speed_float;
			c.xp_ausdauer = __char_xp_ausdauer_float;
			c.xp_office = __char_xp_office_float;
			c.want_beduerfniss = __char_want_beduerfniss_float;
			c.arbeitsfortschritt = __char_arbeitsfortschritt_float;
			// roomIDmanuell is only written when positive; otherwise the prefab's value stays.
			if ( __char_roomIDmanuell_int >  0 ){
				c.roomIDmanuell = __char_roomIDmanuell_int;
			}
			c.group = __char_group_int;
			c.krank = __char_krank_int;
			// Freshly instantiated characters hold no scene references, so the shared manager
			// scripts, camera and EventSystem are handed over here from this script and mS_.
			c.mS_ = mS_;
			c.tS_ = tS_;
			c.npS_ = npS_;
			c.ifS_ = ifS_;
			c.camera_ = mS_.camera_;
			c.cameraObject_ = mS_.cameraObject_;
			c.EventSystem = mS_.EventSystem;
		}
		return;
	}


	/// <summary>
	/// Loads characters saved by SaveCharactersArray: one count tag, then for each character an int
	/// array, a float array and a string array, decoded by fixed positions.
	/// </summary>
	public virtual void LoadCharactersArray( ES2Reader  reader ,   string  filename  ){
		GameObject spawn = GameObject.Find( "SPAWNPOINT" );
		bool playerLoad = false;
		// The special file name switches every character to the spawn point instead of its saved
		// coordinates.
		if ( filename ==  "savegame99.txt" ){
			playerLoad = true;
		}
		int idx = 0;
		// Without the count tag the method returns and spawns nothing.
		if ( ES2.Exists((filename + "?tag=charArray_anzahl")) == false ){
			return;
		}
		int charArray_anzahl_int = reader.Read<int>( "charArray_anzahl");
		GameObject temp_ = null;
		//spawn characters
		for ( idx = 0;(idx < charArray_anzahl_int);idx++ ){
			// These preallocated arrays are replaced by the arrays ReadArray returns, so the
			// actual lengths come from the file.
			int[] charArray_dataI_int = new int[15];
			float[] charArray_dataF_float = new float[22];
			string[] charArray_dataS_string = new string[3];
			charArray_dataI_int = reader.ReadArray<int>( "char_dataI_" + idx);
			charArray_dataF_float = reader.ReadArray<float>( "char_dataF_" + idx);
			charArray_dataS_string = reader.ReadArray<string>( "char_dataS_" + idx);
			
			// ID and slot are read before spawning because they choose the prefab; x and z in
			// float slots 16 and 17 choose the position.
			int c_ID_int = charArray_dataI_int[0];
			int c_slot_int = charArray_dataI_int[1];
			float c_x_float = charArray_dataF_float[16];
			float c_z_float = charArray_dataF_float[17];
			// Same prefab choice as LoadCharacters: ID 1 gets the player prefab, every other ID
			// gets the NPC prefab at its slot.
			if ( c_ID_int !=  1){
			if ( playerLoad ==  true ){
				temp_ = (GameObject)UnityEngine.Object.Instantiate( mS_.npS_.prefabs[c_slot_int], spawn.transform.position, Quaternion.identity );
			}
			else{
				// Example: a character saved at x 12.5, z -3 is recreated at (12.5, 0, -3); the
				// saved height is not stored, so y is always 0.
				temp_ = (GameObject)UnityEngine.Object.Instantiate( mS_.npS_.prefabs[c_slot_int], new Vector3( c_x_float, 0f, c_z_float), Quaternion.identity );
			}
			}
			else{
			if ( playerLoad ==  true ){
				temp_ = (GameObject)UnityEngine.Object.Instantiate( mS_.prefabsPlayer[mS_.playerCharacter], spawn.transform.position, Quaternion.identity );
			}
			else{
				temp_ = (GameObject)UnityEngine.Object.Instantiate( mS_.prefabsPlayer[mS_.playerCharacter], new Vector3( c_x_float, 0f, c_z_float), Quaternion.identity );
			}
			}

			characterScript c = (characterScript)temp_.GetComponent(typeof(characterScript));

			// Int layout: 0 ID, 1 slot, 2 roomID, 3 gehalt, 4 verlangt, 5 spezialgenre, 6
			// spezialfeature, 7 roomIDmanuell, 8 group, 9 krank, 10 kiDisable flag.
			c.ID = charArray_dataI_int[0];
			c.slot = charArray_dataI_int[1];
			c.characterName = charArray_dataS_string[0];
			c.roomID = charArray_dataI_int[2];
			c.gehalt = charArray_dataI_int[3];
			c.verlangt = charArray_dataI_int[4];
			// Float layout: 0–6 skill values, 7–13 matching experience values, 14
			// want_beduerfniss, 15 arbeitsfortschritt, 16–17 position.
			c.gamedesign = charArray_dataF_float[0];
			c.programmierung = charArray_dataF_float[1];
			c.grafik = charArray_dataF_float[2];
			c.sound = charArray_dataF_float[3];
			c.office = charArray_dataF_float[4];
			c.speed = charArray_dataF_float[5];
			c.ausdauer = charArray_dataF_float[6];
			c.spezialgenre = charArray_dataI_int[5];
			c.spezialfeature = charArray_dataI_int[6];
			c.xp_gamedesign = charArray_dataF_float[7];
			c.xp_programmierung = charArray_dataF_float[8];
			c.xp_grafik = charArray_dataF_float[9];
			c.xp_sound = charArray_dataF_float[10];
			c.xp_speed = charArray_dataF_float[11];
			c.xp_ausdauer = charArray_dataF_float[12];
			c.xp_office = charArray_dataF_float[13];
			c.want_beduerfniss = charArray_dataF_float[14];
			c.arbeitsfortschritt = charArray_dataF_float[15];
			// As in the per-field loader, a roomIDmanuell of 0 or less leaves the prefab's value
			// unchanged.
			if ( charArray_dataI_int[7] >  0 ){
				c.roomIDmanuell = charArray_dataI_int[7];
			}
			c.group = charArray_dataI_int[8];
			c.krank = charArray_dataI_int[9];
			// The flag is stored as an int; only exactly 1 turns kiDisable on, and any other value
			// turns it off.
			if ( charArray_dataI_int[10] ==  1 ){
				c.kiDisable = true;
			}
			else{
				c.kiDisable = false;
			}
			//need
			c.mS_ = mS_;
			c.tS_ = tS_;
			c.npS_ = npS_;
			c.ifS_ = ifS_;
			c.camera_ = mS_.camera_;
			c.cameraObject_ = mS_.cameraObject_;
			c.EventSystem = mS_.EventSystem;
		}
		return;
	}


	/// <summary>
	/// Writes every object tagged "Character" in the packed array layout that LoadCharactersArray
	/// reads back.
	/// </summary>
	public virtual void SaveCharactersArray(ES2Writer writer){
		//lokale variablen
		int idx = 0;
		idx = 0;
		// The count is taken from this lookup, and the loop below writes exactly one set of arrays
		// per found object, so indexes 0 to count-1 all exist.
		GameObject[] chara = GameObject.FindGameObjectsWithTag("Character");
		//check characters
		//Anzahl Charaktere
				writer.Write<int>(chara.Length,"charArray_anzahl");
		//Charakterdaten
		//Schleife für alle Charaktere
		foreach (GameObject c in chara)	{
			// Each array is built fresh per character, so unused positions hold 0.
			characterScript cS = (characterScript)c.GetComponent(typeof(characterScript));
			// 15 int-Variablen
			int[] _charakterI_int = new int[15];
			//22 float-Variablen
			float[] _charakterF_float = new float[22];
			//3 String-Variablen
			string[] _charakterS_string = new string[3];
			//daten zuweisen
			_charakterI_int[0] = cS.ID;
			// Int positions 11–14 are never filled and are saved as 0.
			_charakterI_int[1] = cS.slot;
			_charakterI_int[2] = cS.roomID;
			_charakterI_int[3] = cS.gehalt;
			_charakterI_int[4] = cS.verlangt;
			_charakterI_int[5] = cS.spezialgenre;
			_charakterI_int[6] = cS.spezialfeature;
			_charakterI_int[7] = cS.roomIDmanuell;
			_charakterI_int[8] = cS.group;
			_charakterI_int[9] = cS.krank;
			// The bool is encoded as 1 or 0 because the whole record is an int array.
			if ( cS.kiDisable ==  true ){
				_charakterI_int[10] = 1;
			}
			else{
				_charakterI_int[10] = 0;
			}

			_charakterF_float[0] = cS.gamedesign;
			_charakterF_float[1] = cS.programmierung;
			_charakterF_float[2] = cS.grafik;
			_charakterF_float[3] = cS.sound;
			_charakterF_float[4] = cS.office;
			_charakterF_float[5] = cS.speed;
			_charakterF_float[6] = cS.ausdauer;
			_charakterF_float[7] = cS.xp_gamedesign;
			_charakterF_float[8] = cS.xp_programmierung;
			_charakterF_float[9] = cS.xp_grafik;
			_charakterF_float[10] = cS.xp_sound;
			_charakterF_float[11] = cS.xp_speed;
			_charakterF_float[12] = cS.xp_ausdauer;
			_charakterF_float[13] = cS.xp_office;
			_charakterF_float[14] = cS.want_beduerfniss;
			_charakterF_float[15] = cS.arbeitsfortschritt;
			// Only x and z of the position are kept; float positions 18–21 stay 0.
			_charakterF_float[16] = c.transform.position.x;
			_charakterF_float[17] = c.transform.position.z;

			  // Only the name is used; the other two string positions are filled with
			  // string.Empty.
			  _charakterS_string[0] = cS.characterName;
			  _charakterS_string[1] = string.Empty;
			  _charakterS_string[2] = string.Empty;

			//Werte speichern
			writer.Write<int>(_charakterI_int,"char_dataI_" + idx);
			// All three arrays share the same index suffix, which is what links them to one
			// character on load.
			writer.Write<float>(_charakterF_float,"char_dataF_" + idx);
			writer.Write<string>(_charakterS_string,"char_dataS_" + idx);

			//index hoch
			idx = idx + 1;
		}
		return;
	}


	/// <summary>
	/// Writes each object tagged "Publisher" as a five-int array under pub_dataI_ with a running
	/// index, preceded by the count under pubArray_anzahl.
	/// </summary>
	public virtual void SavePublisherArray(ES2Writer writer){
		//lokale variablen
		int idx = 0;
		idx = 0;
		GameObject[] publishers = GameObject.FindGameObjectsWithTag("Publisher");
		//save publisher
		//Anzahl Publisher
		writer.Write<int>(publishers.Length,"pubArray_anzahl");
		//Schleife für alle Publisher
		foreach (GameObject p in publishers){
			// Only positions 0–2 are filled, ID, beziehung and genre; positions 3 and 4 are saved
			// as 0.
			publisherScript pS = (publisherScript)p.GetComponent(typeof(publisherScript));
			// 5 int-Variablen
			int[] _pubI_int = new int[5];
			//daten zuweisen
			_pubI_int[0] = pS.ID;
			_pubI_int[1] = pS.beziehung;
			_pubI_int[2] = pS.genre;
			//Werte speichern
			writer.Write<int>(_pubI_int, "pub_dataI_" + idx);

			//index hoch
			idx = idx + 1;
		}
		return;
	}


	/// <summary>
	/// Applies saved relation and genre values to publishers that already exist in the scene,
	/// matching them by ID.
	/// </summary>
	public virtual void LoadPublisherArray( ES2Reader  reader ,   string  filename  ){
		//lokale variablen
		int idx = 0;
		//load publisher
		if ( ES2.Exists((filename + "?tag=pubArray_anzahl")) == false ){
			// Without the count tag nothing is changed.
			return;
		}

		// The scene's publishers are collected once and searched again for every saved record.
		var temp_i_ = GameObject.FindGameObjectsWithTag("Publisher");
		var pubP = temp_i_;
		int pubArray_anzahl_int = reader.Read<int>( "pubArray_anzahl");
		for ( idx = 0;(idx < pubArray_anzahl_int);idx++ ){
			int[] pub_dataI_int = new int[5];
			// Positions follow SavePublisherArray: 0 ID, 1 beziehung, 2 genre.
			pub_dataI_int = reader.ReadArray<int>( "pub_dataI_" + idx);
			foreach (GameObject p in pubP){
				publisherScript pS = (publisherScript)p.GetComponent(typeof(publisherScript));
				// A saved ID with no matching publisher in the scene is skipped, and the search
				// stops at the first match, so only one publisher per ID is updated.
				if ( pS.ID ==  pub_dataI_int[0] ){
					pS.beziehung = pub_dataI_int[1];
					pS.genre = pub_dataI_int[2];
					break;
				}
			}
		}
		return;
	}


	/// <summary>
	/// Reads publishers stored with one tag per field, up to 50, and applies them to scene
	/// publishers matched by ID.
	/// </summary>
	public virtual void LoadPublisher( ES2Reader  reader ,   string  filename  ){
		//lokale variablen
		int idx = 0;
		var temp_i_ = GameObject.FindGameObjectsWithTag("Publisher");
		var pubP = temp_i_;
		// genre is optional; declared outside the loop, a missing tag leaves the previous record's
		// genre, or 0 for the first record.
		int __pub_genre_int = default(int);
		for ( idx = 0;(idx < 50);idx++ ){
			// Reading ends at the first index without a pub_ID tag, so records must be consecutive
			// from 0.
			if ( (ES2.Exists(filename + "?tag=pub_ID_" + idx) == false) ){
				return;
			}
			int __pub_ID_int = reader.Read<int>("pub_ID_" + idx);
			int __pub_beziehung_int = reader.Read<int>("pub_beziehung_" + idx);

			if ( ES2.Exists(filename + "?tag=pub_genre_" + idx) ){
				__pub_genre_int = reader.Read<int>("pub_genre_" + idx);
			}
			//prüfen ob publisher in level vorhanden
			foreach (GameObject p in pubP){
				publisherScript pS = (publisherScript)p.GetComponent(typeof(publisherScript));
				if ( pS.ID ==  __pub_ID_int ){
						pS.beziehung = __pub_beziehung_int;
						pS.genre = __pub_genre_int;
					break;
				}
			}
		}
		return;
	}
}
