/*
 * Fills a legacy Text or TextMeshProUGUI label with a string from one of the textScript arrays on
 * the Main object. textArray picks the array and textID the index. Awake stores the component and
 * runs one lookup at once. Each Update clears the label, writes the looked-up string, and then
 * disables this component once the label holds text. Until then the lookup repeats every frame.
 */
using UnityEngine;

[System.Serializable]

public class setTextScript : MonoBehaviour
{
	public int					textID;
	public string				textArray = "text";
	/// <summary>
	/// Selects TextMeshProUGUI instead of UI Text for both reading the component and writing the
	/// string.
	/// </summary>
	public bool					proText;

	public bool					setSize;
	private mainScript			mS_;
	private textScript			tS_;

	private UnityEngine.UI.Text					textComp;
	private TMPro.TextMeshProUGUI					textCompPro;

	void Awake()
	{
		// Forced to false on Awake, which overrides any value set in the inspector.
		setSize = false;
		if(!proText)
		{
			textComp = (UnityEngine.UI.Text)GetComponent(typeof(UnityEngine.UI.Text));
		}
		else
		{
			textCompPro = (TMPro.TextMeshProUGUI)GetComponent(typeof(TMPro.TextMeshProUGUI));
		}

		// Runs one lookup immediately, so a label can be filled before its first rendered frame.
		Update();
	}

	void FindScripts()
	{
		GameObject go1 = GameObject.Find("Main");
		if(go1)
		{
			mS_= (mainScript)go1.GetComponent(typeof(mainScript));
			tS_= (textScript)go1.GetComponent(typeof(textScript));
		}
	}

	void Update()
	{
		// Both references are fetched together, but only mS_ is checked to decide whether to
		// search again.
		if(!mS_)		FindScripts();

		if(!proText)
		{
			// Re-read on every call, so the reference always matches the current proText setting.
			textComp = (UnityEngine.UI.Text)GetComponent(typeof(UnityEngine.UI.Text));
		}
		else
		{
			textCompPro = (TMPro.TextMeshProUGUI)GetComponent(typeof(TMPro.TextMeshProUGUI));
		}

		// Clears the label first, so an empty lookup result leaves the label empty and the
		// component stays enabled to try again next frame.
		RemoveText();

		if(textID < 0)
		{
			// A negative textID reads no table and leaves the label as it is.
		}
		else if(!proText)
		{
			// The table name must match a case exactly, including letter case. A name with no
			// match leaves the cleared label empty. For example, textArray "hints" with textID 3
			// shows tS_.hints[3].
			switch(textArray)
			{
			case "text":
				textComp.text = tS_.text[textID];
				break;
			case "hints":
				textComp.text = tS_.hints[textID];
				break;
			case "land":
				textComp.text = tS_.land[textID];
				break;
			case "ups":
				textComp.text = tS_.ups[textID];
				break;
			case "rooms":
				textComp.text = tS_.rooms[textID];
				break;
			case "addons":
				textComp.text = tS_.addons[textID];
				break;
			case "gameTyp":
				textComp.text = tS_.gameTyp[textID];
				break;
			case "gameSize":
				textComp.text = tS_.gameSize[textID];
				break;
			case "freischaltung_Title":
				textComp.text = tS_.freischaltung_Title[textID];
				break;
			case "freischaltung_Short":
				textComp.text = tS_.freischaltung_Short[textID];
				break;
			case "fanAktion":
				textComp.text = tS_.fanAktion[textID];
				break;
			case "marketing":
				textComp.text = tS_.marketing[textID];
				break;
			case "training":
				textComp.text = tS_.training[textID];
				break;
			case "impGameplay":
				textComp.text = tS_.impGameplay[textID];
				break;
			case "impSound":
				textComp.text = tS_.impSound[textID];
				break;
			case "impGrafik":
				textComp.text = tS_.impGrafik[textID];
				break;
			case "impMotion":
				textComp.text = tS_.impMotion[textID];
				break;
			case "widgets":
				textComp.text = tS_.widgets[textID];
				break;
			case "tutorial":
				textComp.text = tS_.tutorial[textID];
				break;
			case "addonsMMO":
				textComp.text = tS_.addonsMMO[textID];
				break;
			case "f2p":
				textComp.text = tS_.f2p[textID];
				break;
			}
		}
		else
		{
			// Same table mapping as above, but the string goes to the TextMeshPro label.
			switch(textArray)
			{
			case "text":
				textCompPro.text = tS_.text[textID];
				break;
			case "hints":
				textCompPro.text = tS_.hints[textID];
				break;
			case "land":
				textCompPro.text = tS_.land[textID];
				break;
			case "ups":
				textCompPro.text = tS_.ups[textID];
				break;
			case "rooms":
				textCompPro.text = tS_.rooms[textID];
				break;
			case "addons":
				textCompPro.text = tS_.addons[textID];
				break;
			case "gameTyp":
				textCompPro.text = tS_.gameTyp[textID];
				break;
			case "gameSize":
				textCompPro.text = tS_.gameSize[textID];
				break;
			case "freischaltung_Title":
				textCompPro.text = tS_.freischaltung_Title[textID];
				break;
			case "freischaltung_Short":
				textCompPro.text = tS_.freischaltung_Short[textID];
				break;
			case "fanAktion":
				textCompPro.text = tS_.fanAktion[textID];
				break;
			case "marketing":
				textCompPro.text = tS_.marketing[textID];
				break;
			case "training":
				textCompPro.text = tS_.training[textID];
				break;
			case "impGameplay":
				textCompPro.text = tS_.impGameplay[textID];
				break;
			case "impSound":
				textCompPro.text = tS_.impSound[textID];
				break;
			case "impGrafik":
				textCompPro.text = tS_.impGrafik[textID];
				break;
			case "impMotion":
				textCompPro.text = tS_.impMotion[textID];
				break;
			case "widgets":
				textCompPro.text = tS_.widgets[textID];
				break;
			case "tutorial":
				textCompPro.text = tS_.tutorial[textID];
				break;
			case "addonsMMO":
				textCompPro.text = tS_.addonsMMO[textID];
				break;
			case "f2p":
				textCompPro.text = tS_.f2p[textID];
				break;
			}
		}

		// Stops further lookups once a non-empty string has been written or textID is negative. An
		// empty result keeps the component polling every frame.
		if(!proText)
		{
			if(textComp)		{if(textComp.text.Length > 0 || textID < 0)		((setTextScript)GetComponent(typeof(setTextScript))).enabled = false;}
		}
		else
		{
			if(textCompPro)		{if(textCompPro.text.Length > 0 || textID < 0)	((setTextScript)GetComponent(typeof(setTextScript))).enabled = false;}
		}
	}

	/// <summary>
	/// Textlöschung wenn textID >= 0
	/// </summary>
	public virtual void RemoveText()
	{
		// A negative textID keeps whatever text the label already had.
		if(textID < 0)		return;

		if(!proText)
		{
			if(textComp)
			{
				textComp.text = string.Empty;
			}
		}
		else
		{
			if(textCompPro)
			{
				textCompPro.text = string.Empty;
			}
		}
	}
}
