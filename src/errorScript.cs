/*
 * Shows or hides a dialog panel depending on whether mainScript's menuState is one of the fixed
 * values listed in MenuStates, and fades the panel in when it appears. Update locates mainScript
 * first and then calls SetActive on each switch. Hiding zeroes alpha and scale and turns off
 * input; showing selects firstFocus and then either snaps to full size or grows alpha and scale
 * together.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class errorScript : MonoBehaviour
{
	private mainScript mS_;

	public Button firstFocus;

	public bool animate;

	private Transform rectTransform;

	private bool isActive;

	private CanvasGroup canvasGroup;

	public errorScript()
	{
		animate = true;
		// Because the panel starts as active, the first frame outside the listed states runs
		// SetActive(false) and hides it.
		isActive = true;
	}

	public virtual void Start()
	{
		canvasGroup = (CanvasGroup)GetComponent(typeof(CanvasGroup));
		rectTransform = (Transform)GetComponent(typeof(Transform));
	}

	public virtual void FindScripts()
	{
		GameObject mainGo = GameObject.Find("Main");
		if ((bool)mainGo)
		{
			mS_ = (mainScript)mainGo.GetComponent(typeof(mainScript));
		}
	}

	public virtual void Update()
	{
		if (!mS_)
		{
			FindScripts();
			return;
		}
		if (!MenuStates())
		{
			if (isActive == true)
			{
				isActive = false;
				SetActive(isActive);
			}
			return;
		}
		if (!isActive)
		{
			isActive = true;
			SetActive(isActive);
			if ((bool)firstFocus)
			{
				firstFocus.Select();
			}
			// With animation off, or when windowAnim is set, the panel appears at full size at
			// once.
			if (!animate || mS_.windowAnim == true)
			{
				canvasGroup.alpha = 1f;
				rectTransform.localScale = new Vector3(1f, 1f, 1f);
			}
		}
		if (animate == true && !(canvasGroup.alpha >= 1f))
		{
			// Alpha rises by 5 per second, so the fade-in takes about 0.2 seconds; scale follows
			// alpha, and both are clamped to 1.
			canvasGroup.alpha += Time.deltaTime * 5f;
			rectTransform.localScale = new Vector3(canvasGroup.alpha, canvasGroup.alpha, canvasGroup.alpha);
			if (!(canvasGroup.alpha <= 1f))
			{
				canvasGroup.alpha = 1f;
				rectTransform.localScale = new Vector3(1f, 1f, 1f);
			}
		}
	}

	public virtual void SetActive(bool b)
	{
		if (!b)
		{
			canvasGroup.alpha = 0f;
			canvasGroup.interactable = false;
			rectTransform.localScale = new Vector3(0f, 0f, 0f);
		}
		else
		{
			canvasGroup.interactable = true;
		}
	}

	public virtual bool MenuStates()
	{
		switch (mS_.menuState)
		{
		case 86:
		case 93:
		case 94:
		case 95:
		case 96:
		case 97:
		case 98:
		case 128:
		case 129:
		case 130:
		case 132:
		case 137:
		case 172:
		case 175:
		case 197:
		case 198:
		case 199:
		case 204:
		case 255:
		case 256:
		case 341:
		case 268:
		case 272:
		case 284:
		case 301:
		case 305:
		case 306:
		case 308:
		case 309:
		case 316:
		case 327:
		case 335:
			return true;
		default:
			return false;
		}
	}
}
