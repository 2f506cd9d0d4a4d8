/*
 * Rebuilds the saved game titles from an ES2 save file and then drives the whole save-game load.
 * LoadGames reads five flat arrays (long, int, float, string, bool) and spawns one prefab per
 * saved record. Each record uses a fixed-size block in each array (6, 62, 21, 1 and 134 entries),
 * and the values are copied from fixed slots in that block into the gameScript fields.
 * LoadGames_Paket2 reads a second set of arrays with other block sizes and applies them to
 * existing games found by ID, so it must run after LoadGames. LoadAllGameScripts opens
 * savegame{i}.txt and calls every section loader in a fixed order on one shared reader. It then
 * disposes the reader, recomputes derived market and money values, waits one frame and resets the
 * building-ground mesh combining.
 */
using UnityEngine;
using System.Collections;

using System.IO;

public partial class saveScript : MonoBehaviour
{
    /// <summary>
    /// Record i's values sit at index i times the block size plus a slot number in each array. For
    /// example, for i = 2 the ID is dataI_0[124] and playerGame is dataB_0[268]. The slot numbers
    /// must match the order the save writer used, so changing any slot here needs the same change
    /// on the save side. If a stored array is shorter than games_anzahl times its block size, an
    /// IndexOutOfRangeException ends the loop, and the games already spawned stay in the scene.
    /// </summary>
    public virtual void LoadGames(ES2Reader reader, string filename)
    {
        var i = 0;
        var j = 0;
        // This is the number of saved game records. With zero, the loop below never runs and no
        // game objects are created.
        var games_anzahl = reader.Read<int>("games_anzahl");

        var dataL_0 = new long[(6 * games_anzahl)];
        var dataI_0 = new int[(62 * games_anzahl)];
        var dataF_0 = new float[(21 * games_anzahl)];
        var dataS_0 = new string[(1 * games_anzahl)];
        var dataB_0 = new bool[(134 * games_anzahl)];

        // Each ReadArray result replaces the array allocated above, so the lengths used below are
        // whatever the file stored, not the computed sizes.
        dataL_0 = reader.ReadArray<long>("dataL_0");
        dataI_0 = reader.ReadArray<int>("dataI_0");
        dataF_0 = reader.ReadArray<float>("dataF_0");
        dataS_0 = reader.ReadArray<string>("dataS_0");
        dataB_0 = reader.ReadArray<bool>("dataB_0");

        i = 0;
        while (i < games_anzahl)
        {
            // Every record spawns the first prefab at the origin. The object is named after its
            // saved ID, so ID 17 gives "GAME_17".
            var go = (GameObject)Instantiate(mS_.prefabs[0], new Vector3(0, 0, 0), Quaternion.identity);
            go.name = "GAME_" + dataI_0[0 + (i * 62)];

            var gS_ = go.GetComponent<gameScript>();
            // The shared script references are handed to each new gameScript before any field is
            // filled in.
            gS_.goMain = main_;
            gS_.mS_ = mS_;
            gS_.tS_ = tS_;
            gS_.lS_ = lS_;
            // This is the start of this record's 62-int block, so i = 3 starts at 186. The slots
            // are not read in order: slot 34 (wochen_bis_veroeffentlicht) is read here at 220,
            // while slots 11 to 29 follow further down.
            var intindex = i * 62;
            gS_.ID = dataI_0[0 + intindex];
            gS_.roomID = dataI_0[1 + intindex];
            gS_.thema = dataI_0[2 + intindex];
            gS_.maingenre = dataI_0[3 + intindex];
            gS_.subgenre = dataI_0[4 + intindex];
            gS_.lizenz = dataI_0[5 + intindex];
            gS_.engine = dataI_0[6 + intindex];
            gS_.kopierschutz = dataI_0[7 + intindex];
            gS_.devKosten = dataI_0[8 + intindex];
            gS_.guteGenreKombie = dataI_0[9 + intindex];
            gS_.aktFeature = dataI_0[10 + intindex];
            gS_.wochen_bis_veroeffentlicht = dataI_0[34 + intindex];
            gS_.engineabgabe = dataI_0[35 + intindex];
            gS_.typ = dataI_0[36 + intindex];
            gS_.abopreis = dataI_0[37 + intindex];
            gS_.abos = dataI_0[38 + intindex];
            gS_.inappkaeufe = dataI_0[39 + intindex];
            gS_.teil = dataI_0[40 + intindex];
            gS_.npcID = dataI_0[41 + intindex];
            gS_.addons = dataI_0[42 + intindex];
            gS_.addonValue = dataI_0[43 + intindex];
            // Int slots 30 to 33 fill the four platform entries, so the prefab's platform array
            // needs at least four elements.
            gS_.platform[0] = dataI_0[30 + intindex];
            gS_.platform[1] = dataI_0[31 + intindex];
            gS_.platform[2] = dataI_0[32 + intindex];
            gS_.platform[3] = dataI_0[33 + intindex];
            gS_.gewichtung_grafik = dataI_0[23 + intindex];
            gS_.gewichtung_sound = dataI_0[24 + intindex];
            gS_.gewichtung_technik = dataI_0[25 + intindex];
            gS_.gewichtung_gameplay = dataI_0[26 + intindex];

            // Slots 27 to 29 hold the year, month and week stored for the game.
            gS_.jahr = dataI_0[27 + intindex];
            gS_.monat = dataI_0[28 + intindex];
            gS_.woche = dataI_0[29 + intindex];
            gS_.preis = dataI_0[11 + intindex];
            gS_.publisherID = dataI_0[12 + intindex];
            gS_.subthema = dataI_0[13 + intindex];
            gS_.nachfolgerID = dataI_0[14 + intindex];
            gS_.warteliste = dataI_0[15 + intindex];
            gS_.lagerbestand = dataI_0[16 + intindex];
            gS_.ausgaben_produktion = dataI_0[17 + intindex];
            gS_.produktionskosten = dataI_0[18 + intindex];
            gS_.fertigeFeatures = dataI_0[19 + intindex];
            gS_.wochenImVerkauf = dataI_0[20 + intindex];
            gS_.verkauftDieseWoche = dataI_0[21 + intindex];
            gS_.aktivePlayer = dataI_0[22 + intindex];
            gS_.publisherAnteil = dataI_0[44 + intindex];
            gS_.wochenSeitVeroeffentlichung = dataI_0[45 + intindex];
            gS_.bundleSperre = dataI_0[46 + intindex];
            // Slots 47 to 51 fill the five bundleGames entries.
            gS_.bundleGames[0] = dataI_0[47 + intindex];
            gS_.bundleGames[1] = dataI_0[48 + intindex];
            gS_.bundleGames[2] = dataI_0[49 + intindex];
            gS_.bundleGames[3] = dataI_0[50 + intindex];
            gS_.bundleGames[4] = dataI_0[51 + intindex];
            gS_.engine_lizenzabgabe = dataI_0[52 + intindex];
            gS_.mmoID = dataI_0[53 + intindex];
            gS_.gameSize = dataI_0[54 + intindex];
            gS_.zielgruppe = dataI_0[55 + intindex];
            gS_.pin = dataI_0[56 + intindex];
            gS_.pin_bericht = dataI_0[57 + intindex];
            gS_.auftrag_gehalt = dataI_0[58 + intindex];
            gS_.auftrag_publisher = dataI_0[59 + intindex];
            gS_.auftrag_bewertung = dataI_0[60 + intindex];
            gS_.auftrag_wochen = dataI_0[61 + intindex];
            // This is the start of this record's 134-bool block. For i = 1 it is 134, so
            // playerGame is at 134 and auftrag, the last slot, is at 267.
            var boolIndex = i * 134;
            gS_.warteAufAbschluss = dataB_0[14 + boolIndex];
            gS_.startDevelopment = dataB_0[13 + boolIndex];

            gS_.playerGame = dataB_0[0 + boolIndex];
            gS_.fertig = dataB_0[1 + boolIndex];
            gS_.review = dataB_0[2 + boolIndex];
            gS_.verkaufEnde = dataB_0[3 + boolIndex];
            gS_.veroeffentlicht = dataB_0[4 + boolIndex];
            gS_.anleitung_sw = dataB_0[5 + boolIndex];
            gS_.anleitung_bunt = dataB_0[6 + boolIndex];

            gS_.tshirt = dataB_0[7 + boolIndex];
            gS_.poster = dataB_0[8 + boolIndex];
            gS_.aufkleber = dataB_0[9 + boolIndex];
            gS_.ballon = dataB_0[10 + boolIndex];
            gS_.karten = dataB_0[11 + boolIndex];
            gS_.kugelschreiber = dataB_0[12 + boolIndex];

            // Bool slots 15 to 24 fill ten sprache entries.
            gS_.sprache[0] = dataB_0[15 + boolIndex];
            gS_.sprache[1] = dataB_0[16 + boolIndex];
            gS_.sprache[2] = dataB_0[17 + boolIndex];
            gS_.sprache[3] = dataB_0[18 + boolIndex];
            gS_.sprache[4] = dataB_0[19 + boolIndex];
            gS_.sprache[5] = dataB_0[20 + boolIndex];
            gS_.sprache[6] = dataB_0[21 + boolIndex];
            gS_.sprache[7] = dataB_0[22 + boolIndex];
            gS_.sprache[8] = dataB_0[23 + boolIndex];
            gS_.sprache[9] = dataB_0[24 + boolIndex];

            // Three runs of six slots each (25–30, 31–36, 37–42) fill impGameplay, impGrafik and
            // impSound.
            gS_.impGameplay[0] = dataB_0[25 + boolIndex];
            gS_.impGameplay[1] = dataB_0[26 + boolIndex];
            gS_.impGameplay[2] = dataB_0[27 + boolIndex];
            gS_.impGameplay[3] = dataB_0[28 + boolIndex];
            gS_.impGameplay[4] = dataB_0[29 + boolIndex];
            gS_.impGameplay[5] = dataB_0[30 + boolIndex];

            gS_.impGrafik[0] = dataB_0[31 + boolIndex];
            gS_.impGrafik[1] = dataB_0[32 + boolIndex];
            gS_.impGrafik[2] = dataB_0[33 + boolIndex];
            gS_.impGrafik[3] = dataB_0[34 + boolIndex];
            gS_.impGrafik[4] = dataB_0[35 + boolIndex];
            gS_.impGrafik[5] = dataB_0[36 + boolIndex];

            gS_.impSound[0] = dataB_0[37 + boolIndex];
            gS_.impSound[1] = dataB_0[38 + boolIndex];
            gS_.impSound[2] = dataB_0[39 + boolIndex];
            gS_.impSound[3] = dataB_0[40 + boolIndex];
            gS_.impSound[4] = dataB_0[41 + boolIndex];
            gS_.impSound[5] = dataB_0[42 + boolIndex];

            // Slots 43 to 62 fill twenty gameNotes entries.
            gS_.gameNotes[0] = dataB_0[43 + boolIndex];
            gS_.gameNotes[1] = dataB_0[44 + boolIndex];
            gS_.gameNotes[2] = dataB_0[45 + boolIndex];
            gS_.gameNotes[3] = dataB_0[46 + boolIndex];
            gS_.gameNotes[4] = dataB_0[47 + boolIndex];
            gS_.gameNotes[5] = dataB_0[48 + boolIndex];
            gS_.gameNotes[6] = dataB_0[49 + boolIndex];
            gS_.gameNotes[7] = dataB_0[50 + boolIndex];
            gS_.gameNotes[8] = dataB_0[51 + boolIndex];
            gS_.gameNotes[9] = dataB_0[52 + boolIndex];
            gS_.gameNotes[10] = dataB_0[53 + boolIndex];

            gS_.gameNotes[11] = dataB_0[54 + boolIndex];
            gS_.gameNotes[12] = dataB_0[55 + boolIndex];
            gS_.gameNotes[13] = dataB_0[56 + boolIndex];
            gS_.gameNotes[14] = dataB_0[57 + boolIndex];
            gS_.gameNotes[15] = dataB_0[58 + boolIndex];
            gS_.gameNotes[16] = dataB_0[59 + boolIndex];
            gS_.gameNotes[17] = dataB_0[60 + boolIndex];
            gS_.gameNotes[18] = dataB_0[61 + boolIndex];
            gS_.gameNotes[19] = dataB_0[62 + boolIndex];

            // The features array is stored in three places. Bool slots 63 to 103 hold features 0
            // to 40, slots 126 to 132 hold features 41 to 47, and LoadGames_Paket2 fills features
            // 48 to 52 from a separate array.
            gS_.features[0] = dataB_0[63 + boolIndex];
            gS_.features[1] = dataB_0[64 + boolIndex];
            gS_.features[2] = dataB_0[65 + boolIndex];
            gS_.features[3] = dataB_0[66 + boolIndex];
            gS_.features[4] = dataB_0[67 + boolIndex];
            gS_.features[5] = dataB_0[68 + boolIndex];
            gS_.features[6] = dataB_0[69 + boolIndex];
            gS_.features[7] = dataB_0[70 + boolIndex];
            gS_.features[8] = dataB_0[71 + boolIndex];
            gS_.features[9] = dataB_0[72 + boolIndex];

            gS_.features[10] = dataB_0[73 + boolIndex];
            gS_.features[11] = dataB_0[74 + boolIndex];
            gS_.features[12] = dataB_0[75 + boolIndex];
            gS_.features[13] = dataB_0[76 + boolIndex];
            gS_.features[14] = dataB_0[77 + boolIndex];
            gS_.features[15] = dataB_0[78 + boolIndex];
            gS_.features[16] = dataB_0[79 + boolIndex];
            gS_.features[17] = dataB_0[80 + boolIndex];
            gS_.features[18] = dataB_0[81 + boolIndex];
            gS_.features[19] = dataB_0[82 + boolIndex];

            gS_.features[20] = dataB_0[83 + boolIndex];
            gS_.features[21] = dataB_0[84 + boolIndex];
            gS_.features[22] = dataB_0[85 + boolIndex];
            gS_.features[23] = dataB_0[86 + boolIndex];
            gS_.features[24] = dataB_0[87 + boolIndex];
            gS_.features[25] = dataB_0[88 + boolIndex];
            gS_.features[26] = dataB_0[89 + boolIndex];
            gS_.features[27] = dataB_0[90 + boolIndex];
            gS_.features[28] = dataB_0[91 + boolIndex];
            gS_.features[29] = dataB_0[92 + boolIndex];

            gS_.features[30] = dataB_0[93 + boolIndex];
            gS_.features[31] = dataB_0[94 + boolIndex];
            gS_.features[32] = dataB_0[95 + boolIndex];
            gS_.features[33] = dataB_0[96 + boolIndex];
            gS_.features[34] = dataB_0[97 + boolIndex];
            gS_.features[35] = dataB_0[98 + boolIndex];
            gS_.features[36] = dataB_0[99 + boolIndex];
            gS_.features[37] = dataB_0[100 + boolIndex];
            gS_.features[38] = dataB_0[101 + boolIndex];
            gS_.features[39] = dataB_0[102 + boolIndex];

            gS_.features[40] = dataB_0[103 + boolIndex];
            // Slots 104 to 112 are single flags that follow feature 40 in order.
            gS_.setNewTrend = dataB_0[104 + boolIndex];
            gS_.newTrend = dataB_0[105 + boolIndex];
            gS_.budgetGame = dataB_0[106 + boolIndex];
            gS_.budgetGameExist = dataB_0[107 + boolIndex];
            gS_.bundle = dataB_0[108 + boolIndex];
            gS_.bugReview = dataB_0[109 + boolIndex];
            gS_.hasNachfolger = dataB_0[110 + boolIndex];
            gS_.hasSpielbericht = dataB_0[111 + boolIndex];
            gS_.mmoAddon = dataB_0[112 + boolIndex];

            //MMO Import
            gS_.impMMOAddon[0] = dataB_0[113 + boolIndex];
            gS_.impMMOAddon[1] = dataB_0[114 + boolIndex];
            gS_.impMMOAddon[2] = dataB_0[115 + boolIndex];
            gS_.impMMOAddon[3] = dataB_0[116 + boolIndex];
            gS_.impMMOAddon[4] = dataB_0[117 + boolIndex];
            gS_.impMMOAddon[5] = dataB_0[118 + boolIndex];

            // Slots 119 to 124 fill impMotionCapture, following the six impMMOAddon slots 113 to
            // 118.
            gS_.impMotionCapture[0] = dataB_0[119 + boolIndex];
            gS_.impMotionCapture[1] = dataB_0[120 + boolIndex];
            gS_.impMotionCapture[2] = dataB_0[121 + boolIndex];
            gS_.impMotionCapture[3] = dataB_0[122 + boolIndex];
            gS_.impMotionCapture[4] = dataB_0[123 + boolIndex];
            gS_.impMotionCapture[5] = dataB_0[124 + boolIndex];

            gS_.fansSauer = dataB_0[125 + boolIndex];
            // Features 41 to 47 come after fansSauer (slot 125), at slots 126 to 132, so the
            // features index and the slot number differ by 85 here.
            gS_.features[41] = dataB_0[126 + boolIndex];
            gS_.features[42] = dataB_0[127 + boolIndex];
            gS_.features[43] = dataB_0[128 + boolIndex];
            gS_.features[44] = dataB_0[129 + boolIndex];
            gS_.features[45] = dataB_0[130 + boolIndex];
            gS_.features[46] = dataB_0[131 + boolIndex];
            gS_.features[47] = dataB_0[132 + boolIndex];

            // Slot 133 is the last entry of the 134-bool block.
            gS_.auftrag = dataB_0[133 + boolIndex];

            // Each record stores exactly one string, the game name, so the string index equals the
            // record index.
            var strIndex = i * 1;
            gS_.gameName = dataS_0[0 + strIndex];

            // This is the start of the 21-float block. Slots 8 and 9 hold the display copies of
            // the sales counters, while the full sales total is read as a long from dataL_0 below.
            var floatIndex = i * 21;
            gS_.gameplay_grafik = dataF_0[0 + floatIndex];
            gS_.story_spiellaenge = dataF_0[1 + floatIndex];
            gS_.atmosphaere_funktionen = dataF_0[2 + floatIndex];
            gS_.spieltiefe_einsteigerfreundlichkeit = dataF_0[3 + floatIndex];
            gS_.coregamer_casual = dataF_0[4 + floatIndex];
            gS_.aktFortschritt = dataF_0[5 + floatIndex];
            gS_.needPoints = dataF_0[6 + floatIndex];
            gS_.marketing = dataF_0[7 + floatIndex];
            gS_.messe = dataF_0[19 + floatIndex];
            gS_.pointsGrafik = dataF_0[14 + floatIndex];
            gS_.pointsSound = dataF_0[15 + floatIndex];
            gS_.pointsGameplay = dataF_0[16 + floatIndex];
            gS_.pointsTechnik = dataF_0[17 + floatIndex];
            gS_.pointsBugs = dataF_0[18 + floatIndex];
            gS_.wertungGesamt = dataF_0[10 + floatIndex];
            gS_.wertungGrafik = dataF_0[11 + floatIndex];
            gS_.wertungSound = dataF_0[12 + floatIndex];
            gS_.wertungSteuerung = dataF_0[13 + floatIndex];
            gS_.verkauftDieseWoche_Show = dataF_0[8 + floatIndex];
            gS_.verkauftInsgesamt_Show = dataF_0[9 + floatIndex];
            gS_.genreAbzug = dataF_0[20 + floatIndex];

            // Money and sales totals use the 6-long block: income, subscription income, total
            // sold, publishing fees, subsidiary share and marketing spend.
            var longIndex = i * 6;
            gS_.income = dataL_0[0 + longIndex];
            gS_.income_abos = dataL_0[1 + longIndex];
            gS_.verkauftInsgesamt = dataL_0[2 + longIndex];
            gS_.publishingAbgaben = dataL_0[3 + longIndex];
            gS_.tochterfirmaAnteil = dataL_0[4 + longIndex];
            gS_.ausgaben_marketing = dataL_0[5 + longIndex];

            i += 1;
        }
    }

