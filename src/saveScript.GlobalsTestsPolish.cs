/*
 * Moves save-game state between an ES2 save file and the live game. LoadGlobals copies scalar
 * settings, unlock flags, research arrays and finance counters into mS_, and also sets trainS_ and
 * mS_.tS_. Each Save method collects every scene object with one Unity tag and writes its
 * component's fields under numbered tags. The matching Load method walks those numbers from 0
 * until one is missing and rebuilds an object from a prefab for each entry. A Save and its Load
 * must use the same tag prefix and index scheme, or the saved entries are never found.
 */
using UnityEngine;
using System.Collections;

public partial class saveScript : MonoBehaviour
{
	/// <summary>
	/// Reads every global value from reader into mS_. filename is used only to build the "?tag="
	/// paths that ES2.Exists checks, so it must be the file the reader is reading. Tags read
	/// without a check must be present in the file. Tags read behind an Exists check are optional:
	/// if one is missing, its field keeps whatever value mS_ already held.
	/// </summary>
	public void LoadGlobals( ES2Reader reader,  string filename)
	{
		// One loop index, reused by all three array-resizing blocks below.
		var f = 0;
		mS_.newGame = reader.Read<bool>("newGame");
		mS_.gameNummer = reader.Read<int>("gameNummer");
		mS_.engineNummer = reader.Read<int>("engineNummer");
		mS_.jahr = reader.Read<int>("jahr");
		mS_.monat = reader.Read<int>("monat");
		mS_.woche = reader.Read<int>("woche");
		mS_.dateTimer = reader.Read<float>("dateTimer");
		mS_.playerName = reader.Read<string>("playerName");
		mS_.companyName = reader.Read<string>("companyName");
		mS_.money = reader.Read<long>("money");
		mS_.fans = reader.Read<int>("fans");
		mS_.firmenLogo = reader.Read<int>("firmenLogo");
		mS_.trendThema = reader.Read<int>("trendThema");
		mS_.trendGenre = reader.Read<int>("trendGenre");
		mS_.roomQualitaet = reader.Read<int>("roomQualitaet");
		mS_.firmenStandort = reader.Read<int>("firmenStandort");
		mS_.schwierigkeit = reader.Read<int>("schwierigkeit");
		mS_.forschungsRoomID = reader.Read<int>("forschungsRoomID");
		mS_.rekord_pointsGameplay = reader.Read<int>("rekord_pointsGameplay");
		mS_.rekord_pointsGrafik = reader.Read<int>("rekord_pointsGrafik");
		mS_.rekord_pointsTechnik = reader.Read<int>("rekord_pointsTechnik");
		mS_.rekord_pointsSound = reader.Read<int>("rekord_pointsSound");
		mS_.freischaltungRoomForschung = reader.Read<bool>("freischaltungRoomForschung");
		mS_.freischaltungEngine = reader.Read<bool>("freischaltungEngine");
		mS_.freischaltungNachfolger = reader.Read<bool>("freischaltungNachfolger");
		mS_.freischaltungDevKits = reader.Read<bool>("freischaltungDevKits");
		mS_.freischaltungKopierschutz = reader.Read<bool>("freischaltungKopierschutz");
		mS_.freischaltungUntergenre = reader.Read<bool>("freischaltungUntergenre");
		mS_.freischaltungLizenz = reader.Read<bool>("freischaltungLizenz");
		mS_.freischaltungPlatform2 = reader.Read<bool>("freischaltungPlatform2");
		mS_.freischaltungPlatform3 = reader.Read<bool>("freischaltungPlatform3");
		mS_.freischaltungPlatform4 = reader.Read<bool>("freischaltungPlatform4");
		mS_.freischaltungRoomProduktion = reader.Read<bool>("freischaltungRoomProduktion");
		mS_.freischaltungRoomMarketing = reader.Read<bool>("freischaltungRoomMarketing");
		mS_.freischaltungRoomSupport = reader.Read<bool>("freischaltungRoomSupport");
		mS_.freischaltungRoomAufenthaltsraum = reader.Read<bool>("freischaltungRoomAufenthaltsraum");
		mS_.freischaltungRoomMotionCapturing = reader.Read<bool>("freischaltungRoomMotionCapturing");
		mS_.freischaltungRoomServerRaum = reader.Read<bool>("freischaltungRoomServerRaum");
		mS_.freischaltungRoomAlphaTesting = reader.Read<bool>("freischaltungRoomAlphaTesting");
		mS_.freischaltungRoomSound = reader.Read<bool>("freischaltungRoomSound");
		mS_.freischaltungRoomGrafik = reader.Read<bool>("freischaltungRoomGrafik");
		mS_.freischaltungRoomTraining = reader.Read<bool>("freischaltungRoomTraining");
		mS_.freischaltungRoomConsole = reader.Read<bool>("freischaltungRoomConsole");
		mS_.mitarbeiterBeschwerde = reader.Read<float>("mitarbeiterBeschwerde");
		mS_.mitarbeiterBeschwerdeID = reader.Read<int>("mitarbeiterBeschwerdeID");
		mS_.weeksTrend = reader.Read<int>("weeksTrend");
		mS_.playerCharacter = reader.Read<int>("playerCharacter");
		mS_.kredit = reader.Read<int>("kredit");
		mS_.platformZufall = reader.Read<bool>("platformZufall");
		mS_.minStarsTochterfirma = reader.Read<int>("minStarsTochterfirma");
		// lastGenres is read without a check, while lastThema right after it is optional.
		mS_.lastGenres = reader.ReadArray<int>("lastGenres");
		// Each optional tag has its own Exists check, so a file lacking some of these tags still
		// loads. The fields for the absent tags simply keep their current values.
		if( ES2.Exists(filename + "?tag=lastThema"))
		{
			mS_.lastThema = reader.ReadArray<int>("lastThema");
		}
		if( ES2.Exists(filename + "?tag=keinZufall"))
		{
			mS_.keinZufall = reader.Read<bool>("keinZufall");
		}
		if( ES2.Exists(filename + "?tag=spielgeschwindigkeit"))
		{
			mS_.spielgeschwindigkeit = reader.Read<float>("spielgeschwindigkeit");
		}
		if( ES2.Exists(filename + "?tag=trendThemaAnti"))
		{
			mS_.trendThemaAnti = reader.Read<int>("trendThemaAnti");
		}
		if( ES2.Exists(filename + "?tag=trendGenreAnti"))
		{
			mS_.trendGenreAnti = reader.Read<int>("trendGenreAnti");
		}
		if( ES2.Exists(filename + "?tag=randomGenreKombi"))
		{
			mS_.randomGenreKombi = reader.Read<bool>("randomGenreKombi");
		}
		if( ES2.Exists(filename + "?tag=randomKonzeptSettings"))
		{
			mS_.randomKonzeptSettings = reader.Read<bool>("randomKonzeptSettings");
		}
		if( ES2.Exists(filename + "?tag=randomGenreKombiList"))
		{
			mS_.randomGenreKombiList = reader.ReadArray<Vector3>("randomGenreKombiList");
		}
		if( ES2.Exists(filename + "?tag=randomKonzeptSettings_Gameplay"))
		{
			mS_.randomKonzeptSettings_Gameplay = reader.ReadArray<int>("randomKonzeptSettings_Gameplay");
		}
		if( ES2.Exists(filename + "?tag=randomKonzeptSettings_Story"))
		{
			mS_.randomKonzeptSettings_Story = reader.ReadArray<int>("randomKonzeptSettings_Story");
		}
		if( ES2.Exists(filename + "?tag=randomKonzeptSettings_Athmo"))
		{
			mS_.randomKonzeptSettings_Athmo = reader.ReadArray<int>("randomKonzeptSettings_Athmo");
		}
		if( ES2.Exists(filename + "?tag=randomKonzeptSettings_Spieltiefe"))
		{
			mS_.randomKonzeptSettings_Spieltiefe = reader.ReadArray<int>("randomKonzeptSettings_Spieltiefe");
		}
		if( ES2.Exists(filename + "?tag=randomKonzeptSettings_Core"))
		{
			mS_.randomKonzeptSettings_Core = reader.ReadArray<int>("randomKonzeptSettings_Core");
		}
		if( ES2.Exists(filename + "?tag=auftragsFame"))
		{
			mS_.auftragsFame = reader.Read<float>("auftragsFame");
		}
		if( ES2.Exists(filename + "?tag=gameCrash"))
		{
			mS_.gameCrash = reader.Read<int>("gameCrash");
		}
		if( ES2.Exists(filename + "?tag=gameBoom"))
		{
			mS_.gameBoom = reader.Read<int>("gameBoom");
		}
		if( ES2.Exists(filename + "?tag=strom"))
		{
			mS_.strom = reader.Read<int>("strom");
		}
		if( ES2.Exists(filename + "?tag=auftragsflaute"))
		{
			mS_.auftragsflaute = reader.Read<int>("auftragsflaute");
		}
		if( ES2.Exists(filename + "?tag=konsoleProdCosts"))
		{
			mS_.konsoleProdCosts = reader.Read<int>("konsoleProdCosts");
		}
		if( ES2.Exists(filename + "?tag=mitarbeitermangel"))
		{
			mS_.mitarbeitermangel = reader.Read<int>("mitarbeitermangel");
		}
		if( ES2.Exists(filename + "?tag=legenden"))
		{
			mS_.legenden = reader.Read<int>("legenden");
		}
		if( ES2.Exists(filename + "?tag=bankenkrise"))
		{
			mS_.bankenkrise = reader.Read<int>("bankenkrise");
		}
		// The licence and copy-protection arrays are taken at whatever length the file stored.
		// Unlike the feature, console and theme arrays below, they are not matched to a count.
		mS_.lizenz = reader.ReadArray<int>("lizenz");
		mS_.lizenz_angebot = reader.ReadArray<int>("lizenz_angebot");
		mS_.lizenz_beliebtheit = reader.ReadArray<int>("lizenz_beliebtheit");
		mS_.lizenz_spielanzahl = reader.ReadArray<int>("lizenz_spielanzahl");
		mS_.lizenz_preis = reader.ReadArray<int>("lizenz_preis");
		mS_.kopierschutz_exist = reader.ReadArray<int>("kopierschutz_exist");
		mS_.kopierschutz_leistung = reader.ReadArray<int>("kopierschutz_leistung");
		mS_.kopierschutz = reader.ReadArray<int>("kopierschutz");
		mS_.forschung_Sonstiges = reader.ReadArray<int>("forschung_Sonstiges");
		mS_.forschung_Features = reader.ReadArray<int>("forschung_Features");
		// After this read, the feature arrays are matched to mS_.anzFeatures, the number of
		// features the running game expects.
		mS_.forschung_FeaturesExist = reader.ReadArray<bool>("forschung_FeaturesExist");
		// The arrays are rebuilt only if either one's stored length differs from anzFeatures. If
		// both already match, the arrays from the file are used as they are.
		if( ((mS_.forschung_Features.Length != mS_.anzFeatures) || (mS_.forschung_FeaturesExist.Length != mS_.anzFeatures)))
		{
			// Both buffers take their size from forschung_Features, and the existence flags are
			// copied index for index beside it.
			int[] pufferInt = new int[ mS_.forschung_Features.Length];
			bool[] pufferBool = new bool[ mS_.forschung_Features.Length];
			for( f = 0; (f < pufferInt.Length); f++)
			{
				pufferInt[f] = mS_.forschung_Features[f];
				pufferBool[f] = mS_.forschung_FeaturesExist[f];
			}
			// The new arrays have exactly anzFeatures slots. Stored values go into the front
			// slots, and any extra slots keep the defaults 0 and false. For example, 40 stored
			// entries with anzFeatures at 45 leave indices 40 to 44 as 0 and false.
			mS_.forschung_Features = new int[ mS_.anzFeatures];
			mS_.forschung_FeaturesExist = new bool[ mS_.anzFeatures];
			for(f = 0; (f < pufferInt.Length); f++)
			{
				mS_.forschung_Features[f] = pufferInt[f];
				mS_.forschung_FeaturesExist[f] = pufferBool[f];
			}
		}
		// Console research follows the same pattern, sized to mS_.anzKonsolenforschung.
		mS_.forschung_Konsolen = reader.ReadArray<int>("forschung_Konsolen");
		mS_.forschung_KonsolenExist = reader.ReadArray<bool>("forschung_KonsolenExist");
		if( ((mS_.forschung_Konsolen.Length != mS_.anzKonsolenforschung) || (mS_.forschung_KonsolenExist.Length != mS_.anzKonsolenforschung)))
		{
			int[] pufferInt = new int[ mS_.forschung_Konsolen.Length];
			bool[] pufferBool = new bool[ mS_.forschung_Konsolen.Length];
			for( f = 0; (f < pufferInt.Length); f++)
			{
				pufferInt[f] = mS_.forschung_Konsolen[f];
				pufferBool[f] = mS_.forschung_KonsolenExist[f];
			}
			// The rebuilt console arrays hold anzKonsolenforschung slots. Slots past the stored
			// length stay 0 and false.
			mS_.forschung_Konsolen = new int[ mS_.anzKonsolenforschung];
			mS_.forschung_KonsolenExist = new bool[ mS_.anzKonsolenforschung];
			for(f = 0; (f < pufferInt.Length); f++)
			{
				mS_.forschung_Konsolen[f] = pufferInt[f];
				mS_.forschung_KonsolenExist[f] = pufferBool[f];
			}
		}
		// The genre arrays are used at their stored length, with no resize step.
		mS_.stars_Genre = reader.ReadArray<int>("stars_Genre");
		mS_.forschung_Genre = reader.ReadArray<int>("forschung_Genre");
		mS_.forschung_GenreExist = reader.ReadArray<bool>("forschung_GenreExist");
		mS_.stars_Themen = reader.ReadArray<int>("stars_Themen");
		mS_.forschung_themen = reader.ReadArray<int>("forschung_themen");
		// Theme research and theme stars are resized together to mS_.anzThemen when either stored
		// length differs from it.
		if( ((mS_.stars_Themen.Length != mS_.anzThemen) || (mS_.forschung_themen.Length != mS_.anzThemen)))
		{
			// Both theme buffers are sized from forschung_themen, and stars_Themen is copied at
			// the same indices.
			int[] pufferIntt = new int[ mS_.forschung_themen.Length];
			int[] pufferInts = new int[ mS_.forschung_themen.Length];
			for( f = 0; (f < pufferIntt.Length); f++)
			{
				pufferIntt[f] = mS_.forschung_themen[f];
				pufferInts[f] = mS_.stars_Themen[f];
			}
			mS_.forschung_themen = new int[ mS_.anzThemen];
			mS_.stars_Themen = new int[ mS_.anzThemen];
			for(f = 0; (f < pufferIntt.Length); f++)
			{
				mS_.forschung_themen[f] = pufferIntt[f];
				mS_.stars_Themen[f] = pufferInts[f];
			}
		}
		// The tag name differs from the field it fills: the trainingseinheiten array becomes
		// trainS_.training_projahr.
		trainS_.training_projahr = reader.ReadArray<int>("trainingseinheiten");
		// This writes into the tS_ object that mS_ refers to, not into a field of mS_ itself.
		mS_.tS_.gamesNr = reader.ReadArray<int>("gamesNr");
		// The jb and mb groups read the same categories under two prefixes. In each group, only
		// the Konsolen entries are optional.
		mS_.jbUmsatzVerkauf = reader.Read<long>("jbUmsatzVerkauf");
		mS_.jbUmsatzAbos = reader.Read<long>("jbUmsatzAbos");
		mS_.jbUmsatzEngines = reader.Read<long>("jbUmsatzEngines");
		mS_.jbUmsatzAuftrag = reader.Read<long>("jbUmsatzAuftrag");
		mS_.jbUmsatzTochterfirmen = reader.Read<long>("jbUmsatzTochterfirmen");
		mS_.jbUmsatzSonstiges = reader.Read<long>("jbUmsatzSonstiges");
		mS_.jbAusgabenPersonal = reader.Read<long>("jbAusgabenPersonal");
		mS_.jbAusgabenBuero = reader.Read<long>("jbAusgabenBuero");
		mS_.jbAusgabenEntwicklung = reader.Read<long>("jbAusgabenEntwicklung");
		mS_.jbAusgabenServer = reader.Read<long>("jbAusgabenServer");
		mS_.jbAusgabenProduktion = reader.Read<long>("jbAusgabenProduktion");
		mS_.jbAusgabenForschung = reader.Read<long>("jbAusgabenForschung");
		mS_.jbAusgabenMarketing = reader.Read<long>("jbAusgabenMarketing");
		mS_.jbAusgabenTraining = reader.Read<long>("jbAusgabenTraining");
		mS_.jbAusgabenSupport = reader.Read<long>("jbAusgabenSupport");
		mS_.jbAusgabenSonstiges = reader.Read<long>("jbAusgabenSonstiges");
		if( ES2.Exists(filename + "?tag=jbAusgabenKonsolen"))
		{
			mS_.jbAusgabenKonsolen = reader.Read<long>("jbAusgabenKonsolen");
		}
		if( ES2.Exists(filename + "?tag=jbUmsatzKonsolen"))
		{
			mS_.jbUmsatzKonsolen = reader.Read<long>("jbUmsatzKonsolen");
		}
		mS_.mbUmsatzVerkauf = reader.Read<long>("mbUmsatzVerkauf");
		mS_.mbUmsatzAbos = reader.Read<long>("mbUmsatzAbos");
		mS_.mbUmsatzEngines = reader.Read<long>("mbUmsatzEngines");
		mS_.mbUmsatzAuftrag = reader.Read<long>("mbUmsatzAuftrag");
		mS_.mbUmsatzTochterfirmen = reader.Read<long>("mbUmsatzTochterfirmen");
		mS_.mbUmsatzSonstiges = reader.Read<long>("mbUmsatzSonstiges");
		mS_.mbAusgabenPersonal = reader.Read<long>("mbAusgabenPersonal");
		mS_.mbAusgabenBuero = reader.Read<long>("mbAusgabenBuero");
		mS_.mbAusgabenEntwicklung = reader.Read<long>("mbAusgabenEntwicklung");
		mS_.mbAusgabenServer = reader.Read<long>("mbAusgabenServer");
		mS_.mbAusgabenProduktion = reader.Read<long>("mbAusgabenProduktion");
		mS_.mbAusgabenForschung = reader.Read<long>("mbAusgabenForschung");
		mS_.mbAusgabenMarketing = reader.Read<long>("mbAusgabenMarketing");
		mS_.mbAusgabenTraining = reader.Read<long>("mbAusgabenTraining");
		mS_.mbAusgabenSupport = reader.Read<long>("mbAusgabenSupport");
		mS_.mbAusgabenSonstiges = reader.Read<long>("mbAusgabenSonstiges");
		if( ES2.Exists(filename + "?tag=mbAusgabenKonsolen"))
		{
			mS_.mbAusgabenKonsolen = reader.Read<long>("mbAusgabenKonsolen");
		}
		if( ES2.Exists(filename + "?tag=mbUmsatzKonsolen"))
		{
			mS_.mbUmsatzKonsolen = reader.Read<long>("mbUmsatzKonsolen");
		}
		// myPlatform and myPlatformInWork are required, while the handheld pair below is optional.
		mS_.myPlatform = reader.Read<int>("myPlatform");
		mS_.myPlatformInWork = reader.Read<int>("myPlatformInWork");
		if( ES2.Exists(filename + "?tag=myHandheld"))
		{
			mS_.myHandheld = reader.Read<int>("myHandheld");
		}
		if( ES2.Exists(filename + "?tag=myHandheldInWork"))
		{
			mS_.myHandheldInWork = reader.Read<int>("myHandheldInWork");
		}
		// The history, balance and fan lists are stored as plain arrays. They are wrapped in
		// UnityScript.Lang.Array because the mS_ fields have that type.
		string[] sa = reader.ReadArray<string>("historyArray");
		// The string array is cast to IEnumerable so the Array constructor receives the whole
		// sequence.
		mS_.historyArray = new UnityScript.Lang.Array((IEnumerable)sa);
		sa = reader.ReadArray<string>("bilanzArray");
		mS_.bilanzArray = new UnityScript.Lang.Array((IEnumerable)sa);
		int[] ia = reader.ReadArray<int>("fanEntwicklung");
		mS_.fanEntwicklung = new UnityScript.Lang.Array((IEnumerable)ia);
	}

