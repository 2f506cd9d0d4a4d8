/*
 * Holds a publisher's data; Start names the object PUBLISHER_ plus ID, and SetLogo fills the logo
 * and name from mainScript and textScript tables.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class publisherScript : MonoBehaviour
{
    mainScript mS_;
    textScript tS_;

    public int ID;
    public string publisherName = string.Empty;
    public float marktDominanz;
    public float anteil = 10;
    public Sprite spriteLogo;
    public int bmpLogoID;

    public int mindestSpielspass;
    public int beziehung;
    public int genre;

    // Use this for initialization
    public void Start()
    {
        mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
        tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));

        name = "PUBLISHER_" + ID;
    }

    /// <summary>
    /// bmpLogoID and ID are 1-based here, so both are shifted down by one to index the tables; it
    /// needs mS_ and tS_ already cached by Start.
    /// </summary>
    public void SetLogo()
    {
        spriteLogo = mS_.spriteFirmenLogo[bmpLogoID - 1];
        publisherName = tS_.publisher[ID - 1];
    }
}
