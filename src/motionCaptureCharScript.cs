/*
 * On start, caches the Animator and plays a random state from Anim1 to Anim12.
 */
using UnityEngine;
using System;

[Serializable]
public class motionCaptureCharScript : MonoBehaviour
{
	[HideInInspector]
	public Animator animator = null;

	public virtual void Start()
	{
		animator = (Animator)GetComponent(typeof(Animator));
		animator.Play("Anim" + UnityEngine.Random.Range(1, 13));
	}

	public virtual void Main()
	{
	}
}
