/*
 * Scrolls its Scrollbar down by 0.01 per second and wraps back to 1 on reaching 0, giving a cycle
 * of about 100 seconds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class scrollingBar : MonoBehaviour
{
	private Scrollbar scrollBar;

	public virtual void Start()
	{
		scrollBar = (Scrollbar)GetComponent(typeof(Scrollbar));
	}

	public virtual void Update()
	{
		scrollBar.value = scrollBar.value - Time.deltaTime * 0.01f;
		if (!(scrollBar.value > 0))
		{
			scrollBar.value = 1f;
		}
	}
}
