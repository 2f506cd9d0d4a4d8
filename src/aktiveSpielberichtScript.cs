/*
 * Tracks one game-report job for one game in one room. Entwicklung adds work points and clears the
 * room's assignment once punkteMax is reached. Update then marks the game as having a report and
 * shows a finished-work icon with a tooltip. When automatic is set, it also starts a report for
 * the next eligible game through alphaTestS_ before destroying itself. The game and room are found
 * by their "GAME_" and "ROOM_" names, and the job is destroyed when either is missing.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class aktiveSpielberichtScript : MonoBehaviour
{
    public int ID;
    public int roomID = -1;
    public int punkteMax;
    public int punkte;
    public int gameID;
    public gameScript gameS_;
    public GameObject myGame;
    public Sprite sprite;
    //BOOLEANS
    private bool showGUI;

    //SCROLLING
    private Vector2 scrollXP;
    private int buffer_scroll1;

    //MENU
    private int menuState;
    /// <summary>
    /// When true, finishing this report immediately queues one for another eligible game.
    /// </summary>
    public Boolean automatic;

    //SCRIPTS
    private mainScript mS_;
    private textScript tS_;

    public void Start()
    {
        mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
        tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
        
        if (ID != 0)
            name = "SPIELBERICHT_" + ID.ToString();
    }

    public void Init()
    {
        ID = UnityEngine.Random.Range(1, 9999999);
        name = "SPIELBERICHT_" + ID.ToString();
        FindGameScript();
    }
    
    public void FindGameScript()
    {
        // Both references are looked up again until both are cached.
        if (gameS_ && myGame) return;
        myGame = GameObject.Find("GAME_" + gameID.ToString());
        if (myGame)
            gameS_ = (gameScript)myGame.GetComponent(typeof(gameScript));
    }

    new public void Update()
    {
        // Checked before FindGameScript, so nothing runs while a menu is open.
        if (mS_.menuState > 0) return;
        FindGameScript();

        if (menuState == 0 && !showGUI && punkte >= punkteMax)
        {
            if (IsRoomRemoved() == true || !gameS_) //FIND ROOM
            {
                Destroy(gameObject);
            }
            else
            {
                mS_.PlaySound("SoundFanfare");
                // Set before AutoSpielbericht, so this game fails the hasSpielbericht test and is
                // not picked again.
                gameS_.hasSpielbericht = true;
                GameObject icon = (GameObject)Instantiate(mS_.prefabsGUI[63]);
                icon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
                workIcon icon2 = (workIcon)icon.GetComponent(typeof(workIcon));
                icon2.mS_ = mS_;
                icon2.rS_ = (roomScript)GameObject.Find("ROOM_" + roomID.ToString()).GetComponent(typeof(roomScript));
                if (automatic == true)
                    AutoSpielbericht();
                // Uses template 543 with text 497; <typ> is blanked because a report has no type.
                string text = tS_.text[543];
                text = text.Replace("<what>", tS_.text[497]);
                text = text.Replace("<typ>", "");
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
    /// <summary>
    /// Walks all objects tagged "Game" in the order FindGameObjectsWithTag returns them and starts
    /// a report for the first match only. Because status is always true, a game matches when it is
    /// a player game or a contract, is published, has npcID -1, is neither a bundle nor a budget
    /// game, has no report, and ExistSpielbericht returns false for it. If no game matches, nothing
    /// starts.
    /// </summary>
    new public void AutoSpielbericht()
    {
        Boolean status = true;
        GameObject[] games = null;
        games = GameObject.FindGameObjectsWithTag("Game");
        gameScript Games_Script;
        foreach (GameObject Game in games)
        {
            Games_Script = (gameScript)Game.GetComponent(typeof(gameScript));
            //PLAYERGAME
            if (Games_Script.playerGame == status || Games_Script.auftrag == status)
            {
                if (Games_Script.veroeffentlicht == status && Games_Script.npcID == -1 && !Games_Script.bundle && !Games_Script.budgetGame && !Games_Script.hasSpielbericht && !mS_.alphaTestS_.ExistSpielbericht(Games_Script.ID))
                {
                    mS_.alphaTestS_.selectedRoomID = roomID;
                    mS_.alphaTestS_.selectedGame = Games_Script.ID;
                    mS_.alphaTestS_.SetSpielbericht(Games_Script, status);
                    break;
                }
            }
        }
    }
    new public Boolean IsRoomRemoved()
    {
        return !GameObject.Find("ROOM_" + roomID.ToString());
    }
    new public float GetFortschritt()
    {
        // Percent done, e.g. punkteMax 500 and punkte 125 give 25.
        return (float)100 / punkteMax * punkte;
    }
    new public void Entwicklung(float speed)
    {
        // Truncated to int, so fractional speed is dropped.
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
