using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[System.Serializable]
public class cancelScript : MonoBehaviour {
	
	/// <summary>
	/// Stays unset until an object named "Main" with a mainScript is found.
	/// </summary>
	private mainScript mS_;
	private Button myButton;
	private CanvasGroup canvasGroup;

	public GameObject buttonToInvoke;

	public virtual void Start ()
	{
		//get a reference link to the canvasgroup - settings
		canvasGroup = (CanvasGroup)gameObject.transform.parent.GetComponent(typeof(CanvasGroup));
		FindScripts();
		//find the actual button component within the attached object - for adding listener later
		myButton = (Button)GetComponent(typeof(Button));
		
		//if somehow was provided with itself.. - runaway button-looping failsafe
		if(buttonToInvoke && buttonToInvoke!=gameObject)
			myButton.onClick.AddListener(Action); //listener
	}
	
	public virtual void FindScripts()
	{	//find the main script
		GameObject go_temp = GameObject.Find("Main");
		if (go_temp) mS_ = (mainScript)go_temp.GetComponent(typeof(mainScript));
	}

	public virtual void Update() {

		// Unity's overloaded bool check also treats a destroyed controller as missing, so the
		// lookup is retried every frame until "Main" exists.
		if(!mS_)//validating GameObject referenced is vacant or not alive anymore
		{
			FindScripts();
			return;
		}

		//validating this GameObject object referenced is NOT NULL
		if (!buttonToInvoke) return;

		//back key pressed + the parent panel is interactable
		if (mS_.ifS_.key_back == true
			&& canvasGroup.interactable==true)
		{
			// Clearing the flag first consumes the back press, so one press fires Action once and
			// is not seen again next frame.
			mS_.ifS_.key_back = false;
			Action();
		}


	}
	
	public virtual void  Action ()
	{	//invoke the buttonToInvoke button!!
		// Action assumes buttonToInvoke carries a Button; Update only checks that the object
		// itself exists.
		Button temp = (Button)buttonToInvoke.GetComponent(typeof(Button));
		temp.onClick.Invoke();
	}

	public virtual void  Main ()
	{
	}
}
