/*
 * Builds the read-only detail panels and ranking lists of the statistics menu: a saved game
 * concept, a game's fan letters, and three charts (weekly sales, download totals, MMO
 * subscribers). Each panel has a pair of methods. The _Init method clears a container and fills it
 * with instantiated prefab rows; the method taking a button string handles "CANCEL" by clearing
 * the same container and moving mS_.menuState back to the previous menu state. All the charts use
 * one ranking scheme. A first pass collects the sort value of every matching object tagged "Game"
 * and sorts the values in descending order. A second pass walks those values and, for each
 * distinct one, adds a row for every game that has that value. RemoveAllChilds is the shared
 * cleanup that both the init and cancel paths rely on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityScript.Lang;

public partial class statistikScript : MonoBehaviour
{
	/// <summary>
	/// Handles a button press on the game-concept panel and then always redraws the panel from
	/// gameKonzept, so even CANCEL refreshes the fields. The many fixed indices into
	/// GUI_Show_GameKonzepte_Objects must match the slot layout of the panel. If gameKonzept is
	/// unset, the method returns before doing anything.
	/// </summary>
	public virtual void GUI_Show_GameKonzepte(string button)
	{
        // Holds the value false; it is used only in the motion-capture colour checks at the end.
        bool falsch = false;

        if (!gameKonzept)
            return;

        switch (button)
        {
            // Closing steps the menu back one state and reaches two entry points: state 89 returns
            // to 88, and state 148 returns to 147.
            case "CANCEL":

                RemoveAllChilds(GUI_Show_GameKonzepte_Objects[55]);

                if (mS_.menuState == 89)
                    mS_.menuState = 88;
                if (mS_.menuState == 148)
                    mS_.menuState = 147;

                break;

            // Copying only acts in state 148, which is also the only state in which button slot 56
            // is enabled further down. The steps switch the menu to state 10 and pass the concept
            // to mS_.ngS_.CopyKonzept. If ngS_ then has a gS_, the language flags are copied
            // across and the development costs are recalculated, so the costs reflect the copied
            // languages.
            case "COPY":

                if (mS_.menuState == 148)
                {
                    mS_.menuState = 10;
                    mS_.ngS_.CopyKonzept(gameKonzept);

                    if(mS_.ngS_.gS_)
                    {
                        for (int i = 0; i < mS_.anzSprachen; i++)
                        {
                            mS_.ngS_.gS_.sprache[i] = gameKonzept.sprache[i];
                        }
                            

                        mS_.ngS_.gS_.CalculateDevCosts();
                    }
                }


                break;

        }

        // Enables button 56 only in state 148, so that COPY is offered only from the entry point
        // that handles it.
        if (mS_.menuState != 148)
            GUI_Show_GameKonzepte_Objects[56].GetComponent<Button>().interactable = false;
        else
            GUI_Show_GameKonzepte_Objects[56].GetComponent<Button>().interactable = true;

        GUI_Show_GameKonzepte_Objects[0].GetComponent<Text>().text = gameKonzept.gameName;
        GUI_Show_GameKonzepte_Objects[1].GetComponent<Text>().text = tS_.text[265] + ": " + mS_.GetThemen(gameKonzept);
        // Picks the size icon by offset: gameSize 2 selects bmpSprites[23].
        GUI_Show_GameKonzepte_Objects[60].GetComponent<Image>().sprite = mS_.bmpSprites[21 + gameKonzept.gameSize];

        // Target groups 0 to 3 map to sprites 1 to 4 and group 4 maps to sprite 8. Any other value
        // leaves the sprite that slot 61 already showed.
        switch (gameKonzept.zielgruppe)
        {
            case 0:
                GUI_Show_GameKonzepte_Objects[61].GetComponent<Image>().sprite = mS_.bmpSprites[1];
                break;

            case 1:
                GUI_Show_GameKonzepte_Objects[61].GetComponent<Image>().sprite = mS_.bmpSprites[2];
                break;

            case 2:
                GUI_Show_GameKonzepte_Objects[61].GetComponent<Image>().sprite = mS_.bmpSprites[3];
                break;

            case 3:
                GUI_Show_GameKonzepte_Objects[61].GetComponent<Image>().sprite = mS_.bmpSprites[4];
                break;

            case 4:
                GUI_Show_GameKonzepte_Objects[61].GetComponent<Image>().sprite = mS_.bmpSprites[8];
                break;
        }


        // A subgenre of -1 means there is no subgenre, so only the main genre is shown; otherwise
        // the line reads "main / sub". The same -1 convention applies to the licence and
        // copy-protection lines, which fall back to "---".
        if (gameKonzept.subgenre == -1)
            GUI_Show_GameKonzepte_Objects[2].GetComponent<Text>().text = tS_.text[222] + ": " + tS_.genres[gameKonzept.maingenre];
        else
            GUI_Show_GameKonzepte_Objects[2].GetComponent<Text>().text = tS_.text[222] + ": " + tS_.genres[gameKonzept.maingenre] + " / " + tS_.genres[gameKonzept.subgenre];

        if (gameKonzept.lizenz != -1)
            GUI_Show_GameKonzepte_Objects[3].GetComponent<Text>().text = tS_.text[268] + ": " + tS_.lizenz[gameKonzept.lizenz];
        else
            GUI_Show_GameKonzepte_Objects[3].GetComponent<Text>().text = tS_.text[268] + ": ---";

        if (gameKonzept.kopierschutz != -1)
            GUI_Show_GameKonzepte_Objects[4].GetComponent<Text>().text = tS_.text[267] + ": " + tS_.kopierschutz[gameKonzept.kopierschutz];
        else
            GUI_Show_GameKonzepte_Objects[4].GetComponent<Text>().text = tS_.text[267] + ": ---";

        // Point values are floats, so they are rounded to whole numbers for display.
        GUI_Show_GameKonzepte_Objects[5].GetComponent<Text>().text = Mathf.RoundToInt(gameKonzept.pointsGameplay).ToString();
        GUI_Show_GameKonzepte_Objects[6].GetComponent<Text>().text = Mathf.RoundToInt(gameKonzept.pointsGrafik).ToString();
        GUI_Show_GameKonzepte_Objects[7].GetComponent<Text>().text = Mathf.RoundToInt(gameKonzept.pointsSound).ToString();
        GUI_Show_GameKonzepte_Objects[8].GetComponent<Text>().text = Mathf.RoundToInt(gameKonzept.pointsTechnik).ToString();
        GUI_Show_GameKonzepte_Objects[9].GetComponent<Text>().text = Mathf.RoundToInt(gameKonzept.pointsBugs).ToString();
        GameObject platform_;
        platformScript pS_;

        // Shows up to four platform slots, 10 to 13. The platform object is looked up by the name
        // "PLATFORM_" plus its id. If an id is set but no such object exists, the slot is neither
        // filled nor hidden and keeps its earlier state.
        for (int i = 0; i < 4; i++)
        {
            if (gameKonzept.platform[i] != -1)
            {
                platform_ = GameObject.Find("PLATFORM_" + gameKonzept.platform[i].ToString());

                if (platform_)
                {
                    pS_ = (platformScript)platform_.GetComponent(typeof(platformScript));
                    GUI_Show_GameKonzepte_Objects[10 + i].GetComponent<Image>().sprite = pS_.pic_sprite;
                    GUI_Show_GameKonzepte_Objects[10 + i].GetComponent<tooltipScript>().c = pS_.platformName;
                    GUI_Show_GameKonzepte_Objects[10 + i].SetActive(true);
                }
                
            }
            else
                GUI_Show_GameKonzepte_Objects[10 + i].SetActive(false);
        }


        // Language slots begin at 14, one per language, up to mS_.anzSprachen. Every icon is first
        // dimmed to 20% alpha and then set to full white if the concept includes that language.
        for (int i = 0; i < mS_.anzSprachen; i++)
        {
            GUI_Show_GameKonzepte_Objects[14 + i].GetComponent<Image>().color = new Color(1, 1, 1, 0.2f);

            if (gameKonzept.sprache[i] == true)
                GUI_Show_GameKonzepte_Objects[14 + i].GetComponent<Image>().color = Color.white;
        }

        // A weighting is shown as five times its value in percent. For example, a
        // gewichtung_grafik of 4 shows "20%".
        GUI_Show_GameKonzepte_Objects[25].GetComponent<Text>().text = Mathf.RoundToInt(gameKonzept.gewichtung_grafik * 5).ToString() + "%";
        GUI_Show_GameKonzepte_Objects[27].GetComponent<Text>().text = Mathf.RoundToInt(gameKonzept.gewichtung_sound * 5).ToString() + "%";
        GUI_Show_GameKonzepte_Objects[29].GetComponent<Text>().text = Mathf.RoundToInt(gameKonzept.gewichtung_technik * 5).ToString() + "%";
        GUI_Show_GameKonzepte_Objects[31].GetComponent<Text>().text = Mathf.RoundToInt(gameKonzept.gewichtung_gameplay * 5).ToString() + "%";

        // The bar fill uses the same scale divided by 100, so a weighting of 4 gives a fillAmount
        // of 0.2. Slots 24, 26, 28 and 30 are the bars, paired with the text slots 25, 27, 29 and
        // 31.
        GUI_Show_GameKonzepte_Objects[24].GetComponent<Image>().fillAmount = gameKonzept.gewichtung_grafik * 5 * 0.01f;
        GUI_Show_GameKonzepte_Objects[26].GetComponent<Image>().fillAmount = gameKonzept.gewichtung_sound * 5 * 0.01f;
        GUI_Show_GameKonzepte_Objects[28].GetComponent<Image>().fillAmount = gameKonzept.gewichtung_technik * 5 * 0.01f;
        GUI_Show_GameKonzepte_Objects[30].GetComponent<Image>().fillAmount = gameKonzept.gewichtung_gameplay * 5 * 0.01f;

        // The five design sliders take the raw concept values unscaled, so the slider ranges must
        // match the range the concept stores.
        GUI_Show_GameKonzepte_Objects[32].GetComponent<Slider>().value = gameKonzept.gameplay_grafik;
        GUI_Show_GameKonzepte_Objects[33].GetComponent<Slider>().value = gameKonzept.story_spiellaenge;
        GUI_Show_GameKonzepte_Objects[34].GetComponent<Slider>().value = gameKonzept.atmosphaere_funktionen;
        GUI_Show_GameKonzepte_Objects[35].GetComponent<Slider>().value = gameKonzept.spieltiefe_einsteigerfreundlichkeit;
        GUI_Show_GameKonzepte_Objects[36].GetComponent<Slider>().value = gameKonzept.coregamer_casual;

        // The gameplay, sound and graphics improvement icons sit in consecutive slots starting at
        // 37, 43 and 49. Each loop runs to the length of the matching price array in its studio
        // script, so the concept's flag arrays must be at least that long.
        for (int i = 0; i < mS_.alphaTestS_.preisImpGameplay.Length; i++)
        {
            if (gameKonzept.impGameplay[i] == true)
                GUI_Show_GameKonzepte_Objects[37 + i].GetComponent<Image>().color = Color.white;
            else
                GUI_Show_GameKonzepte_Objects[37 + i].GetComponent<Image>().color = new Color(1, 1, 1, 0.2f);
        }

        for (int i = 0; i < mS_.soundstudioS_.preisImpSound.Length; i++)
        {
            if (gameKonzept.impSound[i] == true)
                GUI_Show_GameKonzepte_Objects[43 + i].GetComponent<Image>().color = Color.white;
            else
                GUI_Show_GameKonzepte_Objects[43 + i].GetComponent<Image>().color = new Color(1, 1, 1, 0.2f);
        }

        for (int i = 0; i < mS_.grafikstudioS_.preisImpGrafik.Length ; i++)
        {
            if (gameKonzept.impGrafik[i] == true)
                GUI_Show_GameKonzepte_Objects[49 + i].GetComponent<Image>().color = Color.white;
            else
                GUI_Show_GameKonzepte_Objects[49 + i].GetComponent<Image>().color = new Color(1, 1, 1, 0.2f);
        }

        // Two display slots cover six motion-capture flags: even indices go to slot 57 and odd
        // indices to slot 58. The checks run in ascending order, so the highest set index wins.
        // For example, if flags 0 and 4 are both set, slot 57 shows sprite 4. If no flag for a
        // slot is set, the slot keeps its previous sprite.
        if (gameKonzept.impMotionCapture[0] == true)
            GUI_Show_GameKonzepte_Objects[57].GetComponent<Image>().sprite = mS_.mcS_.spriteMotionCapture[0];
        if (gameKonzept.impMotionCapture[1] == true)
            GUI_Show_GameKonzepte_Objects[58].GetComponent<Image>().sprite = mS_.mcS_.spriteMotionCapture[1];
        if (gameKonzept.impMotionCapture[2] == true)
            GUI_Show_GameKonzepte_Objects[57].GetComponent<Image>().sprite = mS_.mcS_.spriteMotionCapture[2];
        if (gameKonzept.impMotionCapture[3] == true)
            GUI_Show_GameKonzepte_Objects[58].GetComponent<Image>().sprite = mS_.mcS_.spriteMotionCapture[3];
        if (gameKonzept.impMotionCapture[4] == true)
            GUI_Show_GameKonzepte_Objects[57].GetComponent<Image>().sprite = mS_.mcS_.spriteMotionCapture[4];
        if (gameKonzept.impMotionCapture[5] == true)
            GUI_Show_GameKonzepte_Objects[58].GetComponent<Image>().sprite = mS_.mcS_.spriteMotionCapture[5];

        // Only flags 0 and 1 decide the colour: a slot is dimmed to 30% alpha when its flag is
        // off, even if a higher flag for the same slot set the sprite.
        if (gameKonzept.impMotionCapture[0] == falsch)
            GUI_Show_GameKonzepte_Objects[57].GetComponent<Image>().color = new Color(1, 1, 1, 0.3f);
        else
            GUI_Show_GameKonzepte_Objects[57].GetComponent<Image>().color = Color.white;

        if (gameKonzept.impMotionCapture[1] == falsch)
            GUI_Show_GameKonzepte_Objects[58].GetComponent<Image>().color = new Color(1, 1, 1, 0.3f);
        else
            GUI_Show_GameKonzepte_Objects[58].GetComponent<Image>().color = Color.white;
    }

    /// <summary>
    /// Fills the fan-letter list with one prefab row for each set entry in gameFanbrief.gameNotes.
    /// Index i of gameNotes selects the message template tS_.gameHinweis[i], so the two arrays must
    /// line up. The list is cleared first, so calling this again does not duplicate rows.
    /// </summary>
    public virtual void GUI_Show_GameFanbriefe_Init()
    {

        RemoveAllChilds(GUI_Show_GameFanbriefe_Objects[1]);

        for (int i = 0; i < gameFanbrief.gameNotes.Length; i++)
        {
            if (gameFanbrief.gameNotes[i] == true)
            {
                string myText = tS_.gameHinweis[i];
                // Inserts the game's name wherever the template contains the placeholder "<name>".
                myText = myText.Replace("<name>", gameFanbrief.gameName);

                GameObject obj_ = Instantiate(mS_.prefabsGUI[18]) as GameObject;
                // Passing false to SetParent keeps the prefab's local layout values instead of
                // preserving its world position.
                obj_.transform.SetParent(GUI_Show_GameFanbriefe_Objects[1].transform, false);
                obj_.transform.FindChild("Text").GetComponent<Text>().text = myText;
            }
        }

        // Hands the filled container to mS_.NoEntry as a coroutine once all rows exist.
        StartCoroutine(mS_.NoEntry(GUI_Show_GameFanbriefe_Objects[1]));
    }

    /// <summary>
    /// Does nothing while gameFanbrief is unset. Otherwise it handles closing and always refreshes
    /// the title text.
    /// </summary>
    public virtual void GUI_Show_GameFanbriefe(string button)
    {
        if (!gameFanbrief)
            return;

        switch (button)
        {
            case "CANCEL":

                RemoveAllChilds(GUI_Show_GameFanbriefe_Objects[1]);

                // The fan-letter panel can be reached from two menu states, 145 and 157, and
                // closing returns each one to the state just before it.
                if (mS_.menuState == 145)
                    mS_.menuState = 144;
                if (mS_.menuState == 157)
                    mS_.menuState = 156;

                break;
        }

        GUI_Show_GameFanbriefe_Objects[0].GetComponent<Text>().text = gameFanbrief.gameName;
    }

    /// <summary>
    /// Ranks released games whose sales have not ended and whose typ is not 2 by their sales this
    /// week, highest first. Every matching game gets its own row, and the rank number counts rows,
    /// so tied games receive consecutive ranks.
    /// </summary>
    public virtual void GUI_WochenCharts_Init()
    {
        // This is the UnityScript.Lang.Array type, not System.Array. It supports Push, Sort and
        // Reverse, which are used together here to get descending order.
        Array charts = new Array();
        GameObject[] games = GameObject.FindGameObjectsWithTag("Game");
        gameScript game_ = null;

        int count_ = 0;

        RemoveAllChilds(GUI_WochenCharts_Objects[0]);

        foreach (GameObject game_object in games)
        {
            game_ = (gameScript)game_object.GetComponent(typeof(gameScript));

            // The second pass below must use the same filter as this one. Otherwise a game with a
            // matching value that was excluded here would still get a row.
            if (game_.veroeffentlicht == true && game_.verkaufEnde == false && game_.typ != 2)
                charts.Push(game_.verkauftDieseWoche);
        }

        charts.Sort();
        charts.Reverse();

        // Tracks the previous value so that duplicate values are processed only once. For example,
        // sorted values 500, 300, 300 give the 500 game rank 1 and both 300 games ranks 2 and 3;
        // the second 300 is then skipped. Tied games appear in the order of the games array.
        int last = -1;

        foreach (int gewinn in charts)
        {
            if (last != gewinn)
            {
                foreach (GameObject game_object in games)
                {
                    game_ = (gameScript)game_object.GetComponent(typeof(gameScript));

                    if (game_.veroeffentlicht == true && game_.verkaufEnde == false && game_.verkauftDieseWoche == gewinn && game_.typ != 2)
                    {
                        count_++;

                        // Each row is an allTimeButton prefab that holds a reference to the game
                        // in gS_ plus an objects array of slots: rank, name, value and six badge
                        // slots.
                        GameObject buttonObj = Instantiate(mS_.prefabsGUI[6]) as GameObject;
                        buttonObj.transform.SetParent(GUI_WochenCharts_Objects[0].transform, false);

                        allTimeButton aT_ = (allTimeButton)buttonObj.GetComponent(typeof(allTimeButton));
                        aT_.gS_ = game_;
                        aT_.objects[0].GetComponent<Text>().text = count_.ToString() + ".";
                        aT_.objects[1].GetComponent<Text>().text = game_.gameName;
                        aT_.objects[2].GetComponent<Text>().text = mS_.GetMoney((long)game_.verkauftDieseWoche);

                        // Marks the player's own games by colouring the name blue.
                        if(game_.playerGame == true)
                            aT_.objects[1].GetComponent<Text>().color = Color.blue;

                        // Each badge slot is either shown or destroyed, so an unused badge is
                        // removed from the row rather than just hidden. Slot 3 needs both an npcID
                        // other than -1 and a player game. Slots 5, 4, 6 and 8 follow the budget,
                        // bundle, MMO-addon and remaster flags, and slot 7 follows whether
                        // nachfolgerID is set.
                        if(game_.npcID != -1 && game_.playerGame == true)
                            aT_.objects[3].SetActive(true);
                        else
                            Destroy(aT_.objects[3]);

                        if(game_.budgetGame == true)
                            aT_.objects[5].SetActive(true);
                        else
                            Destroy(aT_.objects[5]);

                        if(game_.bundle == true)
                            aT_.objects[4].SetActive(true);
                        else
                            Destroy(aT_.objects[4]);

                        if(game_.mmoAddon == true)
                            aT_.objects[6].SetActive(true);
                        else
                            Destroy(aT_.objects[6]);

                        if(game_.nachfolgerID != -1)
                            aT_.objects[7].SetActive(true);
                        else
                            Destroy(aT_.objects[7]);

                        if(game_.remaster == true)
                            aT_.objects[8].SetActive(true);
                        else
                            Destroy(aT_.objects[8]);
                    }
                }
            }

            last = gewinn;

        }

        StartCoroutine(mS_.NoEntry(GUI_WochenCharts_Objects[0]));
    }

    /// <summary>
    /// Closing any of the three charts returns to menu state 107, the same state used by the other
    /// two chart panels.
    /// </summary>
    public virtual void GUI_WochenCharts(string button)
    {
        switch (button)
        {
            case "CANCEL":

                RemoveAllChilds(GUI_WochenCharts_Objects[0]);
                mS_.menuState = 107;
                break;
        }
    }

    /// <summary>
    /// Destroys every child of go, working from the last index down to the first. In Unity, Destroy
    /// takes effect at the end of the frame, so the old rows still count as children during the
    /// frame in which a list is rebuilt.
    /// </summary>
    public virtual void RemoveAllChilds(GameObject go)
    {
        int i = 0;
        int childs = go.transform.childCount;

        i = childs - 1;

        while (i >= 0)
        {
            Destroy(go.transform.GetChild(i).gameObject);
            i -= 1;
        }
    }

    /// <summary>
    /// Same ranking scheme as the weekly chart, but only for released games with typ 2, ranked by
    /// verkauftInsgesamt. Games whose sales have ended are still included, and the loop variable
    /// and tracker are long to match the total.
    /// </summary>
    public virtual void GUI_DownloadCharts_Init()
    {
        Array charts = new Array();
        GameObject[] games = GameObject.FindGameObjectsWithTag("Game");
        gameScript game_ = null;

        int count_ = 0;

        RemoveAllChilds(GUI_DownloadCharts_Objects[0]);

        foreach (GameObject game_object in games)
        {
            game_ = (gameScript)game_object.GetComponent(typeof(gameScript));

            // Unlike the weekly chart, there is no verkaufEnde check here, so games stay on this
            // chart after their sales end.
            if (game_.veroeffentlicht == true && game_.typ == 2)
                charts.Push(game_.verkauftInsgesamt);
        }

        charts.Sort();
        charts.Reverse();

        long last = -1;

        foreach (long gewinn in charts)
        {
            if (last != gewinn)
            {
                foreach (GameObject game_object in games)
                {
                    game_ = (gameScript)game_object.GetComponent(typeof(gameScript));

                    if (game_.veroeffentlicht == true && game_.verkauftInsgesamt == gewinn && game_.typ == 2)
                    {
                        count_++;

                        GameObject buttonObj = Instantiate(mS_.prefabsGUI[6]) as GameObject;
                        buttonObj.transform.SetParent(GUI_DownloadCharts_Objects[0].transform, false);

                        allTimeButton aT_ = (allTimeButton)buttonObj.GetComponent(typeof(allTimeButton));
                        aT_.gS_ = game_;
                        aT_.objects[0].GetComponent<Text>().text = count_.ToString() + ".";
                        aT_.objects[1].GetComponent<Text>().text = game_.gameName;
                        aT_.objects[2].GetComponent<Text>().text = mS_.GetMoney(game_.verkauftInsgesamt);

                        if(game_.playerGame == true)
                            aT_.objects[1].GetComponent<Text>().color = Color.blue;

                        if(game_.npcID != -1 && game_.playerGame == true)
                            aT_.objects[3].SetActive(true);
                        else
                            Destroy(aT_.objects[3]);

                        if(game_.budgetGame == true)
                            aT_.objects[5].SetActive(true);
                        else
                            Destroy(aT_.objects[5]);

                        if(game_.bundle == true)
                            aT_.objects[4].SetActive(true);
                        else
                            Destroy(aT_.objects[4]);

                        if(game_.mmoAddon == true)
                            aT_.objects[6].SetActive(true);
                        else
                            Destroy(aT_.objects[6]);

                        if(game_.nachfolgerID != -1)
                            aT_.objects[7].SetActive(true);
                        else
                            Destroy(aT_.objects[7]);

                        if(game_.remaster == true)
                            aT_.objects[8].SetActive(true);
                        else
                            Destroy(aT_.objects[8]);
                    }
                }
            }

            last = gewinn;

        }

        StartCoroutine(mS_.NoEntry(GUI_DownloadCharts_Objects[0]));
    }

    public virtual void GUI_DownloadCharts(string button)
    {
        switch (button)
        {
            case "CANCEL":

                RemoveAllChilds(GUI_DownloadCharts_Objects[0]);
                mS_.menuState = 107;
                break;
        }
    }

    /// <summary>
    /// Ranks released typ 1 games whose sales have not ended by their abos count, using the same
    /// two-pass scheme and badges as the other charts.
    /// </summary>
    public virtual void GUI_MmoSpielerCharts_Init()
    {
        Array charts = new Array();
        GameObject[] games = GameObject.FindGameObjectsWithTag("Game");
        gameScript game_ = null;

        int count_ = 0;

        RemoveAllChilds(GUI_MmoSpielerCharts_Objects[0]);

        foreach (GameObject game_object in games)
        {
            game_ = (gameScript)game_object.GetComponent(typeof(gameScript));

            if (game_.veroeffentlicht == true && game_.typ == 1 && game_.verkaufEnde == false)
                charts.Push(game_.abos);
        }

        charts.Sort();
        charts.Reverse();

        int last = -1;

        foreach (int gewinn in charts)
        {
            if (last != gewinn)
            {
                foreach (GameObject game_object in games)
                {
                    game_ = (gameScript)game_object.GetComponent(typeof(gameScript));

                    if (game_.veroeffentlicht == true && game_.abos == gewinn && game_.typ == 1 && game_.verkaufEnde == false)
                    {
                        count_++;

                        GameObject buttonObj = Instantiate(mS_.prefabsGUI[6]) as GameObject;
                        buttonObj.transform.SetParent(GUI_MmoSpielerCharts_Objects[0].transform, false);

                        allTimeButton aT_ = (allTimeButton)buttonObj.GetComponent(typeof(allTimeButton));
                        aT_.gS_ = game_;
                        aT_.objects[0].GetComponent<Text>().text = count_.ToString() + ".";
                        aT_.objects[1].GetComponent<Text>().text = game_.gameName;
                        // The subscriber count is cast to long and formatted with mS_.GetMoney,
                        // the same formatter the other charts use for their value column.
                        aT_.objects[2].GetComponent<Text>().text = mS_.GetMoney((long)game_.abos);

                        if(game_.playerGame == true)
                            aT_.objects[1].GetComponent<Text>().color = Color.blue;

                        if(game_.npcID != -1 && game_.playerGame == true)
                            aT_.objects[3].SetActive(true);
                        else
                            Destroy(aT_.objects[3]);

                        if(game_.budgetGame == true)
                            aT_.objects[5].SetActive(true);
                        else
                            Destroy(aT_.objects[5]);

                        if(game_.bundle == true)
                            aT_.objects[4].SetActive(true);
                        else
                            Destroy(aT_.objects[4]);

                        if(game_.mmoAddon == true)
                            aT_.objects[6].SetActive(true);
                        else
                            Destroy(aT_.objects[6]);

                        if(game_.nachfolgerID != -1)
                            aT_.objects[7].SetActive(true);
                        else
                            Destroy(aT_.objects[7]);

                        if(game_.remaster == true)
                            aT_.objects[8].SetActive(true);
                        else
                            Destroy(aT_.objects[8]);
                    }
                }
            }

            last = gewinn;

        }

        StartCoroutine(mS_.NoEntry(GUI_MmoSpielerCharts_Objects[0]));
    }

    public virtual void GUI_MmoSpielerCharts(string button)
    {
        switch (button)
        {
            case "CANCEL":

                RemoveAllChilds(GUI_MmoSpielerCharts_Objects[0]);
                mS_.menuState = 107;
                break;
        }
    }
}
