/*
 * Tracks one marketing campaign of type typ running in a room, aimed at a game (gameID) or a
 * platform (konsoleID). Entwicklung adds work points and, at marketingpunkteMax, clears the room's
 * marketing references. Update then raises the target's marketing value up to a cap that depends
 * on typ, posts a work-done icon and destroys this object; for games it also books the price to
 * the game's marketing spend. With autoRepeat set, Wiederholen books the same campaign again
 * through mS_.markS_ before the destroy. Targets and rooms are found by GAME_, PLATFORM_ and ROOM_
 * names, and Start must run first to cache mS_ and tS_.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class aktivMarketingScript : MonoBehaviour
{
	public int ID;

	public int roomID;

	public int marketingpunkteMax;

	public int marketingpunkte;

	public int gameID;

	public int konsoleID;

	public GameObject myGame;

	public GameObject myKonsole;

	/// <summary>
	/// When set, a finished campaign books itself again while its target is under the cap and money
	/// covers the price.
	/// </summary>
	public bool autoRepeat;

	/// <summary>
	/// Passed through unchanged to SetMarketing and SetMarketingKonsole when repeating.
	/// </summary>
	public bool maxHype;

	public gameScript gameS_;

	private bool showGUI;

	private int menuState;

	private Vector2 scrollXP;

	private int buffer_scroll1;

	/// <summary>
	/// Index into the marketing price, point, sprite and text tables; the cap switches handle
	/// values 0 to 5.
	/// </summary>
	public int typ;

	private mainScript mS_;

	private textScript tS_;

	public aktivMarketingScript()
	{
		roomID = -1;
	}

	public virtual void Start()
	{
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		if (ID != 0)
		{
			name = RuntimeServices.op_Addition("MARKETING_", ID.ToString());
		}
	}

	public virtual void Init()
	{
		ID = UnityEngine.Random.Range(1, 9999999);
		name = RuntimeServices.op_Addition("MARKETING_", ID.ToString());
	}

	public virtual void Update()
	{
		if (mS_.menuState > 0)
		{
			return;
		}
		// A game campaign ends without any cost when its game cannot be found or its sales have
		// ended.
		if (gameID > 0)
		{
			if (!myGame)
			{
				myGame = GameObject.Find(RuntimeServices.op_Addition("GAME_", gameID.ToString()));
				if (!myGame)
				{
					UnityEngine.Object.Destroy(gameObject);
					return;
				}
			}
			if (!gameS_)
			{
				gameS_ = (gameScript)myGame.GetComponent(typeof(gameScript));
			}
			if (gameS_.verkaufEnde == true)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
			// This only passes once marketingpunkte reaches the target; otherwise control falls
			// through to the platform check, which returns at once when konsoleID is 0.
			if (menuState == 0 && !showGUI && marketingpunkte >= marketingpunkteMax && (bool)myGame)
			{
				if (IsRoomRemoved() == true)
				{
					UnityEngine.Object.Destroy(gameObject);
					return;
				}
				mS_.PlaySound("SoundFanfare");
				// The price is charged to the game's marketing spend only when the campaign
				// completes.
				gameS_.ausgaben_marketing += mS_.markS_.marketing_preis[typ];
				int num = typ;
				// Types 0 to 4 add marketing_needpoints times 10 only while the value is under
				// their cap of 5000, 10000, 15000, 20000 or 30000, then clamp to it; type 5 has no
				// cap. Example: type 0 at 4800 with 30 needpoints reaches 5100 and is clamped to
				// 5000.
				switch (num)
				{
				case 0:
					if (gameS_.marketing < 5000)
					{
						gameS_.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
						if (gameS_.marketing > 5000)
						{
							gameS_.marketing = 5000;
						}
					}
					break;
				case 1:
					if (gameS_.marketing < 10000)
					{
						gameS_.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
						if (gameS_.marketing > 10000)
						{
							gameS_.marketing = 10000;
						}
					}
					break;
				case 2:
					if (gameS_.marketing < 15000)
					{
						gameS_.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
						if (gameS_.marketing > 15000)
						{
							gameS_.marketing = 15000;
						}
					}
					break;
				case 3:
					if (gameS_.marketing < 20000)
					{
						gameS_.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
						if (gameS_.marketing > 20000)
						{
							gameS_.marketing = 20000;
						}
					}
					break;
				case 4:
					if (gameS_.marketing < 30000)
					{
						gameS_.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
						if (gameS_.marketing > 30000)
						{
							gameS_.marketing = 30000;
						}
					}
					break;
				case 5:
					gameS_.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
					break;
				}
				GameObject icon = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsGUI[63]);
				icon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
				workIcon workIcon = (workIcon)icon.GetComponent(typeof(workIcon));
				workIcon.mS_ = mS_;
				string text = "ROOM_";
				int num2 = roomID;
				workIcon.rS_ = (roomScript)GameObject.Find(RuntimeServices.op_Addition(text, num2.ToString())).GetComponent(typeof(roomScript));
				string text2 = tS_.text[542];
				text2 = text2.Replace("<what>", tS_.text[205]);
				text2 = text2.Replace("<typ>", tS_.marketing[typ]);
				text2 = text2.Replace("<game>", gameS_.gameName);
				workIcon.tooltip = text2;
				((Image)((Component)icon.transform.FindChild("Image_Icon")).GetComponent(typeof(Image))).sprite = mS_.markS_.spriteMarketing[typ];
				// The repeat is booked before this object is destroyed, and only while the game is
				// still selling.
				if (autoRepeat == true && !gameS_.verkaufEnde)
				{
					Wiederholen();
				}
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
		}
		// Only platform campaigns go on from here.
		if (konsoleID <= 0)
		{
			return;
		}
		if (menuState == 0 && !showGUI && marketingpunkte >= marketingpunkteMax && (bool)myKonsole)
		{
			if (IsRoomRemoved() == true)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
			mS_.PlaySound("SoundFanfare");
			platformScript platformScript = (platformScript)myKonsole.GetComponent(typeof(platformScript));
			int num3 = typ;
			switch (num3)
			{
			case 0:
				if (platformScript.marketing < 5000)
				{
					platformScript.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
					if (platformScript.marketing > 5000)
					{
						platformScript.marketing = 5000;
					}
				}
				break;
			case 1:
				if (platformScript.marketing < 10000)
				{
					platformScript.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
					if (platformScript.marketing > 10000)
					{
						platformScript.marketing = 10000;
					}
				}
				break;
			case 2:
				if (platformScript.marketing < 15000)
				{
					platformScript.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
					if (platformScript.marketing > 15000)
					{
						platformScript.marketing = 15000;
					}
				}
				break;
			case 3:
				if (platformScript.marketing < 20000)
				{
					platformScript.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
					if (platformScript.marketing > 20000)
					{
						platformScript.marketing = 20000;
					}
				}
				break;
			case 4:
				if (platformScript.marketing < 30000)
				{
					platformScript.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
					if (platformScript.marketing > 30000)
					{
						platformScript.marketing = 30000;
					}
				}
				break;
			case 5:
				platformScript.marketing += mS_.markS_.marketing_needpoints[typ] * 10;
				break;
			}
			string text3 = tS_.text[542];
			text3 = text3.Replace("<what>", tS_.text[205]);
			text3 = text3.Replace("<typ>", tS_.marketing[typ]);
			text3 = text3.Replace("<game>", platformScript.platformName);
			// Platform campaigns post their icon through AddWorkDoneIcon rather than building it
			// here.
			mS_.AddWorkDoneIcon(roomID, text3, mS_.markS_.spriteMarketing[typ]);
			// A removed platform stops the repeat.
			if (autoRepeat == true && !platformScript.removed)
			{
				Wiederholen();
			}
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (!myKonsole)
		{
			// The platform is looked up only while myKonsole is unset; a missing platform removes
			// the campaign.
			myKonsole = GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", konsoleID.ToString()));
			if (!myKonsole)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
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

	public virtual float GetFortschritt()
	{
		// Percent complete; marketingpunkteMax must be above zero for a finite value.
		return 100f / (float)marketingpunkteMax * (float)marketingpunkte;
	}

	public virtual void Entwicklung(float speed)
	{
		// The sum is truncated to int, so 10 plus speed 2.6 gives 12.
		marketingpunkte = (int)((float)marketingpunkte + speed);
		if (marketingpunkte >= marketingpunkteMax)
		{
			GameObject roomGo = GameObject.Find(RuntimeServices.op_Addition("ROOM_", roomID.ToString()));
			if ((bool)roomGo)
			{
				roomScript roomScript = (roomScript)roomGo.GetComponent(typeof(roomScript));
				roomScript.marketingID = -1;
				roomScript.marketing = null;
				roomScript.amS_ = null;
			}
		}
	}

	/// <summary>
	/// Returns without booking when the target is already at the cap for typ, using the same caps
	/// as Update, or when money is below the price. Otherwise it charges the price and starts a new
	/// campaign of the same typ in this room. It reads gameS_ or myKonsole, which Update has set
	/// before calling it.
	/// </summary>
	public virtual void Wiederholen()
	{
		if (gameID > 0)
		{
			int num = typ;
			switch (num)
			{
			case 0:
				if (gameS_.marketing >= 5000)
				{
					return;
				}
				break;
			case 1:
				if (gameS_.marketing >= 10000)
				{
					return;
				}
				break;
			case 2:
				if (gameS_.marketing >= 15000)
				{
					return;
				}
				break;
			case 3:
				if (gameS_.marketing >= 20000)
				{
					return;
				}
				break;
			case 4:
				if (gameS_.marketing >= 30000)
				{
					return;
				}
				break;
			case 5:
				break;
			}
		}
		if (konsoleID > 0)
		{
			platformScript platformScript = (platformScript)myKonsole.GetComponent(typeof(platformScript));
			int num2 = typ;
			switch (num2)
			{
			case 0:
				if (platformScript.marketing >= 5000)
				{
					return;
				}
				break;
			case 1:
				if (platformScript.marketing >= 10000)
				{
					return;
				}
				break;
			case 2:
				if (platformScript.marketing >= 15000)
				{
					return;
				}
				break;
			case 3:
				if (platformScript.marketing >= 20000)
				{
					return;
				}
				break;
			case 4:
				if (platformScript.marketing >= 30000)
				{
					return;
				}
				break;
			case 5:
				break;
			}
		}
		if (!((float)mS_.money < mS_.markS_.marketing_preis[typ]))
		{
			// The room and the target are stored on markS_ before SetMarketing or
			// SetMarketingKonsole is called, since those calls receive only typ and flags.
			mS_.markS_.selectedRoomID = roomID;
			mS_.AddMoney(10, (long)mS_.markS_.marketing_preis[typ]);
			if (gameID > 0)
			{
				mS_.markS_.selectedGame = gameID;
				mS_.markS_.SetMarketing(typ, true, maxHype);
			}
			if (konsoleID > 0)
			{
				mS_.markS_.selectedKonsole = konsoleID;
				mS_.markS_.SetMarketingKonsole(typ, true, maxHype);
			}
		}
	}

	public virtual void Main()
	{
	}
}
