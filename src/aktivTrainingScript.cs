/*
 * Tracks one training session in a room. Entwicklung adds points and, at trainingpunkteMax, clears
 * the room's training references. Update then plays the fanfare, books the next training through
 * AutoTraining if automatic is set, posts a work-done icon labelled with training[slot] and
 * destroys this object. Start must run first to cache mS_ and tS_.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityEngine.UI;

[Serializable]
public class aktivTrainingScript : MonoBehaviour
{
	public int ID;

	public int roomID;

	public int trainingpunkteMax;

	public int trainingpunkte;

	public Sprite sprite;

	/// <summary>
	/// When set, a finished session books the next affordable one from the same typ group.
	/// </summary>
	public bool automatic;

	private bool showGUI;

	private int menuState;

	private Vector2 scrollXP;

	private int buffer_scroll1;

	/// <summary>
	/// Picks the icon label from tS_.training; typ, below, picks the group of three entries that
	/// AutoTraining scans.
	/// </summary>
	public int slot;

	public int typ;

	private mainScript mS_;

	private textScript tS_;

	public aktivTrainingScript()
	{
		roomID = -1;
	}

	public virtual void Start()
	{
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		if (ID != 0)
		{
			name = RuntimeServices.op_Addition("TRAINING_", ID.ToString());
		}
	}

	public virtual void Init()
	{
		ID = UnityEngine.Random.Range(1, 9999999);
		name = RuntimeServices.op_Addition("TRAINING_", ID.ToString());
	}

	public virtual void Update()
	{
		if (mS_.menuState > 0)
		{
			return;
		}
		if (menuState == 0 && !showGUI && trainingpunkte >= trainingpunkteMax)
		{
			if (IsRoomRemoved() == true)
			{
				UnityEngine.Object.Destroy(gameObject);
				return;
			}
			mS_.PlaySound("SoundFanfare");
			if (automatic == true)
			{
				// AutoTraining runs before the destroy below, while this room is still stored as
				// roomID.
				AutoTraining();
			}
			GameObject icon = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsGUI[63]);
			icon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
			workIcon workIcon = (workIcon)icon.GetComponent(typeof(workIcon));
			workIcon.mS_ = mS_;
			string text = "ROOM_";
			int num = roomID;
			workIcon.rS_ = (roomScript)GameObject.Find(RuntimeServices.op_Addition(text, num.ToString())).GetComponent(typeof(roomScript));
			string text2 = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[194], ": "), tS_.training[slot]);
			workIcon.tooltip = text2;
			((Image)((Component)icon.transform.FindChild("Image_Icon")).GetComponent(typeof(Image))).sprite = sprite;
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

	public virtual float GetFortschritt()
	{
		// Percent complete; trainingpunkteMax must be above zero for a finite value.
		return 100f / (float)trainingpunkteMax * (float)trainingpunkte;
	}

	public virtual void Entwicklung(float speed)
	{
		// The sum is truncated to int, so 10 plus speed 2.6 gives 12.
		trainingpunkte = (int)((float)trainingpunkte + speed);
		if (trainingpunkte >= trainingpunkteMax)
		{
			GameObject roomGo = GameObject.Find(RuntimeServices.op_Addition("ROOM_", roomID.ToString()));
			if ((bool)roomGo)
			{
				roomScript roomScript = (roomScript)roomGo.GetComponent(typeof(roomScript));
				roomScript.trainingID = -1;
				roomScript.training = null;
				roomScript.atS_ = null;
			}
		}
	}

	public virtual void AutoTraining()
	{
		// Scans entries typ*3 to typ*3+2 (typ 2 gives 6, 7 and 8) and books the first one that is
		// unlocked for the current year, still has a yearly count above zero and is affordable.
		// That count drops by one and the loop stops, so at most one training is booked.
		int num = typ * 3;
		int num2 = num;
		while (num2 < typ * 3 + 3)
		{
			if (mS_.trainS_.training_freischaltung_jahr[num2] <= mS_.jahr && mS_.trainS_.training_projahr[num2] > 0 && !((float)mS_.money < mS_.trainS_.training_preis[num2]))
			{
				mS_.trainS_.selectedRoomID = roomID;
				mS_.trainS_.SetTraining(num2, true);
				mS_.AddMoney(11, (long)mS_.trainS_.training_preis[num2]);
				mS_.trainS_.training_projahr[num2]--;
				break;
			}
			num2++;
		}
	}

	public virtual void Main()
	{
	}
}
