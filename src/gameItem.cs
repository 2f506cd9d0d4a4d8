/*
 * Drives one row in a list of games, bound to the gameScript in gS_. Each frame Update copies the
 * game's name, sales, profit, marketing and stock into the gui_objects texts, shows or hides flag
 * icons, sets the row height by game type and redraws the sales bars through CalcBalken. Clicking
 * the row flips aufgeklappt, which hides or shows the detail objects; while collapsed, Update
 * refreshes only the name and total. The row destroys its own GameObject when its game is gone or
 * its sale has ended.
 */
using UnityScript.Lang;

[System.Serializable]
public class gameItem : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private UnityEngine.UI.Button button;
    public UnityEngine.GameObject[] gui_objects;
    public UnityEngine.GameObject[] balken;
    public int gameID;
    public UnityEngine.GameObject game_;
    public gameScript gS_;
    public UnityEngine.Color[] colors;
    private bool aufgeklappt;
    /// <summary>
    /// Rows start expanded, so Update fills every detail field until the first click collapses the
    /// row.
    /// </summary>
    public gameItem() {
        gameID = -1;
        aufgeklappt = true;
    }
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((gameItem)this).Action));
        // For typ 2 three labels, gui_objects 25, 11 and 12, get text entries 670, 672 and 671.
        // This runs only once in Start, so a later change of typ does not relabel them.
        if (gS_.typ == 2) {
            ((UnityEngine.UI.Text)(object)gui_objects[25].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.tS_.text[670];
            ((UnityEngine.UI.Text)(object)gui_objects[11].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.tS_.text[672];
            ((UnityEngine.UI.Text)(object)gui_objects[12].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.tS_.text[671];
        }
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
    }
    public virtual void Update() {
        // Until mS_ is found Update only retries FindScripts. A missing or destroyed gS_ removes
        // the row; otherwise the row is refreshed.
        if (!(bool)(UnityEngine.Object)mS_) FindScripts(); else if (!(bool)(UnityEngine.Object)gS_) UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject); else {
            // This is the base height. A self-published game that is not typ 2, or a typ 1 game,
            // raises it to 150, and typ 2 sets 140. The last assignment wins before the
            // LayoutElement gets it.
            int height = 120;
            ((UnityEngine.UI.Text)(object)gui_objects[0].GetComponent(typeof(UnityEngine.UI.Text))).text = gS_.gameName;
            ((UnityEngine.UI.Graphic)(UnityEngine.UI.Text)(object)gui_objects[0].GetComponent(typeof(UnityEngine.UI.Text))).color = UnityEngine.Color.black;
            // A self-published game that is not typ 2 and has no stock left gets its name tinted
            // with colors[1].
            if (gS_.publisherID == -1 && gS_.typ != 2 && gS_.lagerbestand <= 0) ((UnityEngine.UI.Graphic)(UnityEngine.UI.Text)(object)gui_objects[0].GetComponent(typeof(UnityEngine.UI.Text))).color = colors[1];
            ((UnityEngine.UI.Text)(object)gui_objects[1].GetComponent(typeof(UnityEngine.UI.Text))).text = gS_.gameName;
            // Below 2,000,000,000 the animated verkauftInsgesamt_Show is rounded with
            // Mathf.RoundToInt, which returns an int. At or above that, the exact long total is
            // shown, because a value that size does not fit in an int.
            if (gS_.verkauftInsgesamt < 2000000000L) ((UnityEngine.UI.Text)(object)gui_objects[1].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.GetMoney((long)UnityEngine.Mathf.RoundToInt(gS_.verkauftInsgesamt_Show)); else ((UnityEngine.UI.Text)(object)gui_objects[1].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.GetMoney(gS_.verkauftInsgesamt);
            if (aufgeklappt == true) {
                ((UnityEngine.UI.Text)(object)gui_objects[2].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.GetMoney((long)UnityEngine.Mathf.RoundToInt(gS_.verkauftDieseWoche_Show));
                ((UnityEngine.UI.Text)(object)gui_objects[3].GetComponent(typeof(UnityEngine.UI.Text))).text = gS_.wochenImVerkauf.ToString();
                // A negative profit is colored colors[1], and zero or more is colored colors[0].
                long profit = gS_.GetGewinn();
                ((UnityEngine.UI.Text)(object)gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition("$", mS_.GetMoney(profit));
                if (profit < 0L) ((UnityEngine.UI.Graphic)(UnityEngine.UI.Text)(object)gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).color = colors[1]; else ((UnityEngine.UI.Graphic)(UnityEngine.UI.Text)(object)gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).color = colors[0];
                // Each icon mirrors one game property: budget, bundle, npcID, MMO addon, remaster
                // and successor. On the ID fields, -1 means none and hides the icon.
                if (!gS_.budgetGame) gui_objects[5].SetActive(false); else gui_objects[5].SetActive(true);
                if (!gS_.bundle) gui_objects[6].SetActive(false); else gui_objects[6].SetActive(true);
                if (gS_.npcID == -1) gui_objects[7].SetActive(false); else gui_objects[7].SetActive(true);
                if (!gS_.mmoAddon) gui_objects[22].SetActive(false); else gui_objects[22].SetActive(true);
                if (!gS_.remaster) gui_objects[26].SetActive(false); else gui_objects[26].SetActive(true);
                if (gS_.nachfolgerID == -1) gui_objects[27].SetActive(false); else gui_objects[27].SetActive(true);
                // Marketing is scaled against 40000 to a percentage, clamped to 0..100 at both
                // ends and rounded for display.
                float marketingPercent = gS_.marketing / 40000 * 100;
                if (!(marketingPercent <= 100)) marketingPercent = 100;
                if (!(marketingPercent >= 0)) marketingPercent = 0;
                ((UnityEngine.UI.Text)(object)gui_objects[24].GetComponent(typeof(UnityEngine.UI.Text))).text = UnityEngine.Mathf.RoundToInt(marketingPercent).ToString();
                // Self-published games that are not typ 2 show the waiting list and stock. Other
                // games that are not typ 2 hide slots 9, 10, 12 and 13. Typ 2 games skip both
                // branches and set these slots below.
                if (gS_.publisherID == -1 && gS_.typ != 2) {
                    height = 150;
                    ((UnityEngine.UI.Text)(object)gui_objects[9].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.GetMoney((long)gS_.warteliste);
                    ((UnityEngine.UI.Text)(object)gui_objects[10].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.GetMoney((long)gS_.lagerbestand);
                } else if (gS_.typ != 2) {
                    gui_objects[9].SetActive(false);
                    gui_objects[10].SetActive(false);
                    gui_objects[12].SetActive(false);
                    gui_objects[13].SetActive(false);
                }
                if (gS_.typ == 1 || gS_.typ == 2) {
                    if (gS_.typ == 1) {
                        height = 150;
                        ((UnityEngine.UI.Text)(object)gui_objects[8].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.GetMoney((long)UnityEngine.Mathf.RoundToInt(gS_.abos_Show));
                    }
                    // Typ 2 reuses slots 8 and 9 for active players and in-app purchases, hides 10
                    // and 13 and shows 11 and 12, so one row prefab serves both layouts.
                    if (gS_.typ == 2) {
                        height = 140;
                        gui_objects[8].SetActive(true);
                        gui_objects[9].SetActive(true);
                        gui_objects[10].SetActive(false);
                        gui_objects[11].SetActive(true);
                        gui_objects[12].SetActive(true);
                        gui_objects[13].SetActive(false);
                        ((UnityEngine.UI.Text)(object)gui_objects[8].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.GetMoney((long)UnityEngine.Mathf.RoundToInt(gS_.aktivePlayer_Show));
                        ((UnityEngine.UI.Text)(object)gui_objects[9].GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.GetMoney((long)UnityEngine.Mathf.RoundToInt(gS_.inappkaeufe_Show));
                    }
                } else {
                    // Games that are neither typ 1 nor typ 2 hide slots 8 and 11.
                    gui_objects[8].SetActive(false);
                    gui_objects[11].SetActive(false);
                }
                ((UnityEngine.UI.LayoutElement)(object)((UnityEngine.Component)this).gameObject.GetComponent(typeof(UnityEngine.UI.LayoutElement))).minHeight = (float)height;
                // While wochen_bis_veroeffentlicht is above 0, slots 20 and 21 show the remaining
                // weeks followed by text entry 228. At 0 or below, both are hidden.
                if (gS_.wochen_bis_veroeffentlicht > 0) {
                    gui_objects[20].SetActive(true);
                    gui_objects[21].SetActive(true);
                    ((UnityEngine.UI.Text)(object)gui_objects[21].GetComponent(typeof(UnityEngine.UI.Text))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(gS_.wochen_bis_veroeffentlicht.ToString(), " "), mS_.tS_.text[228]);
                } else {
                    gui_objects[20].SetActive(false);
                    gui_objects[21].SetActive(false);
                }
                CalcBalken();
            }
            // This check runs whether the row is expanded or collapsed, so a game whose sale has
            // ended loses its row in either view.
            if (gS_.verkaufEnde == true) UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
        }
    }
    /// <summary>
    /// Scales each entry of gS_.verkauftArray to a bar in balken. The first pass finds the largest
    /// entry, which is raised to verkauftDieseWoche if that is larger. The second pass sets each
    /// bar's fillAmount to entry divided by max. For example, entries 200 and 400 with 100 sold
    /// this week give a max of 400 and fills of 0.5 and 1.0.
    /// </summary>
    public virtual void CalcBalken() {
        float value = 0;
        float max = 0;
        int index = 0;
        System.Collections.IEnumerator maxEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)gS_.verkauftArray);
        while (maxEnumerator.MoveNext()) {
            value = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(maxEnumerator.Current);
            if (!(value <= max)) {
                max = value;
                UnityScript.Lang.UnityRuntimeServices.Update(maxEnumerator, (object)value);
            }
        }
        // If every entry and this week's sales are 0, max stays 0, so each fill is a float 0/0.
        if (!(max > gS_.verkauftDieseWoche)) max = gS_.verkauftDieseWoche;
        float fill;
        System.Collections.IEnumerator barEnumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator((object)gS_.verkauftArray);
        // The loop body only unboxes the entry. The for-step then computes the fill, writes the
        // value back, sets balken[index].fillAmount and advances index, so entry n drives
        // balken[n].
        for (; barEnumerator.MoveNext(); fill = value / max, UnityScript.Lang.UnityRuntimeServices.Update(barEnumerator, (object)value), ((UnityEngine.UI.Image)(object)balken[index].GetComponent(typeof(UnityEngine.UI.Image))).fillAmount = fill, index++) value = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(barEnumerator.Current);
    }
    /// <summary>
    /// Toggles the detail view. The minimum height is set to 38 in both directions; after
    /// expanding, the next Update sets it again from the game type.
    /// </summary>
    public virtual void Action() {
        int index = 0;
        aufgeklappt = !aufgeklappt;
        ((UnityEngine.UI.LayoutElement)(object)((UnityEngine.Component)this).gameObject.GetComponent(typeof(UnityEngine.UI.LayoutElement))).minHeight = (float)38;
        index = 2;
        // Slots 2 through 24 and all 16 bars follow the new state, and 26 and 27 are set
        // separately. When the row is expanded, Update then hides again the icons whose flags are
        // off.
        for (; index <= 24; index++) gui_objects[index].SetActive(aufgeklappt);
        index = 0;
        for (; index <= 15; index++) balken[index].SetActive(aufgeklappt);
        gui_objects[26].SetActive(aufgeklappt);
        gui_objects[27].SetActive(aufgeklappt);
    }
}
