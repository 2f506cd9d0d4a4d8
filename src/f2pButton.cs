/// <summary>
/// Makes a button select the game in gS_ on the free-to-play screen: a click records its ID in
/// mainScript's f2pS_ and switches menuState to 311.
/// </summary>
[System.Serializable]
public class f2pButton : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private UnityEngine.UI.Button button;
    public UnityEngine.GameObject[] objects;
    public gameScript gS_;
    public f2pButton() {
    }
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((f2pButton)this).Action));
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
    }
    public virtual void Action() {
        // If f2pS_ is missing or destroyed, the click is ignored and the menu state stays as it
        // was.
        if (!(bool)(UnityEngine.Object)mS_.f2pS_) return;
        mS_.f2pS_.selectedF2PGame = gS_.ID;
        mS_.menuState = 311;
    }
}
