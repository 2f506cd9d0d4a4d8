/*
 * Shows a mesh with matOn while the worker assigned to the linked object is at work, shows matOff
 * otherwise, and scrolls the texture while it is on. Start caches the logicScript on "Main", the
 * objectScript on @object and this object's renderers, then applies matOff. Start must run before
 * Update, because Update uses these references without null checks. While the renderer is visible,
 * Update scrolls the texture every frame and rechecks the worker about every 0.9 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class screenScript : MonoBehaviour
{
    private logicScript lS_;
    public Material matOff;
    public Material matOn;
    public GameObject @object;
    public bool scrolling;
    public float speedX;
    public float speedY;

    private MeshRenderer mr;
    private objectScript oS_;
    private Renderer myRenderer;
    private float timer;
    /// <summary>
    /// True exactly when matOn is applied; it changes only together with mr.material, so the two
    /// stay in step.
    /// </summary>
    private bool state;

    public screenScript()
    {
        scrolling = true;
    }

    public virtual void Start()
    {
        lS_ = (logicScript)GameObject.Find("Main").GetComponent(typeof(logicScript));
        oS_ = (objectScript)@object.GetComponent(typeof(objectScript));
        mr = (MeshRenderer)GetComponent(typeof(MeshRenderer));
        myRenderer = gameObject.GetComponent<Renderer>();
        mr.material = matOff;
        state = false;
    }

    public virtual void Update()
    {

        if (myRenderer.isVisible == true)
        {
            if (scrolling == true && state == true)
            {
                // mainTextureOffset returns a Vector2 copy, so each axis is changed on a copy and
                // written back; changing the copy alone would not move the texture.
                Vector2 newOff = mr.material.mainTextureOffset;
                newOff.x = mr.material.mainTextureOffset.x + Time.deltaTime * speedX;
                mr.material.mainTextureOffset = newOff;
                float offY = mr.material.mainTextureOffset.y + Time.deltaTime * speedY;
                Vector2 newOffY = mr.material.mainTextureOffset;
                newOffY.y = offY;
                mr.material.mainTextureOffset = newOffY;
            }

            // The timer only advances while visible, so a hidden screen keeps its last material
            // until it is seen again.
            timer += Time.deltaTime;

            if (timer >= 0.9f)
            {
                // Reset to 0 rather than reduced by 0.9, so the overshoot past 0.9 is dropped.
                timer = 0;

                characterScript[] scriptChars;
                int length2;
                int i;

                if (oS_)
                {
                    if (oS_.workerID != -1)
                    {
                        // Linear search by ID; null slots in scriptChars are skipped.
                        for (i = 0, scriptChars = lS_.scriptChars, length2 = scriptChars.Length; i < length2; i++)
                        {
                            if (scriptChars[i])
                            {
                                if (scriptChars[i].ID == oS_.workerID)
                                {
                                    if (scriptChars[i].isOnWork == true)
                                    {
                                        if (!state)
                                        {
                                            mr.material = matOn;
                                            state = true;
                                        }
                                    }
                                    else
                                    {
                                        if (state == true)
                                        {
                                            mr.material = matOff;
                                            state = false;
                                        }
                                    }

                                    // Stops at the first character whose ID matches. If no
                                    // character matches, state stays as it was.
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A workerID of -1 means no worker is assigned, so the screen is switched
                        // off.
                        if (state == true)
                        {
                            mr.material = matOff;
                            state = false;
                        }
                    }
                }
            }
        }
    }

    public virtual void Main()
    {

    }
}
