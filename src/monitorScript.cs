/*
 * Caches the sibling mainScript at Start and reads its jahr value every frame.
 */
using UnityEngine;
using System;

[Serializable]
public class monitorScript : MonoBehaviour
{
	private mainScript mS_ = null;

	public virtual void Start()
	{
		mS_ = (mainScript)GetComponent(typeof(mainScript));
	}

	public virtual void Update()
	{
		if(mS_.jahr >= 98) {
		}
	}

	public virtual void Main()
	{
	}
}
