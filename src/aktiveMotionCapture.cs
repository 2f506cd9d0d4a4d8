/*
 * Tracks one motion-capture job for one game in one room. Entwicklung adds work points and frees
 * the room once punkte reaches punkteMax. Update then marks the capture type on the game, shows a
 * finished-work icon with a tooltip, asks motionCaptureScript to start the next selected type the
 * game still lacks, and destroys the job. The game and room are found through the object names
 * "GAME_" plus gameID and "ROOM_" plus roomID. The job also removes itself when its game is gone,
 * is published, or already has this type.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class aktiveMotionCapture : MonoBehaviour
{
    public int ID;
    /// <summary>
    /// Stays -1 until assigned; it builds the "ROOM_" name used for every room lookup.
    /// </summary>
    public int roomID = -1;
    public int punkteMax;
    public int punkte;
    public int gameID;
    public gameScript gameS_;
    public GameObject myGame;
    /// <summary>
    /// One flag per capture type chosen for this game, indexed like impMotionCapture; FindCheck
    /// uses them to chain the next job.
    /// </summary>
    public bool[] check = new bool[6];
    //BOOLEANS
    private bool showGUI;

    //MENU
    private int menuState;
    /// <summary>
    /// Index of the type this job produces; it picks the impMotionCapture slot, the impMotion label
    /// and the sprite.
    /// </summary>
    public int typ;

    //SCRIPTS
    private mainScript mS_;
    private textScript tS_;
    private motionCaptureScript mcS_;

    /// <summary>
    /// Renames only when ID is already set, so a restored object gets the same name that Init would
    /// give it.
    /// </summary>
    new public void Start()
    {
        mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
        tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
        mcS_ = (motionCaptureScript)GameObject.Find("Main").GetComponent(typeof(motionCaptureScript));

        if (ID != 0)
            name = "MOTION_" + ID.ToString();
    }

    new public void Init()
    {
        // The int overload of Random.Range excludes the upper bound, so IDs run from 1 to 9999998.
        ID = UnityEngine.Random.Range(1, 9999999);
        name = "MOTION_" + ID.ToString();
    }

    /// <summary>
    /// Acts on the first selected type the game still lacks. It copies all six flags to
    /// motionCaptureScript with the already applied types cleared, hands over room and game, and
    /// calls SetMotionCaptureNew. If every selected type is applied, nothing happens.
    /// </summary>
    new public void FindCheck()
    {
        FindGameScript();
        int i = 0;
        for (i = 0; i < 6; i++)
        {
            if (check[i] == true)
            {
                if (!gameS_.impMotionCapture[i])
                {
                    int o = 0;
                    for (o = 0; o < 6; o++)
                    {
                        mcS_.check[o] = check[o];
                        if (gameS_.impMotionCapture[o] == true)
                            mcS_.check[o] = false;
                    }
                    mcS_.selectedRoomID = roomID;
                    mcS_.selectedGame = gameID;
                    mcS_.SetMotionCaptureNew(gameS_);
                    break;
                }
            }
        }
    }

    new public void Update()
    {
        FindGameScript();
        // While a main menu is open the job is frozen and cannot complete.
        if (mS_.menuState > 0) return;

        if (menuState == 0 && !showGUI && punkte >= punkteMax && gameS_)
        {
            if (IsRoomRemoved() == true) //FIND ROOM
            {
                Destroy(gameObject);
            }
            else
            {
                mS_.PlaySound("SoundFanfare");
                // Set before FindCheck runs, so the type just finished counts as applied and is
                // not chosen again.
                gameS_.impMotionCapture[typ] = true;
                GameObject icon = (GameObject)Instantiate(mS_.prefabsGUI[63]);
                icon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
                workIcon icon2 = (workIcon)icon.GetComponent(typeof(workIcon));
                icon2.mS_ = mS_;
                icon2.rS_ = (roomScript)GameObject.Find("ROOM_" + roomID.ToString()).GetComponent(typeof(roomScript));
                // Template 542 gets <what>, <typ> and <game> from text 468, the label for typ, and
                // the game name.
                string text = tS_.text[542];
                text = text.Replace("<what>", tS_.text[468]);
                text = text.Replace("<typ>", tS_.impMotion[typ]);
                text = text.Replace("<game>", gameS_.gameName);
                icon2.tooltip = text;
                icon.transform.FindChild("Image_Icon").GetComponent<UnityEngine.UI.Image>().sprite = mS_.mcS_.spriteMotionCapture[typ];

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
                    Debug.Log("Cant find Game");
                    Destroy(gameObject);
                    return;
                }
            }
            if (gameS_)
            {
                // A published game, or one that already has this type, needs no more work.
                if (gameS_.veroeffentlicht == true || gameS_.impMotionCapture[typ] == true)
                {
                    Debug.Log("Game is published");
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
        if (gameS_) return;
        GameObject g = GameObject.Find("GAME_" + gameID.ToString());
        if (g)
            gameS_ = (gameScript)g.GetComponent(typeof(gameScript));
    }

    /// <summary>
    /// Percent done: punkteMax 200 and punkte 50 give 100/200*50 = 25. With punkteMax 0 the float
    /// division gives infinity, or NaN when punkte is also 0.
    /// </summary>
    new public float GetFortschritt()
    {
        return (float)100 / punkteMax * punkte;
    }
    new public void Entwicklung(float speed)
    {
        // The sum is truncated to int, so punkte 10 with speed 2.7 becomes 12.
        punkte = (int)(punkte + speed);
        if (punkte >= punkteMax)
        {
            GameObject g = GameObject.Find("ROOM_" + roomID.ToString());
            if (g)
            {
                roomScript r = (roomScript)g.GetComponent(typeof(roomScript));
                // Clears the room's motion-capture link; the job object itself stays until Update
                // finishes it.
                r.motionID = -1;
                r.motion = null;
                r.motionS_ = null;
            }
        }
    }

    new public void Main()
    {

    }
}
