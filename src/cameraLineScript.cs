/*
 * Keeps this component's object alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class cameraLineScript : MonoBehaviour {
	public virtual void  Start (){
		DontDestroyOnLoad(gameObject);
	}
	public virtual void  Main (){
	}
}