	/// <summary>
	/// Writes one numbered entry for each object tagged AlphaTest. The numbers run from 0 with no
	/// gaps, which lets LoadAlphatest stop at the first missing index.
	/// </summary>
	public void SaveAlphatest( ES2Writer writer)
	{
		var a = 0;
		// FindGameObjectsWithTag returns only active objects in the scene. Its order sets which
		// index each object is given.
		GameObject[] pruefalphatest = GameObject.FindGameObjectsWithTag("AlphaTest");
		a = 0;
		aktiveAlphaTestScript s;
		foreach( var e in pruefalphatest)
		{
			s = (aktiveAlphaTestScript)e.GetComponent(typeof(aktiveAlphaTestScript));
			// Each entry's three fields share one suffix. For example, the third object found is
			// stored as alpha_ID_2, alpha_roomID_2 and alpha_gameID_2.
			writer.Write<int>(s.ID, "alpha_ID_" + a);
			writer.Write<int>(s.roomID, "alpha_roomID_" + a);
			writer.Write<int>(s.gameID, "alpha_gameID_" + a);
			a++;
		}
	}

	/// <summary>
	/// Rebuilds alpha-test objects from the entries written by SaveAlphatest. It stops at the first
	/// index whose alpha_ID_ tag is absent, so a file with no entries creates nothing.
	/// </summary>
	public void LoadAlphatest( ES2Reader reader,  string filename)
	{
		var a = 0;
		// At most 100 entries, indices 0 to 99, are restored. The loop ends at the first gap or at
		// the cap, whichever comes first.
		for( a = 0; (a < 100); a++)
		{
			// Only the ID tag is checked. The roomID and gameID tags for the same index are read
			// as if present.
			if( !ES2.Exists(filename + "?tag=alpha_ID_" + a))
			{
				return;
			}
			var ID = reader.Read<int>("alpha_ID_" + a);
			var roomID = reader.Read<int>("alpha_roomID_" + a);
			var gameID = reader.Read<int>("alpha_gameID_" + a);
			// Each entry gets a new instance of mS_.prefabs[12] at the world origin, and the
			// loaded IDs are copied onto its component.
			GameObject neuerRaum = (GameObject)Instantiate(mS_.prefabs[12], new Vector3(0,0,0), Quaternion.identity);
			aktiveAlphaTestScript neuesScript = (aktiveAlphaTestScript)neuerRaum.GetComponent(typeof(aktiveAlphaTestScript));
			neuesScript.ID = ID;
			neuesScript.roomID = roomID;
			neuesScript.gameID = gameID;
		}
	}

