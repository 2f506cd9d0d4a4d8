/*
 * Holds a background texture, a GUI skin and a wait time; Main does nothing.
 */
using UnityEngine;

[System.Serializable]
public class demoScript : MonoBehaviour {
	
	public Texture2D bmpBackground;
	
	public GUISkin guiSkin;
	
	float timeToWait = 3.0f;
	
	public void Main () {
		
	}
}
