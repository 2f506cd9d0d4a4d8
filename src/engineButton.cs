/// <summary>
/// Makes a button stand for the engine in eS_ and acts on a click according to the current
/// menuState of mainScript. Depending on that state it hands the engine to the office script and
/// opens its feature view, gives the engine's ID to the game in gS_, or asks neS_ for an updated
/// engine. In any other state a click does nothing.
/// </summary>
[System.Serializable]
public class engineButton : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private UnityEngine.UI.Button button;
    public engineScript eS_;
    public gameScript gS_;
    public engineButton() {
    }
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((engineButton)this).Action));
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
    }
    public virtual void Action() {
        // The state is read once, so the branch is chosen from the state before this click; every
        // branch then sets a new menuState.
        int state = mS_.menuState;
        if (state == 62) {
            mS_.bueroS_.selectedEngineScript = eS_;
            // Only state 62 primes amountString with the price as text, so a preis of 500 becomes
            // "500".
            mS_.bueroS_.amountString = eS_.preis.ToString();
            mS_.bueroS_.GUI_Engine_Features_Init();
            mS_.menuState = 81;
        } else if (state == 68) {
            mS_.bueroS_.selectedEngineScript = eS_;
            mS_.bueroS_.GUI_Engine_Features_Init();
            mS_.menuState = 69;
        } else if (state == 7) {
            // The game keeps only the engine ID, and ActivateAllFeatures runs once that ID is in
            // place.
            gS_.engine = eS_.ID;
            gS_.ActivateAllFeatures();
            mS_.menuState = 3;
        } else if (state == 184) {
            mS_.neS_.CreateUpdatedEngine(eS_.ID);
            mS_.menuState = 219;
        } else if (state == 328) {
            mS_.bueroS_.selectedEngineScript = eS_;
            mS_.bueroS_.GUI_Engine_Features_Init();
            mS_.menuState = 329;
        }
    }
}