	/// <summary>
	/// Saves gameplay tasks the same way as alpha tests. Each also stores typ, punkteMax, punkte
	/// and check under gameplay_ prefixes.
	/// </summary>
	public void SaveGameplay( ES2Writer writer)
	{
		var a = 0;
		GameObject[] pruefAlpha = GameObject.FindGameObjectsWithTag("Gameplay");
		a = 0;
		aktiveGameplayScript s;
		foreach( var e in pruefAlpha)
		{
			s = (aktiveGameplayScript)e.GetComponent(typeof(aktiveGameplayScript));
			// The index a is shared by all seven tags of one object, so LoadGameplay can find the
			// fields that belong together.
			writer.Write<int>(s.ID, "gameplay_ID_" + a);
			writer.Write<int>(s.roomID, "gameplay_roomID_" + a);
			writer.Write<int>(s.gameID, "gameplay_gameID_" + a);
			writer.Write<int>(s.typ, "gameplay_typ_" + a);
			writer.Write<int>(s.punkteMax, "gameplay_punkteMax_" + a);
			writer.Write<int>(s.punkte, "gameplay_punkte_" + a);
			writer.Write<bool>(s.check, "gameplay_check_" + a);
			a++;
		}
	}

	/// <summary>
	/// Same scheme as SaveGameplay, for objects tagged Sound, with sound_ prefixes.
	/// </summary>
	public void SaveSound( ES2Writer writer)
	{
		var a = 0;
		GameObject[] pruefAlpha = GameObject.FindGameObjectsWithTag("Sound");
		a = 0;
		aktiveSoundScript s;
		foreach( var e in pruefAlpha)
		{
			s = (aktiveSoundScript)e.GetComponent(typeof(aktiveSoundScript));
			writer.Write<int>(s.ID, "sound_ID_" + a);
			writer.Write<int>(s.roomID, "sound_roomID_" + a);
			writer.Write<int>(s.gameID, "sound_gameID_" + a);
			writer.Write<int>(s.typ, "sound_typ_" + a);
			writer.Write<int>(s.punkteMax, "sound_punkteMax_" + a);
			writer.Write<int>(s.punkte, "sound_punkte_" + a);
			writer.Write<bool>(s.check, "sound_check_" + a);
			a++;
		}
	}

