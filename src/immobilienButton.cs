/// <summary>
/// Shows one property, indexed by immobilie, in a purchase list and lets the player pick it. While
/// menuState is 55, Update writes its name, price and monthly cost from the text and property
/// scripts. It also dims the background when the property belongs to the loaded scene. A click on
/// any other property records it as selected and opens state 56.
/// </summary>
[System.Serializable]
public class immobilienButton : UnityEngine.MonoBehaviour {
    private mainScript mS_;
    private textScript tS_;
    private UnityEngine.UI.Button button;
    public int immobilie;
    public UnityEngine.GameObject[] objects;
    public immobilienButton() {
    }
    public virtual void Start() {
        FindScripts();
        button = (UnityEngine.UI.Button)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.UI.Button));
        ((UnityEngine.Events.UnityEvent)button.onClick).AddListener(new UnityEngine.Events.UnityAction(((immobilienButton)this).Action));
    }
    public virtual void FindScripts() {
        UnityEngine.GameObject mainObject = UnityEngine.GameObject.Find("Main");
        if ((bool)(UnityEngine.Object)mainObject) {
            mS_ = (mainScript)(object)mainObject.GetComponent(typeof(mainScript));
            tS_ = (textScript)(object)mainObject.GetComponent(typeof(textScript));
        }
    }
    public virtual void Update() {
        // Outside state 55 the labels keep whatever they last showed, so values refresh only while
        // that menu is open.
        if (mS_.menuState != 55) return;
        ((UnityEngine.UI.Text)(object)objects[1].GetComponent(typeof(UnityEngine.UI.Text))).text = tS_.immobilie[immobilie];
        ((UnityEngine.UI.Text)(object)objects[2].GetComponent(typeof(UnityEngine.UI.Text))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition("$", mS_.GetMoney((long)mS_.immoS_.GetImmobilienpreis(immobilie)));
        ((UnityEngine.UI.Text)(object)objects[3].GetComponent(typeof(UnityEngine.UI.Text))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(tS_.text[448], ": $"), mS_.GetMoney((long)mS_.immoS_.GetImmobilienMonatskosten(immobilie)));
        // The property that IsInBesitz reports for the active scene gets a white background at 0.3
        // alpha; every other property gets opaque white.
        if (IsInBesitz() == immobilie) ((UnityEngine.UI.Graphic)(UnityEngine.UI.Image)(object)objects[0].GetComponent(typeof(UnityEngine.UI.Image))).color = new UnityEngine.Color((float)1, (float)1, (float)1, 0.3f); else ((UnityEngine.UI.Graphic)(UnityEngine.UI.Image)(object)objects[0].GetComponent(typeof(UnityEngine.UI.Image))).color = UnityEngine.Color.white;
    }
    public virtual void Action() {
        // Clicking the property of the active scene does nothing, so the current one cannot be
        // picked again.
        if (IsInBesitz() != immobilie) {
            mS_.menuState = 56;
            mS_.immoS_.selectedImmobilie = immobilie;
        }
    }
    /// <summary>
    /// Returns immobilie when the active scene's name is the one paired with that index, and -1
    /// otherwise. Index 0 pairs with scene002 and index 1 with scene001. From index 2 on, index n
    /// pairs with scene n+1 padded to three digits, so 11 pairs with scene012. Any index outside
    /// 0..11 gives -1.
    /// </summary>
    public virtual int IsInBesitz() {
        if (immobilie == 0 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene002") return 0;
        if (immobilie == 1 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene001") return 1;
        if (immobilie == 2 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene003") return 2;
        if (immobilie == 3 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene004") return 3;
        if (immobilie == 4 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene005") return 4;
        if (immobilie == 5 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene006") return 5;
        if (immobilie == 6 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene007") return 6;
        if (immobilie == 7 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene008") return 7;
        if (immobilie == 8 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene009") return 8;
        if (immobilie == 9 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene010") return 9;
        if (immobilie == 10 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene011") return 10;
        if (immobilie == 11 && UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "scene012") return 11;
        return -1;
    }
}
