/*
 * Drives several dialogs of the game's statistics and save menus, all through Unity UI components
 * held in inspector-assigned GameObject arrays. Start caches the mainScript, textScript and
 * saveScript found on the same GameObject, and every handler after it reads or writes state
 * through mS_, mostly mS_.menuState. The balance handlers add up the year or month income and
 * expense fields kept on mS_ and write each amount into a fixed Text label. The confirmation
 * handlers take a button string, "JA" or "NEIN", and either act or just switch menuState back to
 * the screen that opened them. The save and delete dialogs read the slot index from saveSlotBuffer
 * or saveSlotLoeschenBuffer, so that index must be set before the handler runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public partial class statistikScript : MonoBehaviour
{
    /// <summary>
    /// Assigned only in Start; every handler dereferences it, so none of them can run before Start
    /// has executed.
    /// </summary>
    private mainScript mS_;
    private textScript tS_;
    private saveScript saveS_;
    public GameObject[] GUI_Jahresbilanz_Objects;
    public GameObject[] GUI_Monatsbilanz_Objects;
    public GameObject[] GUI_Save_Game_Really_Objects;
    /// <summary>
    /// Slot index read by GUI_Save_Loeschen both for its labels and for the DeleteSave call; only
    /// values 0 to 11 get a slot label.
    /// </summary>
    public int saveSlotLoeschenBuffer;
    public GameObject wl_saveSlot;
    public GameObject wl_saveName;
    [HideInInspector]
    public int saveSlotBuffer;
    public GameObject[] Engine_Settings_Objects;
    /// <summary>
    /// Twelve entries, one per slot index 0 to 11, the same range the save and delete dialogs
    /// label.
    /// </summary>
    public string[] slotStrings = new string[12];
    public string[] slotTimeStrings = new string[12];
    private bool hideSpieleVomMarkt = true;
    public GameObject[] GUI_MeineGames_Umsatz_Objects;
    public GameObject[] GUI_MeineGames_TochterfirmaGames_Objects;
    [HideInInspector]
    public gameScript selectedBundle;
    /// <summary>
    /// Fixed length of five.
    /// </summary>
    private gameScript[] b_gameScripts = new gameScript[5];
    public GameObject[] GUI_MeineGames_Show_Bundle_Objects;
    public GameObject[] GUI_MeineGames_Bundles_Objects;
    /// <summary>
    /// Starts at 4, not at the default 0 the other filter fields use.
    /// </summary>
    private int filterKonzepte = 4;
    public GameObject[] GUI_MeineGames_Konzepte_Objects;
    public GameObject[] GUI_MeineGames_Fanbriefe_Objects;
    public GameObject[] GUI_MeineGames_Objects;
    [HideInInspector]
    public roomScript suppDevelopment_Room;
    public GameObject[] GUI_SuppDevelopment_Objects;
    [HideInInspector]
    public roomScript koordinieren_Room;
    public GameObject[] GUI_Koordinieren_Objects;
    private int filterNPCGames;
    public GameObject[] GUI_Statistik_NPCGames_Objects;
    [HideInInspector]
    public gameScript gameKonzept;
    public GameObject[] GUI_Show_GameKonzepte_Objects;
    [HideInInspector]
    public gameScript gameFanbrief;
    public GameObject[] GUI_Show_GameFanbriefe_Objects;
    public GameObject[] GUI_WochenCharts_Objects;
    private Array arrCharts;
    private GameObject[] gosCharts;
    private Array arrChartsComplete;
    public GameObject[] GUI_DownloadCharts_Objects;
    public GameObject[] GUI_MmoSpielerCharts_Objects;
    public bool GUI_AllTimeCharts_stopInput;
    private int filterAlltimeCharts;
    public GameObject[] GUI_AllTimeCharts_Objects;
    public GameObject[] GUI_Konsolen_Gewinn_Objects;
    public GameObject[] GUI_Konsolen_Verkauft_Objects;
    public GameObject[] GUI_Konsolen_Spiele_Objects;
    public GameObject[] GUI_Konsolen_Bewertung_Objects;
    public GameObject[] GUI_Konsolen_Komponenten_Objects;
    [HideInInspector]
    public platformScript selectedKonsole_;
    public GameObject[] GUI_Konsolen_Spiele_Show_Objects;
    private int selectedEngine = -1;
    private int filterEngine;
    public GameObject[] GUI_Statistik_Engine_Objects;
    private int filterPlatform;
    private bool GUI_Statistik_DevKit_Disable;
    public GameObject[] GUI_Statistik_DevKit_Objects;
    private int filterPublisher;
    private bool GUI_Statistik_Publisher_Disable;
    public GameObject[] GUI_Statistik_Publisher_Objects;
    private int filterNPC;
    public GameObject[] GUI_Statistik_NPCs_Objects;
    [HideInInspector]
    public npcScript selectedNPCScript;
    public GameObject[] GUI_Statistik_NPCs_Detail_Objects;
    public GameObject[] GUI_CEO_Umsatzbeteiligung_Objects;
    public GameObject[] GUI_NPC_CEO_Objects;
    public GameObject[] GUI_CEO_Thema_Objects;
    public GameObject[] GUI_CEO_Maingenre_Objects;
    public GameObject[] GUI_Wirklich_NPC_Finanzieren_Objects;
    public GameObject[] GUI_BilanzAlleJahre_Objects;
    public GameObject[] GUI_Statistik_CompanyName_Objects;
    public GameObject[] GUI_RoomName_Objects;
    [HideInInspector]
    public roomScript selectedRenameRoom_;
    public GameObject[] GUI_NPC_CompanyName_Objects;
    public GameObject[] GUI_Statistik_Marktanalyse_Objects;
    public GameObject[] GUI_Statistik_Fans_Objects;
    public GameObject[] GUI_Statistik_History_Objects;
    private int buffer_scrollLogo;
    public GameObject[] GUI_NPC_Logo_Objects;
    public GameObject[] GUI_Aufgabe_Verschieben_Objects;
    [HideInInspector]
    public roomScript verschieben_Room;
    /// <summary>
    /// Looks up the three components on this GameObject; a missing one leaves its field null, and
    /// the first handler that uses it throws NullReferenceException.
    /// </summary>
    public virtual void Start()
    {
        mS_ = (mainScript)GetComponent(typeof(mainScript));
        tS_ = (textScript)GetComponent(typeof(textScript));
        saveS_ = (saveScript)GetComponent(typeof(saveScript));
    }

    /// <summary>
    /// The button argument is not read here, so each call just redraws the whole yearly balance.
    /// The eleven expense fields and seven income fields are added as long values, and bilanz is
    /// income minus expenses. For example, income 500 and expenses 700 give bilanz -200.
    /// </summary>
    public virtual void GUI_Jahresbilanz(string button)
    {
        // Console expenses are part of this total but get their own label (20) rather than a slot
        // among labels 7 to 16.
        long ausgaben = mS_.jbAusgabenPersonal + mS_.jbAusgabenBuero + mS_.jbAusgabenEntwicklung + mS_.jbAusgabenServer + mS_.jbAusgabenProduktion + mS_.jbAusgabenForschung + mS_.jbAusgabenMarketing + mS_.jbAusgabenTraining + mS_.jbAusgabenSupport + mS_.jbAusgabenSonstiges + mS_.jbAusgabenKonsolen;
        // Console income is part of this total but gets its own label (19) rather than a slot
        // among labels 0 to 5.
        long umsatz = mS_.jbUmsatzVerkauf + mS_.jbUmsatzAbos + mS_.jbUmsatzEngines + mS_.jbUmsatzAuftrag + mS_.jbUmsatzSonstiges + mS_.jbUmsatzKonsolen + mS_.jbUmsatzTochterfirmen;
        long bilanz = umsatz - ausgaben;
        // Labels 0 to 5 are the income items, 6 is the income total, 7 to 16 the expense items, 17
        // the expense total, 18 the balance, and 19 and 20 the console income and expenses.
        GUI_Jahresbilanz_Objects[0].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbUmsatzVerkauf).ToString();
        GUI_Jahresbilanz_Objects[1].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbUmsatzAbos).ToString();
        GUI_Jahresbilanz_Objects[2].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbUmsatzEngines).ToString();
        GUI_Jahresbilanz_Objects[3].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbUmsatzAuftrag).ToString();
        GUI_Jahresbilanz_Objects[4].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbUmsatzTochterfirmen).ToString();
        GUI_Jahresbilanz_Objects[5].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbUmsatzSonstiges).ToString();
        GUI_Jahresbilanz_Objects[6].GetComponent<Text>().text = "$ " + mS_.GetMoney(umsatz).ToString();
        GUI_Jahresbilanz_Objects[7].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbAusgabenEntwicklung).ToString();
        GUI_Jahresbilanz_Objects[8].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbAusgabenPersonal).ToString();
        GUI_Jahresbilanz_Objects[9].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbAusgabenBuero).ToString();
        GUI_Jahresbilanz_Objects[10].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbAusgabenProduktion).ToString();
        GUI_Jahresbilanz_Objects[11].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbAusgabenForschung).ToString();
        GUI_Jahresbilanz_Objects[12].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbAusgabenMarketing).ToString();
        GUI_Jahresbilanz_Objects[13].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbAusgabenSupport).ToString();
        GUI_Jahresbilanz_Objects[14].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbAusgabenServer).ToString();
        GUI_Jahresbilanz_Objects[15].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbAusgabenTraining).ToString();
        GUI_Jahresbilanz_Objects[16].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbAusgabenSonstiges).ToString();
        GUI_Jahresbilanz_Objects[17].GetComponent<Text>().text = "$ " + mS_.GetMoney(ausgaben).ToString();
        GUI_Jahresbilanz_Objects[18].GetComponent<Text>().text = "$ " + mS_.GetMoney(bilanz).ToString();
        GUI_Jahresbilanz_Objects[19].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbUmsatzKonsolen).ToString();
        GUI_Jahresbilanz_Objects[20].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.jbAusgabenKonsolen).ToString();
        // Zero counts as non-negative and is shown in black; only a deficit such as -200 switches
        // label 18 to colors[5]. The colour is set on every call, so a label that was red turns
        // black again once the balance recovers.
        if (bilanz >= 0L)
        {
            GUI_Jahresbilanz_Objects[18].GetComponent<Text>().color = Color.black;
        }
        else
        {
            GUI_Jahresbilanz_Objects[18].GetComponent<Text>().color = mS_.colors[5];
        }
    }

    /// <summary>
    /// Same label layout, totals and colour rule as GUI_Jahresbilanz, but built from the monthly mb
    /// fields; a change to either label layout has to be made in both methods.
    /// </summary>
    public virtual void GUI_Monatsbilanz(string button)
    {
        long ausgaben = mS_.mbAusgabenPersonal + mS_.mbAusgabenBuero + mS_.mbAusgabenEntwicklung + mS_.mbAusgabenServer + mS_.mbAusgabenProduktion + mS_.mbAusgabenForschung + mS_.mbAusgabenMarketing + mS_.mbAusgabenTraining + mS_.mbAusgabenSupport + mS_.mbAusgabenSonstiges + mS_.mbAusgabenKonsolen;
        long umsatz = mS_.mbUmsatzVerkauf + mS_.mbUmsatzAbos + mS_.mbUmsatzEngines + mS_.mbUmsatzAuftrag + mS_.mbUmsatzSonstiges + mS_.mbUmsatzKonsolen + mS_.mbUmsatzTochterfirmen;
        long bilanz = umsatz - ausgaben;
        GUI_Monatsbilanz_Objects[0].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbUmsatzVerkauf).ToString();
        GUI_Monatsbilanz_Objects[1].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbUmsatzAbos).ToString();
        GUI_Monatsbilanz_Objects[2].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbUmsatzEngines).ToString();
        GUI_Monatsbilanz_Objects[3].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbUmsatzAuftrag).ToString();
        GUI_Monatsbilanz_Objects[4].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbUmsatzTochterfirmen).ToString();
        GUI_Monatsbilanz_Objects[5].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbUmsatzSonstiges).ToString();
        GUI_Monatsbilanz_Objects[6].GetComponent<Text>().text = "$ " + mS_.GetMoney(umsatz).ToString();
        GUI_Monatsbilanz_Objects[7].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbAusgabenEntwicklung).ToString();
        GUI_Monatsbilanz_Objects[8].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbAusgabenPersonal).ToString();
        GUI_Monatsbilanz_Objects[9].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbAusgabenBuero).ToString();
        GUI_Monatsbilanz_Objects[10].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbAusgabenProduktion).ToString();
        GUI_Monatsbilanz_Objects[11].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbAusgabenForschung).ToString();
        GUI_Monatsbilanz_Objects[12].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbAusgabenMarketing).ToString();
        GUI_Monatsbilanz_Objects[13].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbAusgabenSupport).ToString();
        GUI_Monatsbilanz_Objects[14].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbAusgabenServer).ToString();
        GUI_Monatsbilanz_Objects[15].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbAusgabenTraining).ToString();
        GUI_Monatsbilanz_Objects[16].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbAusgabenSonstiges).ToString();
        GUI_Monatsbilanz_Objects[17].GetComponent<Text>().text = "$ " + mS_.GetMoney(ausgaben).ToString();
        GUI_Monatsbilanz_Objects[18].GetComponent<Text>().text = "$ " + mS_.GetMoney(bilanz).ToString();
        GUI_Monatsbilanz_Objects[19].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbUmsatzKonsolen).ToString();
        GUI_Monatsbilanz_Objects[20].GetComponent<Text>().text = "$ " + mS_.GetMoney(mS_.mbAusgabenKonsolen).ToString();
        if (bilanz >= 0L)
        {
            GUI_Monatsbilanz_Objects[18].GetComponent<Text>().color = Color.black;
        }
        else
        {
            GUI_Monatsbilanz_Objects[18].GetComponent<Text>().color = mS_.colors[5];
        }
    }

    public virtual void GUI_Alle_Skills_Verteilen()
    {
    }

    public virtual void GUI_Wirklich_Back_To_Windows(string button)
    {
        // "NEIN" returns to menu state 209.
        if (button == "NEIN") mS_.menuState = 209;
        // Application.Quit ends the player; inside the Unity editor the call has no effect.
        if (button == "JA") Application.Quit();
    }

    public virtual void GUI_Wirklich_Spiel_beenden(string button)
    {
        // "NEIN" goes back to a state chosen by the one that opened the dialog: 80 goes to 209 and
        // 135 goes to 134. Any other state is left unchanged.
        if (button == "NEIN")
        {
            if (mS_.menuState == 80) mS_.menuState = 209;
            // Checking after the first if is harmless, because 209 never equals 135.
            if (mS_.menuState == 135) mS_.menuState = 134;
        }
        if (button == "JA")
        {
            // menuState is reset to 0 before the scene reload starts.
            mS_.menuState = 0;
            UnityEngine.SceneManagement.SceneManager.LoadScene("sceneMain");
        }
    }

    /// <summary>
    /// Refills both labels on every call, including the call that performs the save, so the dialog
    /// always shows the slot the next action will use.
    /// </summary>
    public virtual void GUI_Save_Game_Really(string button)
    {
        // Label 1 shows whatever LoadSlot returns for the buffered slot index.
        GUI_Save_Game_Really_Objects[1].GetComponent<Text>().text = mS_.saveS_.LoadSlot(saveSlotBuffer);
        // Index 6 is shown with text[528] and no number, while indices 7 to 11 show the numbers 7
        // to 11, so from index 7 on the shown number equals the index itself. For example,
        // saveSlotBuffer 8 shows text[527] + " 8". An index outside 0 to 11 leaves label 0 with
        // its previous text.
        switch (saveSlotBuffer)
        {
            case 0:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[527] + " 1";
                break;
            case 1:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[527] + " 2";
                break;
            case 2:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[527] + " 3";
                break;
            case 3:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[527] + " 4";
                break;
            case 4:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[527] + " 5";
                break;
            case 5:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[527] + " 6";
                break;
            case 6:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[528];
                break;
            case 7:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[527] + " 7";
                break;
            case 8:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[527] + " 8";
                break;
            case 9:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[527] + " 9";
                break;
            case 10:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[527] + " 10";
                break;
            case 11:
                GUI_Save_Game_Really_Objects[0].GetComponent<Text>().text = tS_.text[527] + " 11";
                break;
        }
        if (button == "NEIN")
        {
            // "NEIN" always returns to state 78.
            mS_.menuState = 78;
        }
        if (button == "JA")
        {
            // menuState is set to 0 before SaveBuffer is called with the buffered slot index.
            mS_.menuState = 0;
            mS_.saveS_.SaveBuffer(saveSlotBuffer);
        }
    }

    public virtual void GUI_Wirklich_Alle_Saves_Loeschen(string button)
    {
        // Deletes indices 0 to 11 and also index 99, which lies outside the labelled slot range.
        if (button == "JA")
        {
            mS_.saveS_.DeleteSave(0);
            mS_.saveS_.DeleteSave(1);
            mS_.saveS_.DeleteSave(2);
            mS_.saveS_.DeleteSave(3);
            mS_.saveS_.DeleteSave(4);
            mS_.saveS_.DeleteSave(5);
            mS_.saveS_.DeleteSave(6);
            mS_.saveS_.DeleteSave(7);
            mS_.saveS_.DeleteSave(8);
            mS_.saveS_.DeleteSave(9);
            mS_.saveS_.DeleteSave(10);
            mS_.saveS_.DeleteSave(11);
            mS_.saveS_.DeleteSave(99);
            // LoadSlotStrings is called after all thirteen deletions and before the state change.
            LoadSlotStrings();
            mS_.menuState = 78;
        }
        // Both answers end in state 78.
        if (button == "NEIN")
        {
            mS_.menuState = 78;
        }
    }

    /// <summary>
    /// Uses the same index-to-label mapping as GUI_Save_Game_Really (index 6 shows text[528]), here
    /// written into wl_saveSlot.
    /// </summary>
    public virtual void GUI_Save_Loeschen(string button)
    {
        switch (saveSlotLoeschenBuffer)
        {
            case 0:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[527] + " 1";
                break;
            case 1:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[527] + " 2";
                break;
            case 2:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[527] + " 3";
                break;
            case 3:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[527] + " 4";
                break;
            case 4:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[527] + " 5";
                break;
            case 5:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[527] + " 6";
                break;
            case 6:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[528];
                break;
            case 7:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[527] + " 7";
                break;
            case 8:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[527] + " 8";
                break;
            case 9:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[527] + " 9";
                break;
            case 10:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[527] + " 10";
                break;
            case 11:
                wl_saveSlot.GetComponent<Text>().text = tS_.text[527] + " 11";
                break;
        }
        // The name is read before the "JA" branch, so on the confirming call it still shows the
        // slot's name from before the deletion.
        wl_saveName.GetComponent<Text>().text = mS_.saveS_.LoadSlot(saveSlotLoeschenBuffer);
        if (button == "JA")
        {
            // Deletes only the buffered slot.
            mS_.saveS_.DeleteSave(saveSlotLoeschenBuffer);
            // The return state depends on the state that opened the dialog: 151 goes to 79 and 152
            // goes to 78. From any other state the slot is still deleted, but menuState stays as
            // it is.
            if (mS_.menuState == 151) mS_.menuState = 79;
            if (mS_.menuState == 152) mS_.menuState = 78;
            // LoadSlotStrings runs after the deletion and the state change.
            LoadSlotStrings();
        }
        if (button == "NEIN")
        {
            if (mS_.menuState == 151) mS_.menuState = 79;
            if (mS_.menuState == 152) mS_.menuState = 78;
        }
    }

    public virtual void GUI_Save_Game(string button)
    {
        // Only "ALLE" is handled here and switches to state 260; any other string does nothing.
        if (button == "ALLE")
        {
            mS_.menuState = 260;
        }
    }

    /// <summary>
    /// Copies the currently selected engine's price and licence fee into the settings controls, so
    /// mS_.bueroS_.selectedEngineScript must be set first.
    /// </summary>
    public virtual void Engine_Settings_Init()
    {
        // The price is turned into text for the InputField in slot 2. The field is written only
        // when that text is non-empty; otherwise it keeps its previous content.
        string text = mS_.bueroS_.selectedEngineScript.preis.ToString();
        if (text.Length > 0)
        {
            Engine_Settings_Objects[2].GetComponent<InputField>().text = text;
        }
        // Unity's Slider clamps the assigned value to its own min and max, so a fee outside the
        // slider's range is shown at the nearest end.
        Engine_Settings_Objects[1].GetComponent<Slider>().value = mS_.bueroS_.selectedEngineScript.lizenzabgaben;
    }
}
