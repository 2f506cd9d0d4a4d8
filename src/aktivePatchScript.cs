/*
 * Tracks one patch job for one game in one room. Entwicklung adds work points and clears the
 * room's assignment once punkteMax is reached. Update then removes a share of the game's bug
 * points, shows a finished-work icon with a tooltip, and destroys the job. The game and room are
 * looked up by their "GAME_" and "ROOM_" names, and the job is destroyed when either can no longer
 * be found.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class aktivePatchScript : MonoBehaviour
{
    public int ID;
    public int roomID = -1;
    public int punkteMax;
    public int punkte;
    public int gameID;
    public gameScript gameS_;
    public GameObject myGame;
    /// <summary>
    /// Percentage of the game's current bug points that the finished patch removes.
    /// </summary>
    public int patchProzente;
    public Sprite sprite;
    //BOOLEANS
    private bool showGUI;

    //SCROLLING
    private Vector2 scrollXP;
    private int buffer_scroll1;

    //MENU
    private int menuState;

    //SCRIPTS
    private mainScript mS_;
    private textScript tS_;

    public void Start()
    {
        GameObject g = GameObject.Find("Main");
        mS_ = (mainScript)g.GetComponent(typeof(mainScript));
        tS_ = (textScript)g.GetComponent(typeof(textScript));

        if (ID != 0)
            name = "PATCH_" + ID.ToString();
    }

    public void Init()
    {
        ID = UnityEngine.Random.Range(1, 9999999);
        name = "PATCH_" + ID.ToString();
        FindGameScript();
    }
    
    /// <summary>
    /// Both references are looked up again until both are cached, so a missing game is searched for
    /// on every frame.
    /// </summary>
    public void FindGameScript()
    {
        if (gameS_ && myGame) return;
        myGame = GameObject.Find("GAME_" + gameID.ToString());
        if (myGame)
            gameS_ = (gameScript)myGame.GetComponent(typeof(gameScript));
    }

    new public void Update()
    {
        // Checked before FindGameScript, so no lookups run while a menu is open.
        if (mS_.menuState > 0) return;
        FindGameScript();

        if (menuState == 0 && !showGUI && punkte >= punkteMax)
        {
            if (IsRoomRemoved() == true || !myGame || !gameS_) //FIND ROOM
            {
                Destroy(gameObject);
            }
            else
            {
                mS_.PlaySound("SoundFanfare");
                // Worked example: 250 bug points at patchProzente 30 give 250/100*30 = 75. A
                // result below 1, such as 2 points at 30 percent (0.6), is raised to 1, so each
                // finished patch removes at least one point.
                int b = (int)(gameS_.pointsBugs / 100.0F * patchProzente);
                if (b <= 0) b = 1;
                gameS_.pointsBugs -= b;
                GameObject icon = (GameObject)Instantiate(mS_.prefabsGUI[63]);
                icon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
                workIcon icon2 = (workIcon)icon.GetComponent(typeof(workIcon));
                icon2.mS_ = mS_;
                icon2.rS_ = (roomScript)GameObject.Find("ROOM_" + roomID.ToString()).GetComponent(typeof(roomScript));
                string text = tS_.text[542];
                // Template 542 is filled with texts 512 and 355 and the game name.
                text = text.Replace("<what>", tS_.text[512]);
                text = text.Replace("<typ>", tS_.text[355]);
                text = text.Replace("<game>", gameS_.gameName);
                icon2.tooltip = text;
                icon.transform.FindChild("Image_Icon").GetComponent<UnityEngine.UI.Image>().sprite = sprite;

                Destroy(gameObject);
            }
        }
        else
        {
            if (!myGame)
            {
                myGame = GameObject.Find("GAME_" + gameID.ToString());
                if (!myGame)
                    Destroy(gameObject);
            }
        }
    }
    new public Boolean IsRoomRemoved()
    {
        if (!GameObject.Find("ROOM_" + roomID.ToString()))
        {
            Debug.Log("PATCH MISSING ROOM");
            return true;
        }
        return false;
    }
    new public float GetFortschritt()
    {
        // Percent done, e.g. punkteMax 400 and punkte 100 give 25.
        return (float)100 / punkteMax * punkte;
    }
    new public void Entwicklung(float speed)
    {
        // Truncated to int, so fractional speed is lost on each call.
        punkte = (int)(punkte + speed);
        if (punkte >= punkteMax)
        {
            GameObject g = GameObject.Find("ROOM_" + roomID.ToString());
            if (g)
            {
                roomScript r = (roomScript)g.GetComponent(typeof(roomScript));
                // Completion frees the room by clearing its marketing link fields.
                r.marketingID = -1;
                r.marketing = null;
                r.amS_ = null;
            }
        }
    }

    new public void Main()
    {

    }
}
