/// <summary>
/// Wires a button that asks to delete one save slot. Start looks up the shared scripts on the Main
/// object, hooks Action to the click and loads the slot strings. A click on a non-empty slot
/// buffers the slot index and moves the menu from state 79 to 151 or from 78 to 152.
/// </summary>
[System.Serializable]
public class deleteSaveButton : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private textScript tS_;
    private statistikScript sS_;
    private UnityEngine.UI.Button button;
    public int slot;
    public deleteSaveButton() {
    }
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((deleteSaveButton)this).Action));
        // Action reads sS_.slotStrings by slot, so the strings are loaded here before any click
        // can arrive.
        sS_.LoadSlotStrings();
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) {
            mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
            tS_ = (textScript)(object)mainObject.GetComponent(typeof(textScript));
            sS_ = (statistikScript)(object)mainObject.GetComponent(typeof(statistikScript));
        }
    }
    public virtual void Action() {
        // A slot string of "---" counts as empty, and clicking it changes nothing.
        if (sS_.slotStrings[slot] != "---") {
            sS_.saveSlotLoeschenBuffer = slot;
            if (mS_.menuState == 79) mS_.menuState = 151;
            if (mS_.menuState == 78) mS_.menuState = 152;
        }
    }
}
