/*
 * Tracks one fan action tied to a room. Entwicklung adds progress points; when they reach
 * fanaktionspunkteMax it detaches the action from the room. Update later sees the finished state
 * while no main menu is open, posts an icon, rebuys the action if autoRepeat is set and destroys
 * this object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

[Serializable]
public class fanaktionScript : MonoBehaviour
{
	public int ID;
	public int roomID = -1;
	public int fanaktionspunkteMax;
	public int fanaktionspunkte;
	public bool autoRepeat;
	private bool showGUI;
	private int menuState;
	private Vector2 scrollXP;
	private int buffer_scroll1;
	public int typ;
	private mainScript mS_;
	private textScript tS_;
	
	public virtual void Start()
	{
		mS_ = (mainScript) GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript) GameObject.Find("Main").GetComponent(typeof(textScript));
		// An ID of 0 means none has been assigned, and Init gives it a random one.
		if ((ID != 0) == true)
		{
			gameObject.name = RuntimeServices.op_Addition("FANAKTION_", ID);
		}
	}
	
	public virtual void Init()
	{
		// The integer Random.Range leaves out its upper bound, so IDs run from 1 to 9999998, and
		// nothing checks them for clashes.
		ID = Random.Range(1, 9999999);
		gameObject.name = RuntimeServices.op_Addition("FANAKTION_", ID);
	}
	
	public virtual void Update()
	{
		// Completion waits while any main menu is open (menuState above 0).
		if ((mS_.menuState > 0) == true)
		{
			return;
		}
		if ((menuState == 0 && !showGUI && fanaktionspunkte >= fanaktionspunkteMax) == true)
		{
			mS_.PlaySound("SoundFanfare");
			GameObject newIcon = (GameObject) Object.Instantiate(mS_.prefabsGUI[63]);
			newIcon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
			workIcon workIcon = (workIcon) newIcon.GetComponent(typeof(workIcon));
			workIcon.mS_ = mS_;
			// The icon gets the room found by the name "ROOM_" plus roomID.
			workIcon.rS_ = (roomScript) GameObject.Find(RuntimeServices.op_Addition("ROOM_", roomID)).GetComponent(typeof(roomScript));
			string tooltip = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[173], ": "), tS_.fanAktion[typ]);
			workIcon.tooltip = tooltip;
			((Image) ((Image) newIcon.transform.FindChild("Image_Icon").GetComponent(typeof(Image)))).sprite = mS_.supS_.spriteFanaktion[typ];
			// The repeat is bought before the object is destroyed.
			if ((autoRepeat == true) == true)
			{
				Wiederholen();
			}
			Object.Destroy(this.gameObject);
		}
	}
	
	public virtual float GetFortschritt()
	{
		// Percentage done; for example, with a maximum of 200 and 50 points it returns 25.
		return 100f / fanaktionspunkteMax * fanaktionspunkte;
	}
	
	public virtual void Entwicklung(float speed)
	{
		// speed is added and the result truncated, so 10 + 2.7 gives 12.
		fanaktionspunkte = (int)(fanaktionspunkte + speed);
		if ((fanaktionspunkte < fanaktionspunkteMax) == true)
		{
			return;
		}
		// The room's references are cleared here, but the object itself stays until Update sees it
		// finished.
		GameObject roomGo = GameObject.Find(RuntimeServices.op_Addition("ROOM_", roomID));
		if (roomGo)
		{
			roomScript roomScript = (roomScript) roomGo.GetComponent(typeof(roomScript));
			roomScript.fanaktionID = -1;
			roomScript.fanaktion = null;
			roomScript.faS_ = null;
		}
	}
	
	public virtual void Wiederholen()
	{
		// The action is bought again only if money covers the price. selectedRoomID is set first
		// because SetFanAktion is called for that room.
		if ((mS_.money >= mS_.supS_.fanaktion_preis[typ]) != true)
		{
			return;
		}
		mS_.supS_.selectedRoomID = roomID;
		mS_.AddMoney(12, mS_.supS_.fanaktion_preis[typ]);
		mS_.supS_.SetFanAktion(typ, true);
	}
	

	public virtual void Main()
	{
	}
}
