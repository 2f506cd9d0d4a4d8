/*
 * Tracks one alpha test in a room for the game named by gameID. It has no progress counter: Update
 * polls CheckFertig each frame, and once the game is waiting for completion with no bugs left or
 * has been released, it posts a work-done icon and destroys this object. A missing game or room
 * removes it without an icon.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class aktiveAlphaTestScript : MonoBehaviour
{
	public int ID;

	public int roomID;

	public int gameID;

	public gameScript gameS_;

	public GameObject myGame;

	private bool showGUI;

	private int menuState;

	private Vector2 scrollXP;

	private int buffer_scroll1;

	private mainScript mS_;

	private textScript tS_;

	public aktiveAlphaTestScript()
	{
		roomID = -1;
	}

	public virtual void Start()
	{
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		if (ID != 0)
		{
			name = RuntimeServices.op_Addition("ALPHA_", ID.ToString());
			// Objects with a saved ID resolve their game at once; Update retries each frame as
			// well.
			FindGameScript();
		}
	}

	public virtual void Init()
	{
		ID = UnityEngine.Random.Range(1, 9999999);
		name = RuntimeServices.op_Addition("ALPHA_", ID.ToString());
	}

	public virtual void Update()
	{
		// Runs before the menu check, so gameS_ is filled even while a menu is open.
		FindGameScript();
		if (mS_.menuState > 0)
		{
			return;
		}
		if (!myGame)
		{
			myGame = GameObject.Find(RuntimeServices.op_Addition("GAME_", gameID.ToString()));
			if (!myGame)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
		}
		if (menuState == 0 && !showGUI && CheckFertig() == true)
		{
			if (IsRoomRemoved() == true)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
			mS_.PlaySound("SoundFanfare");
			GameObject icon = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsGUI[63]);
			icon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
			workIcon workIcon = (workIcon)icon.GetComponent(typeof(workIcon));
			workIcon.mS_ = mS_;
			string text = "ROOM_";
			int num = roomID;
			workIcon.rS_ = (roomScript)GameObject.Find(RuntimeServices.op_Addition(text, num.ToString())).GetComponent(typeof(roomScript));
			string text2 = tS_.text[542];
			text2 = text2.Replace("<what>", tS_.text[356]);
			text2 = text2.Replace("<typ>", tS_.text[355]);
			text2 = text2.Replace("<game>", gameS_.gameName);
			workIcon.tooltip = text2;
			((Image)((Component)icon.transform.FindChild("Image_Icon")).GetComponent(typeof(Image))).sprite = mS_.bmpSprites[163];
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual bool IsRoomRemoved()
	{
		if ((bool)GameObject.Find(RuntimeServices.op_Addition("ROOM_", roomID.ToString())))
		{
			return false;
		}
		return true;
	}

	public virtual bool CheckFertig()
	{
		// The test is never complete before its game is found.
		if (!gameS_)
		{
			return false;
		}
		// Either condition ends the test: bugs cleared while waiting for completion, or the game
		// already released.
		if (gameS_.warteAufAbschluss == true && gameS_.pointsBugs <= 0)
		{
			return true;
		}
		return gameS_.veroeffentlicht == true;
	}

	public virtual void FindGameScript()
	{
		// Looks the game up only while gameS_ is unset, so later frames reuse the cached
		// component.
		if (!gameS_)
		{
			GameObject gameGo = GameObject.Find(RuntimeServices.op_Addition("GAME_", gameID.ToString()));
			if ((bool)gameGo)
			{
				gameS_ = (gameScript)gameGo.GetComponent(typeof(gameScript));
			}
		}
	}

	public virtual void Main()
	{
	}
}
