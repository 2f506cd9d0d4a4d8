/// <summary>
/// Offers one buildable object, given by id, for placement once the player clicks it.
/// </summary>
[System.Serializable]
public class itemBuild : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private UnityEngine.UI.Button button;
    public int id;
    public itemBuild() {
    }
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((itemBuild)this).Action));
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
    }
    public virtual void Action() {
        // Only when money covers preisObjects[id] is the id buffered, a ghost object created with
        // it and 226, and the animation on gui_menues[0] played. Otherwise Show_NGG is called.
        if (mS_.money >= mS_.boS_.preisObjects[id]) {
            mS_.boS_.selObjBuffer = id;
            mS_.boS_.CreateGhostObject(id, 226);
            ((UnityEngine.Animation)(object)mS_.boS_.gui_menues[0].GetComponent(typeof(UnityEngine.Animation))).Play();
        } else mS_.Show_NGG();
    }
}
