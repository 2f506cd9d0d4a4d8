/*
 * Handles moving the company to another property: it prices properties by difficulty, runs a
 * confirm dialog that computes a value from the placed objects and the current property, and then
 * a coroutine clears the current building's scene objects, saves buffer 99 and loads the scene of
 * the chosen index. The index-to-scene mapping appears in both LoadScene and GetImmoNum, so the
 * two must be changed together. All money, menu state and difficulty live on the mainScript found
 * on the same GameObject. selectedImmobilie must be set before the "JA" button is handled.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;

[System.Serializable]

public class immobilienScript : MonoBehaviour
{


    #region vars

    /// <summary>
    /// Filled in Start from the same GameObject; every pricing and purchase method dereferences it,
    /// so a call before Start, or with no mainScript attached, throws.
    /// </summary>
    mainScript mS_;
    textScript tS_;
    Vector2 scroll;
    int buffer_scroll1;

    /// <summary>
    /// The three arrays are parallel and indexed by the property number 0 to 11 that GetImmoNum and
    /// LoadScene use.
    /// </summary>
    public Texture2D[] bmpImmobilie;
    public int[] preisImmobilie;
    public int[] monatskostenImmobilie;

    public void Start()
    {
        mS_ = GetComponent(typeof(mainScript)) as mainScript;
        tS_ = GetComponent(typeof(textScript)) as textScript;
    }

    /// <summary>
    /// -1 means nothing is selected; it is reset after "NEIN" and at the end of LoadScene.
    /// </summary>
    public int selectedImmobilie=-1;
    public GameObject[] GUI_Wirklich_Immobilie_erwerben_Objects;

    #endregion vars

    public void GUI_SelectImmobilie(string button)
    {

    }

    public void RenderImmobilie(int i, int px, int py)
    {

    }

    public int GetImmobilienpreis(int i)
    {
        // The base price is multiplied by difficulty plus one, so a base of 100000 at
        // schwierigkeit 2 costs 300000, and difficulty 0 gives the base price.
        return preisImmobilie[i] * (mS_.schwierigkeit + 1);
    }

    public int GetImmobilienMonatskosten(int i)
    {
        // Uses the same difficulty scaling as the price, e.g. 2000 at schwierigkeit 1 becomes
        // 4000.
        return monatskostenImmobilie[i] * (mS_.schwierigkeit + 1);
    }

    public void GUI_Wirklich_Immobilie_erwerben(string button)
    {

        // Wert is recomputed on every call, whatever the button, because the empty-button call
        // needs it for the display.
        int Wert = 0;

        GameObject[] packshots; packshots = GameObject.FindGameObjectsWithTag("Object");
        foreach (GameObject ua in packshots)
        {
            objectScript oS_ = (objectScript)ua.GetComponent(typeof(objectScript));
            // typ is used 1-based into preisObjects; half the price is truncated by the int cast,
            // so 999 adds 499.
            Wert = Wert + (int)((float)mS_.boS_.preisObjects[oS_.typ - 1] * 0.5f);
        }
        // Adds half the price of the property currently loaded; unlike the objects, this half is
        // rounded, so 999 adds 500.
        Wert = Wert + Mathf.RoundToInt((float)GetImmobilienpreis(GetImmoNum()) * 0.5f);

        switch(button)
        {
            case "NEIN":
                {
                    mS_.menuState = 55;
                    selectedImmobilie = -1;
                }
                break;

            case "JA":
                {
                    // Only the scaled price of the selected property is checked; with too little
                    // money Show_NGG is called and nothing changes.
                    if (mS_.money >= GetImmobilienpreis(selectedImmobilie))
                    {
                        // Category 5 receives the purchase price and category 3 the computed
                        // value; the menu closes and the scene switch starts as a coroutine.
                        mS_.AddMoney(5, GetImmobilienpreis(selectedImmobilie)); //Etat
                        mS_.AddMoney(3, Wert); //Firmenwert
                        mS_.menuState = 0;
                        StartCoroutine(LoadScene());
                    } else mS_.Show_NGG();
                }
                break;
        }

        // A non-empty button ends here; calling with an empty string only refreshes the value
        // shown in the first dialog text object.
        if (button.Length > 0) return;

        GUI_Wirklich_Immobilie_erwerben_Objects[0].GetComponent<UnityEngine.UI.Text>().text = "$ " + mS_.GetMoney(Wert);
    }

    public IEnumerator LoadScene()
    {
        // Marks the next load with 99, the same number later passed to SaveBuffer.
        PlayerPrefs.SetInt("LoadGame", 99);
        mS_.menuState = 57;
        GameObject[] an;
        // Turning the camera off and waiting one frame keeps the teardown below from being
        // rendered.
        if (mS_.camera_)
        {
            mS_.camera_.GetComponent<Camera>().enabled = false;
            yield return null;
        }
        an = null;
        GameObject cv = default(GameObject);
        mS_.mitarbeiterBeschwerdeTimer = 0;
        mS_.mitarbeiterBeschwerde = 0;
        mS_.mitarbeiterBeschwerdeID = 0;
        // Every object with these tags is destroyed outright, whatever its state.
        an = GameObject.FindGameObjectsWithTag("AlphaTest");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Grafik");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Sound");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Gameplay");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Patch");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Addon");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Spielbericht");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Lokalisierung");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Fanaktion");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Training");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Marketing");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Forschung");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Auftrag");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            auftragScript ax_ = (auftragScript)cv.GetComponent(typeof(auftragScript));
            // Only orders with a room are destroyed; orders whose roomID is already -1 survive the
            // move.
            if (ax_.roomID != -1) Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Produktionsauftrag");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            produktionsAuftragScript pax_ = (produktionsAuftragScript)cv.GetComponent(typeof(produktionsAuftragScript));
            if (pax_.roomID != -1) Destroy(cv);
        }
        an = GameObject.FindGameObjectsWithTag("Engine");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            engineScript ax_ = (engineScript)cv.GetComponent(typeof(engineScript));
            // Unfinished engines, unreleased games and the player's incomplete platforms are kept
            // but detached from their room by setting roomID to -1.
            if (ax_.fertig == false) ax_.roomID = -1;
        }
        an = GameObject.FindGameObjectsWithTag("Game");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            gameScript ax_ = (gameScript)cv.GetComponent(typeof(gameScript));
            if (ax_.veroeffentlicht == false) ax_.roomID = -1;
        }
        an = GameObject.FindGameObjectsWithTag("Platform_InWork");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            platformScript ax_ = (platformScript)cv.GetComponent(typeof(platformScript));
            if (ax_.player == true && ax_.complete == false) ax_.roomID = -1;
        }
        an = GameObject.FindGameObjectsWithTag("Room");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            roomScript rS_ = (roomScript)cv.GetComponent(typeof(roomScript));
            // Rooms are removed through RoomAbreissen instead of a direct Destroy.
            rS_.RoomAbreissen();
        }
        an = GameObject.FindGameObjectsWithTag("Object");
        for (var cw = 0; cw < an.Length; cw++)
        {
            cv = an[cw];
            Destroy(cv);
        }
        // Unity applies Destroy at the end of the frame, so yielding here lets the removals take
        // effect before SaveBuffer(99) runs.
        yield return null;
        mS_.saveS_.SaveBuffer(99);
        yield return null;
        AsyncOperation asyncOperation = null;
        // Index 0 loads scene002 and index 1 loads scene001, matching GetImmoNum; an index outside
        // 0 to 11, such as -1, loads no scene.
        switch (selectedImmobilie)
        {
            case 0: SceneManager.LoadScene("scene002"); break;
            case 1: SceneManager.LoadScene("scene001"); break;
            case 2: SceneManager.LoadScene("scene003"); break;
            case 3: SceneManager.LoadScene("scene004"); break;
            case 4: SceneManager.LoadScene("scene005"); break;
            case 5: SceneManager.LoadScene("scene006"); break;
            case 6: SceneManager.LoadScene("scene007"); break;
            case 7: SceneManager.LoadScene("scene008"); break;
            case 8: SceneManager.LoadScene("scene009"); break;
            case 9: SceneManager.LoadScene("scene010"); break;
            case 10: SceneManager.LoadScene("scene011"); break;
            case 11: 
                SceneManager.LoadScene("scene012");
                // Only the last property, index 11, also sets the ACH_OFFICE preference.
                PlayerPrefs.SetInt("ACH_OFFICE", 1);
                break;
        }
        selectedImmobilie = -1;
        yield break;
    }

    public void BerechneMonatskosten()
    {
        // The monthly cost of the property in the active scene goes through AddMoney category 5,
        // the same category as the purchase price.
        int ImmoNum = GetImmoNum();
        mS_.AddMoney(5, GetImmobilienMonatskosten(ImmoNum));
    }

    public  int GetImmoNum()
    {
        // An unmatched scene name leaves 0, so it is priced like scene002; every comparison runs,
        // but the names are distinct, so at most one matches.
        int ImmoNum = 0;
        if (SceneManager.GetActiveScene().name == "scene002") ImmoNum = 0;
        if (SceneManager.GetActiveScene().name == "scene001") ImmoNum = 1;
        if (SceneManager.GetActiveScene().name == "scene003") ImmoNum = 2;
        if (SceneManager.GetActiveScene().name == "scene004") ImmoNum = 3;
        if (SceneManager.GetActiveScene().name == "scene005") ImmoNum = 4;
        if (SceneManager.GetActiveScene().name == "scene006") ImmoNum = 5;
        if (SceneManager.GetActiveScene().name == "scene007") ImmoNum = 6;
        if (SceneManager.GetActiveScene().name == "scene008") ImmoNum = 7;
        if (SceneManager.GetActiveScene().name == "scene009") ImmoNum = 8;
        if (SceneManager.GetActiveScene().name == "scene010") ImmoNum = 9;
        if (SceneManager.GetActiveScene().name == "scene011") ImmoNum = 10;
        if (SceneManager.GetActiveScene().name == "scene012") ImmoNum = 11;

        return ImmoNum;
    }

    public void Main () {
    }

}
