/*
 * Swaps the door's highlight off by resetting layers when it is deselected while the mouse is over
 * it.
 */
using UnityEngine;

[System.Serializable]
public class doorScript : MonoBehaviour {
	
	public bool isMouseOver = false;
	
	public GameObject gfx;
	
	public void Start() { 
 		gfx = gameObject.transform.FindChild("GFX").gameObject;
	}
	
	public void SetLayerRecursively(GameObject obj, int newLayer) {
	    obj.layer = newLayer;

		
	    foreach (Transform child in obj.transform) {
	        SetLayerRecursively(child.gameObject, newLayer);
	    }
	}
	
	public void DeaktiviereSelect()
	{
		if(!isMouseOver) return;
		
		if(gfx)
		{
			if(gfx.layer != 0)
			{
				// The whole hierarchy goes to layer 0 first, then the root alone is set to layer
				// 11.
				SetLayerRecursively(gameObject, 0);
				gameObject.layer = 11;
			}
		}
	}
}
