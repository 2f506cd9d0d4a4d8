/*
 * A floating money popup that starts one unit above where it was spawned, rises two units per
 * second and destroys itself after 1.5 seconds. In Start it creates a UI element (prefab 54)
 * linked back to it. Each frame it stores its screen position in screenPos, where that element can
 * read it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class flyingMoneyScript : MonoBehaviour
{
	public mainScript mS_;
	private GameObject camera_;
	private Camera cameraObject_;
	[HideInInspector]
	public Vector3 screenPos;
	private float timer = 1.5f;
	private float size;
	public int amount;
	
	public virtual void Start()
	{
		// Falls back to the mainScript on the object named "Main" when none was assigned.
		if (!mS_)
		{
			mS_ = (mainScript) GameObject.Find("Main").GetComponent(typeof(mainScript));
		}
		camera_ = mS_.camera_;
		cameraObject_ = mS_.cameraObject_;
		Vector3 startPosition = transform.position;
		startPosition.y = startPosition.y + 1;
		transform.position = startPosition;
		GameObject newItem = (GameObject) Object.Instantiate(mS_.prefabsGUI[54]);
		newItem.transform.SetParent(mS_.myCanvas_.transform, false);
		flyingMoneyUI flyingMoneyUI = (flyingMoneyUI) newItem.GetComponent(typeof(flyingMoneyUI));
		flyingMoneyUI.fmS_ = this;
		flyingMoneyUI.mS_ = mS_;
	}
	
	public virtual void Update()
	{
		// The screen position is taken before this frame's move, so it trails by one frame.
		screenPos = cameraObject_.WorldToScreenPoint(transform.position);
		Vector3 position = transform.position;
		// At 2 units per second over 1.5 seconds the popup rises about 3 units, ending about 4
		// above its spawn point.
		float num = position.y + Time.deltaTime * 2;
		position.y = num;
		transform.position = position;
		timer -= Time.deltaTime;
		if ((timer > 0) == true)
		{
			return;
		}
		Object.Destroy(gameObject);
	}
	

	public virtual void Main()
	{
	}
}
