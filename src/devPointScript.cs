/*
 * Drives a floating point marker that rises in the world and mirrors its screen position into a
 * linked devPointUI. Start wires the UI element onto the main canvas. StartFunction then lifts the
 * marker, resets its lifetime and shows it. Update moves it once per game-speed step until the
 * timer expires. After that it tags itself "DevPoint_I" and is ignored from then on.
 */
using UnityEngine;

[System.Serializable]
public class devPointScript : MonoBehaviour {
	
	[HideInInspector]
    public mainScript mS_;
	
	private GameObject camera_ = null;
	private Camera cameraObject_;
	
	[HideInInspector]
	public Vector3 screenPos;
	
	private float timer = 2f;
	
	public float amount = 0f;
	
	public int typ = 0;
	
	public GameObject myDevPointUI;
	public devPointUI myDevPointUIScript;
	
	public void Start()
    {
		mS_ = GameObject.Find("Main").GetComponent(typeof(mainScript)) as mainScript;
		camera_ = mS_.camera_;
		cameraObject_ = mS_.cameraObject_;
		
		myDevPointUI.transform.SetParent(mS_.myCanvas_.transform, false);
		myDevPointUIScript = myDevPointUI.GetComponent(typeof(devPointUI)) as devPointUI;
		myDevPointUIScript.dpS_ = this;
		myDevPointUIScript.mS_ = mS_;
		
		// -9999 places the UI far off screen until StartFunction supplies a real position.
		screenPos.x = -9999;
		screenPos.y = -9999;
		
		if(myDevPointUIScript)
			myDevPointUIScript.SetPosition();
    }
	
	public void StartFunction()
    {
		timer = 1.5f;
		
		Vector3 pos = transform.position;
		pos.y = transform.position.y + 1.0f;
		transform.position = pos;
		
		screenPos = cameraObject_.WorldToScreenPoint(transform.position);
		
		if(myDevPointUIScript)
			myDevPointUIScript.SetPosition();
    }
	
	public void Update()
    {
		// The "DevPoint_I" tag marks an expired marker, so it costs nothing after that.
		if (tag == "DevPoint_I")
			return;
		
		// The body runs gameSpeed times per frame to simulate faster play; at speed 3 it rises 6
		// units per second and the timer drains three times as fast; at speed 0 it stays put.
		for (int speed = 0; speed < mS_.gameSpeed; speed ++)
		{
			Vector3 pos = transform.position;
			pos.y = transform.position.y + Time.deltaTime*2;
			transform.position = pos;
			
			timer -= Time.deltaTime;
			
			if(timer <= 0)
			{
				// On expiry the UI is moved off screen and its width set to zero, hiding it.
				tag = "DevPoint_I";
				
				screenPos.x = -9999;
				screenPos.y = -9999;
				
				if(myDevPointUIScript)
				{
					myDevPointUIScript.SetPosition();
					int size = 0;
					Vector2 sizeDelta = myDevPointUIScript.rT.sizeDelta;
					sizeDelta.x = size;
					myDevPointUIScript.rT.sizeDelta = sizeDelta;
				}
					
				return;
			}
		}
		
		// If the camera component was missing, it is fetched now and the projection resumes next
		// frame.
		if(cameraObject_)
			screenPos = cameraObject_.WorldToScreenPoint(transform.position);
		else
			cameraObject_ = camera_.GetComponent<Camera>();
		
		myDevPointUIScript.DoUpdate();
    }
}
