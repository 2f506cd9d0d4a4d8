/*
 * Shows quotes[aktSprechblase] in a speech bubble that follows cS_.screenPosIcon and destroys
 * itself after 5 seconds.
 */
using UnityEngine;

[System.Serializable]

public class sprechblaseUI : MonoBehaviour
{
	public mainScript		mS_;
	public characterScript	cS_;
	public RectTransform	rT;

	private float			sprechblaseTimer;
	public int				aktSprechblase;

	void Start()
	{
		((UnityEngine.UI.Text)((Component)transform.FindChild("Text")).GetComponent(typeof(UnityEngine.UI.Text))).text = mS_.tS_.quotes[aktSprechblase];
		rT = (RectTransform)GetComponent(typeof(RectTransform));
	}

	void Update()
	{
		sprechblaseTimer += Time.deltaTime;
		if(sprechblaseTimer > 5f)		Destroy(gameObject);
		else
		{
			// Hidden with zero scale while any of these conditions hold, and the timer keeps
			// running meanwhile.
			if(mS_.ifS_.invisInterface == true || mS_.menuState != 0 || mS_.gameSpeed != mS_.gameSpeedOrg || mS_.showRoomOptions == true)
				transform.localScale = new Vector3(0,0,0);
			else
			{
				if(transform.localScale.x != 1)		transform.localScale = new Vector3(1,1,1);

				// Screen-to-canvas factor. With guiSize 0 on a 2048-pixel-wide screen it is 0.5,
				// so icon x 800 becomes 340.
				float guiScale = (1024f+mS_.guiSize) / Screen.width;
				rT.anchoredPosition = new Vector2(cS_.screenPosIcon.x*guiScale-60, cS_.screenPosIcon.y*guiScale+10);
			}
		}
	}
}
