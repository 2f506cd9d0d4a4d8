/// <summary>
/// Turns an old game into a budget re-release. A click on a game that has been out at least 100
/// weeks marks the original as having a budget version and clones its GameObject. It then resets
/// the clone's sales, income, cost and counter fields so it starts as a fresh self-published budget
/// game. The original's stock moves to the clone, which goes to gmS_ as the selected game under
/// state 249.
/// </summary>
[System.Serializable]
public class itemBudget : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private UnityEngine.UI.Button button;
    public gameScript gameS_;
    public itemBudget() {
    }
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((itemBudget)this).Action));
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
    }
    public virtual void Action() {
        // Under 100 weeks since release the click does nothing.
        if (gameS_.wochenSeitVeroeffentlichung >= 100) {
            gameS_.budgetGameExist = true;
            UnityEngine.GameObject copy = (UnityEngine.GameObject)(object)UnityEngine.Object.Instantiate((UnityEngine.Object)((UnityEngine.Component)gameS_).gameObject, new UnityEngine.Vector3((float)0, (float)0, (float)0), UnityEngine.Quaternion.Euler((float)0, (float)0, (float)0));
            gameScript copyScript = (gameScript)(object)copy.GetComponent(typeof(gameScript));
            // The clone takes the original's ID plus one and is renamed to match, so a game with
            // ID 41 yields a clone named GAME_42.
            copyScript.ID = copyScript.ID + 1;
            ((UnityEngine.Object)((UnityEngine.Component)copyScript).gameObject).name = Boo.Lang.Runtime.RuntimeServices.op_Addition("GAME_", copyScript.ID.ToString());
            copyScript.publisherID = -1;
            copyScript.budgetGame = true;
            copyScript.verkaufEnde = false;
            copyScript.wochenImVerkauf = 0;
            copyScript.verkauftDieseWoche = 0;
            copyScript.verkauftDieseWoche_Show = 0;
            copyScript.verkauftInsgesamt = 0L;
            copyScript.verkauftInsgesamt_Show = 0;
            copyScript.income = 0L;
            copyScript.devKosten = 0;
            // A new Array gives the clone an empty weekly sales history for its bars.
            copyScript.verkauftArray = new UnityScript.Lang.Array();
            copyScript.messe = 0;
            // Starting marketing is 150 times the original's overall rating, so a rating of 80
            // gives 12000.
            copyScript.marketing = gameS_.wertungGesamt * 150;
            copyScript.lagerbestand = 0;
            copyScript.ausgaben_produktion = 0;
            copyScript.ausgaben_marketing = 0L;
            copyScript.warteliste = 0;
            copyScript.publishingAbgaben = 0L;
            copyScript.engineabgabe = 0;
            copyScript.newTrend = false;
            copyScript.setNewTrend = false;
            copyScript.abos = 0;
            copyScript.income_abos = 0L;
            copyScript.engine_lizenzabgabe = 0;
            copyScript.tochterfirmaAnteil = 0L;
            copyScript.addons = 0;
            copyScript.addonValue = 0;
            copyScript.wochenImGewinnProzentAbzug = 1f;
            copyScript.inappkaeufe = 0;
            copyScript.income_inApp = 0L;
            copyScript.aktivePlayer = 0;
            // Stock was zeroed above and is set here from the original, whose own stock is then
            // cleared, so the units move to the clone rather than being duplicated.
            copyScript.lagerbestand = gameS_.lagerbestand;
            gameS_.lagerbestand = 0;
            mS_.menuState = 249;
            mS_.gmS_.selGameS_ = copyScript;
        }
    }
}
