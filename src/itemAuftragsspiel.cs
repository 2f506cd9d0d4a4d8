/// <summary>
/// Hooks a button to the contract game in aS_. A click switches menuState to 296 and hands that
/// script's GameObject to ngS_ as selectedAuftragsspiel. Start has to run first, since it finds mS_
/// on the Main object.
/// </summary>
[System.Serializable]
public class itemAuftragsspiel : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private UnityEngine.UI.Button button;
    public auftragsspielScript aS_;
    public itemAuftragsspiel() {
    }
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((itemAuftragsspiel)this).Action));
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
    }
    public virtual void Action() {
        mS_.menuState = 296;
        mS_.ngS_.selectedAuftragsspiel = ((UnityEngine.GameObject)((UnityEngine.Component)aS_).gameObject);
    }
}
