/*
 * Tracks one add-on being worked on in a room for the game named by gameID. SetAddon turns the
 * chosen content slots and the game's feature count into a point target. Entwicklung adds work
 * until addonpunkte reaches addonpunkteMax, then frees the room's add-on references. Once the
 * target is met, Update applies stat bonuses to the game's gameScript, posts a work-done icon and
 * destroys this object. Objects are found by GAME_, ROOM_ and ADDON_ names built from the numeric
 * IDs, and Start must run before Update to cache mS_ and tS_.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class addonScript : MonoBehaviour
{
	public int ID;

	public int roomID;

	public int addonpunkteMax;

	public int addonpunkte;

	public int gameID;

	public bool[] inhalt;

	public int umfang;

	public string gameName;

	public GameObject myGame;

	public Sprite sprite;

	private bool showGUI;

	private int menuState;

	private Vector2 scrollXP;

	private int buffer_scroll1;

	private mainScript mS_;

	private textScript tS_;

	public addonScript()
	{
		roomID = -1;
		// One flag per content slot; SetAddon and Update read indexes 0 to 7, so the array must
		// keep length 8.
		inhalt = new bool[8];
		gameName = string.Empty;
	}

	public virtual void Start()
	{
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		// ID 0 means Init has not run, so the default name stays; an object with a saved ID gets
		// its ADDON_ name back here.
		if (ID != 0)
		{
			name = RuntimeServices.op_Addition("ADDON_", ID.ToString());
		}
	}

	public virtual void Init()
	{
		// Integer Random.Range excludes the upper bound, so IDs run from 1 to 9999998; nothing
		// checks that they are unique.
		ID = UnityEngine.Random.Range(1, 9999999);
		name = RuntimeServices.op_Addition("ADDON_", ID.ToString());
	}

	public virtual void SetAddon()
	{
		// Slot weights rise from 3 for slot 0 to 10 for slot 7, so slots 0 and 2 give umfang 3 + 5
		// = 8.
		umfang = 0;
		if (inhalt[0] == true)
		{
			umfang += 3;
		}
		if (inhalt[1] == true)
		{
			umfang += 4;
		}
		if (inhalt[2] == true)
		{
			umfang += 5;
		}
		if (inhalt[3] == true)
		{
			umfang += 6;
		}
		if (inhalt[4] == true)
		{
			umfang += 7;
		}
		if (inhalt[5] == true)
		{
			umfang += 8;
		}
		if (inhalt[6] == true)
		{
			umfang += 9;
		}
		if (inhalt[7] == true)
		{
			umfang += 10;
		}
		int num = 0;
		int num2 = 0;
		// The game must exist under GAME_ plus gameID, since the lookup result is used without a
		// check.
		GameObject gameGo = GameObject.Find(RuntimeServices.op_Addition("GAME_", gameID.ToString()));
		gameScript gameScript = (gameScript)gameGo.GetComponent(typeof(gameScript));
		num2 = 0;
		while (num2 < mS_.anzFeatures)
		{
			if (gameScript.features[num2] == true)
			{
				num++;
			}
			num2++;
		}
		// The target scales with the number of features the game has switched on: umfang 8 with 4
		// features gives 32, and with no features it is 0, so Update treats the add-on as done at
		// once.
		addonpunkteMax = umfang * num;
	}

	public virtual void Update()
	{
		if (mS_.menuState > 0)
		{
			return;
		}
		// Completion also needs myGame; until it is set, the else branch below looks it up.
		if (menuState == 0 && !showGUI && addonpunkte >= addonpunkteMax && (bool)myGame)
		{
			// A removed room cancels the add-on without applying any bonus.
			if (IsRoomRemoved() == true)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
			mS_.PlaySound("SoundFanfare");
			gameScript gameScript = (gameScript)myGame.GetComponent(typeof(gameScript));
			float num = 0f;
			float num3 = 0f;
			float num4 = 0f;
			float num5 = 0f;
			float num6 = 0f;
			// Each stat gets a flat base once if any of its slots is set (Technik from 1 or 5,
			// Gameplay from 2 or 4, Grafik from 3 or 7, Sound from 6, bug removal of 5 from slot
			// 0), and the percentage parts below add per slot. Example: pointsTechnik 200 with
			// slots 1 and 5 gives 1 + 4 + 6 = 11.
			if (inhalt[0] == true)
			{
				num = 5f;
			}
			if (inhalt[1] == true)
			{
				num3 = 1f;
			}
			if (inhalt[2] == true)
			{
				num5 = 1f;
			}
			if (inhalt[3] == true)
			{
				num4 = 1f;
			}
			if (inhalt[4] == true)
			{
				num5 = 1f;
			}
			if (inhalt[5] == true)
			{
				num3 = 1f;
			}
			if (inhalt[6] == true)
			{
				num6 = 1f;
			}
			if (inhalt[7] == true)
			{
				num4 = 1f;
			}
			if (inhalt[0] == true)
			{
				num += (float)Mathf.RoundToInt((float)gameScript.pointsBugs * 0.2f);
			}
			if (inhalt[1] == true)
			{
				num3 += (float)Mathf.RoundToInt((float)gameScript.pointsTechnik * 0.02f);
			}
			if (inhalt[2] == true)
			{
				num5 += (float)Mathf.RoundToInt((float)gameScript.pointsGameplay * 0.02f);
			}
			if (inhalt[3] == true)
			{
				num4 += (float)Mathf.RoundToInt((float)gameScript.pointsGrafik * 0.02f);
			}
			if (inhalt[4] == true)
			{
				num5 += (float)Mathf.RoundToInt((float)gameScript.pointsGameplay * 0.03f);
			}
			if (inhalt[5] == true)
			{
				num3 += (float)Mathf.RoundToInt((float)gameScript.pointsTechnik * 0.03f);
			}
			if (inhalt[6] == true)
			{
				num6 += (float)Mathf.RoundToInt((float)gameScript.pointsSound * 0.03f);
			}
			if (inhalt[7] == true)
			{
				num4 += (float)Mathf.RoundToInt((float)gameScript.pointsGrafik * 0.03f);
			}
			// With no bugs left nothing is removed, and the clamp below keeps pointsBugs at zero
			// or more; 40 bugs with slot 0 lose 5 + 8 = 13.
			if (gameScript.pointsBugs <= 0)
			{
				num = 0f;
			}
			// addons is raised first, so the value and the deduction below already count this
			// add-on.
			gameScript.addons++;
			// umfang / 5 is integer division: umfang 12 on a first add-on gives 2 - 1 = 1, and any
			// result under 1 is raised to 1.
			float num7 = umfang / 5 - gameScript.addons;
			if (num7 < 1f)
			{
				num7 = 1f;
			}
			gameScript.addonValue += Mathf.RoundToInt(num7);
			// Each further add-on adds less, 0.2 for the first, 0.1 for the second, about 0.067
			// for the third, and the total is capped at 1.
			float num8 = 0.2f / (float)gameScript.addons;
			gameScript.wochenImGewinnProzentAbzug += num8;
			if (gameScript.wochenImGewinnProzentAbzug > 1f)
			{
				gameScript.wochenImGewinnProzentAbzug = 1f;
			}
			gameScript.pointsBugs -= (int)num;
			gameScript.pointsTechnik += (int)num3;
			gameScript.pointsGameplay += (int)num5;
			gameScript.pointsSound += (int)num6;
			gameScript.pointsGrafik += (int)num4;
			if (gameScript.pointsBugs < 0)
			{
				gameScript.pointsBugs = 0;
			}
			GameObject icon = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsGUI[63]);
			icon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
			workIcon workIcon = (workIcon)icon.GetComponent(typeof(workIcon));
			workIcon.mS_ = mS_;
			string text = "ROOM_";
			int num9 = roomID;
			workIcon.rS_ = (roomScript)GameObject.Find(RuntimeServices.op_Addition(text, num9.ToString())).GetComponent(typeof(roomScript));
			string text2 = tS_.text[543];
			text2 = text2.Replace("<what>", tS_.text[312]);
			text2 = text2.Replace("<typ>", string.Empty);
			text2 = text2.Replace("<game>", gameScript.gameName);
			workIcon.tooltip = text2;
			((Image)((Component)icon.transform.FindChild("Image_Icon")).GetComponent(typeof(Image))).sprite = sprite;
			UnityEngine.Object.Destroy(gameObject);
		}
		else if (!myGame)
		{
			// If no game exists under that name, the add-on has nothing to attach to and removes
			// itself.
			myGame = GameObject.Find(RuntimeServices.op_Addition("GAME_", gameID.ToString()));
			if (!myGame)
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
		// Percent complete; addonpunkteMax must be above zero for a finite value.
		return 100f / (float)addonpunkteMax * (float)addonpunkte;
	}

	public virtual void Entwicklung(float speed)
	{
		// The sum is truncated to int, so 10 plus speed 2.6 gives 12.
		addonpunkte = (int)((float)addonpunkte + speed);
		// Clearing the room's add-on fields at the target lets the room take new work while Update
		// finishes this object.
		if (addonpunkte >= addonpunkteMax)
		{
			GameObject roomGo = GameObject.Find(RuntimeServices.op_Addition("ROOM_", roomID.ToString()));
			if ((bool)roomGo)
			{
				roomScript roomScript = (roomScript)roomGo.GetComponent(typeof(roomScript));
				roomScript.addonID = -1;
				roomScript.addon = null;
				roomScript.addonS_ = null;
			}
		}
	}

	public virtual void Main()
	{
	}
}
