/// <summary>
/// Lets a button put the game in gameS_ into the bundle slot the office script currently has
/// selected.
/// </summary>
[System.Serializable]
public class itemBundle : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private UnityEngine.UI.Button button;
    public gameScript gameS_;
    public itemBundle() {
    }
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((itemBundle)this).Action));
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
    }
    public virtual void Action() {
        // A positive bundleSperre blocks the click. At 0 or below, the game goes into
        // b_gameScripts at selectGameNr, replacing any earlier entry, and menuState becomes 170.
        if (gameS_.bundleSperre <= 0) {
            mS_.menuState = 170;
            mS_.bueroS_.b_gameScripts[mS_.bueroS_.selectGameNr] = gameS_;
        }
    }
}
