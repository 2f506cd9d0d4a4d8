/*
 * Turns mouse hover and left-click release over the 3D scene into character, object and door
 * interactions. Each FixedUpdate runs MouseOver and then Grab, and Update runs Grab again and
 * shows a tooltip. MouseOver raycasts for a character first, then a door, marks what it hits, and
 * records this in lastFrameMouseOver, characterNameMouseOver and doorTooltip. The next MouseOver
 * pass clears those marks before it raycasts again. Grab reacts to the release with the same
 * priority: a character is picked up, otherwise an object is turned into a placement ghost,
 * otherwise a door is moved. Both methods return early until Update has cached the Camera
 * component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public class grabScript : MonoBehaviour
{
    private mainScript mS_;

    private GameObject camera_;
    private Camera cameraObject_;
    public EventSystem EventSystem;

    public LayerMask layerMaskCharacters;
    public LayerMask layerMaskObjects;
    public LayerMask layerMaskDoor;

    /// <summary>
    /// Set when the previous MouseOver pass marked a character or door, so the next pass knows it
    /// must clear those marks first.
    /// </summary>
    public bool lastFrameMouseOver = false;

    /// <summary>
    /// Name of the hovered character. While it is non-empty, Update passes it to mS_.Tooltip every
    /// frame.
    /// </summary>
    private string characterNameMouseOver = "";
    /// <summary>
    /// Set by a door hit in MouseOver and cleared only by DeaktiviereDoorGrabGUI. While it is true,
    /// Update shows the door hint text.
    /// </summary>
    private bool doorTooltip = false;
	// Use this for initialization
	public virtual void Start ()
	{
        mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
        camera_ = GameObject.Find("Camera");
        EventSystem = (EventSystem)GameObject.Find("EventSystem").GetComponent(typeof(EventSystem));
    }

    /// <summary>
    /// MouseOver runs before Grab, so the hover marks for this tick are already set when the click
    /// is handled.
    /// </summary>
    public virtual void FixedUpdate()
    {
        MouseOver();
        Grab();
    }
    public virtual void Update()
    {
        Grab();

        // The Camera component is looked up here once, on the first Update. MouseOver and Grab do
        // nothing until this has happened.
        if (!cameraObject_)
            cameraObject_ = camera_.GetComponent<Camera>();

        // Menu states 0 and 23 are the only states with scene interaction. Update, MouseOver and
        // Grab all check this.
        if (mS_.menuState != 0 && mS_.menuState != 23)
            return;

        if (doorTooltip == true)
            mS_.Tooltip(mS_.tS_.hints[89]);

        if (characterNameMouseOver.Length > 0)
            mS_.Tooltip(characterNameMouseOver);
    }

    public virtual void DeaktiviereCharacterGrabGUI()
    {
        // Null entries in scriptChars are skipped.
        foreach (characterScript c in mS_.lS_.scriptChars)
        {
            if (c && c.showGrabGUI == true)
                c.showGrabGUI = false;
        }
    }
    public virtual void DeaktiviereDoorGrabGUI()
    {
        doorTooltip = false;

        GameObject[] gos = null;
        // Every object tagged Door is expected to carry a doorScript, because the cast result is
        // used without a check.
        gos = GameObject.FindGameObjectsWithTag(("Door"));

        doorScript dS_;
        foreach (GameObject go in gos)
        {
            dS_ = (doorScript)go.GetComponent(typeof(doorScript));
            dS_.DeaktiviereSelect();
        }
    }
    public virtual void MouseOver()
    {
        if (!cameraObject_)
            return;

        // Clears last pass's character grab GUI and door selection before deciding what is hovered
        // now. Without this, old marks would stay after the mouse moves away.
        if (lastFrameMouseOver == true)
        {
            DeaktiviereCharacterGrabGUI();
            DeaktiviereDoorGrabGUI();
        }

     

        lastFrameMouseOver = false;
        if (mS_.menuState != 0 && mS_.menuState != 23)
            return;

        if (mS_.hover.Length > 0)
            return;

        if (EventSystem.IsPointerOverGameObject())
            return;

        Ray ray = cameraObject_.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit = default(RaycastHit);

        // The name is cleared only after the guards pass, so when one of them returns early the
        // previous name is kept.
        characterNameMouseOver = "";

        RaycastHit[] hits = null;
        hits = Physics.RaycastAll(ray, 500, layerMaskCharacters);
        for (int i = 0; i < hits.Length; i++)
        {
            hit = hits[i];
            // Characters with an x scale below 1 are ignored. Grab applies the same filter, so
            // what can be hovered matches what can be picked up.
            if (hit.transform.localScale.x < 1)
                continue;

            lastFrameMouseOver = true;
            characterScript cS_ = (characterScript)hit.transform.GetComponent(typeof(characterScript));
            characterNameMouseOver = cS_.characterName;

            cS_.showGrabGUI = true;

            GameObject go = hit.transform.FindChild("GFX").gameObject;
            if (go)
            {
                // Moves the GFX child and all of its descendants to layer 22.
                SetLayerRecursively(go, 22);
            }
            // Only the first qualifying character is marked, and doors are not tested while a
            // character is under the mouse.
            return;
        }

        // Menu state 23 still allows character hover, but door hover requires state 0.
        if (mS_.menuState != 0)
            return;

        if (mS_.grabObjects == true && Physics.Raycast(ray, out hit, 500, layerMaskDoor))
        {
            lastFrameMouseOver = true;
            doorTooltip = true;

            doorScript dS_ = (doorScript)hit.transform.GetComponent(typeof(doorScript));
            dS_.isMouseOver = true;

            GameObject go = hit.transform.FindChild("GFX").gameObject;
            if (go)
                SetLayerRecursively(go, 22);
        }
    }

    /// <summary>
    /// Works depth first: it sets obj, then recurses through each child Transform, so the whole
    /// subtree ends up on newLayer.
    /// </summary>
    public virtual void SetLayerRecursively(GameObject obj, int newLayer)
    {
        obj.layer = newLayer;

        Transform child;
        IEnumerator enumerator = obj.transform.GetEnumerator();
        while (enumerator.MoveNext())
        {
            object o = enumerator.Current;
            child = (Transform)o;

            SetLayerRecursively(child.gameObject, newLayer);
        }
    }
    public virtual void Grab()
    {
        if (mS_.menuState != 0 && mS_.menuState != 23)
            return;

        if (mS_.hover.Length > 0)
            return;

        if (EventSystem.IsPointerOverGameObject())
            return;

        if (!cameraObject_)
            return;





        if (!mS_.ifS_)
            return;

        // Clicks are ignored while gummiRT is wider or taller than 30 units.
        if (mS_.ifS_.gummiRT.sizeDelta.x > 30 || mS_.ifS_.gummiRT.sizeDelta.y > 30)
            return;

        // Acts only on the frame the left button is released, not while it is held down.
        if (Input.GetMouseButtonUp(0))
        {
            RaycastHit hit = default(RaycastHit);
            Ray ray = cameraObject_.ScreenPointToRay(Input.mousePosition);

            // EMPLOYEES CLICKED
            if (mS_.grabEmployees == true && !mS_.npS_.backToPersonalEinstellen)
            {
                RaycastHit[] hits = null;
                hits = Physics.RaycastAll(ray, 500, layerMaskCharacters);
                for (int i = 0; i < hits.Length; i++)
                {
                    hit = hits[i];
                    if (hit.transform.localScale.x < 1)
                        continue;

                    // While mbBlock is set, characters are skipped without handling. The check
                    // after the loop then still ends the click.
                    if (mS_.mbBlock)
                        continue;

                    // With the tutorial active, a character can be picked up only on tutorial
                    // steps 11 and 12. On step 11 the pickup also advances the tutorial; on step
                    // 12 it does not. The pickup sets menu state 23, so this method keeps running
                    // but MouseOver stops door hover.
                    if (mS_.tutorialDeaktivieren == true || (!mS_.tutorialDeaktivieren && (mS_.tutS_.step == 11 || mS_.tutS_.step == 12)))
                    {
                        mS_.mouseOff = true;
                        mS_.mbBlock = true;
                        mS_.menuState = 23;
                        mS_.sideScale = 0;
                        characterScript cS_ = (characterScript)hit.transform.GetComponent(typeof(characterScript));

                        cS_.grabbed = true;
                        cS_.isOnWork = false;
                        mS_.PlaySound("SoundGrabChar");

                        if (mS_.tutS_.step == 11)
                            mS_.tutS_.NextStep();

                        cS_.RemoveFromArbeitsplatz();
                    }
                    // Returns after the first qualifying hit, even when the tutorial condition
                    // blocked the pickup.
                    return;
                }

                // Character hits that were all filtered out by scale or mbBlock still end the
                // click, so objects and doors behind them are not handled.
                if (hits.Length > 0)
                    return;
            }
            
            if (mS_.menuState != 0)
            return;

            hit = default(RaycastHit);

            // OBJECT CLICKED
            if (mS_.grabObjects == true)
            {
                // An object hit takes priority over a door hit for the same click.
                if (Physics.Raycast(ray, out hit, 500, layerMaskObjects))
                {
                    objectScript oS_ = (objectScript)hit.transform.GetComponent(typeof(objectScript));
                    if (oS_)
                    {
                        Debug.Log("Grab Object");
                        mS_.mouseOff = true;

                        // ROTATE IN MENU
                        mS_.boS_.lastObjectRotation = oS_.rot;
                        // STATE 227
                        mS_.boS_.CreateGhostObject(oS_.selObj, 227);

                        mS_.boS_.gui_menues[1].GetComponent<Animation>().Play();
                        mS_.PlaySound("SoundGrabChar");

                        // The original object is destroyed after its ghost has been created from
                        // oS_.selObj and oS_.rot.
                        Object.Destroy(hit.transform.gameObject);

                        return;

                    }
                }
                
                // Moving a door needs the tutorial to be switched off. The roomScript is taken
                // from the root of the hit transform, not from the door itself.
                if (Physics.Raycast(ray, out hit, 500, layerMaskDoor) && mS_.tutorialDeaktivieren == true)
                    {
                        GameObject wall = hit.transform.root.gameObject;
                        if (wall)
                        {
                            roomScript rS_ = (roomScript)wall.GetComponent(typeof(roomScript));
                            if (rS_)
                            if (!mS_.brS_.doorInactiv)
                            {
                                mS_.mouseOff = true;
                                rS_.DoorVerschieben();
                            }
                        }
                    }
                // doorInactiv is reset on every click that reaches this block. A true value
                // therefore blocks only one door move.
                mS_.brS_.doorInactiv = false;
            }



        }
    }
}
