/*
 * Represents one save slot in the save menu. Start caches mainScript, textScript and
 * statistikScript from the "Main" object, registers the click handler, loads slot names and writes
 * the slot caption. Update refreshes the shown name and date while menu state 78 is active. Action
 * either saves at once or moves on to a follow-up menu state.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class savegameButton : MonoBehaviour
{
	private mainScript mS_;

	private textScript tS_;

	private statistikScript sS_;

	private Button button;

	public int slot;

	public virtual void Start()
	{
		FindScripts();
		button = (Button)GetComponent(typeof(Button));
		button.onClick.AddListener((UnityAction)Action);
		// Loads the slot strings before Update reads slotStrings and slotTimeStrings by slot
		// index.
		sS_.LoadSlotStrings();
		int num = slot;
		// Slots 0 to 5 are captioned with text[527] plus slot+1, slot 6 uses text[528] alone, and
		// slots 7 to 11 append the slot number itself, so slot 7 reads " 7". Any other slot value
		// keeps its existing caption.
		switch (num)
		{
		case 0:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[527], " 1");
			break;
		case 1:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[527], " 2");
			break;
		case 2:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[527], " 3");
			break;
		case 3:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[527], " 4");
			break;
		case 4:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[527], " 5");
			break;
		case 5:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[527], " 6");
			break;
		case 6:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = tS_.text[528];
			break;
		case 7:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[527], " 7");
			break;
		case 8:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[527], " 8");
			break;
		case 9:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[527], " 9");
			break;
		case 10:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[527], " 10");
			break;
		case 11:
			((Text)((Component)transform.FindChild("Text_Savegame")).GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(tS_.text[527], " 11");
			break;
		}
	}

	public virtual void Update()
	{
		if (mS_.menuState == 78)
		{
			((Text)((Component)transform.FindChild("Text_Savename")).GetComponent(typeof(Text))).text = sS_.slotStrings[slot];
			((Text)((Component)transform.FindChild("Text_Savedate")).GetComponent(typeof(Text))).text = sS_.slotTimeStrings[slot];
		}
	}

	public virtual void FindScripts()
	{
		GameObject mainGo = GameObject.Find("Main");
		if ((bool)mainGo)
		{
			mS_ = (mainScript)mainGo.GetComponent(typeof(mainScript));
			tS_ = (textScript)mainGo.GetComponent(typeof(textScript));
			sS_ = (statistikScript)mainGo.GetComponent(typeof(statistikScript));
		}
	}

	public virtual void Action()
	{
		mS_.menuState = 0;
		// A slot whose name reads "---" is saved straight away; any other slot goes to menu state
		// 100, with the slot stored in saveSlotBuffer for the next step.
		if (sS_.slotStrings[slot] == "---")
		{
			mS_.saveS_.SaveBuffer(slot);
			return;
		}
		mS_.menuState = 100;
		sS_.saveSlotBuffer = slot;
	}
}
