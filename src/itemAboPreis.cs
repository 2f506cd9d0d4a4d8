/// <summary>
/// Lets a slider set a game's subscription price. While gS_ is set, Update copies the Slider_Preis
/// child's value into gS_.abopreis each frame; the int cast truncates, so 9.9 becomes 9. It then
/// shows that price with a dollar sign in the Text_Preis_Num child, formatted by mS_.
/// </summary>
[System.Serializable]
public class itemAboPreis : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    public gameScript gS_;
    public itemAboPreis() {
    }
    public virtual void Start() {
        FindScripts();
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
    }
    public virtual void Update() {
        if ((bool)(UnityEngine.Object)gS_) {
            gS_.abopreis = (int)((UnityEngine.UI.Slider)(object)((UnityEngine.Component)((UnityEngine.Component)this).transform.FindChild("Slider_Preis")).GetComponent(typeof(UnityEngine.UI.Slider))).value;
            ((UnityEngine.UI.Text)(object)((UnityEngine.Component)((UnityEngine.Component)this).transform.FindChild("Text_Preis_Num")).GetComponent(typeof(UnityEngine.UI.Text))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition("$", mS_.GetMoney((long)gS_.abopreis));
        }
    }
}
