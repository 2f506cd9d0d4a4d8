/*
 * Tracks one sound-improvement job for one game in one room. Entwicklung adds work points and
 * frees the room once punkteMax is reached. Update then marks the sound type on the game, shows a
 * finished-work icon with a tooltip, passes the selection back to soundstudioScript to start a
 * further job, and destroys itself. The game and room are found by their "GAME_" and "ROOM_"
 * names. A pending job is dropped when its game is gone or published.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class aktiveSoundScript : MonoBehaviour
{
    public int ID;
    public int roomID = -1;
    public int punkteMax;
    public int punkte;
    public int gameID;
    public gameScript gameS_;
    public GameObject myGame;
    /// <summary>
    /// Sound types chosen for the game; FindCheck passes them on unchanged.
    /// </summary>
    public bool[] check = new bool[6];

    //BOOLEANS
    private bool showGUI;

    //SCROLLING
    private Vector2 scrollXP;
    private int buffer_scroll1;

    //MENU
    private int menuState;
    public int typ;

    //SCRIPTS
    private mainScript mS_;
    private textScript tS_;
    private soundstudioScript soundS_;

    /// <summary>
    /// Renames only when ID is already set, matching the name Init gives.
    /// </summary>
    new public void Start()
    {
        mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
        tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
        soundS_ = (soundstudioScript)GameObject.Find("Main").GetComponent(typeof(soundstudioScript));

        if (ID != 0)
            name = "SOUND_" + ID.ToString();
    }

    new public void Init()
    {
        ID = UnityEngine.Random.Range(1, 9999999);
        name = "SOUND_" + ID.ToString();
    }

    /// <summary>
    /// The loop only tests whether any flag is set. If one is, all six flags are copied to
    /// soundstudioScript as they are, without checking impSound, and SetSoundVerbessernNew starts
    /// with this room and game. If no flag is set, nothing happens.
    /// </summary>
    new public void FindCheck()
    {
        FindGameScript();
        int i = 0;
        for (i = 0; i < 6; i++)
        {
            if (check[i] == true)
            {
                int o = 0;
                for (o = 0; o < 6; o++)
                {
                    soundS_.check[o] = check[o];
                }
                soundS_.selectedRoomID = roomID;
                soundS_.selectedGame = gameID;
                soundS_.SetSoundVerbessernNew(gameS_);
                break;
            }
        }
    }

    new public void Update()
    {
        FindGameScript();
        // The lookup runs before the menu check, so the game gets cached even while a menu is
        // open.
        if (mS_.menuState > 0) return;

        if (menuState == 0 && !showGUI && punkte >= punkteMax)
        {
            // Completion needs both the room and the game; if either is missing, the job is simply
            // removed.
            if (IsRoomRemoved() == true || !gameS_) //FIND ROOM
            {
                Destroy(gameObject);
            }
            else
            {
                mS_.PlaySound("SoundFanfare");
                // Set before FindCheck is called below.
                gameS_.impSound[typ] = true;
                GameObject icon = (GameObject)Instantiate(mS_.prefabsGUI[63]);
                icon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
                workIcon icon2 = (workIcon)icon.GetComponent(typeof(workIcon));
                icon2.mS_ = mS_;
                icon2.rS_ = (roomScript)GameObject.Find("ROOM_" + roomID.ToString()).GetComponent(typeof(roomScript));
                string text = tS_.text[542];
                // Template 542 gets text 409, the impSound label for typ, and the game name.
                text = text.Replace("<what>", tS_.text[409]);
                text = text.Replace("<typ>", tS_.impSound[typ]);
                text = text.Replace("<game>", gameS_.gameName);
                icon2.tooltip = text;
                icon.transform.FindChild("Image_Icon").GetComponent<UnityEngine.UI.Image>().sprite = mS_.soundstudioS_.spriteSound[typ];

                FindCheck();

                Destroy(gameObject);
            }
        }
        else
        {
            if (!myGame)
            {
                myGame = GameObject.Find("GAME_" + gameID.ToString());

                if (!myGame)
                {
                    Destroy(gameObject);
                    return;
                }
            }
            if (gameS_)
            {
                // Only publication ends a pending job here; an already applied impSound type does
                // not.
                if (gameS_.veroeffentlicht == true)
                {
                    Destroy(gameObject);
                }
            }
        }
    }
    new public Boolean IsRoomRemoved()
    {
        return !GameObject.Find("ROOM_" + roomID.ToString());
    }

    new public void FindGameScript()
    {
        // Caches only gameS_; myGame is resolved separately in Update.
        if (gameS_) return;
        GameObject g = GameObject.Find("GAME_" + gameID.ToString());
        if (g)
            gameS_ = (gameScript)g.GetComponent(typeof(gameScript));
    }

    new public float GetFortschritt()
    {
        // Percent done, e.g. punkteMax 300 and punkte 150 give 50.
        return (float)100 / punkteMax * punkte;
    }
    new public void Entwicklung(float speed)
    {
        // Truncated to int: punkte 20 with speed 1.9 becomes 21.
        punkte = (int)(punkte + speed);
        if (punkte >= punkteMax)
        {
            GameObject g = GameObject.Find("ROOM_" + roomID.ToString());
            if (g)
            {
                roomScript r = (roomScript)g.GetComponent(typeof(roomScript));
                // Completion clears the room's sound link so the room is free again.
                r.soundID = -1;
                r.sound = null;
                r.soundS_ = null;
            }
        }
    }

    new public void Main()
    {

    }
}
