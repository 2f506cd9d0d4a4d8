/// <summary>
/// Handles one copy-protection choice, given by copyID, in two modes chosen by whether gS_ is set.
/// </summary>
[System.Serializable]
public class itemCopyProtect : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private UnityEngine.UI.Button button;
    public int copyID;
    public gameScript gS_;
    public itemCopyProtect() {
    }
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((itemCopyProtect)this).Action));
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
    }
    public virtual void Action() {
        // With a game, the protection is stored on it, development costs are recalculated, state
        // 10 opens and the children of the protection list's first object are removed. Without a
        // game, the office script records the choice if money covers kopierschutz_preis[copyID],
        // moving state 21 to 22 or 103 to 104. If money falls short, Show_NGG is called.
        if ((bool)(UnityEngine.Object)gS_) {
            gS_.kopierschutz = copyID;
            gS_.CalculateDevCosts();
            mS_.menuState = 10;
            mS_.sS_.RemoveAllChilds(mS_.ngS_.GUI_NewGame_Kopierschutz_Objects[0]);
        } else if (mS_.money >= mS_.kopierschutz_preis[copyID]) {
            mS_.bueroS_.selectedKopierschutz = copyID;
            if (mS_.menuState == 21) mS_.menuState = 22;
            if (mS_.menuState == 103) mS_.menuState = 104;
        } else mS_.Show_NGG();
    }
}