	/// <summary>
	/// Same scheme, for objects tagged Grafik, with grafik_ prefixes.
	/// </summary>
	public void SaveGrafik( ES2Writer writer)
	{
		var a = 0;
		GameObject[] pruefAlpha = GameObject.FindGameObjectsWithTag("Grafik");
		a = 0;
		aktiveGrafikScript s;
		foreach( var e in pruefAlpha)
		{
			s = (aktiveGrafikScript)e.GetComponent(typeof(aktiveGrafikScript));
			writer.Write<int>(s.ID, "grafik_ID_" + a);
			writer.Write<int>(s.roomID, "grafik_roomID_" + a);
			writer.Write<int>(s.gameID, "grafik_gameID_" + a);
			writer.Write<int>(s.typ, "grafik_typ_" + a);
			writer.Write<int>(s.punkteMax, "grafik_punkteMax_" + a);
			writer.Write<int>(s.punkte, "grafik_punkte_" + a);
			writer.Write<bool>(s.check, "grafik_check_" + a);
			a++;
		}
	}

	/// <summary>
	/// Same scheme, for objects tagged MotionCapture. The prefix is shortened to motion_.
	/// </summary>
	public void SaveMotionCapture( ES2Writer writer)
	{
		var a = 0;
		GameObject[] pruefAlpha = GameObject.FindGameObjectsWithTag("MotionCapture");
		a = 0;
		aktiveMotionCapture s;
		foreach( var e in pruefAlpha)
		{
			s = (aktiveMotionCapture)e.GetComponent(typeof(aktiveMotionCapture));
			writer.Write<int>(s.ID, "motion_ID_" + a);
			writer.Write<int>(s.roomID, "motion_roomID_" + a);
			writer.Write<int>(s.gameID, "motion_gameID_" + a);
			writer.Write<int>(s.typ, "motion_typ_" + a);
			writer.Write<int>(s.punkteMax, "motion_punkteMax_" + a);
			writer.Write<int>(s.punkte, "motion_punkte_" + a);
			writer.Write<bool>(s.check, "motion_check_" + a);
			a++;
		}
	}

