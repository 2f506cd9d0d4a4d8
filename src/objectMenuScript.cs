/*
 * Shows or hides a UI panel based on the public show flag. Update compares show with isActive and
 * calls SetActive only when the two differ, and does nothing until a mainScript is found on the
 * object named Main. On showing, it selects the preset focus targets and either snaps to full size
 * or grows in. Cancel only clears show, and the next Update hides the panel. Because
 * SetActive(false) deactivates this GameObject, Update stops running, so reopening needs a
 * SetActive(true) call rather than just show = true.
 */
using UnityEngine;

[System.Serializable]

public class objectMenuScript : MonoBehaviour
{
	private mainScript 	mS_;

	public bool 		show;

	public UnityEngine.UI.Button				firstFocus;
	public UnityEngine.UI.Toggle				firstFocusToggle;

	public bool 		animate = true;
	public bool 		alwaysRender;

	private Transform 		rectTransform;
	/// <summary>
	/// Starts true so that, when show is false, the first Update still runs the hide path.
	/// </summary>
	private bool 			isActive = true;
	private CanvasGroup 	canvasGroup;

	void Start()
	{
		canvasGroup = (CanvasGroup)GetComponent(typeof(CanvasGroup));
		rectTransform = (Transform)GetComponent(typeof(Transform));
	}

	void FindScripts()
	{
		GameObject go1 = GameObject.Find("Main");
		if(go1)		mS_= (mainScript)go1.GetComponent(typeof(mainScript));
	}

	void Update()
	{
		if(!mS_)		FindScripts();
		else
		{
			if(!show && !alwaysRender)		//deaktivieren
			{
				if(isActive == true)		
				{
					isActive = false;
					SetActive(isActive);
				}
			}
			else
			{
				if(!isActive)				//aktivieren
				{
					isActive = true;
					SetActive(isActive);

					if(firstFocus)			firstFocus.Select();
					if(firstFocusToggle)	firstFocusToggle.Select();

					if(!animate || mS_.windowAnim == true)
					{
						canvasGroup.alpha = 1.0f;
						rectTransform.localScale = new Vector3(1,1,1);
					}
				}
				// Fades in at 5 alpha per second, so 0 to 1 takes 0.2 s (about 12 frames at 60
				// fps). Scale follows alpha, and both clamp at 1.
				if(animate == true && !(canvasGroup.alpha >= 1.0f-0))
				{
					canvasGroup.alpha = canvasGroup.alpha + Time.deltaTime*5f;
					rectTransform.localScale = new Vector3(canvasGroup.alpha,canvasGroup.alpha,canvasGroup.alpha);
					if(canvasGroup.alpha > 1.0f)
					{
						canvasGroup.alpha = 1.0f;
						rectTransform.localScale = new Vector3(1,1,1);
					}
				}
			}
		}
	}

	/// <summary>
	/// Element wird aus oder eingeblendet
	/// </summary>
	public virtual void SetActive(bool b)
	{
		gameObject.SetActive(b);

		// Fetched here as well because SetActive can be called before Start has stored the
		// components.
		if(!canvasGroup)	canvasGroup = (CanvasGroup)GetComponent(typeof(CanvasGroup));
		if(!rectTransform)	rectTransform = (Transform)GetComponent(typeof(Transform));

		show = b;

		if(!b)
		{
			canvasGroup.alpha = 0;
			canvasGroup.interactable = false;
			rectTransform.localScale = new Vector3(0,0,0);
		}
		else		canvasGroup.interactable = true;
	}

	/// <summary>
	/// Objekt abbrechen
	/// </summary>
	public virtual void Cancel()
	{
		show = false;
	}
}
