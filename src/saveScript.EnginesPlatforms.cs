/*
 * Restores engine and platform objects from ES2 save data and writes platform state back out. Each
 * loader reads a count or probes for tags, instantiates one prefab per saved entry at the origin,
 * and copies values from tags suffixed with the entry index into the new component. The array
 * format packs each platform's fields into five typed arrays, and SavePlatformsArray and
 * LoadPlatformsArray share the same slot layout. LoadPlatforms and SavePlatformsInWork instead use
 * one tag per field. Platform loaders give the new component its manager references before calling
 * its picture and sprite setup, and FindPlatformSlot maps a platform ID to its row in the mod
 * platform tables.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;

public partial class saveScript : MonoBehaviour
{
    /// <summary>
    /// Rebuilds every saved engine. The count under engine_anzahl bounds the loop, and for each
    /// index i the method reads the arrays tagged engine_dataL_i through engine_dataB_i plus
    /// engine_features_i, spawns the engine prefab and copies the values by fixed slot.
    /// </summary>
    public virtual void LoadEngines(ES2Reader reader, string filename)
    {
        int i = 0;
        int j = 0;

        // Each index below this count is read without an existence check, so the count must not
        // exceed the entries actually written.
        int anzEngines = reader.Read<int>("engine_anzahl");
        {
            i = 0;
            for (; (i < anzEngines); i++)
            {
                // These allocations are replaced by the arrays ReadArray returns, so the saved
                // arrays must hold at least the slots read below: 9 ints, 6 bools and one each of
                // the other types.
                long[] dataL = new long[1];
                int[] dataI = new int[9];
                float[] dataF = new float[1];
                string[] dataS = new string[1];
                bool[] dataB = new bool[6];
                dataL = reader.ReadArray<long>(("engine_dataL_" + i));
                dataI = reader.ReadArray<int>(("engine_dataI_" + i));
                dataF = reader.ReadArray<float>(("engine_dataF_" + i));
                dataS = reader.ReadArray<string>(("engine_dataS_" + i));
                dataB = reader.ReadArray<bool>(("engine_dataB_" + i));
                // Each engine comes from the second entry of mS_.prefabs, placed at the origin
                // with no rotation, and its object is renamed ENGINE_ plus its ID.
                UnityEngine.GameObject go = (UnityEngine.GameObject)(UnityEngine.Object.Instantiate(mS_.prefabs[1],
                            new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity));
                engineScript engineS = (engineScript)go.GetComponent(typeof(engineScript));
                engineS.ID = dataI[0];
                go.name = ("ENGINE_" + engineS.ID);
                engineS.engineName = dataS[0];
                engineS.roomID = dataI[1];
                engineS.genre = dataI[2];
                engineS.devKosten = dataI[3];
                engineS.arbeitspunkteMax = dataI[4];
                engineS.arbeitspunkte = dataI[5];
                // Boolean slots are not read in field order: slot 4 goes to engineVerkaufen, slots
                // 2 and 3 to fertig and showGUI, and slot 5 to engineErsetzen.
                engineS.imBesitz = dataB[0];
                engineS.eigenproduktion = dataB[1];
                engineS.engineVerkaufen = dataB[4];
                engineS.fertig = dataB[2];
                engineS.showGUI = dataB[3];
                engineS.preis = dataI[6];
                engineS.lizenzabgaben = dataF[0];
                engineS.anzahlLizenz = dataI[7];
                engineS.einnahmen = dataL[0];
                engineS.alteVersionID = dataI[8];
                engineS.engineErsetzen = dataB[5];
                engineS.features = reader.ReadArray<bool>(("engine_features_" + i));
                // A saved feature list whose length differs from mS_.anzFeatures is fitted to that
                // length: the common prefix is kept, extra saved flags are dropped and new flags
                // start false. For example, 40 saved flags with anzFeatures 45 keeps flags 0 to 39
                // as saved and leaves 40 to 44 false, while 50 saved flags with 45 keeps only the
                // first 45.
                if (engineS.features.Length != mS_.anzFeatures)
                {
                    // The old flags are copied aside first because engineS.features is replaced by
                    // a fresh array in the next step.
                    bool[] tmpArray = new bool[engineS.features.Length];
                    j = 0;
                    for (; (j < tmpArray.Length); j++)
                    {
                        tmpArray[j] = engineS.features[j];
                    }
                    engineS.features = new bool[mS_.anzFeatures];
                    j = 0;
                    // Bounding by both lengths keeps the copy inside whichever array is shorter.
                    for (; (j < tmpArray.Length) && (j < engineS.features.Length); j++)
                    {
                        engineS.features[j] = tmpArray[j];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads platforms stored by SavePlatformsArray. If the file has no platArray_anzahl tag, the
    /// method returns at once and instantiates nothing.
    /// </summary>
    public virtual void LoadPlatformsArray(ES2Reader reader, string filename)
    {

        int count = 0;
        UnityEngine.GameObject go = null;
        if (!(ES2.Exists(filename + "?tag=platArray_anzahl")))
            return;
        int anzPlats = reader.Read<int>("platArray_anzahl");
        {
            count = 0;
            for (; (count < anzPlats); count++)
            {
                // The arrays read here must follow the slot layout SavePlatformsArray writes; only
                // dataI 0 to 24, dataF 0 to 3, dataB 0 to 6, dataL 0 to 1 and dataS 0 are used.
                int[] dataI = new int[30];
                float[] dataF = new float[10];
                bool[] dataB = new bool[10];
                long[] dataL = new long[5];
                string[] dataS = new string[3];
                dataI = reader.ReadArray<int>(("plat_dataI_" + count));
                dataF = reader.ReadArray<float>(("plat_dataF_" + count));
                dataB = reader.ReadArray<bool>(("plat_dataB_" + count));
                dataL = reader.ReadArray<long>(("plat_dataL_" + count));
                dataS = reader.ReadArray<string>(("plat_dataS_" + count));
                // Player and non-player entries both instantiate the first platform prefab; the
                // player flag in dataB[2] only changes what happens after the values are copied.
                if (!(dataB[2]))
                    go = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(mS_.prefabsPlatforms[0],
                                    new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
                else
                    go = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(mS_.prefabsPlatforms[0],
                                    new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
                platformScript platformS = (platformScript)go.GetComponent(typeof(platformScript));
                // The component receives the manager references first, before its own methods are
                // called further down in this iteration.
                platformS.mS_ = mS_;
                platformS.tS_ = tS_;
                platformS.lS_ = lS_;
                platformS.kS_ = kS_;
                platformS.ID = dataI[0];
                go.name = ("PLATFORM_" + platformS.ID);
                platformS.platformName = dataS[0];
                platformS.maxSize = dataI[23];
                platformS.devKosten = dataI[24];
                platformS.marketshare = dataF[0];
                platformS.jahr = dataI[1];
                platformS.monat = dataI[2];
                platformS.woche = dataI[3];
                platformS.games = dataI[4];
                platformS.verkauftInsgesamt = dataI[5];
                platformS.stars = dataI[6];
                platformS.removed = dataB[0];
                platformS.imBesitz = dataB[1];
                platformS.verkaufteEinheitenOriginal = dataI[7];
                platformS.player = dataB[2];
                // For player platforms, the devKosten just read from dataI[24] is overridden to 0.
                // This line must stay after that assignment, or the saved value would win.
                if (dataB[2] == true)
                    platformS.devKosten = 0;
                platformS.complete = dataB[6];
                platformS.chip = dataI[10];
                platformS.controller = dataI[11];
                platformS.medium = dataI[12];
                platformS.design = dataI[13];
                platformS.farbe = dataI[14];
                platformS.devCosts = dataI[15];
                platformS.punkteMax = dataI[16];
                platformS.punkte = dataI[17];
                platformS.roomID = dataI[18];
                platformS.preis = dataI[9];
                platformS.produktionsKosten = dataI[19];
                platformS.qualitaet = dataF[1];
                platformS.thirdparty = dataB[3];
                platformS.isHandheld = dataB[5];
                platformS.bonus = dataI[20];
                platformS.ausgaben_produktion = dataL[0];
                platformS.umsatz = dataL[1];
                platformS.start_qualitaet = dataI[21];
                platformS.autoPreis = dataB[4];
                platformS.speicher = dataI[22];
                platformS.pointsHardware = dataF[2];
                platformS.devKitPreis = dataI[8];
                platformS.marketing = dataF[3];
                // SetNewPic runs for every platform, before the mod pictures or the player sprite
                // are applied below.
                platformS.SetNewPic();
                // The mod table row is looked up for every platform, player ones included. An ID
                // missing from ltS_.modPlatform_ID yields row 0, so that row's end year then
                // decides unendlich.
                int platIndex = FindPlatformSlot(platformS.ID);
                if (!(dataB[2]))
                {
                    // Non-player platforms load their picture from Platforms/ plus the row's first
                    // file name at 128 by 128. The second picture is loaded only when its name is
                    // not the literal text null.
                    platformS.pic_sprite = ((UnityEngine.Sprite)mS_.LoadPNG(("Platforms/" + ltS_.modPlatform_Pic1[platIndex]), 128, 128));
                    if (!(ltS_.modPlatform_Pic2[platIndex] == "null"))
                        platformS.picNeu_sprite = ((UnityEngine.Sprite)mS_.LoadPNG(("Platforms/" + ltS_.modPlatform_Pic2[platIndex]), 128, 128));
                }
                // An end year of zero or less marks the platform unendlich; nothing here sets it
                // false, so in every other case the prefab's value stays.
                if (ltS_.modPlatform_EndYear[platIndex] <= 0)
                    platformS.unendlich = true;
                if (dataB[2] == true)
                {
                    // Player platforms rebuild their sprite and then take the saved name again, so
                    // it is the last name assigned. Their saved maxSize is finally replaced by the
                    // value GetMaxSize computes.
                    platformS.SetSprite();
                    platformS.platformName = dataS[0];
                }
                if (dataB[2] == true)
                    platformS.maxSize = platformS.GetMaxSize();
            }
        }
    }

    /// <summary>
    /// Returns the index of the first entry in ltS_.modPlatform_ID equal to id, scanning from 0.
    /// When nothing matches it also returns 0, so a caller cannot tell a miss from a match in the
    /// first row; an empty table likewise gives 0.
    /// </summary>
    public virtual int FindPlatformSlot(int id)
    {
        // Unity's object test is false for a missing or destroyed reference, and in that case
        // LoadScripts is called before the table is read.
        if (!(ltS_))
            LoadScripts();
        {
            int i;
            for (i = 0; (i < ltS_.modPlatform_ID.Length); i++)
                if ((ltS_.modPlatform_ID[i] == id))
                    return i;
        }
        return 0;
    }

    /// <summary>
    /// Writes every object tagged Platform as one entry. The count goes to platArray_anzahl, then
    /// entry n gets five arrays tagged plat_dataI_n and so on, with n running from 0 in the order
    /// FindGameObjectsWithTag returns, which matches the loop in LoadPlatformsArray.
    /// </summary>
    public virtual void SavePlatformsArray(ES2Writer writer)
    {
        int count = 0;

        count = 0;
        // Only the Platform tag is searched here; objects tagged Platform_InWork are written by
        // SavePlatformsInWork.
        UnityEngine.GameObject[] platformsArray = UnityEngine.GameObject.FindGameObjectsWithTag("Platform");
        writer.Write<int>(platformsArray.Length, "platArray_anzahl");
        foreach (UnityEngine.GameObject g_ in platformsArray)
        {
            platformScript platformS = (platformScript)g_.GetComponent(typeof(platformScript));
            // The arrays leave spare slots. dataI 25 to 29, dataF 4 to 9, dataB 7 to 9 and dataL 2
            // to 4 keep their default values, and dataS 1 and 2 are empty strings. A new field
            // takes a spare slot here and must be read from the same slot in LoadPlatformsArray.
            int[] dataI = new int[30];
            float[] dataF = new float[10];
            bool[] dataB = new bool[10];
            long[] dataL = new long[5];
            string[] dataS = new string[3];
            dataI[0] = platformS.ID;
            dataI[1] = platformS.jahr;
            dataI[2] = platformS.monat;
            dataI[3] = platformS.woche;
            dataI[4] = platformS.games;
            dataI[5] = platformS.verkauftInsgesamt;
            dataI[6] = platformS.stars;
            dataI[7] = platformS.verkaufteEinheitenOriginal;
            dataI[8] = platformS.devKitPreis;
            dataI[9] = platformS.preis;
            dataI[10] = platformS.chip;
            dataI[11] = platformS.controller;
            dataI[12] = platformS.medium;
            dataI[13] = platformS.design;
            dataI[14] = platformS.farbe;
            dataI[15] = platformS.devCosts;
            dataI[16] = platformS.punkteMax;
            dataI[17] = platformS.punkte;
            dataI[18] = platformS.roomID;
            dataI[19] = platformS.produktionsKosten;
            dataI[20] = platformS.bonus;
            dataI[21] = platformS.start_qualitaet;
            dataI[22] = platformS.speicher;
            dataI[23] = platformS.maxSize;
            dataI[24] = platformS.devKosten;
            dataF[0] = platformS.marketshare;
            dataF[1] = platformS.qualitaet;
            dataF[2] = platformS.pointsHardware;
            dataF[3] = platformS.marketing;
            dataB[0] = platformS.removed;
            dataB[1] = platformS.imBesitz;
            dataB[2] = platformS.player;
            dataB[3] = platformS.thirdparty;
            dataB[4] = platformS.autoPreis;
            dataB[5] = platformS.isHandheld;
            dataB[6] = platformS.complete;
            dataS[0] = platformS.platformName;
            dataS[1] = string.Empty;
            dataS[2] = string.Empty;
            dataL[0] = platformS.ausgaben_produktion;
            dataL[1] = platformS.umsatz;
            writer.Write<int>(dataI, ("plat_dataI_" + count));
            writer.Write<float>(dataF, ("plat_dataF_" + count));
            writer.Write<long>(dataL, ("plat_dataL_" + count));
            writer.Write<string>(dataS, ("plat_dataS_" + count));
            writer.Write<bool>(dataB, ("plat_dataB_" + count));
            count++;
        }
    }

    /// <summary>
    /// Writes each object tagged Platform_InWork with one tag per field, named platIW_ plus the
    /// field name and the entry index n, counting from 0. No count tag is written, so the entries
    /// can only be found by probing successive indices until a tag is absent.
    /// </summary>
    public virtual void SavePlatformsInWork(ES2Writer writer)
    {
        int count = 0;

        UnityEngine.GameObject[] platformsArray = UnityEngine.GameObject.FindGameObjectsWithTag("Platform_InWork");
        count = 0;
        foreach (UnityEngine.GameObject g_ in platformsArray)
        {
            platformScript platformS = (platformScript)g_.GetComponent(typeof(platformScript));
            writer.Write<int>(platformS.ID, ("platIW_ID_" + count));
            writer.Write<float>(platformS.marketshare, ("platIW_marketshare_" + count));
            writer.Write<int>(platformS.jahr, ("platIW_jahr_" + count));
            writer.Write<int>(platformS.monat, ("platIW_monat_" + count));
            writer.Write<int>(platformS.woche, ("platIW_woche_" + count));
            writer.Write<int>(platformS.games, ("platIW_games_" + count));
            writer.Write<int>(platformS.verkauftInsgesamt, ("platIW_verkauftInsgesamt_" + count));
            writer.Write<int>(platformS.stars, ("platIW_stars_" + count));
            writer.Write<bool>(platformS.removed, ("platIW_removed_" + count));
            writer.Write<bool>(platformS.imBesitz, ("platIW_imBesitz_" + count));
            writer.Write<int>(platformS.verkaufteEinheitenOriginal, ("platIW_verkaufteEinheitenOriginal_" + count));
            writer.Write<bool>(platformS.player, ("platIW_player_" + count));
            writer.Write<bool>(platformS.complete, ("platIW_complete_" + count));
            writer.Write<int>(platformS.chip, ("platIW_chip_" + count));
            writer.Write<int>(platformS.controller, ("platIW_controller_" + count));
            writer.Write<int>(platformS.medium, ("platIW_medium_" + count));
            writer.Write<int>(platformS.design, ("platIW_design_" + count));
            writer.Write<int>(platformS.farbe, ("platIW_farbe_" + count));
            writer.Write<int>(platformS.devCosts, ("platIW_devCosts_" + count));
            writer.Write<int>(platformS.punkteMax, ("platIW_punkteMax_" + count));
            writer.Write<int>(platformS.punkte, ("platIW_punkte_" + count));
            writer.Write<int>(platformS.roomID, ("platIW_roomID_" + count));
            writer.Write<int>(platformS.preis, ("platIW_preis_" + count));
            writer.Write<int>(platformS.produktionsKosten, ("platIW_produktionsKosten_" + count));
            writer.Write<float>(platformS.qualitaet, ("platIW_qualitaet_" + count));
            writer.Write<string>(platformS.platformName, ("platIW_platformName_" + count));
            writer.Write<bool>(platformS.thirdparty, ("platIW_thirdparty_" + count));
            writer.Write<int>(platformS.bonus, ("platIW_bonus_" + count));
            writer.Write<long>(platformS.ausgaben_produktion, ("platIW_ausgaben_produktion_" + count));
            writer.Write<long>(platformS.umsatz, ("platIW_umsatz_" + count));
            writer.Write<int>(platformS.start_qualitaet, ("platIW_start_qualitaet_" + count));
            writer.Write<bool>(platformS.autoPreis, ("platIW_autoPreis_" + count));
            writer.Write<int>(platformS.speicher, ("platIW_speicher_" + count));
            writer.Write<float>(platformS.pointsHardware, ("platIW_pointsHardware_" + count));
            writer.Write<int>(platformS.devKitPreis, ("platIW_devKitPreis_" + count));
            writer.Write<float>(platformS.marketing, ("platIW_marketing_" + count));
            writer.Write<int>(platformS.maxSize, ("platIW_maxSize_" + count));
            writer.Write<bool>(platformS.isHandheld, ("platIW_isHandheld_" + count));
            count++;
        }
    }

    /// <summary>
    /// Loads platforms saved with one plat_ tag per field. Indices 0 to 999 are tried in turn, and
    /// the method returns at the first index whose plat_ID tag is absent, so a gap ends the load
    /// and any entries after it are ignored.
    /// </summary>
    public virtual void LoadPlatforms(ES2Reader reader, string filename)
    {

        // The design values are declared outside the loop and keep their values between entries.
        // Each non-player entry resets them to zero, except platformName_ and maxSize_, which are
        // applied only to player entries.
        int count = 0;
        int chip_ = 0;
        int controller_ = 0;
        int medium_ = 0;
        int design_ = 0;
        int farbe_ = 0;
        int devCosts_ = 0;
        int punkteMax_ = 0;
        int punkte_ = 0;
        int roomID_ = 0;
        int produktionsKosten_ = 0;
        float qualitaet_ = 0f;
        string platformName_ = null;
        bool thirdparty_ = false;
        int bonus_ = 0;
        long ausgaben_produktion_ = 0;
        long umsatz_ = 0;
        int start_qualitaet_ = 0;
        bool autoPreis_ = false;
        int speicher_ = 0;
        float pointsHardware_ = 0.0F;
        float marketing_ = 0.0F;
        bool isHandheld_ = false;
        int maxSize_ = 0;
        for (count = 0; (count < 1000); count++)
        {
            if (!(ES2.Exists((filename + ("?tag=plat_ID_" + count)))))
                return;
            int ID_ = reader.Read<int>("plat_ID_" + count);
            float marketshare_ = reader.Read<float>("plat_marketshare_" + count);
            int jahr_ = reader.Read<int>("plat_jahr_" + count);
            int monat_ = reader.Read<int>("plat_monat_" + count);
            int woche_ = reader.Read<int>("plat_woche_" + count);
            int games_ = reader.Read<int>("plat_games_" + count);
            int verkauftInsgesamt_ = reader.Read<int>("plat_verkauftInsgesamt_" + count);
            int stars_ = reader.Read<int>("plat_stars_" + count);
            bool removed_ = reader.Read<bool>("plat_removed_" + count);
            bool imBesitz_ = reader.Read<bool>("plat_imBesitz_" + count);
            int verkaufteEinheitenOriginal_ = reader.Read<int>("plat_verkaufteEinheitenOriginal_" + count);
            bool player_ = reader.Read<bool>("plat_player_" + count);
            int devKitPreis_ = reader.Read<int>("plat_devKitPreis_" + count);
            int preis_ = reader.Read<int>("plat_preis_" + count);
            bool complete_ = false;
            // Only player platforms store the design fields. isHandheld and maxSize are read only
            // when their tags exist; otherwise the variables keep their earlier values, which for
            // isHandheld_ is false at the start or after a non-player entry.
            if ((player_ == true))
            {
                chip_ = reader.Read<int>("plat_chip_" + count);
                controller_ = reader.Read<int>("plat_controller_" + count);
                medium_ = reader.Read<int>("plat_medium_" + count);
                design_ = reader.Read<int>("plat_design_" + count);
                farbe_ = reader.Read<int>("plat_farbe_" + count);
                devCosts_ = reader.Read<int>("plat_devCosts_" + count);
                punkteMax_ = reader.Read<int>("plat_punkteMax_" + count);
                punkte_ = reader.Read<int>("plat_punkte_" + count);
                roomID_ = reader.Read<int>("plat_roomID_" + count);
                produktionsKosten_ = reader.Read<int>("plat_produktionsKosten_" + count);
                qualitaet_ = reader.Read<float>("plat_qualitaet_" + count);
                platformName_ = reader.Read<string>("plat_platformName_" + count);
                thirdparty_ = reader.Read<bool>("plat_thirdparty_" + count);
                bonus_ = reader.Read<int>("plat_bonus_" + count);
                ausgaben_produktion_ = reader.Read<long>("plat_ausgaben_produktion_" + count);
                umsatz_ = reader.Read<long>("plat_umsatz_" + count);
                start_qualitaet_ = reader.Read<int>("plat_start_qualitaet_" + count);
                autoPreis_ = reader.Read<bool>("plat_autoPreis_" + count);
                speicher_ = reader.Read<int>("plat_speicher_" + count);
                pointsHardware_ = reader.Read<float>("plat_pointsHardware_" + count);
                marketing_ = reader.Read<float>("plat_marketing_" + count);
                if ((ES2.Exists((filename + ("?tag=plat_isHandheld_" + count)))))
                    isHandheld_ = reader.Read<bool>("plat_isHandheld_" + count);
                if ((ES2.Exists((filename + ("?tag=plat_maxSize_" + count)))))
                    maxSize_ = reader.Read<int>("plat_maxSize_" + count);
                complete_ = reader.Read<bool>("plat_complete_" + count);
            }
            else
            {
                // Non-player platforms are treated as complete and get zeroed design values.
                complete_ = true;
                chip_ = 0;
                controller_ = 0;
                medium_ = 0;
                design_ = 0;
                farbe_ = 0;
                devCosts_ = 0;
                punkteMax_ = 0;
                punkte_ = 0;
                roomID_ = 0;
                produktionsKosten_ = 0;
                qualitaet_ = 0f;
                thirdparty_ = false;
                bonus_ = 0;
                ausgaben_produktion_ = 0;
                umsatz_ = 0;
                start_qualitaet_ = 0;
                autoPreis_ = false;
                speicher_ = 0;
                pointsHardware_ = 0.0F;
                marketing_ = 0.0F;
                isHandheld_ = false;
            }
            UnityEngine.GameObject go = null;
            // A non-player platform uses the prefab at its ID minus 1, so its ID must lie between
            // 1 and the number of platform prefabs or the index is out of range. Player platforms
            // all use the first prefab.
            if (!(player_))
                go = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(mS_.prefabsPlatforms[(ID_ - 1)],
                                new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
            else
                go = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(mS_.prefabsPlatforms[0],
                                new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity)));
            platformScript platformS = (platformScript)go.GetComponent(typeof(platformScript));
            platformS.mS_ = mS_;
            platformS.tS_ = tS_;
            platformS.lS_ = lS_;
            platformS.kS_ = kS_;
            platformS.ID = ID_;
            go.name = ("PLATFORM_" + platformS.ID);
            platformS.marketshare = marketshare_;
            platformS.jahr = jahr_;
            platformS.monat = monat_;
            platformS.woche = woche_;
            platformS.games = games_;
            platformS.verkauftInsgesamt = verkauftInsgesamt_;
            platformS.stars = stars_;
            platformS.removed = removed_;
            platformS.imBesitz = imBesitz_;
            platformS.verkaufteEinheitenOriginal = verkaufteEinheitenOriginal_;
            platformS.player = player_;
            // devKosten is zeroed only for player platforms, and other platforms keep the prefab's
            // value. platformName is likewise assigned only to player platforms, further down.
            if ((player_ == true))
                platformS.devKosten = 0;
            platformS.complete = complete_;
            platformS.chip = chip_;
            platformS.controller = controller_;
            platformS.medium = medium_;
            platformS.design = design_;
            platformS.farbe = farbe_;
            platformS.devCosts = devCosts_;
            platformS.punkteMax = punkteMax_;
            platformS.punkte = punkte_;
            platformS.roomID = roomID_;
            platformS.preis = preis_;
            platformS.produktionsKosten = produktionsKosten_;
            platformS.qualitaet = qualitaet_;
            platformS.thirdparty = thirdparty_;
            platformS.isHandheld = isHandheld_;
            platformS.bonus = bonus_;
            platformS.ausgaben_produktion = ausgaben_produktion_;
            platformS.umsatz = umsatz_;
            platformS.start_qualitaet = start_qualitaet_;
            platformS.autoPreis = autoPreis_;
            platformS.speicher = speicher_;
            platformS.pointsHardware = pointsHardware_;
            platformS.devKitPreis = devKitPreis_;
            platformS.marketing = marketing_;
            // maxSize_ is assigned here and replaced a few lines below by GetMaxSize, so the saved
            // value can only matter to what SetNewPic or SetSprite read in between.
            if ((player_ == true))
                platformS.maxSize = maxSize_;
            platformS.SetNewPic();
            if ((player_ == true))
            {
                platformS.SetSprite();
                platformS.platformName = platformName_;
            }
            if ((player_ == true))
                platformS.maxSize = platformS.GetMaxSize();
        }
    }
}
