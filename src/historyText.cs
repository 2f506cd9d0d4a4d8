/// <summary>
/// Shows the child Text of an entry only while the entry's anchored y, scaled by 1024 over the
/// screen width, lies strictly between 0 and the screen height. For example, on a 2048-wide screen
/// a y of 300 becomes 150. Start finds the child once, and Update checks every frame.
/// </summary>
[System.Serializable]
public class historyText : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject myText;
    public historyText() {
    }
    public virtual void Start() {
        myText = ((UnityEngine.GameObject)((UnityEngine.Component)((UnityEngine.Component)this).transform.FindChild("Text")).gameObject);
    }
    public virtual void Update() {
        float scale = 1024f / UnityEngine.Screen.width;
        float posY = ((UnityEngine.RectTransform)(object)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.RectTransform))).anchoredPosition.y;
        posY *= scale;
        if (!(posY <= 0) && !(posY >= UnityEngine.Screen.height)) myText.SetActive(true); else myText.SetActive(false);
    }
}
