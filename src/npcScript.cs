/*
 * Holds one rival studio's data, including its number, name, logo, company value, shares, stars
 * and revenue shares. Start finds the shared scripts on the "Main" object and fills in an empty
 * name from the studio text table. The monthly cost is a fixed share of the company value, or
 * nothing once the studio is closed.
 */
using UnityEngine;

public class npcScript : MonoBehaviour {

    public int ID;
    public string npcName = string.Empty;
    public Sprite spriteLogo;
    public int bmpLogoID;
    public int entwickelteSpiele;
    public int firmenwert = 5000000; //default-Setting
    public int aktien;
    public int stars;
    public bool closed;
    public int ceo_topic = -1;
    public int ceo_maingenre = -1;
    public bool automatic;
    public bool onlyOwnKonsole;
    public int[] umsatzbeteiligung = new int[12];

    [HideInInspector] public mainScript mS_;
    [HideInInspector] public textScript tS_;

    // Use this for initialization
    public void Awake () {
        name = "NPC_" + ID.ToString();
    }

    public void Start()
    {
        if (!mS_) mS_ = GameObject.Find("Main").GetComponent<mainScript>();
        if (!tS_) tS_ = GameObject.Find("Main").GetComponent<textScript>();
        name = "NPC_" + ID.ToString();
        // IDs are 1-based here, so ID 1 reads npcStudios[0].
        if (npcName == string.Empty) npcName = tS_.npcStudios[ID - 1];
    }
    public void SetLogo()
    {
        // bmpLogoID is also 1-based. It needs mS_, so call it only after Start has run.
        spriteLogo = mS_.spriteFirmenLogo[bmpLogoID - 1];
    }
    public int GetMonatskosten()
    {
        if (closed == true) return 0;
        // 0.5% of the value, so the default 5,000,000 gives 25,000.
        return Mathf.RoundToInt((float)firmenwert * 0.005f);
    }
}
