/*
 * Icon for a room that lets the player jump to it. Releasing the left mouse button while hovering
 * moves the camera to the room and opens it, and a right release dismisses the icon. The tooltip
 * text is copied each frame, and the icon destroys itself after 120 seconds spent in menu state 0,
 * or when its room is gone.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class workIcon : MonoBehaviour
{
	[HideInInspector]
	public mainScript mS_;

	private Button button;

	private GameObject camera_;

	private bool mbLeft;

	private bool mbRight;

	public string tooltip;

	public tooltipScript toolS_;

	public roomScript rS_;

	public int px;

	public int pz;

	public float timer;

	private newTooltip nT_;

	public workIcon()
	{
		tooltip = string.Empty;
	}

	public virtual void Start()
	{
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		// When workDoneIcons is set, the icon is removed immediately.
		if (mS_.workDoneIcons)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		camera_ = GameObject.Find("Camera");
		toolS_ = (tooltipScript)gameObject.GetComponent(typeof(tooltipScript));
	}

	public virtual void Update()
	{
		toolS_.c = tooltip;
		if (Input.GetMouseButtonUp(0))
		{
			mbLeft = true;
		}
		else
		{
			mbLeft = false;
		}
		if (Input.GetMouseButtonUp(1))
		{
			mbRight = true;
		}
		else
		{
			mbRight = false;
		}
		// The newTooltip is fetched lazily, so the first frame skips hover handling and the timer.
		if (!nT_)
		{
			nT_ = (newTooltip)GetComponent(typeof(newTooltip));
			return;
		}
		if (nT_.on == true)
		{
			Action();
		}
		if (mS_.menuState == 0)
		{
			timer += Time.deltaTime;
		}
		if (timer > 120 || !rS_)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Action()
	{
		if (mS_.menuState != 0 || !rS_)
		{
			return;
		}
		if (mbLeft == true)
		{
			// Targets the room's centre offset by 6 on X and Z at the camera's current height; a
			// room at posX 10 with sizeX 4 gives x = 12 - 6 = 6.
			float x = rS_.posX + rS_.sizeX * 0.5f;
			Vector3 position = camera_.transform.position;
			Vector3 vector = new Vector3(x, position.y, rS_.posZ + rS_.sizeZ * 0.5f);
			vector.x -= 6;
			vector.z -= 6;
			((cameraScript)camera_.GetComponent(typeof(cameraScript))).moveTo = vector;
			((cameraScript)camera_.GetComponent(typeof(cameraScript))).moveToBool = true;
			rS_.KlickOnMainButton();
			Kill();
		}
		else if (mbRight == true)
		{
			Kill();
		}
	}

	public virtual void Kill()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
}
