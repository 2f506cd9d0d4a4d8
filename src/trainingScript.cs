/*
 * Lets the player buy a training for a room chosen beforehand. GUI_SelectTraining refreshes the
 * selection panel from parallel per-slot arrays, and ButtonTraining checks the unlock year, the
 * purchases left and the money. SetTraining then spawns the training object and links it to the
 * room. selectedRoomID carries the chosen room between these calls: it starts at -1 and
 * SetTraining resets it to -1, so each purchase needs a fresh selection.
 */
using System;
using UnityEngine.SceneManagement;

[Serializable]
public class trainingScript : UnityEngine.MonoBehaviour
{
	private mainScript mS_;
	
	private textScript tS_;
	
	private UnityEngine.Vector2 scroll;
	
	private int buffer_scroll1;
	
	/// <summary>
	/// ID of the room named ROOM_&lt;id&gt; that the next SetTraining attaches to; -1 means no room
	/// is selected.
	/// </summary>
	public int selectedRoomID;
	
	/// <summary>
	/// The training_* arrays are parallel and indexed by slot. GUI_SelectTraining reads slots 0 to
	/// 14, so each array needs at least 15 entries.
	/// </summary>
	public int[] training_typ;
	
	public int[] training_preis;
	
	public int[] training_freischaltung_jahr;
	
	/// <summary>
	/// Purchases left per slot. ButtonTraining lowers it by one for each purchase that finds a
	/// room, and the panel shows it against 3.
	/// </summary>
	public int[] training_projahr;
	
	public int[] training_needpoints;
	
	/// <summary>
	/// Panel layout by index: 0-14 count labels, 15-29 price labels, 30-44 lock overlays, 45-59
	/// buttons, and 60 the automatic toggle. For slot 3 these are objects 3, 18, 33 and 48.
	/// </summary>
	public UnityEngine.GameObject[] GUI_SelectTraining_Objects;
	public trainingScript() {
		this.selectedRoomID = -1;
	}
	public virtual void Start() {
		this.mS_ = (mainScript)(this.GetComponent(typeof(mainScript)));
		this.tS_ = (textScript)(this.GetComponent(typeof(textScript)));
	}
	public virtual void ButtonTraining(int i) {
		if (this.training_freischaltung_jahr[i] <= this.mS_.jahr && this.training_projahr[i] > 0) {
			if (this.mS_.money >= this.training_preis[i]) {
				this.mS_.menuState = 0;
				// Read before SetTraining because that call resets selectedRoomID to -1. With no
				// room selected, SetTraining returns early and neither money nor a purchase is
				// taken.
				bool hasRoom = this.selectedRoomID != -1;
				this.SetTraining(i, ((UnityEngine.UI.Toggle)(this.GUI_SelectTraining_Objects[60].GetComponent(typeof(UnityEngine.UI.Toggle)))).isOn);
				if (hasRoom) this.mS_.AddMoney(11, ((long)(this.training_preis[i])));
				if (hasRoom) this.training_projahr[i] = this.training_projahr[i] - 1;
			}
			else {
				this.mS_.Show_NGG();
			}
		}
	}
	public virtual void GUI_SelectTraining(string button) {
		string pressed = button;
		// Cancel only closes the menu; the panel refresh below still runs.
		if (pressed == "CANCEL") {
			this.mS_.menuState = 0;
		}
		for (int slot = 0; slot < 15; slot++) {
			((UnityEngine.UI.Text)(this.GUI_SelectTraining_Objects[slot].GetComponent(typeof(UnityEngine.UI.Text)))).text = ((((this.tS_.text[192] + ": ") + this.training_projahr[slot]) + " / 3"));
			((UnityEngine.UI.Text)(this.GUI_SelectTraining_Objects[(slot + 15)].GetComponent(typeof(UnityEngine.UI.Text)))).text = ("$" + this.mS_.GetMoney(((long)(this.training_preis[slot]))));
			if (this.training_freischaltung_jahr[slot] > this.mS_.jahr) {
				(this.GUI_SelectTraining_Objects[(slot + 30)]).SetActive(true);
				((UnityEngine.UI.Button)(this.GUI_SelectTraining_Objects[(slot + 45)].GetComponent(typeof(UnityEngine.UI.Button)))).interactable = false;
				// The tooltip is added only once per button, so its unlock-date text is set only
				// when the tooltip is first created.
				if (!(tooltipScript)(this.GUI_SelectTraining_Objects[(slot + 45)].GetComponent(typeof(tooltipScript)))) {
					this.GUI_SelectTraining_Objects[(slot + 45)].AddComponent(typeof(tooltipScript));
					tooltipScript tooltip = (tooltipScript)(this.GUI_SelectTraining_Objects[(slot + 45)].GetComponent(typeof(tooltipScript)));
					if (tooltip) {
						tooltip.c = ((this.tS_.text[219] + ": ") + this.mS_.GetDatum(this.training_freischaltung_jahr[slot], 1, 1));
					}
				}
			}
			else {
				(this.GUI_SelectTraining_Objects[(slot + 30)]).SetActive(false);
				// Unlocked slots become disabled once their remaining count reaches zero.
				if (this.training_projahr[slot] <= 0) {
					((UnityEngine.UI.Button)(this.GUI_SelectTraining_Objects[(slot + 45)].GetComponent(typeof(UnityEngine.UI.Button)))).interactable = false;
				}
				else {
					((UnityEngine.UI.Button)(this.GUI_SelectTraining_Objects[(slot + 45)].GetComponent(typeof(UnityEngine.UI.Button)))).interactable = true;
				}
			}
		}
	}
	public virtual void SetTraining(int i, bool auto) {
		if (this.selectedRoomID == -1) {
			return;
		}
		// Spawns prefabs[8] and sets slot, type, needed points and the automatic flag before Init
		// is called.
		UnityEngine.GameObject trainingObject = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(this.mS_.prefabs[8], new UnityEngine.Vector3((float)(9999), (float)(9999), (float)(9999)), UnityEngine.Quaternion.identity)));
		aktivTrainingScript atS = (aktivTrainingScript)(trainingObject.GetComponent(typeof(aktivTrainingScript)));
		atS.slot = i;
		atS.typ = this.training_typ[i];
		atS.trainingpunkteMax = this.training_needpoints[i];
		atS.automatic = auto;
		atS.Init();
		UnityEngine.GameObject roomObject = UnityEngine.GameObject.Find(("ROOM_" + this.selectedRoomID));
		// If no ROOM_ object or roomScript is found, the training object still exists, but no room
		// refers to it.
		if (roomObject) {
			roomScript rS = (roomScript)(roomObject.GetComponent(typeof(roomScript)));
			if (rS) {
				atS.roomID = rS.ID;
				rS.training = trainingObject;
				rS.atS_ = atS;
				rS.trainingID = atS.ID;
			}
		}
		// Clears the selection so that the next purchase needs a new room choice.
		this.selectedRoomID = -1;
	}
}
