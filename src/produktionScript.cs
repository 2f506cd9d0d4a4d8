/*
 * Drives the production menus. It lists the player's own released games for the production and
 * price dialogs, lists unassigned production contracts for a room, and stores the choices on room
 * and contract objects. Each list builder clears its container and collects a sort key from every
 * tagged object. It then sorts the keys in descending order, walks the distinct keys and
 * instantiates one prefab row per matching object. Room selection is shared state: a caller must
 * set selectedRoomID, or mS_.selectedRoomID for contracts, before the confirming handler runs.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityScript.Lang;

public class produktionScript : MonoBehaviour
{
    mainScript mS_;
    textScript tS_;

    Vector2 scroll;
    Vector2 scrollProduktionsauftrag;
    int buffer_scroll1;

    /// <summary>
    /// Target room for SetProduktion; -1 means none, and SetProduktion resets it to -1 after each
    /// use.
    /// </summary>
    public int selectedRoomID = -1;
    [HideInInspector]
    public GameObject selectedGame;
    [HideInInspector]
    public gameScript selectedGameScript;
    /// <summary>
    /// Quantity used by SetProduktion; set only on OK in GUI_Wieviel_Produzieren, where it is
    /// clamped to at least 1000.
    /// </summary>
    int amount;
    /// <summary>
    /// Raw text of the quantity field, cached at the end of each GUI_Wieviel_Produzieren call.
    /// </summary>
    string amountString = "10000";

    [HideInInspector]
    public GameObject selectedAuftrag;
    /// <summary>
    /// Toggle state from the quantity dialog, handed to the room as its nachproduzieren flag.
    /// </summary>
    bool nachproduzieren;

    public GameObject[] GUI_Wieviel_Produzieren_Objects;
    public GameObject[] GUI_SelectProduktion_Objects;
    public GameObject[] GUI_SelectPreis_Objects;

    /// <summary>
    /// Sort key for the contract list: 0 auftragspunkteMax, 1 wochen, 2 gehalt.
    /// </summary>
    int filterProdAuftrag;
    public GameObject[] GUI_ChooseProduktionsauftrag_Objects;

    public GameObject[] GUI_ProduktionsauftragWirklichAnnehmen_Objects;

    /// <summary>
    /// Penalty shown by GUI_Show_Strafzahlung_Produktionsauftrag; produktionsAuftragScript writes
    /// it just before switching the menu to that dialog.
    /// </summary>
    [HideInInspector]
    public int strafzahlungBuffer;
    public GameObject[] GUI_Show_Strafzahlung_Produktionsauftrag_Objects;

    // Use this for initialization
    public void Start()
    {
        // Both lookups use this GameObject, so mainScript and textScript must be attached to the
        // same object.
        mS_ = (mainScript)GetComponent(typeof(mainScript));
        tS_ = (textScript)GetComponent(typeof(textScript));
    }

    /// <summary>
    /// Preset button: writes the chosen text into the quantity field so the field and the cached
    /// string agree.
    /// </summary>
    public void SetProdAmount(string button)
    {
        amountString = button;

        GUI_Wieviel_Produzieren_Objects[0].GetComponent<UnityEngine.UI.InputField>().text = amountString;
    }

    /// <summary>
    /// The reads at the end run on every call, so the OK branch works with the text and toggle
    /// cached by the previous call, for example a value-changed event from the field.
    /// </summary>
    public void GUI_Wieviel_Produzieren(string button)
    {
        switch (button)
        {
            case "CANCEL": { mS_.menuState = 51; } break;
            case "OK":
                {
                    //AMOUNT                                                  
                    if (amountString == "-") amountString = string.Empty;
                    // A lone minus sign counts as empty; with empty text amount keeps its earlier
                    // value, and the floor below still applies.
                    if (amountString.Length > 0) amount = int.Parse(amountString);
                    // Example: typing 250 gives 1000, while 15000 stays 15000.
                    if (amount < 1000) amount = 1000;

                    mS_.menuState = 0;

                    // menuState is reset before the call; SetProduktion itself returns early when
                    // no room is selected.
                    SetProduktion(selectedGame, selectedGameScript, nachproduzieren);
                }
                break;
        }

        amountString = GUI_Wieviel_Produzieren_Objects[0].GetComponent<UnityEngine.UI.InputField>().text;
        nachproduzieren = GUI_Wieviel_Produzieren_Objects[1].GetComponent<UnityEngine.UI.Toggle>().isOn;
    }

    /// <summary>
    /// Rows appear in descending lagerbestand order, and games with equal stock appear together in
    /// scene-search order.
    /// </summary>
    public void GUI_SelectProduktion_Init()
    {
        mS_.sS_.RemoveAllChilds(GUI_SelectProduktion_Objects[0]);

        //Filter: Prio first games by lagerbestand
        Array sorted = new Array();

        GameObject[] rooms = null;
        rooms = GameObject.FindGameObjectsWithTag("Game");
        foreach (GameObject r in rooms)
        {
            gameScript gsGame = (gameScript)r.GetComponent(typeof(gameScript));
            if (gsGame.veroeffentlicht == true && gsGame.playerGame == true && gsGame.publisherID == -1 && !gsGame.verkaufEnde && gsGame.typ != 2)
            {
                // Only the sort key is collected here; the matching games are found again in the
                // second pass.
                sorted.Push(gsGame.lagerbestand);
            }
        }
        sorted.Sort();
        sorted.Reverse();

        // Skips repeated keys. For stocks 500, 200, 500 the sorted list is 500, 500, 200; the
        // second 500 is skipped because both 500-stock games were already added when the first one
        // was handled.
        int not_used_int = -1;
        foreach (int not_used in sorted)
        {
            if (not_used_int != not_used)
            {
                foreach (GameObject r in rooms)
                {
                    gameScript gsGame = (gameScript)r.GetComponent(typeof(gameScript));
                    if (gsGame.veroeffentlicht == true && gsGame.lagerbestand == not_used && gsGame.playerGame == true && gsGame.publisherID == -1 && !gsGame.verkaufEnde && gsGame.typ != 2)
                    {
                        // Each row's itemProduktion gets the game reference, so clicking the row
                        // can act on that game.
                        GameObject item = Instantiate(mS_.prefabsGUI[27]);
                        item.transform.SetParent(GUI_SelectProduktion_Objects[0].transform, false);

                        itemProduktion iPScript = (itemProduktion)item.GetComponent(typeof(itemProduktion));
                        iPScript.gS_ = gsGame;

                        item.transform.FindChild("Text_Name").GetComponent<UnityEngine.UI.Text>().text = gsGame.gameName;

                        item.transform.FindChild("Text_Lager").GetComponent<UnityEngine.UI.Text>().text = mS_.GetMoney(gsGame.lagerbestand);

                        // Repeats the playerGame test from the filter, so only npcID decides the
                        // marker here.
                        if (gsGame.npcID != -1 && gsGame.playerGame == true)
                            item.transform.FindChild("Image_NPC").gameObject.SetActive(true);

                        if (gsGame.budgetGame == true)
                            item.transform.FindChild("Image_Budget").gameObject.SetActive(true);

                        if (gsGame.bundle == true)
                            item.transform.FindChild("Image_Bundle").gameObject.SetActive(true);
                    }
                }
            }
            not_used_int = not_used;
        }
        // Runs mS_.NoEntry on the filled container, including when no game matched.
        StartCoroutine(mS_.NoEntry(GUI_SelectProduktion_Objects[0]));
    }

    public void GUI_SelectProduktion(string button)
    {
        switch (button)
        {
            case "CANCEL":
                {
                    mS_.sS_.RemoveAllChilds(GUI_SelectProduktion_Objects[0]);
                    mS_.menuState = 0;
                }
                break;
        }
    }

    /// <summary>
    /// Same two-pass, descending-lagerbestand listing as GUI_SelectProduktion_Init, but rows show
    /// the price and use itemPreis.
    /// </summary>
    public void GUI_SelectPreis_Init()
    {
        mS_.sS_.RemoveAllChilds(GUI_SelectPreis_Objects[0]);

        //Filter: Prio first games by lagerbestand
        Array sorted = new Array();

        GameObject[] rooms = null;
        rooms = GameObject.FindGameObjectsWithTag("Game");
        foreach (GameObject r in rooms)
        {
            gameScript gsGame = (gameScript)r.GetComponent(typeof(gameScript));
            if (gsGame.veroeffentlicht == true && gsGame.playerGame == true && gsGame.publisherID == -1 && !gsGame.verkaufEnde && gsGame.typ != 2)
            {
                sorted.Push(gsGame.lagerbestand);
            }
        }
        sorted.Sort();
        sorted.Reverse();

        int not_used_int = -1;
        foreach (int not_used in sorted)
        {
            if (not_used_int != not_used)
            {
                foreach (GameObject r in rooms)
                {
                    gameScript gsGame = (gameScript)r.GetComponent(typeof(gameScript));
                    if (gsGame.veroeffentlicht == true && gsGame.lagerbestand == not_used && gsGame.playerGame == true && gsGame.publisherID == -1 && !gsGame.verkaufEnde && gsGame.typ != 2)
                    {
                        GameObject item = Instantiate(mS_.prefabsGUI[28]);
                        item.transform.SetParent(GUI_SelectPreis_Objects[0].transform, false);

                        itemPreis iPScript = (itemPreis)item.GetComponent(typeof(itemPreis));
                        iPScript.gS_ = gsGame;

                        item.transform.FindChild("Text_Name").GetComponent<UnityEngine.UI.Text>().text = gsGame.gameName;

                        item.transform.FindChild("Text_Preis").GetComponent<UnityEngine.UI.Text>().text = "$" + mS_.GetMoney(gsGame.preis);

                        if (gsGame.npcID != -1 && gsGame.playerGame == true)
                            item.transform.FindChild("Image_NPC").gameObject.SetActive(true);

                        if (gsGame.budgetGame == true)
                            item.transform.FindChild("Image_Budget").gameObject.SetActive(true);

                        if (gsGame.bundle == true)
                            item.transform.FindChild("Image_Bundle").gameObject.SetActive(true);
                    }
                }
            }
            not_used_int = not_used;
        }
        StartCoroutine(mS_.NoEntry(GUI_SelectPreis_Objects[0]));
    }

    public void GUI_SelectPreis(string button)
    {
        switch (button)
        {
            case "CANCEL":
                {
                    mS_.sS_.RemoveAllChilds(GUI_SelectPreis_Objects[0]);
                    mS_.menuState = 0;
                }
                break;
        }
    }

    /// <summary>
    /// Copies the game, its ID, the cached amount and the auto flag onto the room's roomScript. If
    /// no object named ROOM_ plus the ID exists, nothing is stored, but the selection is still
    /// cleared.
    /// </summary>
    public void SetProduktion(GameObject game, gameScript gS_, bool auto)
    {
        if (selectedRoomID == -1)
            return;

        GameObject selectedRoom = GameObject.Find("ROOM_" + selectedRoomID);
        if (selectedRoom)
        {
            roomScript rsScript = (roomScript)selectedRoom.GetComponent(typeof(roomScript));
            if (rsScript)
            {
                rsScript.produktion_game = game;
                rsScript.pgS_ = gS_;
                rsScript.produktionID = gS_.ID;
                rsScript.produktionsMenge = amount;
                rsScript.nachproduzieren = auto;

                // Sets the ACH_PRODUCE PlayerPrefs key to 1 only when a room actually received a
                // production.
                PlayerPrefs.SetInt("ACH_PRODUCE", 1);
            }
        }

        // Cleared even when no room was found, so each selection is used by exactly one call.
        selectedRoomID = -1;
    }

    /// <summary>
    /// Lists only contracts with roomID -1, in descending order of the field chosen through
    /// filterProdAuftrag, using the same distinct-key two-pass scheme as the game lists.
    /// </summary>
    public void GUI_ChooseProduktionsauftrag_Init()
    {
        mS_.sS_.RemoveAllChilds(GUI_ChooseProduktionsauftrag_Objects[0]);

        GameObject[] paufträge = null;
        paufträge = GameObject.FindGameObjectsWithTag("Produktionsauftrag");

        //Filter: Prio first paufträge by ...
        Array sorted = new Array();

        foreach (GameObject r in paufträge)
        {
            produktionsAuftragScript paS = (produktionsAuftragScript)r.GetComponent(typeof(produktionsAuftragScript));
            if (paS.roomID == -1)
            {
                // A filter value outside 0 to 2 adds no keys, which leaves the list empty.
                switch (filterProdAuftrag)
                {
                    case 0: { sorted.Push(paS.auftragspunkteMax); } break;
                    case 1: { sorted.Push(paS.wochen); } break;
                    case 2: { sorted.Push(paS.gehalt); } break;
                }
            }
        }
        sorted.Sort();
        sorted.Reverse();

        // Holds the contracts in final display order before any row is created.
        Array sortedPaufträge = new Array();
        int not_used_int = -1;
        foreach (int not_used in sorted)
        {
            if (not_used_int != not_used)
            {
                foreach (GameObject r in paufträge)
                {
                    produktionsAuftragScript paS = (produktionsAuftragScript)r.GetComponent(typeof(produktionsAuftragScript));
                    if (paS.roomID == -1)
                    {
                        switch (filterProdAuftrag)
                        {
                            case 0: { if (paS.auftragspunkteMax == not_used) sortedPaufträge.Push(paS); } break;
                            case 1: { if (paS.wochen == not_used) sortedPaufträge.Push(paS); } break;
                            case 2: { if (paS.gehalt == not_used) sortedPaufträge.Push(paS); } break;
                        }
                    }
                }
            }
            not_used_int = not_used;
        }

        produktionsAuftragScript not_used2 = null;
        foreach (var id in sortedPaufträge)
        {
            not_used2 = (produktionsAuftragScript)id;
            // Repeats the unassigned check from the collection passes.
            if (not_used2.roomID == -1)
            {
                GameObject newPAuftrag = Instantiate(mS_.prefabsGUI[34]);
                newPAuftrag.transform.SetParent(GUI_ChooseProduktionsauftrag_Objects[0].transform, false);

                itemAuftrag iPScript = (itemAuftrag)newPAuftrag.GetComponent(typeof(itemAuftrag));
                iPScript.paS_ = not_used2;

                newPAuftrag.transform.FindChild("Text_Name").GetComponent<UnityEngine.UI.Text>().text = not_used2.auftraggeber;
                newPAuftrag.transform.FindChild("Text_Menge_Num").GetComponent<UnityEngine.UI.Text>().text = mS_.GetMoney(not_used2.auftragspunkteMax);
                newPAuftrag.transform.FindChild("Text_Abgabe_Num").GetComponent<UnityEngine.UI.Text>().text = mS_.GetMoney(not_used2.wochen);
                newPAuftrag.transform.FindChild("Text_Gehalt_Num").GetComponent<UnityEngine.UI.Text>().text = "$" + mS_.GetMoney(not_used2.gehalt);
                newPAuftrag.transform.FindChild("Text_Strafe_Num").GetComponent<UnityEngine.UI.Text>().text = "$" + mS_.GetMoney(not_used2.strafe);

                // The logo is looked up by the auftraggeber name, which GetAuftraggeber copied
                // from a publisher.
                newPAuftrag.transform.FindChild("Image_Logo").GetComponent<UnityEngine.UI.Image>().sprite = mS_.sS_.GetPublisherLogoByName(not_used2.auftraggeber);

                // The kill button gets the same contract reference as its row.
                GameObject killButton = newPAuftrag.transform.FindChild("Button_Kill").gameObject;
                killAuftrag kAScript = (killAuftrag)killButton.GetComponent(typeof(killAuftrag));
                kAScript.paS_ = not_used2;
            }
        }
        StartCoroutine(mS_.NoEntry(GUI_ChooseProduktionsauftrag_Objects[0]));
    }

    /// <summary>
    /// MENGE, ABGABE and GEHALT change the sort key and rebuild the list; CANCEL closes the menu
    /// and empties the list.
    /// </summary>
    public void GUI_ChooseProduktionsauftrag(string button)
    {
        switch (button)
        {
            case "MENGE":
                {
                    filterProdAuftrag = 0;
                    GUI_ChooseProduktionsauftrag_Init();
                }
                break;
            case "ABGABE":
                {
                    filterProdAuftrag = 1;
                    GUI_ChooseProduktionsauftrag_Init();
                }
                break;
            case "GEHALT":
                {
                    filterProdAuftrag = 2;
                    GUI_ChooseProduktionsauftrag_Init();
                }
                break;
            case "CANCEL":
                {
                    mS_.menuState = 0;
                    mS_.sS_.RemoveAllChilds(GUI_ChooseProduktionsauftrag_Objects[0]);
                }
                break;
        }

        // All three sort buttons are re-enabled, then the one for the active key is disabled, so
        // Objects 1 to 3 map to filter values 0 to 2.
        GUI_ChooseProduktionsauftrag_Objects[1].GetComponent<UnityEngine.UI.Button>().interactable = true;
        GUI_ChooseProduktionsauftrag_Objects[2].GetComponent<UnityEngine.UI.Button>().interactable = true;
        GUI_ChooseProduktionsauftrag_Objects[3].GetComponent<UnityEngine.UI.Button>().interactable = true;

        if (filterProdAuftrag == 0) GUI_ChooseProduktionsauftrag_Objects[1].GetComponent<UnityEngine.UI.Button>().interactable = false;
        if (filterProdAuftrag == 1) GUI_ChooseProduktionsauftrag_Objects[2].GetComponent<UnityEngine.UI.Button>().interactable = false;
        if (filterProdAuftrag == 2) GUI_ChooseProduktionsauftrag_Objects[3].GetComponent<UnityEngine.UI.Button>().interactable = false;
    }

    /// <summary>
    /// Reads the room from mS_.selectedRoomID, not from this class's selectedRoomID. With no
    /// selectedAuftrag the menu simply closes.
    /// </summary>
    public void GUI_ProduktionsauftragWirklichAnnehmen(string button)
    {
        if (!selectedAuftrag) { mS_.menuState = 0; return; }

        produktionsAuftragScript paScript = (produktionsAuftragScript)selectedAuftrag.GetComponent(typeof(produktionsAuftragScript));
        switch (button)
        {
            case "JA": //Produktionsauftrag annehmen und zum Raum zuweisen
                {
                    mS_.menuState = 0;

                    // The contract takes the room ID before the room is looked up. The automatic
                    // flag comes from the toggle in the contract list dialog and is set only when
                    // the room exists.
                    if (mS_.selectedRoomID > -1)
                    {
                        paScript.roomID = mS_.selectedRoomID;
                        GameObject selectedRoom2 = GameObject.Find("ROOM_" + mS_.selectedRoomID);
                        if (selectedRoom2)
                        {
                            roomScript rS_ = (roomScript)selectedRoom2.GetComponent(typeof(roomScript));
                            rS_.produktionsauftragID = paScript.ID;
                            paScript.automatic = GUI_ChooseProduktionsauftrag_Objects[4].GetComponent<UnityEngine.UI.Toggle>().isOn;
                        }
                    }
                }
                break;
            // Goes to menuState 159 instead of closing the menu.
            case "NEIN": { mS_.menuState = 159; } break;
        }

        // Labels are refreshed after the switch on every call, so the dialog shows the selected
        // contract's logo, required points and pay.
        GUI_ProduktionsauftragWirklichAnnehmen_Objects[0].GetComponent<UnityEngine.UI.Image>().sprite = mS_.sS_.GetPublisherLogoByName(paScript.auftraggeber);

        GUI_ProduktionsauftragWirklichAnnehmen_Objects[1].GetComponent<UnityEngine.UI.Text>().text = tS_.text[393] + ": " + mS_.GetMoney(paScript.auftragspunkteMax);
        GUI_ProduktionsauftragWirklichAnnehmen_Objects[2].GetComponent<UnityEngine.UI.Text>().text = "$" + mS_.GetMoney(paScript.gehalt);
    }

    public void GUI_Show_Strafzahlung_Produktionsauftrag(string button)
    {
        switch (button)
        {
            case "JA": { mS_.menuState = 0; } break;
        }

        // The text reads strafzahlungBuffer, so the buffer must be set before the dialog opens.
        GUI_Show_Strafzahlung_Produktionsauftrag_Objects[0].GetComponent<UnityEngine.UI.Text>().text = tS_.text[146] + ": $" + mS_.GetMoney(strafzahlungBuffer);
    }
}
