/*
 * Scrolls the main texture of this object's material by speedX and speedY offset units per second,
 * but only while the renderer is visible. Start caches the material and renderer. Update fetches
 * the material again if the cached one has been destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class scrollTextureScript : MonoBehaviour
{
    private Material myMaterial;
    private Renderer myRenderer;
    public float speedX;
    public float speedY;

    public scrollTextureScript()
    {

    }

    public virtual void Start()
    {
        myMaterial = gameObject.GetComponent<Renderer>().material;
        myRenderer = gameObject.GetComponent<Renderer>();
    }

    public virtual void Update()
    {

        if (myRenderer.isVisible == true)
        {
            // Unity objects compare false once destroyed, so this fetches a fresh material.
            if (!myMaterial)
            {
                myMaterial = gameObject.GetComponent<Renderer>().material;
            }

            // Each axis is updated on a copy and written back. The offsets grow without bound.
            Vector2 newOff = myMaterial.mainTextureOffset;
            newOff.x = myMaterial.mainTextureOffset.x + Time.deltaTime * speedX;
            myMaterial.mainTextureOffset = newOff;
            float offY = myMaterial.mainTextureOffset.y + Time.deltaTime * speedY;
            Vector2 newOffY = myMaterial.mainTextureOffset;
            newOffY.y = offY;
            myMaterial.mainTextureOffset = newOffY;
        }
    }

    public virtual void Main()
    {
    }
}
