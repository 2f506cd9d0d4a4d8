using UnityEngine;

[System.Serializable]

public class menuScript : MonoBehaviour
{
	private mainScript 	mS_;

	/// <summary>
	/// In welchem menuState soll dieses GameObject sichtbar sein
	/// </summary>
	public int			myMenuState = -1;
	public int 			myMenuState2 = -1;
	public int 			myMenuState3 = -1;
	public int 			myMenuState4 = -1;
	public int 			myMenuState5 = -1;

	/// <summary>
	/// GUI Element, welches angesprungen wird -> denn das muss ich buggerdürfterweise manuelen machen
	/// </summary>
	public UnityEngine.UI.Button		firstFocus;
	public UnityEngine.UI.Toggle		firstFocusToggle;

	public bool 		animate = true;
	public bool 		alwaysRender;

	private Transform 		rectTransform;
	private bool 			isActive = true;
	private CanvasGroup 	canvasGroup;
	private bool 			joypad;
	private bool 			navigation_;

	void Start()
	{
		canvasGroup = (CanvasGroup)GetComponent(typeof(CanvasGroup));
		rectTransform = (Transform)GetComponent(typeof(Transform));

		if(!alwaysRender)
		{
			SetActive(false);
			isActive = false;
		}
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
			if(!IsMenuState()	&& !alwaysRender)		//deaktivieren
			{
				// The flag keeps SetActive from running every frame; it only fires on a change of
				// visibility.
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

					if(joypad == true)		//einsprung bei Menues mit Focus auf Bestimmte Objekte -> Navigation mit joypad
					{
						if(firstFocus)			firstFocus.Select();
						if(firstFocusToggle)	firstFocusToggle.Select();
					}

					// With animate off, or windowAnim set on the main script, the menu jumps
					// straight to full alpha and scale instead of fading.
					if(!animate || mS_.windowAnim == true)
					{
						canvasGroup.alpha = 1.0f;
						rectTransform.localScale = new Vector3(1,1,1);
					}
				}
				// Fade and scale grow together at 5 per second, so a menu opened from alpha 0 is
				// fully shown after about 0.2 seconds (12 frames at 60 fps).
				if(animate == true && !(canvasGroup.alpha >= 1.0f-0))
				{
					canvasGroup.alpha = canvasGroup.alpha + Time.deltaTime*5f;
					rectTransform.localScale = new Vector3(canvasGroup.alpha,canvasGroup.alpha,canvasGroup.alpha);
					// Clamp, because one large deltaTime step can push alpha past 1.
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
	/// Fokussierung der Elternobjekte
	/// </summary>
	public virtual void SetActive(bool b)
	{
		if(!mS_)	FindScripts();

		if(!b)
		{
			canvasGroup.alpha = 0;
			canvasGroup.interactable = false;
			rectTransform.localScale = new Vector3(0,0,0);

			SetMenu(b);

			// Hidden menus are moved under menuInactiv and shown ones under menuAktiv, so the
			// parent always matches the visibility state.
			transform.SetParent(mS_.menuInactiv.transform);
		}
		else
		{
			canvasGroup.interactable = true;
			SetMenu(b);

			transform.SetParent(mS_.menuAktiv.transform);
		}
	}

	/// <summary>
	/// Element wird aus oder eingeblendet
	/// </summary>
	public virtual void SetMenu(bool b)
	{
		int i = 0;
		int maxI = transform.childCount;

		// Walks the children from last to first; every child gets the same active state.
		for(i = maxI-1; i >= 0; i--)
			transform.GetChild(i).gameObject.SetActive(b);

		// Button navigation is disabled only once per instance, on the first time the menu is
		// shown.
		if(b == true && !navigation_)		//Button Navigation deaktivieren
		{
			navigation_ = true;
			mS_.DisableButtonNavigation();
		}
	}

	/// <summary>
	/// hier ermittle ich ob dieses Menü im aktuellen menuState sichtbar ist
	/// </summary>
	public virtual bool IsMenuState()
	{
		// A menu is visible if any of its five states matches; unused slots stay at -1.
		return	myMenuState == mS_.menuState ||
				myMenuState2 == mS_.menuState ||
				myMenuState3 == mS_.menuState ||
				myMenuState4 == mS_.menuState ||
				myMenuState5 == mS_.menuState;
	}
}
