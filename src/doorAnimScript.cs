/*
 * Opens the door when a visible door has any idle character within range, and closes it otherwise.
 * Closing plays the door clip backward, and both directions are scaled by game speed.
 */
using UnityEngine;

[System.Serializable]
public class doorAnimScript : MonoBehaviour {
	
	private logicScript lS_;
	private mainScript mS_;
	private Animation anim;
	private MeshRenderer myRenderer;
	public float range = 1.5f;
	
	public bool isOpen = false;
	
	public void Start () {
		lS_ = GameObject.Find("Main").GetComponent(typeof(logicScript)) as logicScript;
		mS_ = GameObject.Find("Main").GetComponent(typeof(mainScript)) as mainScript;
		anim = GetComponent(typeof(Animation)) as Animation;
		Transform child = transform.FindChild("CubeDoor");
		myRenderer = child.GetComponent(typeof(MeshRenderer)) as MeshRenderer;
	}
	
	public void Update () {
		if(!lS_)
			return;
		
		// Doors that are not being rendered skip the distance checks entirely.
		if(!myRenderer.isVisible)
			return;
			
		foreach (characterScript charakter in lS_.scriptChars) {
			if(charakter)
			{
				if(!charakter.isOnWork )
				{
					if(Vector3.Distance(transform.position, charakter.gameObject.transform.position) < range)
					{
						if(!isOpen)
						{
							isOpen = true;
							anim["door"].speed = 1 * mS_.gameSpeed;
							anim.Play();
						}
						// The early return keeps the door open and skips the closing block while
						// anyone is near.
						return;
					}
				}
			}
		}
		
		if(isOpen == true)
		{
			isOpen = false;
			anim.Play();
			// Closing rewinds the clip from 0.2 seconds at negative speed.
			anim["door"].time = 0.2f;
			anim["door"].speed = -1 * mS_.gameSpeed;
		}
	}
}