	/// <summary>
	/// Restores gameplay tasks written by SaveGameplay. It reads up to 100 numbered entries and
	/// stops at the first missing gameplay_ID_ tag.
	/// </summary>
	public void LoadGameplay( ES2Reader reader,  string filename)
	{
		var a = 0;
		for( a = 0; (a < 100); a++)
		{
			if( !ES2.Exists(filename + "?tag=gameplay_ID_" + a))
			{
				return;
			}
			var ID = reader.Read<int>("gameplay_ID_" + a);
			var roomID = reader.Read<int>("gameplay_roomID_" + a);
			var gameID = reader.Read<int>("gameplay_gameID_" + a);
			var typ = reader.Read<int>("gameplay_typ_" + a);
			var punkteMax = reader.Read<int>("gameplay_punkteMax_" + a);
			var punkte = reader.Read<int>("gameplay_punkte_" + a);
			// Gameplay entries are built from mS_.prefabs[14]. The six integer fields are read
			// before the object is created and copied on afterwards.
			GameObject neuerRaum = (GameObject)Instantiate(mS_.prefabs[14], new Vector3(0,0,0), Quaternion.identity);
			aktiveGameplayScript neuesScript = (aktiveGameplayScript)neuerRaum.GetComponent(typeof(aktiveGameplayScript));
			neuesScript.ID = ID;
			neuesScript.roomID = roomID;
			neuesScript.gameID = gameID;
			neuesScript.typ = typ;
			neuesScript.punkteMax = punkteMax;
			neuesScript.punkte = punkte;
			neuesScript.check = reader.ReadArray<bool>("gameplay_check_" + a);
		}
	}

