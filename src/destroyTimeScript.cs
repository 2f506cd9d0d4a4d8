/*
 * Destroys its GameObject once elapsed frame time exceeds time seconds.
 */
using UnityEngine;

[System.Serializable]
public class destroyTimeScript : MonoBehaviour {
	
	public float time = 1.0f;
	float aktTime = 0.0f;
	
	public void Update () {
		aktTime += Time.deltaTime;
		
		// A strict comparison means it lasts slightly more than time seconds.
		if(aktTime > time)
			Destroy(gameObject);
		
	}
	
	public void Main () {
	}
}
