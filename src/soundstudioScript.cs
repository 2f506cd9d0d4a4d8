/*
 * Runs the menu for buying sound upgrades for the player's unpublished games. The player picks a
 * game, toggles up to six slots in check, pays the summed price, and a new "Sound" work object is
 * spawned and linked to a room. selectedGame and selectedRoomID hold the current choice, with -1
 * meaning none. ButtonSound, CheckKosten, the panel refresh and SetSoundVerbessernNew all share
 * the check array. CheckIsInArbeit scans existing "Sound" objects so that slots already in
 * progress cannot be chosen again.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class soundstudioScript : MonoBehaviour
{
    private mainScript mS_;
    private textScript tS_;
    /// <summary>
    /// Price per slot, indexed like check; it needs at least six entries, because every loop runs
    /// over slots 0 to 5.
    /// </summary>
    public int[] preisImpSound;
    public int[] sound_stars;
    public Sprite[] spriteSound;
    [HideInInspector]
    public int selectedRoomID;
    [HideInInspector]
    public int selectedGame;
    private Vector2 scrollSound;
    private Vector2 scrollGame;
    private int buffer_scroll1;
    public GameObject[] GUI_SoundVerbessern_SelectGame_Objects;
    /// <summary>
    /// True only during the "ALLES" loop, so that ButtonSound assigns alles instead of toggling.
    /// </summary>
    private bool all;
    /// <summary>
    /// Target state for every slot when "ALLES" is pressed. It flips on each press, and AutoSelect
    /// resets it to false.
    /// </summary>
    private bool alles;
    private Vector2 globalPos;
    public GameObject[] GUI_SelectSoundVerbessern_Objects;
    [HideInInspector]
    public bool[] check;

    public soundstudioScript()
    {
        selectedRoomID = -1;
        selectedGame = -1;
        check = new bool[6];
    }

    public virtual void Start()
    {
        mS_ = (mainScript)GetComponent(typeof(mainScript));
        tS_ = (textScript)GetComponent(typeof(textScript));
    }

    /// <summary>
    /// Clears all toggles and selects whichever unpublished player game comes first in the tag
    /// search. If there is none, selectedGame keeps its previous value.
    /// </summary>
    public virtual void AutoSelect()
    {

        alles = false;
        int i;

        for (i = 0; i < 6; i++)
        {
            check[i] = false;
        }

        GameObject[] gameObjectArray;
        gameScript game;

        foreach (GameObject gameObj in (gameObjectArray = GameObject.FindGameObjectsWithTag("Game")))
        {
            game = (gameScript)gameObj.GetComponent(typeof(gameScript));
            if (game.playerGame == true)
            {
                if (!game.veroeffentlicht)
                {
                    selectedGame = game.ID;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the game list. It clears the container, gathers the names of unpublished player
    /// games, sorts them, and creates entries for each distinct name.
    /// </summary>
    public virtual void GUI_SoundVerbessern_SelectGame_Init()
    {
        gameScript gS_;

        mS_.sS_.RemoveAllChilds(GUI_SoundVerbessern_SelectGame_Objects[0]);
        UnityScript.Lang.Array array = new UnityScript.Lang.Array();
        GameObject[] gameObjectArray;
        gameScript game;

        foreach (GameObject gameObj in (gameObjectArray = GameObject.FindGameObjectsWithTag("Game")))
        {
            game = (gameScript)gameObj.GetComponent(typeof(gameScript));
            if (game.playerGame == true)
            {
                if (!game.veroeffentlicht)
                {
                    array.Push(game.gameName);
                }
            }
        }

        // Sorting puts equal names next to each other, so lastName skips repeats. Example: names
        // B, A, A sort to A, A, B. The first A creates entries for both games named A, and the
        // second A is skipped.
        array.Sort();
        string lastName = string.Empty;
        IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(array);

        while (enumerator.MoveNext())
        {
            object gameName = enumerator.Current;

            if (!RuntimeServices.EqualityOperator(lastName, gameName))
            {
                GameObject item;
                itemSound iS_;

                foreach (GameObject gameObj in gameObjectArray)
                {
                    gS_ = (gameScript)gameObj.GetComponent(typeof(gameScript));
                    if (!gS_.veroeffentlicht)
                    {
                        if (RuntimeServices.EqualityOperator(gS_.gameName, gameName))
                        {
                            if (gS_.playerGame == true)
                            {
                                // SetParent with false keeps the prefab's local layout inside the
                                // list.
                                GameObject loadPrefab_object = (GameObject)Instantiate((GameObject)mS_.prefabsGUI[49]);
                                item = loadPrefab_object;
                                item.transform.SetParent(GUI_SoundVerbessern_SelectGame_Objects[0].transform, false);
                                iS_ = (itemSound)item.GetComponent(typeof(itemSound));
                                iS_.gS_ = gS_;
                                ((Text)((Component)item.transform.FindChild("Text_GameName")).GetComponent(typeof(Text))).text = gS_.gameName;

                                // Image_1 to Image_6 map to impSound[0] to impSound[5]; slots the
                                // game lacks are drawn black.
                                if (!gS_.impSound[0])
                                {
                                    ((Graphic)(Image)((Component)item.transform.FindChild("Image_1")).GetComponent(typeof(Image))).color = Color.black;
                                }

                                if (!gS_.impSound[1])
                                {
                                    ((Graphic)(Image)((Component)item.transform.FindChild("Image_2")).GetComponent(typeof(Image))).color = Color.black;
                                }

                                if (!gS_.impSound[2])
                                {
                                    ((Graphic)(Image)((Component)item.transform.FindChild("Image_3")).GetComponent(typeof(Image))).color = Color.black;
                                }

                                if (!gS_.impSound[3])
                                {
                                    ((Graphic)(Image)((Component)item.transform.FindChild("Image_4")).GetComponent(typeof(Image))).color = Color.black;
                                }

                                if (!gS_.impSound[4])
                                {
                                    ((Graphic)(Image)((Component)item.transform.FindChild("Image_5")).GetComponent(typeof(Image))).color = Color.black;
                                }

                                if (!gS_.impSound[5])
                                {
                                    ((Graphic)(Image)((Component)item.transform.FindChild("Image_6")).GetComponent(typeof(Image))).color = Color.black;
                                }
                            }
                        }
                    }
                }
            }

            lastName = (string)gameName;
        }

        StartCoroutine_Auto(mS_.NoEntry(GUI_SoundVerbessern_SelectGame_Objects[0]));
    }

    public virtual void GUI_SoundVerbessern_SelectGame(string button)
    {
        string action = button;

        // Only "CANCEL" is handled here; every other string is ignored.
        if (action == "CANCEL")
        {
            mS_.sS_.RemoveAllChilds(GUI_SoundVerbessern_SelectGame_Objects[0]);
            mS_.menuState = 163;
        }
    }

    /// <summary>
    /// Toggles slot i for the selected game. If the selected game is now published, the selection
    /// is cleared and nothing toggles.
    /// </summary>
    public virtual void ButtonSound(int i)
    {

        if (selectedGame != -1)
        {
            GameObject gameGo = GameObject.Find(RuntimeServices.op_Addition("GAME_", selectedGame.ToString()));
            gameScript sS_ = null;

            if ((bool)gameGo)
            {
                sS_ = (gameScript)gameGo.GetComponent(typeof(gameScript));

                if (sS_.veroeffentlicht == true)
                {
                    selectedGame = -1;
                    sS_ = null;
                }
            }

            // testbar marks a slot blocked by the game's features. Slot 4 needs any of features
            // 31, 33, 35, 37 or 40, and slot 5 needs feature 36.
            gameScript gameScript = sS_;
            bool testbar = false;

            if ((bool)gameScript)
            {
                if (i == 4)
                {
                    if (!gameScript.features[31] && !gameScript.features[33] && !gameScript.features[35] && !gameScript.features[37] && !gameScript.features[40])
                    {
                        testbar = true;
                    }
                }

                if (i == 5)
                {
                    if (!gameScript.features[36])
                    {
                        testbar = true;
                    }
                }
            }

            // A slot can be toggled only if a game is selected, the game lacks the upgrade, the
            // slot is not blocked, research entry i+17 is done, and the slot is not already being
            // worked on. selectedGame and gameScript are tested first, so gameScript is never
            // dereferenced while it is null.
            if (!(selectedGame == -1 || !(bool)gameScript || gameScript.impSound[i] || testbar || mS_.forschung_Sonstiges[i + 17] <= 0 || CheckIsInArbeit(gameScript.ID, i)))
            {
                check[i] = !check[i];

                // During "ALLES", every eligible slot takes the value of alles, and ineligible
                // slots keep theirs. Example: if impSound[2] is true, check[2] is left untouched.
                if (all == true)
                {
                    check[i] = alles;
                }
            }
        }
    }

    /// <summary>
    /// Handles one button, then redraws the whole panel. Any unrecognised string just redraws it.
    /// </summary>
    public virtual void GUI_SelectSoundVerbessern(string button)
    {
        gameScript gS_ = null;

        if (selectedGame != -1)
        {
            GameObject gameGo = GameObject.Find(RuntimeServices.op_Addition("GAME_", selectedGame.ToString()));

            if ((bool)gameGo)
            {
                gS_ = (gameScript)gameGo.GetComponent(typeof(gameScript));

                if (gS_.veroeffentlicht == true)
                {
                    selectedGame = -1;
                    gS_ = null;
                }
            }
        }

        string action = button;

        if (action == "CANCEL")
        {
            mS_.menuState = 0;
        }
        else if (action == "GAME")
        {
            mS_.menuState = 164;
            GUI_SoundVerbessern_SelectGame_Init();
        }
        else if (action == "ALLES")
        {
            all = true;
            // alles flips before the loop, so the first press selects every eligible slot and the
            // next press clears them.
            alles = !alles;
            int slot;

            for (slot = 0; slot < 6; slot++)
            {
                ButtonSound(slot);
            }

            all = false;
        }
        else if (action == "JA")
        {
            // Money is checked before the game. If money is short, Show_NGG runs. If the total is
            // 0 or no game is chosen, nothing happens and the menu stays open.
            if (mS_.money >= CheckKosten())
            {
                if ((bool)gS_)
                {
                    if (CheckKosten() > 0)
                    {
                        mS_.menuState = 0;
                        mS_.AddMoney(6, CheckKosten());
                        // The same total, unchanged in between, is charged and also added to the
                        // game's devKosten before the work object is spawned.
                        gS_.devKosten = gS_.devKosten + CheckKosten();
                        SetSoundVerbessernNew(gS_);
                    }
                }
            }
            else
            {
                mS_.Show_NGG();
            }
        }

        ((Text)GUI_SelectSoundVerbessern_Objects[0].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[131], ": $"), mS_.GetMoney(CheckKosten()));

        // With no game chosen, a prompt text is shown and its animation is started if it is not
        // already playing.
        if (!(bool)gS_)
        {
            ((Text)GUI_SelectSoundVerbessern_Objects[1].GetComponent(typeof(Text))).text = tS_.text[203];

            if (!((Animation)GUI_SelectSoundVerbessern_Objects[2].GetComponent(typeof(Animation))).isPlaying)
            {
                ((Animation)GUI_SelectSoundVerbessern_Objects[2].GetComponent(typeof(Animation))).Play();
            }
        }
        else
        {
            ((Text)GUI_SelectSoundVerbessern_Objects[1].GetComponent(typeof(Text))).text = gS_.gameName;
            ((Animation)GUI_SelectSoundVerbessern_Objects[2].GetComponent(typeof(Animation))).Stop();
        }

        int i;

        // Panel index layout per slot i: 3+i price text, 9+i research lock, 15+i button, 21+i
        // toggle image, 27+i done or in-progress marker. For example, i=2 uses 5, 11, 17, 23 and
        // 29.
        for (i = 0; i < 6; i++)
        {
            ((Button)GUI_SelectSoundVerbessern_Objects[15 + i].GetComponent(typeof(Button))).interactable = true;
            ((Text)GUI_SelectSoundVerbessern_Objects[3 + i].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$", mS_.GetMoney(preisImpSound[i]));

            // Research entry i+17 must be above 0 to unlock slot i; the same test gates
            // ButtonSound.
            if (mS_.forschung_Sonstiges[i + 17] <= 0)
            {
                GUI_SelectSoundVerbessern_Objects[9 + i].SetActive(true);
                ((Button)GUI_SelectSoundVerbessern_Objects[15 + i].GetComponent(typeof(Button))).interactable = false;
            }
            else
            {
                GUI_SelectSoundVerbessern_Objects[9 + i].SetActive(false);
            }

            // A toggled slot is drawn white and an untoggled one black.
            if (check[i] == true)
            {
                ((Graphic)(Image)GUI_SelectSoundVerbessern_Objects[21 + i].GetComponent(typeof(Image))).color = Color.white;
            }
            else
            {
                ((Graphic)(Image)GUI_SelectSoundVerbessern_Objects[21 + i].GetComponent(typeof(Image))).color = Color.black;
            }

            // Each button is first made interactable, and the later rules can only disable it, so
            // their order does not matter.
            if ((bool)gS_)
            {
                if (gS_.impSound[i] == true || CheckIsInArbeit(gS_.ID, i) == true)
                {
                    ((Button)GUI_SelectSoundVerbessern_Objects[15 + i].GetComponent(typeof(Button))).interactable = false;
                    GUI_SelectSoundVerbessern_Objects[27 + i].SetActive(true);
                }
                else
                {
                    GUI_SelectSoundVerbessern_Objects[27 + i].SetActive(false);
                }
            }
            else
            {
                GUI_SelectSoundVerbessern_Objects[27 + i].SetActive(false);
            }

            if (!(bool)gS_)
            {
                ((Button)GUI_SelectSoundVerbessern_Objects[15 + i].GetComponent(typeof(Button))).interactable = false;
            }
        }

        // Same feature rules as testbar in ButtonSound. Buttons 19 and 20 are slots 4 and 5 (15+4
        // and 15+5), and markers 33 and 34 show why they are locked.
        if ((bool)gS_)
        {
            if (!gS_.features[31] && !gS_.features[33] && !gS_.features[35] && !gS_.features[37] && !gS_.features[40])
            {
                GUI_SelectSoundVerbessern_Objects[33].SetActive(true);
                ((Button)GUI_SelectSoundVerbessern_Objects[19].GetComponent(typeof(Button))).interactable = false;
            }
            else
            {
                GUI_SelectSoundVerbessern_Objects[33].SetActive(false);
            }

            if (!gS_.features[36])
            {
                GUI_SelectSoundVerbessern_Objects[34].SetActive(true);
                ((Button)GUI_SelectSoundVerbessern_Objects[20].GetComponent(typeof(Button))).interactable = false;
            }
            else
            {
                GUI_SelectSoundVerbessern_Objects[34].SetActive(false);
            }
        }
        else
        {
            GUI_SelectSoundVerbessern_Objects[33].SetActive(false);
            GUI_SelectSoundVerbessern_Objects[34].SetActive(false);
        }
    }

    /// <summary>
    /// Sums the prices of toggled slots. Example: if only slots 0 and 3 are toggled and their
    /// prices are 100 and 250, it returns 350. With nothing toggled it returns 0.
    /// </summary>
    public virtual int CheckKosten()
    {

        int i = 0;
        int sum = 0;

        for (i = 0; i < 6; i++)
        {
            if (check[i] == true)
            {
                sum += preisImpSound[i];
            }
        }

        return sum;
    }

    /// <summary>
    /// Spawns a work object far off at 9999 on every axis and copies the toggles into it. It then
    /// takes the first toggled slot as the current typ, leaving the rest queued in aS_.check.
    /// </summary>
    public virtual void SetSoundVerbessernNew(gameScript gS_)
    {
        if (selectedRoomID == -1)
        {
            return;
        }


        if (selectedGame == -1)
        {
            return;
        }

        GameObject soundObject = (GameObject)Instantiate((UnityEngine.Object)mS_.prefabs[17], new Vector3((float)9999, (float)9999, (float)9999), Quaternion.identity);

        aktiveSoundScript aS_ = (aktiveSoundScript)soundObject.GetComponent(typeof(aktiveSoundScript));

        int i;

        for (i = 0; i < 6; i++)
        {
            aS_.check[i] = check[i];
        }

        aS_.gameID = selectedGame;

        for (i = 0; i < 6; i++)
        {
            if (aS_.check[i] == true)
            {
                aS_.check[i] = false;
                aS_.typ = i;
                // The target grows with feature count and slot. Example: 10 features and slot 3
                // give 10 * 5 = 50. If no slot is toggled, typ and punkteMax are not set here.
                aS_.punkteMax = gS_.AmountFeatures() * (2 + i);
                break;
            }
        }

        // Init runs after typ, punkteMax and gameID are set.
        aS_.Init();
        GameObject roomObject = GameObject.Find(RuntimeServices.op_Addition("ROOM_", selectedRoomID.ToString()));

        // Links the room and the work object both ways. If the room is not found, the work object
        // stays without a room.
        if ((bool)roomObject)
        {
            roomScript rS_ = (roomScript)roomObject.GetComponent(typeof(roomScript));
            if ((bool)rS_)
            {
                aS_.roomID = rS_.ID;
                rS_.sound = soundObject;
                rS_.soundS_ = aS_;
                rS_.soundID = aS_.ID;
            }
        }

        // Both selections are cleared, so the next purchase needs a new room and a new game.
        selectedRoomID = -1;
        selectedGame = -1;
    }

    /// <summary>
    /// A slot counts as in progress if any "Sound" object for the same game has it queued in check
    /// or as its current typ. Every object with that tag is assumed to carry an aktiveSoundScript.
    /// </summary>
    public virtual bool CheckIsInArbeit(int spielID, int slot)
    {

        GameObject[] gameObjectArray;
        aktiveSoundScript aS_;

        foreach (GameObject soundObj in (gameObjectArray = GameObject.FindGameObjectsWithTag("Sound")))
        {
            aS_ = (aktiveSoundScript)soundObj.GetComponent(typeof(aktiveSoundScript));
            if (aS_.gameID == spielID && (aS_.check[slot] == true || aS_.typ == slot))
            {
                return true;
            }
        }

        return false;
    }

    public virtual void Main()
    {
    }
}
