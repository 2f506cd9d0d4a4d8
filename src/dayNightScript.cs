/*
 * Each frame it fades the sunlight colour toward color1 in the second half of a 50-second
 * ping-pong cycle and toward color0 in the first half, setting day to match.
 */
using UnityEngine;

[System.Serializable]
public class dayNightScript : MonoBehaviour {
	
	public Light sunlight;
	public Color color0;
	public Color color1;
	
	float duration = 50.0f;
	
	public bool day = true;
	
	public Material skyMaterial;
	
	public void Start () {
	}
	
	public void Update () {
		// PingPong runs 0 to 50 and back, so lerp spans 0 to 1; at Time.time 60, PingPong gives
		// 40, lerp 0.8, and the night branch runs.
		float lerp = Mathf.PingPong(Time.time, duration) / duration;
		if(lerp > 0.5f)
		{
			// A fixed step of 0.01 per frame means the fade speed depends on frame rate.
			sunlight.color =  Color.Lerp(sunlight.color, color1, 0.01f);
			skyMaterial.color = Color.Lerp(sunlight.color, color1, 0.01f);
			day = false;
		}
		else
		{
			sunlight.color =  Color.Lerp(sunlight.color, color0, 0.01f);
			skyMaterial.color = Color.Lerp(sunlight.color, color1, 0.01f);
			day = true;
		}
	}
}
