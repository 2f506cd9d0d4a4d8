/*
 * Keeps the door open by default and closes it while an idle character is using this door's
 * waypoint with a running action timer. Opening and closing are the doorWC clip played forward or
 * backward at game speed.
 */
using UnityEngine;

[System.Serializable]
public class doorWCScript : MonoBehaviour {
	
	private logicScript lS_;
	private mainScript mS_;
	private Animation anim;
	public float range = 1.5f;
	
	public bool isOpen = false;
	
	public GameObject myWaypoint;
	
	public void Start () {
		lS_ = GameObject.Find("Main").GetComponent(typeof(logicScript)) as logicScript;
		mS_ = GameObject.Find("Main").GetComponent(typeof(mainScript)) as mainScript;
		anim = GetComponent(typeof(Animation)) as Animation;

		// The clip is frozen at start; isOpen is false, so the first Update opens the door unless
		// someone is inside.
		anim["doorWC"].speed = 0;
		anim.Stop();
	}
	
	public void Update () {
		
		if(!lS_)
			return;
		
		foreach (characterScript charakter in lS_.scriptChars) {
			if(charakter)
			{
				// Only a character whose current target is this door's waypoint and whose action
				// timer is running counts as occupying it.
				if(!charakter.isOnWork && charakter.pfS_ && charakter.pfS_.actionTimer > 0 && charakter.pfS_.targetObject == myWaypoint)
				{
					if(isOpen == true)
					{
						isOpen = false;
						anim.Play();
						anim["doorWC"].time = 0.2f;
						anim["doorWC"].speed = -1 * mS_.gameSpeed;
					}
					return;
				}
			}
		}
		
		if(isOpen == false)
		{
			isOpen = true;
			anim["doorWC"].speed = 1 * mS_.gameSpeed;
			anim.Play();
		}
	}
}
