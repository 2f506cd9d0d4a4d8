/*
 * A production contract. Start rolls the pay, penalty, required points, client and deadline for a
 * new contract, and Entwicklung adds work points until the target is met. Update then pays out, or
 * charges the penalty if the deadline passed while the contract was assigned, and destroys the
 * contract either way. Each outcome moves mS_.auftragsFame by 0.25 within 0 to 100, and that value
 * scales the pay of contracts created later. Rooms and contracts are linked by ID through roomID
 * and produktionsauftragID, and rooms are found by the name ROOM_ plus the ID.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class produktionsAuftragScript : MonoBehaviour
{
    mainScript mS_;
    textScript tS_;

    public int ID;

    /// <summary>
    /// -1 means unassigned; the contract list and Automatic only consider such contracts.
    /// </summary>
    public int roomID = -1;

    public int auftragspunkteMax;
    public int auftragspunkte;

    public bool automatic = false;

    public string auftraggeber = string.Empty;

    public int gehalt;
    public int strafe;

    public int typ;
    public bool fertig;
    public int wochen;      //Wochen bis zur Abgabe

    int menuState;
    bool showGUI;

    Vector2 scrollXP;
    int buffer_scroll1;

    public Sprite sprite;

    // Use this for initialization
    public void Start()
    {
        mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
        tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));

        // ID 0 marks a freshly spawned contract; a nonzero ID keeps its stored values and only
        // restores the object name.
        if (ID == 0)
        {
            // The integer Range excludes its maximum, so IDs run from 1 to 9999998.
            ID = Random.Range(1, 9999999);
            name = "PAUFTRAG_" + ID;

            // Penalty and points are derived from this base pay, before the fame bonus is added.
            // Example: base 60000 with auftragsFame 25 becomes 60000 + 60000 * 0.5 = 90000.
            gehalt = (int)GetGehalt();

            //Strafe
            strafe = GetStrafe(gehalt);

            //Menge an Auftragspunkten
            auftragspunkteMax = GetAuftragspunkte(gehalt);

            //Auftraggeber
            auftraggeber = GetAuftraggeber();

            //Gehalt = Gehalt + Imagefaktor
            gehalt = (int)(gehalt + (gehalt * (mS_.auftragsFame / 50)));

            // Deadline of 4 to 20 weeks, since the integer maximum is exclusive.
            wochen = Random.Range(4, 21);
        }
        else
        {
            name = "PAUFTRAG_" + ID;
        }
    }

    // Update is called once per frame
    public void Update()
    {

        // Nothing resolves while any main menu is open.
        if (mS_.menuState > 0) return;

        if (menuState == 0 && !showGUI && fertig == true)
        {
            // If the room is gone, the contract vanishes without pay or fame change.
            if (IsRoomRemoved() == true) { Destroy(gameObject); }
            else
            {
                mS_.PlaySound("SoundFanfare");
                // The pay is booked only here; Entwicklung just marks the contract finished.
                mS_.AddMoney(14, gehalt);

                GameObject newIcon = Instantiate(mS_.prefabsGUI[63]);
                newIcon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);      
                workIcon wIScript = (workIcon)newIcon.GetComponent(typeof(workIcon));
                wIScript.mS_ = mS_;
                wIScript.rS_ = (roomScript)GameObject.Find("ROOM_" + roomID).GetComponent(typeof(roomScript));

                // Chains the next unassigned contract onto the same room.
                if (automatic == true) Automatic();

                //Imagefaktor
                mS_.auftragsFame = mS_.auftragsFame + 0.25f;
                if (mS_.auftragsFame > 100) mS_.auftragsFame = 100;

                string tooltipp = tS_.text[400] + ": " + auftraggeber;
                wIScript.tooltip = tooltipp;

                newIcon.transform.FindChild("Image_Icon").GetComponent<UnityEngine.UI.Image>().sprite = sprite;

                Destroy(gameObject);        //Den Auftrag als erledigt entfernen
            }
        }
        else if (menuState == 0 && wochen < 0 && roomID != -1)
        {
            // Sets the menu state and the buffer so that GUI_Show_Strafzahlung_Produktionsauftrag
            // displays this penalty.
            mS_.menuState = 161;                            //Show strafzahlung GUI
            mS_.pS_.strafzahlungBuffer = strafe;
            mS_.AddMoney(13, strafe);
            mS_.PlaySound("SoundGameRemove");

            //Imagefaktor
            mS_.auftragsFame = mS_.auftragsFame - 0.25f;
            if (mS_.auftragsFame < 0) mS_.auftragsFame = 0;

            Destroy(gameObject);        //Den Auftrag als erledigt entfernen
        }
    }

    /// <summary>
    /// Takes the first unassigned contract in scene-search order, not the list's ranking, assigns
    /// it to this room with automatic set so the chain continues, and stops. Does nothing if the
    /// room or its roomScript is missing, or if no contract is free.
    /// </summary>
    public void Automatic()
    {
        GameObject selectedRoomGO = GameObject.Find("ROOM_" + roomID);
        roomScript rScript;
        if (selectedRoomGO)
            rScript = (roomScript)selectedRoomGO.GetComponent(typeof(roomScript));
        else
            return;

        if (!rScript)
            return;

        GameObject[] paufträge = null;
        paufträge = GameObject.FindGameObjectsWithTag("Produktionsauftrag");
        foreach (GameObject r in paufträge)
        {
            produktionsAuftragScript pAScript = (produktionsAuftragScript)r.GetComponent(typeof(produktionsAuftragScript));
            if (pAScript.roomID == -1)
            {
                pAScript.roomID = roomID;
                pAScript.automatic = true;
                rScript.produktionsauftragID = pAScript.ID;
                rScript.produktionsauftrag = null;
                rScript.paS_ = null;
                break;
            }
        }
    }

    public bool IsRoomRemoved()
    {
        return GameObject.Find("ROOM_" + roomID) ? false : true;
    }

    /// <summary>
    /// Example: g 12000 with factor 7.3 gives 87600, rounded down to 87000; with schwierigkeit 1
    /// the result is 174000.
    /// </summary>
    public int GetAuftragspunkte(int g)
    {
        int menge = 0;
        menge = (int)(g * Random.Range(5.0f, 10f));
        menge = menge / 1000 * 1000;
        return menge * (mS_.schwierigkeit + 1);
    }

    public int GetStrafe(int g)
    {
        int strafe = 0;
        float faktor = Random.Range(0.1f, 0.5f);
        strafe = (int)(g * faktor);
        return strafe;
    }

    /// <summary>
    /// Rolls a base of 10 to 49 units, times 1000, 750, 550 or 250 for schwierigkeit 0 to 3; any
    /// other value yields 0. The result is scaled by 0.3 per year up to year 40. Example:
    /// schwierigkeit 0, roll 20 and jahr 10 give 20000 * 3 = 60000.
    /// </summary>
    public float GetGehalt()
    {
        int palevel = 0;
        int premium = mS_.schwierigkeit;

        switch(premium)
        {
            case 0: { palevel = Random.Range(10, 50) * 1000; } break;
            case 1: { palevel = Random.Range(10, 50) * 750; } break;
            case 2: { palevel = Random.Range(10, 50) * 550; } break;
            case 3: { palevel = Random.Range(10, 50) * 250; } break;
        }

        int p = 0;
        p = mS_.jahr;
        if (p > 40) p = 40;

        return palevel * (p * 0.3f);
    }

    /// <summary>
    /// Percent done; for example, 500 of 2000 points gives 25.
    /// </summary>
    public float GetFortschritt()
    {
        float fortschrittBalken = 100 / (float)this.auftragspunkteMax * (float)this.auftragspunkte;
        return fortschrittBalken;
    }

    /// <summary>
    /// Needs at least one object tagged Publisher and picks one uniformly.
    /// </summary>
    public string GetAuftraggeber()
    {
        GameObject[] publishers = null;
        publishers = GameObject.FindGameObjectsWithTag("Publisher");
        //Random publisher
        int pzufall = Random.Range(0, publishers.Length);
        publisherScript pScript = (publisherScript)publishers[pzufall].GetComponent(typeof(publisherScript));

        return pScript.publisherName;
    }

    /// <summary>
    /// Adds three points per unit of speed, truncated; for example, 100 + 2.5 * 3 gives 107. On
    /// reaching the target it sets fertig and frees the room, leaving the payment to Update.
    /// </summary>
    public void Entwicklung(float speed)
    {
        //Punkte
        auftragspunkte = (int)(auftragspunkte + speed * 3);

        if (auftragspunkte >= auftragspunkteMax)
        {
            fertig = true;

            GameObject selectedRoom = GameObject.Find("ROOM_" + roomID);
            if (selectedRoom)
            {
                roomScript rScript = (roomScript)selectedRoom.GetComponent(typeof(roomScript));
                rScript.produktionsauftragID = -1;
                rScript.produktionsauftrag = null;
                rScript.paS_ = null;
            }
        }
    }
}
