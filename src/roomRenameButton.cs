/*
 * Click handler for one option button inside a room entry, whose parent holds the roomButton that
 * links to the room's roomScript. The boolean flags choose the action and are checked in the order
 * rename, resize, personal, abreissen, lock, pause, so only the first true flag runs. Staff and
 * removal requests go through DoAction, which passes the action string to the options method for
 * the room's type.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class roomRenameButton : MonoBehaviour
{
	private mainScript mS_;

	private Button button;

	private roomButton roomButton_;

	public bool rename;

	public bool resize;

	public bool personal;

	public bool abreissen;

	public bool @lock;

	public bool pause;

	public virtual void Start()
	{
		FindScripts();
		button = (Button)GetComponent(typeof(Button));
		button.onClick.AddListener((UnityAction)Action);
		roomButton_ = (roomButton)((Component)transform.parent).GetComponent(typeof(roomButton));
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
		// The click sound plays before the checks, so it is heard even when a missing reference
		// cancels the action.
		mS_.SoundKlick();
		if (!roomButton_.rS_)
		{
			return;
		}
		if (!roomButton_)
		{
			return;
		}
		if (!mS_)
		{
			return;
		}
		if (!mS_.sS_)
		{
			return;
		}
		if (!mS_.npS_)
		{
			return;
		}
		if (rename == true)
		{
			// Switches to menu state 318 and fills the first rename input field with the room's
			// current name.
			mS_.menuState = 318;
			mS_.sS_.selectedRenameRoom_ = roomButton_.rS_;
			((InputField)mS_.sS_.GUI_RoomName_Objects[0].GetComponent(typeof(InputField))).text = roomButton_.rS_.roomName;
			return;
		}
		if (resize == true)
		{
			// The room with ID 1 is never resized from here.
			if (roomButton_.rS_.ID != 1)
			{
				roomButton_.rS_.showOptions = false;
				roomButton_.rS_.ChangeRaumgroesse();
			}
			return;
		}
		if (personal == true)
		{
			DoAction("Personal");
			return;
		}
		if (abreissen == true)
		{
			DoAction("RemoveRoom");
			return;
		}
		if (@lock == true)
		{
			// Lock and pause flip the room's own flag on each click.
			roomButton_.rS_.@lock = !roomButton_.rS_.@lock;
			return;
		}
		if (pause == true)
		{
			roomButton_.rS_.pause = !roomButton_.rS_.pause;
		}
	}

	public virtual void DoAction(string actionString)
	{
		// Room types 0 to 15 each have their own options method; rooms of any other type ignore
		// the action.
		int typ = roomButton_.rS_.typ;
		if (typ == 0)
		{
			roomButton_.rS_.GUI_Development_Options(actionString);
			return;
		}
		if (typ == 1)
		{
			roomButton_.rS_.GUI_Buero_Options(actionString);
			return;
		}
		if (typ == 2)
		{
			roomButton_.rS_.GUI_Forschung_Options(actionString);
			return;
		}
		if (typ == 3)
		{
			roomButton_.rS_.GUI_Produktion_Options(actionString);
			return;
		}
		if (typ == 4)
		{
			roomButton_.rS_.GUI_Marketing_Options(actionString);
			return;
		}
		if (typ == 5)
		{
			roomButton_.rS_.GUI_Support_Options(actionString);
			return;
		}
		if (typ == 6)
		{
			roomButton_.rS_.GUI_WC_Options(actionString);
			return;
		}
		if (typ == 7)
		{
			roomButton_.rS_.GUI_Aufenthaltsraum_Options(actionString);
			return;
		}
		if (typ == 8)
		{
			roomButton_.rS_.GUI_Motion_Options(actionString);
			return;
		}
		if (typ == 9)
		{
			roomButton_.rS_.GUI_Serverraum_Options(actionString);
			return;
		}
		if (typ == 10)
		{
			roomButton_.rS_.GUI_AlphaTest_Options(actionString);
			return;
		}
		if (typ == 11)
		{
			roomButton_.rS_.GUI_Lagerraum_Options(actionString);
			return;
		}
		if (typ == 12)
		{
			roomButton_.rS_.GUI_Trainingsraum_Options(actionString);
			return;
		}
		if (typ == 13)
		{
			roomButton_.rS_.GUI_Soundstudio_Options(actionString);
			return;
		}
		if (typ == 14)
		{
			roomButton_.rS_.GUI_Grafikstudio_Options(actionString);
		}
		else if (typ == 15)
		{
			roomButton_.rS_.GUI_Konsolenentwicklung_Options(actionString);
		}
	}
}
