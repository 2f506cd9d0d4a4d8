/// <summary>
/// Opens the detail menu for one contract, held either as an auftragScript in aS_ or as a
/// produktionsAuftragScript in paS_.
/// </summary>
[System.Serializable]
public class itemAuftrag : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private UnityEngine.UI.Button button;
    public auftragScript aS_;
    public produktionsAuftragScript paS_;
    public itemAuftrag() {
    }
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((itemAuftrag)this).Action));
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
    }
    /// <summary>
    /// aS_ is checked first: if it is set, state 43 opens and its GameObject goes to
    /// ngS_.selectedAuftrag. Only without aS_ does paS_ lead to state 160 and pS_.selectedAuftrag.
    /// With neither set, a click does nothing.
    /// </summary>
    public virtual void Action() {
        if ((bool)(UnityEngine.Object)aS_) {
            mS_.menuState = 43;
            mS_.ngS_.selectedAuftrag = ((UnityEngine.GameObject)((UnityEngine.Component)aS_).gameObject);
        } else if ((bool)(UnityEngine.Object)paS_) {
            mS_.menuState = 160;
            mS_.pS_.selectedAuftrag = ((UnityEngine.GameObject)((UnityEngine.Component)paS_).gameObject);
        }
    }
}
