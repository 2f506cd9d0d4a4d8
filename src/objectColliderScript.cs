/*
 * Checks whether a placed object may stay where it is, using physics contacts. In menu state 289
 * it marks the object as invalid when it sits outside a room or touches a previewed wall. Flat
 * wall items are turned to face their preview wall, and the graphics layer shows whether the spot
 * is valid. Back in state 0 it removes the Rigidbody and this component and turns wall items
 * toward the real wall. If the last result was invalid, it replaces the object with a ghost and
 * destroys it. Outside state 289, collision callbacks set cantPlace, and a blocking contact is
 * latched in thisFrameBlocked until DoUpdate clears it.
 */
using UnityEngine;

public class objectColliderScript : MonoBehaviour {

    private mainScript mS_;
    /// <summary>
    /// Set on each contact outside state 289, unless the contact is an allowed wall-and-floor
    /// pairing. Any collision exit clears it.
    /// </summary>
    public bool cantPlace;
    public int timer;
    private Vector3 oldPos;
    private objectScript oS_;
    /// <summary>
    /// Once one contact blocks, later contacts in the same period cannot clear cantPlace.
    /// </summary>
    private bool thisFrameBlocked;
    public bool waitForPhysics;
    /// <summary>
    /// True while touching a previewed wall in state 289.
    /// </summary>
    public bool collideRoomResize;
    /// <summary>
    /// Recomputed each fixed step in state 289 from the preview map cell under the object.
    /// </summary>
    public bool notInRoomResize;

    public void Start()
    {
        oS_ = gameObject.GetComponent<objectScript>();
        if (!mS_) mS_ = GameObject.Find("Main").GetComponent<mainScript>();
    }

    public void DoUpdate()
    {
        thisFrameBlocked = false;
    }

    public void FixedUpdate()
    {
        if (!mS_) Start();

        if (mS_.menuState == 289)
        {
            mS_.boS_.myObject = gameObject;
            if (oS_.onlyOnWall == false)
            {
                // Floor objects accept any cell value above zero. Wall-only objects need exactly
                // 1.
                if (mS_.mapVorschau[oS_.posX, oS_.posZ] > 0) notInRoomResize = false;
                else notInRoomResize = true;
            }
            if (oS_.onlyOnWall == true)
            {
                if (mS_.mapVorschau[oS_.posX, oS_.posZ] != 1) notInRoomResize = true;
                else notInRoomResize = false;
            }
            if (collideRoomResize == false && oS_.onlyOnWall == true && oS_.onWallFlach == true)
            {
                GameObject[] gos;
                gos = null;
                gos = GameObject.FindGameObjectsWithTag("WallShow");
                foreach (GameObject go in gos)
                {
                    // Matches only layer-9 preview walls at exactly the same x and z, then turns
                    // the object 90° from that wall.
                    if (go.layer == 9 && go.transform.position.x == transform.position.x && go.transform.position.z == transform.position.z)
                    {
                        Vector3 myEulerAngles;
                        myEulerAngles = transform.eulerAngles;
                        myEulerAngles.y = go.transform.eulerAngles.y + 90;
                        transform.eulerAngles = myEulerAngles;
                        break;
                    }
                }
            }
            if (collideRoomResize == true || notInRoomResize == true) mS_.boS_.SetLayer_ObjectGFXFalse(mS_.boS_.myObject);
            else mS_.boS_.SetLayer_ObjectGFX(mS_.boS_.myObject);
        }

        if (mS_.menuState == 0)
        {
            // The component removes itself only when a Rigidbody exists. Without one, this block
            // runs again every fixed step.
            if (GetComponent<Rigidbody>())
            {
                Destroy(GetComponent<Rigidbody>());
                Destroy(GetComponent<objectColliderScript>());
            }
            if (collideRoomResize == false && oS_.onlyOnWall == true)
            {
                GameObject[] gos;
                gos = null;
                gos = GameObject.FindGameObjectsWithTag("Wall");
                foreach (GameObject go in gos)
                {
                    if (go.transform.position.x == transform.position.x && go.transform.position.z == transform.position.z)
                    {
                        Vector3 myEulerAngles;
                        myEulerAngles = transform.eulerAngles;
                        myEulerAngles.y = go.transform.eulerAngles.y + 90;
                        transform.eulerAngles = myEulerAngles;
                        break;
                    }
                }
            }
            // The flags keep their last value from state 289, so leaving resize mode with an
            // invalid result removes the object.
            if (collideRoomResize == true || notInRoomResize == true)
            {
                mS_.mouseOff = true;
                mS_.boS_.CreateGhostObject(oS_.selObj, 227);
                mS_.boS_.gui_menues[1].GetComponent<Animation>().Play();
                mS_.PlaySound("SoundGrabChar");
                Destroy(gameObject);
            }
        }
    }

    public void OnCollisionEnter(Collision collisionInfo)
    {
        CollisionFunction(collisionInfo);
    }
    public void OnCollisionStay(Collision collisionInfo)
    {
        CollisionFunction(collisionInfo);
    }
    /// <summary>
    /// This clears cantPlace even if another contact remains, but OnCollisionStay sets it again on
    /// the next step.
    /// </summary>
    public void OnCollisionExit(Collision collisionInfo)
    {
        cantPlace = false;
        if (mS_.menuState == 289) collideRoomResize = false;
    }
    public void CollisionFunction(Collision collisionInfo)
    {
        if (!mS_) Start();

        if (mS_.menuState == 289)
        {
            if (collisionInfo.gameObject.tag == "WallShow")
            {
                // Flat wall items are never flagged by a preview wall, whether they touch the wall
                // itself or one of its children.
                if (oS_.onWallFlach == true) return;
                collideRoomResize = true;
            }
            if (collisionInfo.transform.parent && collisionInfo.transform.parent.gameObject.tag == "WallShow")
            {
                if (oS_.onWallFlach == true) return;
                collideRoomResize = true;
            }


        }
        else
        {

            if (thisFrameBlocked == true) return;

            cantPlace = true;
            if (!oS_) return;
            // In state 0 cantPlace is still set, but the exemption checks below are skipped.
            if (mS_.menuState == 0) return;
            // wenn das Objekt an der Wand platziert werden möchte...
            if (oS_.onWallFlach == true)
            {
                // überprüfe ob das Objekt an der Wand ist
                objectScript objScript;
                objScript = (objectScript)collisionInfo.gameObject.GetComponent(typeof(objectScript));
                // A flat wall item may touch a plain floor object.
                if (objScript && objScript.onWallFlach == false && objScript.onlyOnWall == false) cantPlace = false;
            }
            // und wenn das Objekt das nicht ist...
            if (oS_.onWallFlach == false && oS_.onlyOnWall == false)
            {
                // überprüfe ob das Objekt an der Wand ist
                objectScript objScript;
                objScript = (objectScript)collisionInfo.gameObject.GetComponent("objectScript");
                // The reverse case: a floor object may touch a flat wall item.
                if (objScript && objScript.onWallFlach == true && objScript.onlyOnWall == true) cantPlace = false;
            }
            if (cantPlace == true) thisFrameBlocked = true;

        }
    }
}
