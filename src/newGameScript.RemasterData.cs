/*
 * Turns the current new-game setup in gS_ into a remaster of the passed game, with part number 1
 * and no successor link. The design choices, slider weightings and language flags are copied from
 * that game. A marketing budget is derived from its overall rating. The menu then moves to state 3
 * with the name field prefilled. The original name and size are kept, the concept is copied and
 * the development costs are recomputed.
 */
using UnityEngine;
using UnityEngine.UI;
using Vectrosity;

public partial class newGameScript : MonoBehaviour
{
    public void SetRemasterData(gameScript gameS_)
    {
        mS_.sS_.RemoveAllChilds(GUI_NewGame_SelectRemaster_Objects[0]);
        gS_.remaster = true;
        gS_.teil = 1;
        gS_.nachfolgerID = -1;
        gS_.gameName = gameS_.gameName;
        gS_.typ = gameS_.typ;
        gS_.thema = gameS_.thema;
        gS_.subthema = gameS_.subthema;
        gS_.maingenre = gameS_.maingenre;
        gS_.subgenre = gameS_.subgenre;
        gS_.gameSize = gameS_.gameSize;
        gS_.zielgruppe = gameS_.zielgruppe;
        gS_.gewichtung_grafik = gameS_.gewichtung_grafik;
        gS_.gewichtung_sound = gameS_.gewichtung_sound;
        gS_.gewichtung_technik = gameS_.gewichtung_technik;
        gS_.gewichtung_gameplay = gameS_.gewichtung_gameplay;
        gS_.gameplay_grafik = gameS_.gameplay_grafik;
        gS_.story_spiellaenge = gameS_.story_spiellaenge;
        gS_.atmosphaere_funktionen = gameS_.atmosphaere_funktionen;
        gS_.spieltiefe_einsteigerfreundlichkeit = gameS_.spieltiefe_einsteigerfreundlichkeit;
        gS_.coregamer_casual = gameS_.coregamer_casual;
        // The bonuses add up and use strict thresholds. For example, a rating of 75 gives 3750 +
        // 600 + 1200 + 1800 = 7350, while exactly 50 gets no bonus.
        gS_.marketing = gameS_.wertungGesamt * 50;
        if (gameS_.wertungGesamt > 50) gS_.marketing += 600;
        if (gameS_.wertungGesamt > 60) gS_.marketing += 1200;
        if (gameS_.wertungGesamt > 70) gS_.marketing += 1800;
        if (gameS_.wertungGesamt > 80) gS_.marketing += 2400;
        if (gameS_.wertungGesamt > 90) gS_.marketing += 3000;
        // Only the first anzSprachen entries are copied, so both sprache arrays must hold at least
        // that many.
        for (int i = 0; i < mS_.anzSprachen; i++) { gS_.sprache[i] = gameS_.sprache[i]; }
        mS_.menuState = 3;
        GUI_NewGame_Seite1_Objects[1].GetComponent<InputField>().text = gS_.gameName + " - " + tS_.text[731];
        remasterGameName = gS_.gameName;
        remasterGameSize = gS_.gameSize;
        CopyKonzept(gameS_);
        // Runs last, after every copied field and the concept are in place.
        gS_.CalculateDevCosts();
    }
}