    /// <summary>
    /// Applies the second data block to games already in the scene. If the file has no dataB_2 tag,
    /// it only logs and leaves those fields at the values the prefab gave them. Otherwise each
    /// saved record is matched by ID to a tagged game through a linear search, and only the first
    /// match is updated. Records with no matching game are skipped.
    /// </summary>
    public virtual void LoadGames_Paket2(ES2Reader reader, string filename)
    {
        // Only the dataB_2 tag is checked. The other four arrays read below are expected to exist
        // whenever that tag does.
        if (!(ES2.Exists(filename + "?tag=dataB_2")))
        {
            Debug.Log("Savegame: Missing P2");
        }
        if (ES2.Exists(filename + "?tag=dataB_2"))
        {
            var i = 0;
            var j = 0;
            gameScript[] all_games = null;
            GameObject[] games = null;
            all_games = new gameScript[0];
            var idx = 0;
            // Only objects tagged "Game" are found. Their order is not fixed, which is why records
            // are matched by ID instead of by position.
            games = GameObject.FindGameObjectsWithTag("Game");
            all_games = new gameScript[games.Length];
            foreach (GameObject gameObj in games)
            {
                all_games[idx] = gameObj.GetComponent<gameScript>();
                idx += 1;
            }
            // This uses the same games_anzahl key as LoadGames, so both blocks hold one record per
            // saved game.
            var games_anzahl = reader.Read<int>("games_anzahl");

            // Each ReadArray below replaces these allocations. The block sizes used for indexing
            // are 20 ints, 30 bools, 20 floats and 20 longs per record.
            var dataL_2 = new long[(20 * games_anzahl)];
            var dataI_2 = new int[(20 * games_anzahl)];
            var dataF_2 = new float[(20 * games_anzahl)];
            var dataS_2 = new string[(5 * games_anzahl)];
            var dataB_2 = new bool[(30 * games_anzahl)];

            dataL_2 = reader.ReadArray<long>("dataL_2");
            dataI_2 = reader.ReadArray<int>("dataI_2");
            dataF_2 = reader.ReadArray<float>("dataF_2");
            dataS_2 = reader.ReadArray<string>("dataS_2");
            dataB_2 = reader.ReadArray<bool>("dataB_2");

            i = 0;
            while (i < games_anzahl)
            {
                j = 0;
                while (j < all_games.Length)
                {
                    // The saved ID is int slot 0 of the record's 20-int block, so for i = 2 it is
                    // dataI_2[40].
                    if (all_games[j].ID == dataI_2[0 + (i * 20)])
                    {
                        var intIndex = i * 20;
                        all_games[j].ID = dataI_2[0 + intIndex];

                        // Only bool slots 0 to 12 of the 30-slot block are read: six f2pFeatures,
                        // features 48 to 52, autoPreis and remaster.
                        var boolIndex = i * 30;
                        all_games[j].f2pFeatures[0] = dataB_2[0 + boolIndex];
                        all_games[j].f2pFeatures[1] = dataB_2[1 + boolIndex];
                        all_games[j].f2pFeatures[2] = dataB_2[2 + boolIndex];
                        all_games[j].f2pFeatures[3] = dataB_2[3 + boolIndex];
                        all_games[j].f2pFeatures[4] = dataB_2[4 + boolIndex];
                        all_games[j].f2pFeatures[5] = dataB_2[5 + boolIndex];

                        all_games[j].features[48] = dataB_2[6 + boolIndex];
                        all_games[j].features[49] = dataB_2[7 + boolIndex];
                        all_games[j].features[50] = dataB_2[8 + boolIndex];
                        all_games[j].features[51] = dataB_2[9 + boolIndex];
                        all_games[j].features[52] = dataB_2[10 + boolIndex];

                        all_games[j].autoPreis = dataB_2[11 + boolIndex];
                        all_games[j].remaster = dataB_2[12 + boolIndex];

                        var boolIndex2 = i * 5;

                        // Float slots 0 and 1 of the 20-slot block are read.
                        var floatIndex = i * 20;
                        all_games[j].wochenImGewinnProzentAbzug = dataF_2[0 + floatIndex];
                        all_games[j].wertungGameplay = dataF_2[1 + floatIndex];

                        // Long slots 0 and 1 hold in-app income and server costs. Slots 2 to 17
                        // hold up to 16 sales history values.
                        var longIndex = i * 20;
                        all_games[j].income_inApp = dataL_2[0 + longIndex];
                        all_games[j].ausgaben_server = dataL_2[1 + longIndex];
                        // The sales history is restored only for games whose verkaufEnde flag, set
                        // in LoadGames, is false. Its 16 slots are pushed in slot order, and zero
                        // or negative values are skipped. For example, slots 5, 0, 3 followed by
                        // zeros push 5 and then 3, leaving a history of two entries.
                        if (!all_games[j].verkaufEnde)
                        {
                            for (int arrayI = 0; arrayI < 16; arrayI += 1)
                            {
                                if (dataL_2[2 + longIndex + arrayI] > 0)
                                {
                                    all_games[j].verkauftArray.Push(dataL_2[2 + longIndex + arrayI]);
                                }
                            }
                        }
                        // The search stops at the first game with a matching ID, so if two games
                        // share an ID only the first one found is updated.
                        break;
                    }
                    j += 1;
                }
                i += 1;
            }
        }
    }

