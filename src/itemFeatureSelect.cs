/// <summary>
/// Toggles one feature, given by featureID, on either an engine being built or a new game, chosen
/// by menuState.
/// </summary>
[System.Serializable]
public class itemFeatureSelect : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private UnityEngine.UI.Button button;
    public int featureID;
    /// <summary>
    /// featureID starts at -1 and indexes feature arrays in Action, so it has to be set before any
    /// click.
    /// </summary>
    public itemFeatureSelect() => featureID = -1;
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((itemFeatureSelect)this).Action));
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
    }
    public virtual void Action() {
        // In state 221 the engine feature flips, then features 20 and 30 are forced on, so
        // clicking either leaves it on. When alteVersionID is not -1, a feature already on in
        // orgES_ is turned back on. The feature list is then rebuilt.
        if (mS_.menuState == 221) {
            ref bool feature = ref mS_.neS_.eS_.features[featureID];
            feature = !mS_.neS_.eS_.features[featureID];
            mS_.neS_.eS_.features[20] = true;
            mS_.neS_.eS_.features[30] = true;
            if (mS_.neS_.eS_.alteVersionID != -1 && mS_.neS_.orgES_.features[featureID] == true) mS_.neS_.eS_.features[featureID] = true;
            mS_.neS_.GUI_Features_Init();
        } else if (mS_.menuState == 34) {
            // In state 34 the game's current flag picks SetFeature or KillFeature, then page 5 is
            // rebuilt. In any other state a click does nothing.
            if (!mS_.ngS_.gS_.features[featureID]) mS_.ngS_.gS_.SetFeature(featureID); else mS_.ngS_.gS_.KillFeature(featureID);
            mS_.ngS_.GUI_NewGame_Seite5_Init();
        }
    }
}
