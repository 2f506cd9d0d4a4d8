/*
 * Writes the game's global state through an ES2Writer, one value per call, each stored under a
 * string tag. It first calls LoadScripts, then records a version value, a formatted timestamp and
 * the active scene name. After that it copies fields of mS_, one field of trainS_ and one field of
 * mS_.tS_. Most tags repeat the field name exactly, but the training value does not. The last
 * three values are converted to typed arrays before they are written, and any reader of this save
 * must look them up by the same tags.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class saveScript : MonoBehaviour
{
	/// <summary>
	/// Writes only, returns nothing and keeps no state of its own, so every global value a load
	/// needs has to appear as a Write call here under a tag the loader also uses.
	/// </summary>
	public void SaveGlobals(ES2Writer writer)
	{
        // Runs before any field of mS_, trainS_ or mS_.tS_ is read below, so all the values
        // written come after this call.
        LoadScripts();

        // The version value is the first tag this method writes, ahead of all game data.
        writer.Write(saveGameVersion, "saveGameVersion");
        // Builds a display string from the local clock rather than a parseable timestamp; the
        // month name comes from the current culture. The hour is not padded, but a one-digit
        // minute gets a leading zero. At 9:05, for example, Minute is 5, "5".Length is 1, so "0"
        // is inserted and the text ends in "9:05". At 14:30 the length is 2, nothing is inserted,
        // and the result is "14:30".
        writer.Write(DateTime.Now.ToString("d MMM yyyy") + " / " + DateTime.Now.Hour + ":" + (DateTime.Now.Minute.ToString().Length > 1 ? "" : "0") + DateTime.Now.Minute, "saveDate");
        // Stores the name of whichever scene is active at the moment of saving, not a fixed value.
        writer.Write(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name, "scene");
		
        // From here on, each tag string matches the mS_ field name character for character, so
        // renaming a field does not change the saved key unless the literal changes too.
        writer.Write(mS_.newGame, "newGame");
        writer.Write(mS_.gameNummer, "gameNummer");
        writer.Write(mS_.engineNummer, "engineNummer");
        writer.Write(mS_.jahr, "jahr");
        writer.Write(mS_.monat, "monat");
        writer.Write(mS_.woche, "woche");
        writer.Write(mS_.dateTimer, "dateTimer");
        writer.Write(mS_.playerName, "playerName");
        writer.Write(mS_.companyName, "companyName");
        writer.Write(mS_.money, "money");
        writer.Write(mS_.fans, "fans");
        writer.Write(mS_.firmenLogo, "firmenLogo");
        writer.Write(mS_.trendThema, "trendThema");
        writer.Write(mS_.trendGenre, "trendGenre");
        writer.Write(mS_.roomQualitaet, "roomQualitaet");
        writer.Write(mS_.firmenStandort, "firmenStandort");
        writer.Write(mS_.schwierigkeit, "schwierigkeit");
        writer.Write(mS_.forschungsRoomID, "forschungsRoomID");

        // This block writes a group of rekord_ values followed by the freischaltung flags; each
        // one is a separate tag, so adding an entry means adding both a Write here and a matching
        // read wherever this save is loaded.
        writer.Write(mS_.rekord_pointsGameplay, "rekord_pointsGameplay");
        writer.Write(mS_.rekord_pointsGrafik, "rekord_pointsGrafik");
        writer.Write(mS_.rekord_pointsTechnik, "rekord_pointsTechnik");
        writer.Write(mS_.rekord_pointsSound, "rekord_pointsSound");
        writer.Write(mS_.freischaltungRoomForschung, "freischaltungRoomForschung");
        writer.Write(mS_.freischaltungEngine, "freischaltungEngine");
        writer.Write(mS_.freischaltungNachfolger, "freischaltungNachfolger");
        writer.Write(mS_.freischaltungDevKits, "freischaltungDevKits");
        writer.Write(mS_.freischaltungKopierschutz, "freischaltungKopierschutz");
        writer.Write(mS_.freischaltungUntergenre, "freischaltungUntergenre");
        writer.Write(mS_.freischaltungLizenz, "freischaltungLizenz");
        writer.Write(mS_.freischaltungPlatform2, "freischaltungPlatform2");
        writer.Write(mS_.freischaltungPlatform3, "freischaltungPlatform3");
        writer.Write(mS_.freischaltungPlatform4, "freischaltungPlatform4");
        writer.Write(mS_.freischaltungRoomProduktion, "freischaltungRoomProduktion");
        writer.Write(mS_.freischaltungRoomMarketing, "freischaltungRoomMarketing");
        writer.Write(mS_.freischaltungRoomSupport, "freischaltungRoomSupport");
        writer.Write(mS_.freischaltungRoomAufenthaltsraum, "freischaltungRoomAufenthaltsraum");
        writer.Write(mS_.freischaltungRoomMotionCapturing, "freischaltungRoomMotionCapturing");
        writer.Write(mS_.freischaltungRoomServerRaum, "freischaltungRoomServerRaum");
        writer.Write(mS_.freischaltungRoomAlphaTesting, "freischaltungRoomAlphaTesting");
        writer.Write(mS_.freischaltungRoomSound, "freischaltungRoomSound");
        writer.Write(mS_.freischaltungRoomGrafik, "freischaltungRoomGrafik");
        writer.Write(mS_.freischaltungRoomTraining, "freischaltungRoomTraining");
        writer.Write(mS_.freischaltungRoomConsole, "freischaltungRoomConsole");

        // Each of these values is written as-is under its own tag, whatever type mS_ declares for
        // it.
        writer.Write(mS_.mitarbeiterBeschwerde, "mitarbeiterBeschwerde");
        writer.Write(mS_.mitarbeiterBeschwerdeID, "mitarbeiterBeschwerdeID");
        writer.Write(mS_.weeksTrend, "weeksTrend");
        writer.Write(mS_.playerCharacter, "playerCharacter");
        writer.Write(mS_.kredit, "kredit");
        writer.Write(mS_.platformZufall, "platformZufall");
        writer.Write(mS_.minStarsTochterfirma, "minStarsTochterfirma");
        writer.Write(mS_.lastGenres, "lastGenres");
        writer.Write(mS_.lastThema, "lastThema");
        writer.Write(mS_.keinZufall, "keinZufall");
        writer.Write(mS_.spielgeschwindigkeit, "spielgeschwindigkeit");

        // The Anti trend values are stored separately from trendThema and trendGenre, which were
        // written earlier, so the two sets can be restored independently.
        writer.Write(mS_.trendThemaAnti, "trendThemaAnti");
        writer.Write(mS_.trendGenreAnti, "trendGenreAnti");

        writer.Write(mS_.randomGenreKombi, "randomGenreKombi");
        writer.Write(mS_.randomKonzeptSettings, "randomKonzeptSettings");
        writer.Write(mS_.randomGenreKombiList, "randomGenreKombiList");
        writer.Write(mS_.randomKonzeptSettings_Gameplay, "randomKonzeptSettings_Gameplay");
        writer.Write(mS_.randomKonzeptSettings_Story, "randomKonzeptSettings_Story");
        writer.Write(mS_.randomKonzeptSettings_Athmo, "randomKonzeptSettings_Athmo");
        writer.Write(mS_.randomKonzeptSettings_Spieltiefe, "randomKonzeptSettings_Spieltiefe");
        writer.Write(mS_.randomKonzeptSettings_Core, "randomKonzeptSettings_Core");

        writer.Write(mS_.auftragsFame, "auftragsFame");

        // Each of these fields gets its own tag, so one can be added or removed without changing
        // how the others are stored.
        writer.Write(mS_.gameCrash, "gameCrash");
        writer.Write(mS_.gameBoom, "gameBoom");
        writer.Write(mS_.strom, "strom");
        writer.Write(mS_.auftragsflaute, "auftragsflaute");
        writer.Write(mS_.konsoleProdCosts, "konsoleProdCosts");
        writer.Write(mS_.mitarbeitermangel, "mitarbeitermangel");
        writer.Write(mS_.legenden, "legenden");
        writer.Write(mS_.bankenkrise, "bankenkrise");

        // These lizenz and kopierschutz fields are written whole under one tag each, so they are
        // saved as entire values rather than element by element.
        writer.Write(mS_.lizenz, "lizenz");
        writer.Write(mS_.lizenz_angebot, "lizenz_angebot");
        writer.Write(mS_.lizenz_beliebtheit, "lizenz_beliebtheit");
        writer.Write(mS_.lizenz_spielanzahl, "lizenz_spielanzahl");
        writer.Write(mS_.lizenz_preis, "lizenz_preis");
        writer.Write(mS_.kopierschutz_exist, "kopierschutz_exist");
        writer.Write(mS_.kopierschutz_leistung, "kopierschutz_leistung");
        writer.Write(mS_.kopierschutz, "kopierschutz");

        // Paired fields such as forschung_Features and forschung_FeaturesExist are saved under
        // separate tags; a loader has to restore both members of a pair to get the same state
        // back.
        writer.Write(mS_.forschung_Sonstiges, "forschung_Sonstiges");
        writer.Write(mS_.forschung_Features, "forschung_Features");
        writer.Write(mS_.forschung_FeaturesExist, "forschung_FeaturesExist");
        writer.Write(mS_.forschung_Konsolen, "forschung_Konsolen");
        writer.Write(mS_.forschung_KonsolenExist, "forschung_KonsolenExist");

        // The stars_ and forschung_ values for Genre and Themen are likewise kept under separate
        // tags.
        writer.Write(mS_.stars_Genre, "stars_Genre");
        writer.Write(mS_.forschung_Genre, "forschung_Genre");
        writer.Write(mS_.forschung_GenreExist, "forschung_GenreExist");

        writer.Write(mS_.stars_Themen, "stars_Themen");
        writer.Write(mS_.forschung_themen, "forschung_themen");

        // This is the one tag that differs from its field name: trainS_.training_projahr is stored
        // as "trainingseinheiten", and that string is the key a loader must use.
        writer.Write(trainS_.training_projahr, "trainingseinheiten");
        // Read through mS_.tS_ rather than a direct field, so mS_.tS_ must be set when this line
        // runs.
        writer.Write(mS_.tS_.gamesNr, "gamesNr");
		
        // The jb block and the mb block below write the same set of suffixes; both need to be
        // extended together when a new category is added.
        writer.Write(mS_.jbUmsatzVerkauf, "jbUmsatzVerkauf");
        writer.Write(mS_.jbUmsatzAbos, "jbUmsatzAbos");
        writer.Write(mS_.jbUmsatzEngines, "jbUmsatzEngines");
        writer.Write(mS_.jbUmsatzAuftrag, "jbUmsatzAuftrag");
        writer.Write(mS_.jbUmsatzTochterfirmen, "jbUmsatzTochterfirmen");
        writer.Write(mS_.jbUmsatzSonstiges, "jbUmsatzSonstiges");
        writer.Write(mS_.jbAusgabenPersonal, "jbAusgabenPersonal");
        writer.Write(mS_.jbAusgabenBuero, "jbAusgabenBuero");
        writer.Write(mS_.jbAusgabenEntwicklung, "jbAusgabenEntwicklung");
        writer.Write(mS_.jbAusgabenServer, "jbAusgabenServer");
        writer.Write(mS_.jbAusgabenProduktion, "jbAusgabenProduktion");
        writer.Write(mS_.jbAusgabenForschung, "jbAusgabenForschung");
        writer.Write(mS_.jbAusgabenMarketing, "jbAusgabenMarketing");
        writer.Write(mS_.jbAusgabenTraining, "jbAusgabenTraining");
        writer.Write(mS_.jbAusgabenSupport, "jbAusgabenSupport");
        writer.Write(mS_.jbAusgabenSonstiges, "jbAusgabenSonstiges");
        writer.Write(mS_.jbAusgabenKonsolen, "jbAusgabenKonsolen");
        writer.Write(mS_.jbUmsatzKonsolen, "jbUmsatzKonsolen");
		
        writer.Write(mS_.mbUmsatzVerkauf, "mbUmsatzVerkauf");
        writer.Write(mS_.mbUmsatzAbos, "mbUmsatzAbos");
        writer.Write(mS_.mbUmsatzEngines, "mbUmsatzEngines");
        writer.Write(mS_.mbUmsatzAuftrag, "mbUmsatzAuftrag");
        writer.Write(mS_.mbUmsatzTochterfirmen, "mbUmsatzTochterfirmen");
        writer.Write(mS_.mbUmsatzSonstiges, "mbUmsatzSonstiges");
        writer.Write(mS_.mbAusgabenPersonal, "mbAusgabenPersonal");
        writer.Write(mS_.mbAusgabenBuero, "mbAusgabenBuero");
        writer.Write(mS_.mbAusgabenEntwicklung, "mbAusgabenEntwicklung");
        writer.Write(mS_.mbAusgabenServer, "mbAusgabenServer");
        writer.Write(mS_.mbAusgabenProduktion, "mbAusgabenProduktion");
        writer.Write(mS_.mbAusgabenForschung, "mbAusgabenForschung");
        writer.Write(mS_.mbAusgabenMarketing, "mbAusgabenMarketing");
        writer.Write(mS_.mbAusgabenTraining, "mbAusgabenTraining");
        writer.Write(mS_.mbAusgabenSupport, "mbAusgabenSupport");
        writer.Write(mS_.mbAusgabenSonstiges, "mbAusgabenSonstiges");
        writer.Write(mS_.mbAusgabenKonsolen, "mbAusgabenKonsolen");
        writer.Write(mS_.mbUmsatzKonsolen, "mbUmsatzKonsolen");

        // The platform and handheld values, including their InWork counterparts, are written
        // directly without conversion.
        writer.Write(mS_.myPlatform, "myPlatform");
        writer.Write(mS_.myPlatformInWork, "myPlatformInWork");
        writer.Write(mS_.myHandheld, "myHandheld");
        writer.Write(mS_.myHandheldInWork, "myHandheldInWork");

        // historyArray is converted with ToBuiltin into a plain string array before writing; the
        // "as" cast yields null instead of throwing if the result is not a string[].
        writer.Write(mS_.historyArray.ToBuiltin(typeof(string)) as string[], "historyArray");
        writer.Write(mS_.bilanzArray.ToBuiltin(typeof(string)) as string[], "bilanzArray");
        // fanEntwicklung is converted the same way but to int[], so it is read back as an integer
        // array under the "fanEntwicklung" tag.
        writer.Write(mS_.fanEntwicklung.ToBuiltin(typeof(int)) as int[], "fanEntwicklung");

    }
}