    /// <summary>
    /// Coroutine that loads save slot i from the file "savegame" + i + ".txt", so slot 3 reads
    /// savegame3.txt. All loaders share the one reader and run in the order written. LoadGames must
    /// come before LoadGames_Paket2, because the latter finds games by the IDs the former restored.
    /// </summary>
    public virtual System.Collections.IEnumerator LoadAllGameScripts(int i)
    {
        LoadScripts();
        string filename = "savegame" + i + ".txt";
        // The reader is kept in a field and passed to every section loader until it is disposed
        // below.
        reader = ES2Reader.Create(filename);
        float tStart = Time.realtimeSinceStartup;
        LoadGlobals(reader, filename);
        // This logs the start time minus the current time, a negative total since loading began
        // rather than a per-section time. With a start of 10.0 s and now at 10.25 s, it logs
        // -0.25.
        Debug.Log("LB-Globals: " + (tStart - Time.realtimeSinceStartup));
        LoadPublisher(reader, filename);
        Debug.Log("LB-Publ: " + (tStart - Time.realtimeSinceStartup));
        LoadPublisherArray(reader, filename);
        Debug.Log("LB-PublArray: " + (tStart - Time.realtimeSinceStartup));
        LoadPlatforms(reader, filename);
        Debug.Log("LB-Platf: " + (tStart - Time.realtimeSinceStartup));
        LoadPlatformsArray(reader, filename);
        Debug.Log("LB-PlatfArray: " + (tStart - Time.realtimeSinceStartup));
        LoadPlatformsInWork(reader, filename);
        Debug.Log("LB-PlatInWork: " + (tStart - Time.realtimeSinceStartup));

        LoadGames(reader, filename);
        Debug.Log("LB-Games: " + (tStart - Time.realtimeSinceStartup));
        LoadGames_Paket2(reader, filename);
        Debug.Log("LB-GamesP2: " + (tStart - Time.realtimeSinceStartup));

        LoadEngines(reader, filename);
        Debug.Log("LB-Engines: " + (tStart - Time.realtimeSinceStartup));
        LoadAuftraege(reader, filename);
        Debug.Log("LB-Auftraege: " + (tStart - Time.realtimeSinceStartup));
        LoadAuftraegeArray(reader, filename);
        Debug.Log("LB-AuftraegeArray: " + (tStart - Time.realtimeSinceStartup));

        LoadProduktionsAuftraege(reader, filename);
        Debug.Log("LB-ProdAuf: " + (tStart - Time.realtimeSinceStartup));
        LoadProduktionsAuftraegeArray(reader, filename);
        Debug.Log("LB-ProdAufArray: " + (tStart - Time.realtimeSinceStartup));
        LoadAuftragsspiele(reader, filename);
        Debug.Log("LB-AufGames: " + (tStart - Time.realtimeSinceStartup));
        LoadAuftragsspieleArray(reader, filename);
        Debug.Log("LB-AufGamesArray: " + (tStart - Time.realtimeSinceStartup));
        LoadForschung(reader, filename);
        Debug.Log("LB-Forschung: " + (tStart - Time.realtimeSinceStartup));
        LoadFanaktion(reader, filename);
        Debug.Log("LB-Fan: " + (tStart - Time.realtimeSinceStartup));
        LoadTraining(reader, filename);
        Debug.Log("LB-Train: " + (tStart - Time.realtimeSinceStartup));
        LoadMarketing(reader, filename);
        Debug.Log("LB-Marke: " + (tStart - Time.realtimeSinceStartup));
        LoadSpielbericht(reader, filename);
        Debug.Log("LB-Spielber: " + (tStart - Time.realtimeSinceStartup));
        LoadPatch(reader, filename);
        Debug.Log("LB-Patch: " + (tStart - Time.realtimeSinceStartup));
        LoadLokalisierung(reader, filename);
        Debug.Log("LB-Loka: " + (tStart - Time.realtimeSinceStartup));
        LoadAddons(reader, filename);
        Debug.Log("LB-Add: " + (tStart - Time.realtimeSinceStartup));
        LoadAlphatest(reader, filename);
        Debug.Log("LB-Alpha: " + (tStart - Time.realtimeSinceStartup));
        LoadGameplay(reader, filename);
        Debug.Log("LB-Gameplay: " + (tStart - Time.realtimeSinceStartup));
        LoadSound(reader, filename);
        Debug.Log("LB-Sound: " + (tStart - Time.realtimeSinceStartup));
        LoadGrafik(reader, filename);
        Debug.Log("LB-Grafik: " + (tStart - Time.realtimeSinceStartup));
        LoadMotionCapture(reader, filename);
        Debug.Log("LB-Motion: " + (tStart - Time.realtimeSinceStartup));
        LoadRooms(reader, filename);
        Debug.Log("LB-Rooms: " + (tStart - Time.realtimeSinceStartup));
        LoadObjects(reader, filename);
        Debug.Log("LB-Objects: " + (tStart - Time.realtimeSinceStartup));
        LoadCharacters(reader, filename);
        Debug.Log("LB-Chars: " + (tStart - Time.realtimeSinceStartup));
        LoadCharactersArray(reader, filename);
        Debug.Log("LB-CharsArray: " + (tStart - Time.realtimeSinceStartup));
        LoadNPCs(reader, filename);
        Debug.Log("LB-NPCs: " + (tStart - Time.realtimeSinceStartup));
        LoadFreePersonal(reader, filename);
        Debug.Log("LB-FreeP: " + (tStart - Time.realtimeSinceStartup));
        // tStart becomes start minus now, the same negative total elapsed time that the final log
        // prints.
        tStart -= Time.realtimeSinceStartup;

        Debug.Log("LB-Time: " + tStart);
        // The reader is disposed after the last section loader, and nothing below reads from it.
        reader.Dispose();

        // Derived data is rebuilt only after every section has loaded. CreateArrays runs first,
        // then each tagged platform's market share, then CalcKonkurrenz.
        lS_.CreateArrays();

        GameObject[] gosPlatform = null;
        gosPlatform = GameObject.FindGameObjectsWithTag("Platform");
        int platformCount = 0;

        foreach (GameObject platformObj in gosPlatform)
        {
            var pS_ = platformObj.GetComponent<platformScript>();
            pS_.GetMarketshare(); //Man muss nicht den Wert wissen, es reicht die Aufrufn das in den Arrays was geschegen wird.
            platformCount += 1;
        }
        lS_.CalcKonkurrenz();

        // Credit limit and order count are recomputed from the freshly loaded state.
        monS_.Kreditlimit();
        monS_.CalcAmountAuftraege();

        // Yielding null waits one frame, so the mesh-combine reset runs on the next frame after
        // all loaded objects have been created.
        yield return null;
        roomScript.ResetMeshCombineForBuildingGround();
    }
}
