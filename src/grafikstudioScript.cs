/*
 * Drives the menu where the player buys graphic improvements for an unreleased game of their own.
 * Each game has six improvement slots. AutoSelect picks a game and clears the slot selection held
 * in check. ButtonGrafik toggles slots, and GUI_SelectGrafikVerbessern handles the panel's buttons
 * and then redraws every slot from check, research, the game's features and the work in progress.
 * On confirmation, CheckKosten prices the selection and SetGrafikVerbessernNew spawns a work
 * object for the room in selectedRoomID and attaches it there. CheckIsInArbeit looks through the
 * existing work objects so that a slot already in progress cannot be picked again.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class grafikstudioScript : MonoBehaviour
{
    private mainScript mS_;
    private textScript tS_;


    /// <summary>
    /// Price of each of the six slots, by slot index. CheckKosten adds the prices of the checked
    /// slots, and the panel shows them.
    /// </summary>
    public int[] preisImpGrafik;
    public int[] grafik_stars;
    public Sprite[] spriteGrafik;

    /// <summary>
    /// Room that will receive the work object. It must be set before confirming, or
    /// SetGrafikVerbessernNew creates nothing. -1 means none.
    /// </summary>
    [HideInInspector]
    public int selectedRoomID = -1;

    /// <summary>
    /// ID of the chosen game; -1 means none. A game that has since been released is dropped back to
    /// -1 when a button is pressed.
    /// </summary>
    [HideInInspector]
    public int selectedGame = -1;

    public GameObject[] GUI_GrafikVerbessern_SelectGame_Objects;
    /// <summary>
    /// all makes ButtonGrafik assign alles instead of toggling. alles flips on each ALLES press, so
    /// the presses alternate between selecting and clearing.
    /// </summary>
    private bool all = false;
    private bool alles;
    private Vector2 globalPos;

    public GameObject[] GUI_SelectGrafikVerbessern_Objects;
    /// <summary>
    /// Selected slots 0 to 5. They stay set after a purchase until the next AutoSelect.
    /// </summary>
    [HideInInspector]
    public bool[] check = new bool[6];


	// Use this for initialization
	public virtual void Start()
	{
        mS_ = (mainScript)GetComponent(typeof(mainScript));
        tS_ = (textScript)GetComponent(typeof(textScript));
    }

    /// <summary>
    /// Clears the slot selection and picks the first unreleased player game found by tag search, so
    /// the order depends on FindGameObjectsWithTag. If none is found, selectedGame keeps its
    /// previous value.
    /// </summary>
    public virtual void AutoSelect()
    {
        alles = false;
        int i;
        for (i = 0; i < 6;i++)
        check[i] = false;

        GameObject[] gameObjects = null;
        gameObjects = GameObject.FindGameObjectsWithTag(("Game"));

        gameScript gS_;
        foreach (GameObject gameGo in gameObjects)
        {
            gS_ = (gameScript)gameGo.GetComponent(typeof(gameScript));
            if (gS_.playerGame == true && !gS_.veroeffentlicht)
            {
                selectedGame = gS_.ID;
                break;
            }

        }
    }

    public virtual void GUI_GrafikVerbessern_SelectGame_Init()
    {
        // Rebuilds the game list from scratch, so old rows never pile up.
        mS_.sS_.RemoveAllChilds(GUI_GrafikVerbessern_SelectGame_Objects[0]);



        UnityScript.Lang.Array nameArray = new UnityScript.Lang.Array();
        GameObject[] gameObjects = null;
        gameObjects = GameObject.FindGameObjectsWithTag(("Game"));

        gameScript gS_;
        foreach (GameObject gameGo in gameObjects)
        {
            gS_ = (gameScript)gameGo.GetComponent(typeof(gameScript));
            if(!gS_.veroeffentlicht && gS_.playerGame == true)
                nameArray.Push(gS_.gameName);
        }
        // Sorting puts equal names next to each other, which the name_old check below relies on.
        nameArray.Sort();

        string name_old = "";
        GameObject go;
        itemGrafik it_;
        foreach (object nameOut in nameArray)
        {
            // Handles each distinct name once. That first time, it creates a row for every game
            // with that name, so two games both called "A" give two rows, and the second "A" entry
            // adds nothing.
            if (name_old != (string)nameOut)
            {
                for (int i = 0; i < gameObjects.Length; i++)
                {
                    gS_ = (gameScript)gameObjects[i].GetComponent(typeof(gameScript));
                    if (!gS_.veroeffentlicht)
                    if (gS_.gameName == (string)nameOut && gS_.playerGame == true)
                    {
                        go = Instantiate(mS_.prefabsGUI[50]);
                        go.transform.SetParent(GUI_GrafikVerbessern_SelectGame_Objects[0].transform, false);

                        it_ = (itemGrafik)go.GetComponent(typeof(itemGrafik));
                        it_.gS_ = gS_;

                        go.transform.FindChild("Text_GameName").GetComponent<Text>().text = gS_.gameName;

                        // Images 1 to 6 stand for slots 0 to 5. A slot the game does not yet have
                        // is drawn black.
                        if (!gS_.impGrafik[0])
                            go.transform.FindChild("Image_1").GetComponent<Image>().color = Color.black;
                        if (!gS_.impGrafik[1])
                            go.transform.FindChild("Image_2").GetComponent<Image>().color = Color.black;
                        if (!gS_.impGrafik[2])
                            go.transform.FindChild("Image_3").GetComponent<Image>().color = Color.black;
                        if (!gS_.impGrafik[3])
                            go.transform.FindChild("Image_4").GetComponent<Image>().color = Color.black;
                if (!gS_.impGrafik[4])
                    go.transform.FindChild("Image_5").GetComponent<Image>().color = Color.black;
                if (!gS_.impGrafik[5])
                    go.transform.FindChild("Image_6").GetComponent<Image>().color = Color.black;

                    }
                }
            }
            name_old = (string)nameOut;
        }

        StartCoroutine(mS_.NoEntry(GUI_GrafikVerbessern_SelectGame_Objects[0]));
    }
    /// <summary>
    /// CANCEL empties the list and returns to menu state 185. Any other button does nothing here.
    /// </summary>
    public virtual void GUI_GrafikVerbessern_SelectGame(string button)
    {
        switch (button)
        {
            case "CANCEL":
                mS_.sS_.RemoveAllChilds(GUI_GrafikVerbessern_SelectGame_Objects[0]);
                mS_.menuState = 185;
                break;
        }
    }
    public virtual void ButtonGrafik(int i)
    {
        GameObject go;
        gameScript gS_ = default(gameScript);
        // If the selected game has been released, the selection is dropped, and then no slot can
        // change.
        if (selectedGame != -1)
        {
            go = GameObject.Find("GAME_"+ selectedGame);
            if (go)
            {
                gS_ = (gameScript)go.GetComponent(typeof(gameScript));
                if (gS_.veroeffentlicht == true)
                {
                    selectedGame = -1;
                    gS_ = null;
                }
            }
        }

        bool disabled = false;

        if (gS_)
        {


            // Feature rules: slot 0 has none, and slot 1 needs feature 0. Slot 2 is blocked by
            // feature 20, slot 3 needs feature 28, and slots 4 and 5 need at least one of features
            // 5, 13 and 18. The redraw in GUI_SelectGrafikVerbessern applies the same rules.
            if (i == 1 && gS_.features[0] == false)
                disabled = true;
            if (i == 2 && gS_.features[20] == true)
                disabled = true;
            if (i == 3 && gS_.features[28] == false)
                disabled = true;
            if (i == 4 && gS_.features[5] == false && gS_.features[13] == false && gS_.features[18] == false)
                disabled = true;
            if (i == 5 && gS_.features[5] == false && gS_.features[13] == false && gS_.features[18] == false)
                disabled = true;
        }

        // A slot can change only if the game does not already have it, no feature rule blocks it,
        // its research entry (index 11 plus the slot, so 11 to 16) is above zero, and no work
        // object is already working on it.
        if (selectedGame != -1 && gS_ && !gS_.impGrafik[i] && !disabled && mS_.forschung_Sonstiges[i+11] > 0 && !CheckIsInArbeit(gS_.ID, i))
        {
            check[i] = !check[i];
            // With all set, the slot takes the shared alles value. Calling ButtonGrafik for all
            // six slots then makes every allowed slot equal, whatever its earlier state.
            if (all == true)
                check[i] = alles;
        }

    }
    public virtual void GUI_SelectGrafikVerbessern(string button)
    {
        GameObject go;
        gameScript gS_ = default(gameScript);
        if (selectedGame != -1)
        {
            go = GameObject.Find("GAME_" + selectedGame);
            if (go)
            {
                gS_ = (gameScript)go.GetComponent(typeof(gameScript));
                if (gS_.veroeffentlicht == true)
                {
                    selectedGame = -1;
                    gS_ = null;
                }
            }
        }

        int i;

        switch (button)
        {
            case "CANCEL":
                mS_.menuState = 0;
                break;
            case "GAME":
                mS_.menuState = 186;
                GUI_GrafikVerbessern_SelectGame_Init();
                break;
            // First press: alles goes from false to true, and every allowed slot is selected. The
            // next press turns all of them off again.
            case "ALLES":

                all = true;
                alles = !alles;

                for (i = 0; i < 6; i++)
                {
                    ButtonGrafik(i);
                }
                all = false;
                break;
            case "JA":
                // The money check uses the full cost. A purchase also needs a valid game and a
                // cost above zero; otherwise the menu just stays open.
                if (mS_.money >= CheckKosten())
                {
                    if (gS_ && CheckKosten() > 0)
                    {
                        mS_.menuState = 0;
                        mS_.AddMoney(6, CheckKosten());
                        gS_.devKosten = gS_.devKosten + CheckKosten();

                        SetGrafikVerbessernNew(gS_);
                    }
                }
                else
                {
                    mS_.Show_NGG();
                }
                break;
        }



        // Grakfik_value
        GUI_SelectGrafikVerbessern_Objects[0].GetComponent<Text>().text = tS_.text[131] + ": $" + mS_.GetMoney(CheckKosten());
        // Game Select
        if (!gS_)
        {
            // Without a valid game, a prompt text is shown and the animation on object 2 loops
            // until a game is chosen.
            GUI_SelectGrafikVerbessern_Objects[1].GetComponent<Text>().text = tS_.text[203];

            if (!GUI_SelectGrafikVerbessern_Objects[2].GetComponent<Animation>().isPlaying)
                GUI_SelectGrafikVerbessern_Objects[2].GetComponent<Animation>().Play();
        }
        else
        {
            GUI_SelectGrafikVerbessern_Objects[1].GetComponent<Text>().text = gS_.gameName;

            GUI_SelectGrafikVerbessern_Objects[2].GetComponent<Animation>().Stop();
        }

        // Object layout for slot i: 3+i is the price text, 9+i the missing-research marker, 15+i
        // the slot button, 21+i the selection image, and 27+i the done or in-progress marker. Each
        // button is first made interactable, and each later rule can only turn it off again.
        for (i = 0; i < 6; i++)
        {
            // Enable Buttons
            GUI_SelectGrafikVerbessern_Objects[15 + i].GetComponent<Button>().interactable = true;

            // prices
            GUI_SelectGrafikVerbessern_Objects[3+i].GetComponent<Text>().text = "$" + mS_.GetMoney(preisImpGrafik[i]);

            // Forschung?
            if (mS_.forschung_Sonstiges[11+i] <= 0)
            {
                // Research entry 11+i is zero or below, so the marker is shown and the button is
                // locked.
                GUI_SelectGrafikVerbessern_Objects[9 + i].SetActive(true);

                GUI_SelectGrafikVerbessern_Objects[15 + i].GetComponent<Button>().interactable = false;
            }
            else
                GUI_SelectGrafikVerbessern_Objects[9 + i].SetActive(false);

            // DisabledSelection
            if (check[i] == true)
                GUI_SelectGrafikVerbessern_Objects[21 + i].GetComponent<Image>().color = Color.white;
            else
                GUI_SelectGrafikVerbessern_Objects[21 + i].GetComponent<Image>().color = Color.black;

            // A slot the game already has and a slot already in progress get the same marker and
            // lock.
            if (gS_)
                if (gS_.impGrafik[i] == true || CheckIsInArbeit(gS_.ID, i) == true)
                {
                    GUI_SelectGrafikVerbessern_Objects[15 + i].GetComponent<Button>().interactable = false;

                    GUI_SelectGrafikVerbessern_Objects[27 + i].SetActive(true);
                }
                else
                    GUI_SelectGrafikVerbessern_Objects[27 + i].SetActive(false);
            else
                GUI_SelectGrafikVerbessern_Objects[27 + i].SetActive(false);

            if (!gS_)
                GUI_SelectGrafikVerbessern_Objects[15 + i].GetComponent<Button>().interactable = false;
        }

        // Markers 33 to 37 show the feature rules for slots 1 to 5 and lock buttons 16 to 20. They
        // repeat the rules ButtonGrafik uses, so changes must be made in both places.
        if (gS_)
        {
            if (gS_.features[0] == false)
            {
                GUI_SelectGrafikVerbessern_Objects[33].SetActive(true);
                GUI_SelectGrafikVerbessern_Objects[16].GetComponent<Button>().interactable = false;
            }
            else GUI_SelectGrafikVerbessern_Objects[33].SetActive(false);

            if (gS_.features[20] == true)
            {
                GUI_SelectGrafikVerbessern_Objects[34].SetActive(true);
                GUI_SelectGrafikVerbessern_Objects[17].GetComponent<Button>().interactable = false;
            }
            else GUI_SelectGrafikVerbessern_Objects[34].SetActive(false);

            if (gS_.features[28] == false)
            {
                GUI_SelectGrafikVerbessern_Objects[35].SetActive(true);
                GUI_SelectGrafikVerbessern_Objects[18].GetComponent<Button>().interactable = false;
            }
            else GUI_SelectGrafikVerbessern_Objects[35].SetActive(false);

            if (gS_.features[5] == false && gS_.features[13] == false && gS_.features[18] == false)
            {
                GUI_SelectGrafikVerbessern_Objects[36].SetActive(true);
                GUI_SelectGrafikVerbessern_Objects[19].GetComponent<Button>().interactable = false;
            }
            else GUI_SelectGrafikVerbessern_Objects[36].SetActive(false);

            if (gS_.features[5] == false && gS_.features[13] == false && gS_.features[18] == false)
            {
                GUI_SelectGrafikVerbessern_Objects[37].SetActive(true);
                GUI_SelectGrafikVerbessern_Objects[20].GetComponent<Button>().interactable = false;
            }
            else GUI_SelectGrafikVerbessern_Objects[37].SetActive(false);
        }
        else
        {
            GUI_SelectGrafikVerbessern_Objects[33].SetActive(false);
            GUI_SelectGrafikVerbessern_Objects[34].SetActive(false);
            GUI_SelectGrafikVerbessern_Objects[35].SetActive(false);
            GUI_SelectGrafikVerbessern_Objects[36].SetActive(false);
            GUI_SelectGrafikVerbessern_Objects[37].SetActive(false);
        }
                
    }

    /// <summary>
    /// Adds the prices of the checked slots. For example, slots 0 and 2 at 100 and 300 cost 400.
    /// </summary>
    public virtual int CheckKosten()
    {
        int i = 0;
        int kosten = 0;

        for (i = 0; i < 6; i++)
            if (check[i] == true)
            {
                kosten += preisImpGrafik[i];
            }

        return kosten;

    }

    public virtual void RenderObject_GrafikVerbessern(int i, gameScript gS_)
    {
    }

    /// <summary>
    /// Turns the current selection into a single work object. The lowest checked slot becomes its
    /// active typ, and the other checked slots stay queued in its own check array.
    /// </summary>
    public virtual void SetGrafikVerbessernNew(gameScript gS_)
    {
        if (selectedRoomID == -1)
            return;
        if(selectedGame == -1)
            return;

        GameObject grafikA = (GameObject)Instantiate(mS_.prefabs[18], new Vector3(9999, 9999, 9999), Quaternion.identity);
        aktiveGrafikScript aGS_ = (aktiveGrafikScript)grafikA.GetComponent(typeof(aktiveGrafikScript));

        int i = 0;
        // Copies the selection so the work object keeps it whatever happens to check here later.
        for (i = 0; i < 6; i++)
        {
            // Werte
            aGS_.check[i] = check[i];
        }

        aGS_.gameID = selectedGame;

        // Set Slot
        for (i = 0; i < 6; i++)
            if (aGS_.check[i] == true)
            {
                // The active slot is removed from the queue. Its target points are the game's
                // feature count times (2 + slot), so slot 2 with 5 features gives 5 × 4 = 20.
                aGS_.check[i] = false;
                aGS_.typ = i;

                // Punkte berechnen
                aGS_.punkteMax = gS_.AmountFeatures()*(2+i);

                break;
            }

        // Init runs after the slot, target and game ID are set and before the room is linked.
        aGS_.Init();



        // If no room with this ID exists, the work object is created anyway without being attached
        // to a room.
        GameObject go = GameObject.Find("ROOM_" + selectedRoomID);
        if (go)
        {
            roomScript rS_ = (roomScript)go.GetComponent(typeof(roomScript));
            if (rS_)
            {
                aGS_.roomID = rS_.ID;

                rS_.grafik = grafikA;
                rS_.grafikS_ = aGS_;
                rS_.grafikID = aGS_.ID;
            }

        }

        // Both selections are cleared, so the next purchase must choose a room and a game again.
        selectedRoomID = -1;
        selectedGame = -1;

    }

    /// <summary>
    /// Returns true if any object tagged Grafik for this game has the slot queued or active. The
    /// active slot has to be checked separately because SetGrafikVerbessernNew removes it from the
    /// queue.
    /// </summary>
    public virtual bool CheckIsInArbeit(int spielID, int slot)
    {
        GameObject[] gameObjects = null;
        gameObjects = GameObject.FindGameObjectsWithTag(("Grafik"));

        aktiveGrafikScript agS_;
        foreach (GameObject grafikGo in gameObjects)
        {
            agS_ = (aktiveGrafikScript)grafikGo.GetComponent(typeof(aktiveGrafikScript));
            if (agS_.gameID == spielID)
                if (agS_.check[slot] == true || agS_.typ == slot)
                    return true;
        }
        return false;
    }

}
