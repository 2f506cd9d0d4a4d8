/*
 * Makes a TV screen alternate between a scrolling noise texture and a random picture, but only
 * while it is visible and not switched off. When the timer runs out, noise plays for 1 to 3
 * seconds, then a picture shows for whatever is left of a 1 to 5 second timer.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class tvScript : MonoBehaviour
{
public Texture2D[] bmpTextures;

public Texture2D bmpRauschen;

private Material myMaterial;

private Renderer myRenderer;

public float rauschTimer;

public float timer;

public bool deaktiviert;

public virtual void Start ()
{
// The screen uses material slot 1, so the renderer needs at least two materials.
myMaterial = ((Component)this).gameObject.GetComponent<Renderer>().materials[1];
myRenderer = ((Component)this).gameObject.GetComponent<Renderer>();
}

public virtual void Update ()
{
if (deaktiviert != true)
{
if (myRenderer.isVisible == true)
{
timer = timer - Time.deltaTime;
if (timer >= 0)
{
if (rauschTimer > 0)
{
rauschTimer = rauschTimer - Time.deltaTime;
ScrollTexture();
if (rauschTimer <= 0)
{
// Reset the offset so the picture doesn't keep the noise's scroll.
myMaterial.mainTexture = bmpTextures[Random.Range(0, ((Array)bmpTextures).Length)];
myMaterial.SetTextureOffset("_MainTex", new Vector2((float)0, (float)0));
}
}
}
else
{
timer = Random.Range(1f, 5f);
rauschTimer = Random.Range(1f, 3f);
myMaterial.mainTexture = bmpRauschen;
}
}
}
}

public virtual void ScrollTexture ()
{
// Scrolls upward at half a texture height per second.
float a = myMaterial.mainTextureOffset.y + Time.deltaTime * 0.5f;
Vector2 b = myMaterial.mainTextureOffset;
float f;
b.y = f = a;
Vector2 g;
myMaterial.mainTextureOffset = g = b;
}

public virtual void Main ()
{
}
}
