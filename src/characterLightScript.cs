/*
 * Pulses the Light's intensity between 0 and 0.7, each rise taking about 0.64 seconds.
 */
using UnityEngine;

[System.Serializable]
public class characterLightScript : MonoBehaviour {
	public virtual void  Start (){
	}
	public virtual void  Update (){
		GetComponent<Light>().intensity = Mathf.PingPong(Time.time * 1.1f, 0.7f);
	}
	public virtual void  Main (){
	}
}
