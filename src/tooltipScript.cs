/*
 * Shows a tooltip for its object. Start attaches a newTooltip component, and on each frame that
 * component reports on, Update passes the text c to mS_.Tooltip. When textArray names one of tS_'s
 * text tables, SetText refreshes c from that table at index textID every frame, so the shown text
 * follows the current contents of tS_.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class tooltipScript : MonoBehaviour
{
	private mainScript mS_;

	private textScript tS_;

	private newTooltip tp;

	public int textID;

	/// <summary>
	/// Empty means c is shown as set; otherwise a table name matched in SetText.
	/// </summary>
	public string textArray;

	public string c;

	public tooltipScript()
	{
		textArray = string.Empty;
	}

	public virtual void Start()
	{
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		gameObject.AddComponent(typeof(newTooltip));
		// tp is read in Update, so Start must have run first.
		tp = (newTooltip)GetComponent(typeof(newTooltip));
	}

	public virtual void Update()
	{
		if (tp.on == true)
		{
			// An empty c shows no tooltip in either branch.
			if (textArray.Length <= 0)
			{
				if (c.Length > 0)
				{
					mS_.Tooltip(c);
				}
			}
			else
			{
				SetText();
				if (c.Length > 0)
				{
					mS_.Tooltip(c);
				}
			}
		}
	}

	public virtual void SetText()
	{
		// An unmatched table name leaves c unchanged, and "languages" reads tS_.sprache.
		switch (textArray)
		{
		case "text":
			c = tS_.text[textID];
			break;
		case "hints":
			c = tS_.hints[textID];
			break;
		case "land":
			c = tS_.land[textID];
			break;
		case "ups":
			c = tS_.ups[textID];
			break;
		case "rooms":
			c = tS_.rooms[textID];
			break;
		case "addons":
			c = tS_.addons[textID];
			break;
		case "gameTyp":
			c = tS_.gameTyp[textID];
			break;
		case "gameSize":
			c = tS_.gameSize[textID];
			break;
		case "freischaltung_Title":
			c = tS_.freischaltung_Title[textID];
			break;
		case "freischaltung_Short":
			c = tS_.freischaltung_Short[textID];
			break;
		case "fanAktion":
			c = tS_.fanAktion[textID];
			break;
		case "marketing":
			c = tS_.marketing[textID];
			break;
		case "training":
			c = tS_.training[textID];
			break;
		case "impGameplay":
			c = tS_.impGameplay[textID];
			break;
		case "impSound":
			c = tS_.impSound[textID];
			break;
		case "impGrafik":
			c = tS_.impGrafik[textID];
			break;
		case "impMotion":
			c = tS_.impMotion[textID];
			break;
		case "widgets":
			c = tS_.widgets[textID];
			break;
		case "roomHints":
			c = tS_.roomHints[textID];
			break;
		case "hints_features":
			c = tS_.hints_features[textID];
			break;
		case "languages":
			c = tS_.sprache[textID];
			break;
		}
	}

	public virtual void Main()
	{
	}
}
