/*
 * A click stores this button's genre index in mainScript.charSkill_spezialgenre and switches to
 * menu state 61. The mainScript reference is looked up only once, in Start.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class spezialGenreButton : MonoBehaviour
{
	private mainScript mS_;

	private Button button;

	public int genre;

	public virtual void Start()
	{
		FindScripts();
		button = (Button)GetComponent(typeof(Button));
		button.onClick.AddListener((UnityAction)Action);
	}

	public virtual void FindScripts()
	{
		GameObject mainGo = GameObject.Find("Main");
		if ((bool)mainGo)
		{
			mS_ = (mainScript)mainGo.GetComponent(typeof(mainScript));
		}
	}

	public virtual void Action()
	{
		mS_.charSkill_spezialgenre = genre;
		mS_.menuState = 61;
	}
}