	/// <summary>
	/// Restores sound tasks written by SaveSound, using the same stop-at-first-gap loop capped at
	/// 100 entries.
	/// </summary>
	public void LoadSound( ES2Reader reader,  string filename)
	{
		var a = 0;
		for( a = 0; (a < 100); a++)
		{
			if( !ES2.Exists(filename + "?tag=sound_ID_" + a))
			{
				return;
			}
			var ID = reader.Read<int>("sound_ID_" + a);
			var roomID = reader.Read<int>("sound_roomID_" + a);
			var gameID = reader.Read<int>("sound_gameID_" + a);
			var typ = reader.Read<int>("sound_typ_" + a);
			var punkteMax = reader.Read<int>("sound_punkteMax_" + a);
			var punkte = reader.Read<int>("sound_punkte_" + a);
			// Sound entries are built from mS_.prefabs[17] at the origin.
			GameObject neuerRaum = (GameObject)Instantiate(mS_.prefabs[17], new Vector3(0,0,0), Quaternion.identity);
			aktiveSoundScript neuesScript = (aktiveSoundScript)neuerRaum.GetComponent(typeof(aktiveSoundScript));
			neuesScript.ID = ID;
			neuesScript.roomID = roomID;
			neuesScript.gameID = gameID;
			neuesScript.typ = typ;
			neuesScript.punkteMax = punkteMax;
			neuesScript.punkte = punkte;
			neuesScript.check = reader.ReadArray<bool>("sound_check_" + a);
		}
	}
}
