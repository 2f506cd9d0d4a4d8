/*
 * Runs the interactive room-building flow. ButtonRoom spawns a room prefab. Each call of
 * GUI_BuildRoom_Size then runs SelectWallSize, CreateWallShow and SetSelectedTile to drag out the
 * rectangle. After confirmation, a door preview is moved by SelectDoor, and on mouse release
 * CreateWallEnd builds the real walls; a frame later the A* graph is rescanned and character paths
 * are recalculated a few per frame. Resizing and moving the door reuse these steps, with the org*
 * and doorVerschiebenBuffer* fields holding earlier values for a cancel to restore. Progress
 * between steps is carried in mS_.menuState, and GUI_SelectRoom refreshes the room picker's
 * counts, prices and locked buttons.
 */
using System;
using UnityEngine.EventSystems;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class buildRoomScript : MonoBehaviour
{
	/// <summary>
	/// Looked up in Start from the object named "Main"; nearly every method dereferences it, so
	/// none of them can run before Start.
	/// </summary>
	private mainScript mS_;
	public EventSystem EventSystem;
	public GameObject prefabSelectedTile;
	/// <summary>
	/// Indexed by the argument of ButtonRoom.
	/// </summary>
	public GameObject[] prefabRooms;
	public GameObject prefabBuildRoomParticle;
	public GameObject prefabRemoveRoomParticle;
	/// <summary>
	/// Base price per room type, indexed by roomScript.typ; GetBuildCosts adds 500 per unit of
	/// floor area on top.
	/// </summary>
	public int[] preisRooms;
	public Sprite[] spriteRooms;
	public GameObject prefabDoor_Vorschau;
	public Material groundMatieralBuild;
	public Material groundMatieralNormal;
	public LayerMask layerMaskSetDoor;
	public LayerMask layerMaskGround;
	public GameObject prefabGround_Baustelle;
	public GameObject prefabWallNormal_Baustelle;
	public GameObject prefabWallEcke_Baustelle;
	private GameObject camera_;
	/// <summary>
	/// Drag endpoints in ground-tile coordinates, with y holding world z; a start of (0,0) means
	/// the press did not hit the ground.
	/// </summary>
	private Vector2 startPos;
	private Vector2 endPos;
	/// <summary>
	/// Copies taken at the top of each SelectWallSize, so CreateWallShow can skip rebuilding the
	/// preview when the drag has not moved.
	/// </summary>
	private Vector2 startPosOLD;
	private Vector2 endPosOLD;
	[HideInInspector]
	public int menuState;
	/// <summary>
	/// Result of roomScript.CreateRoomVorschau; it disables the confirm button and blocks the JA
	/// branches while true.
	/// </summary>
	public bool cantCreateRoom;
	/// <summary>
	/// Door preview created by CreateDoor, moved by SelectDoor and destroyed when the door is
	/// committed or cancelled.
	/// </summary>
	private GameObject door;
	public GameObject myRoom;
	public roomScript myRoomScript;
	private Vector2 scroll;
	private float buffer_scroll1;
	/// <summary>
	/// Cursor marker; it is spawned far off the map so it stays out of view until SetSelectedTile
	/// snaps it onto a ground tile.
	/// </summary>
	private GameObject selectedTile;
	public GameObject[] GUI_BuildRoom_Size_Objects;
	/// <summary>
	/// Floor area before a resize; GUI_BuildRoom_Resize takes its absolute value and prices only
	/// the area added beyond it.
	/// </summary>
	public int roomSizeVorher;
	public GameObject[] GUI_BuildRoom_Resize_Objects;
	/// <summary>
	/// The org* values are the room's door, position and size before a resize; ResizeAbbrechen
	/// copies them back onto myRoomScript.
	/// </summary>
	[HideInInspector]
	public int orgDoorX;
	[HideInInspector]
	public int orgDoorZ;
	[HideInInspector]
	public int orgPosX;
	[HideInInspector]
	public int orgPosZ;
	[HideInInspector]
	public int orgSizeX;
	[HideInInspector]
	public int orgSizeZ;
	/// <summary>
	/// Door coordinates that GUI_BuildRoom_Door_Verschieben restores on NEIN.
	/// </summary>
	[HideInInspector]
	public int doorVerschiebenBufferX;
	[HideInInspector]
	public int doorVerschiebenBufferZ;
	public GameObject[] misc_GUI_Objects;
	/// <summary>
	/// Kept within 0..2 by the MINUS and PLUS buttons in GUI_SelectRoom; a value above 0 shows
	/// object 65, and a value above 1 also shows object 66.
	/// </summary>
	public int autoBuildQuali;
	public GameObject[] GUI_SelectRoom_Objects;
	[HideInInspector]
	public bool doorInactiv;

	/// <summary>
	/// Resolves scene objects by name; a missing "Main" or "EventSystem" makes the GetComponent
	/// call throw here.
	/// </summary>
	public virtual void Start ()
	{
		mS_ = ((mainScript)GameObject.Find ("Main").GetComponent (typeof(mainScript)));
		camera_ = GameObject.Find ("Camera");
		EventSystem = ((EventSystem)GameObject.Find ("EventSystem").GetComponent (typeof(EventSystem)));
	}
	/// <summary>
	/// Price of the room in progress: absolute size deltas multiplied together, times 500, plus the
	/// base price of type t. Dragging left or down gives negative sizes, hence Mathf.Abs. Example:
	/// sizeX=-3, sizeZ=2 gives 3*2*500 = 3000 plus preisRooms[t]. The size label adds 1 per side,
	/// so it shows 4x3 for the same room. Returns 0 while no room script is set.
	/// </summary>
	public virtual int GetBuildCosts (int t)
	{
		if (!myRoomScript) {
			return 0;
		} else {
			int preis = 0;
			int x = Mathf.Abs (myRoomScript.sizeX);
			int z = Mathf.Abs (myRoomScript.sizeZ);
			preis = x * z * 500;
			preis += this.preisRooms [t];
			return preis;
		}
	}
	/// <summary>
	/// Floor-only part of GetBuildCosts, with the same area rule and no type price; used to price
	/// the extra area of a resize.
	/// </summary>
	public virtual int GetBuildCostsOnlyGround (int t)
	{
		if (!myRoomScript) {
			return 0;
		} else {
			int preis = 0;
			int x = Mathf.Abs (myRoomScript.sizeX);
			int z = Mathf.Abs (myRoomScript.sizeZ);
			preis = x * z * 500;
			return preis;
		}
	}
	/// <summary>
	/// Refreshes the drag, preview and cursor before handling the button, so a confirm always acts
	/// on the current rectangle.
	/// </summary>
	public virtual void GUI_BuildRoom_Size (string button)
	{
		SelectWallSize ();
		CreateWallShow ();
		SetSelectedTile ();
		// In tutorial step 2, NEIN is ignored and JA also advances the tutorial.
		if (mS_.tutS_.step == 2) {
			if (button == "NEIN") {
				button = string.Empty;
			}
			if (button == "JA") {
				mS_.tutS_.NextStep ();
			}
		}
		string s1 = button;
		if (s1 == "JA") {
			// JA needs enough money and a valid preview. It does not build yet: it switches to
			// state 223 and creates the door preview, and the price goes to mS_.AddMoney later in
			// SelectDoor when the door is placed.
			if (mS_.money >= GetBuildCosts (myRoomScript.typ)) {
				if (!cantCreateRoom) {
					mS_.menuState = 223;
					CreateDoor ();
					if (selectedTile) {
						GameObject.Destroy (selectedTile);
					}
					((Animation)misc_GUI_Objects [1].GetComponent (typeof(Animation))).Play ();
					if (selectedTile) {
						GameObject.Destroy (selectedTile);
					}
				}
			} else {
				mS_.Show_NGG ();
			}
		} else {
			// NEIN returns to state 1 and throws away the spawned room and the cursor marker.
			if (s1 == "NEIN") {
				mS_.menuState = 1;
				if (myRoom) {
					GameObject.Destroy (myRoom);
				}
				if (selectedTile) {
					GameObject.Destroy (selectedTile);
				}
			}
		}
		// The label counts tiles inclusively, so sizeX=-3 and sizeZ=2 show "4x3". A room at (0,0)
		// counts as not placed, because SelectWallSize writes 0,0 when a press misses the ground,
		// so it shows "0x0".
		int x = Mathf.Abs (myRoomScript.sizeX) + 1;
		int z = Mathf.Abs (myRoomScript.sizeZ) + 1;
		if (myRoomScript.posX == 0 && myRoomScript.posZ == 0) {
			x = 0;
			z = 0;
		}
		((Image)GUI_BuildRoom_Size_Objects [0].GetComponent (typeof(Image))).sprite = spriteRooms [myRoomScript.typ];
		((Text)GUI_BuildRoom_Size_Objects [1].GetComponent (typeof(Text))).text = ("$" + mS_.GetMoney (GetBuildCosts (myRoomScript.typ)));
		((Text)GUI_BuildRoom_Size_Objects [2].GetComponent (typeof(Text))).text = mS_.tS_.rooms [myRoomScript.typ];
		((Button)GUI_BuildRoom_Size_Objects [3].GetComponent (typeof(Button))).interactable = ! cantCreateRoom;
		((Text)GUI_BuildRoom_Size_Objects [4].GetComponent (typeof(Text))).text = (x.ToString ("0") + "x" + z.ToString ("0"));
	}
	/// <summary>
	/// Same drag and preview cycle as GUI_BuildRoom_Size, applied to an existing room. SetRed(true)
	/// is called on every call and switched off again on confirm or cancel.
	/// </summary>
	public virtual void GUI_BuildRoom_Resize (string button)
	{
		mS_.boS_.SetRed (true);
		SelectWallSize ();
		CreateWallShow ();
		SetSelectedTile ();
		roomSizeVorher = Mathf.Abs (roomSizeVorher);
		// Only the added area is priced. Example: sizes 4 and 5 give 10000; with roomSizeVorher 12
		// (6000), preis is 4000. Shrinking gives a negative value, which is clamped to 0.
		int preis = GetBuildCostsOnlyGround (myRoomScript.typ) - roomSizeVorher * 500;
		if (preis < 0) preis = 0;
		string s1 = button;
		if (s1 == "JA") {
			// On confirm, the price is passed to AddMoney at once, and the flow moves to door
			// placement in state 290.
			if (!cantCreateRoom) {
				mS_.boS_.SetRed (false);
				mS_.AddMoney (5, preis);
				mS_.menuState = 290;
				CreateDoor ();
				if (selectedTile) {
					GameObject.Destroy (selectedTile);
				}
				((Animation)misc_GUI_Objects [4].GetComponent (typeof(Animation))).Play ();
				if (selectedTile) {
					GameObject.Destroy (selectedTile);
				}
				// Objects tagged "Object" whose objectColliderScript reports a collision with the
				// resized room or a position outside it are moved to (9999,9999,9999), off the
				// map.
				int i = 0;
				GameObject[] gos = null;
				gos = GameObject.FindGameObjectsWithTag ("Object");
				i = 0;
				for (; i < gos.Length; i++) {
					objectColliderScript ocS_ = ((objectColliderScript)gos [i].GetComponent (typeof(objectColliderScript)));
					if (ocS_) {
						if (ocS_.collideRoomResize == true || ocS_.notInRoomResize == true) {
							gos [i].transform.position = new Vector3 (9999, 9999, 9999);
						}
					}
				}
			}
		} else {
			if (s1 == "NEIN") {
				StartCoroutine_Auto (ResizeAbbrechen ());
			}
		}

		int x = Mathf.Abs (myRoomScript.sizeX) + 1;
		int z = Mathf.Abs (myRoomScript.sizeZ) + 1;
		if (myRoomScript.posX == 0 && myRoomScript.posZ == 0) {
			x = 0;
			z = 0;
		}
		((Image)GUI_BuildRoom_Resize_Objects [0].GetComponent (typeof(Image))).sprite = spriteRooms [myRoomScript.typ];
		((Text)GUI_BuildRoom_Resize_Objects [1].GetComponent (typeof(Text))).text = ("$" + mS_.GetMoney (preis));
		((Text)GUI_BuildRoom_Resize_Objects [2].GetComponent (typeof(Text))).text = mS_.tS_.rooms [myRoomScript.typ];
		((Button)GUI_BuildRoom_Resize_Objects [3].GetComponent (typeof(Button))).interactable = ! cantCreateRoom;
		((Text)GUI_BuildRoom_Resize_Objects [4].GetComponent (typeof(Text))).text = (x.ToString ("0") + "x" + z.ToString ("0"));
	}
	/// <summary>
	/// Cancels a resize. It strips the objectColliderScript and Rigidbody from every tagged object,
	/// restores the saved door, position and size, and rebuilds the walls. It then yields one frame
	/// before rescanning A*, because Destroy only takes effect at the end of the frame and the scan
	/// should not see the removed preview walls. Finally it restores wall transparency,
	/// recalculates paths, clears the construction walls and returns to state 0.
	/// </summary>
	public virtual IEnumerator ResizeAbbrechen ()
	{
		GameObject[] gos = GameObject.FindGameObjectsWithTag ("Object");
		int i = 0;
		while (i < gos.Length) {
			mS_.boS_.SetLayer_ObjectGFXFalse (gos [i]);
			objectColliderScript ocS_ = ((objectColliderScript)gos [i].GetComponent (typeof(objectColliderScript)));
			Rigidbody body_ = ((Rigidbody)gos [i].GetComponent (typeof(Rigidbody)));
			if (ocS_) {
				GameObject.Destroy (ocS_);
			}
			if (body_) {
				GameObject.Destroy (body_);
			}
			i++;
		}
		if (selectedTile) {
			GameObject.Destroy (selectedTile);
		}
		mS_.boS_.SetRed (false);
		myRoomScript.doorX = orgDoorX;
		myRoomScript.doorZ = orgDoorZ;
		myRoomScript.posX = orgPosX;
		myRoomScript.posZ = orgPosZ;
		myRoomScript.sizeX = orgSizeX;
		myRoomScript.sizeZ = orgSizeZ;
		CreateWallEnd ();
		yield return null;
		AstarPath.active.Scan ();
		mS_.lS_.SetWallTransparent (mS_.invisWalls);
		StartCoroutine_Auto (CO_RecalcPathfindForChars ());
		RemoveWallBaustelle ();
		mS_.menuState = 0;
	}
	/// <summary>
	/// Recalculates every idle character's path within a single frame; characters with isOnWork set
	/// keep their current path.
	/// </summary>
	public virtual void RecalcPathfindForChars ()
	{
		GameObject[] chars = GameObject.FindGameObjectsWithTag ("Character");
		foreach (GameObject ua in chars) {
			pathfindScript script_ = ((pathfindScript)ua.GetComponent (typeof(pathfindScript)));
			if (script_) {
				if (script_.cS_) {
					if (!script_.cS_.isOnWork) {
						script_.RecalculatePath ();
					}
				}
			}
		}
	}
	/// <summary>
	/// Collects the pathfind scripts that have a cS_, then recalculates them in batches, yielding
	/// after every tenth. Skipped busy characters also count toward the ten, so 25 characters take
	/// three frames. The check is repeated inside the loop because a character can be destroyed
	/// between frames.
	/// </summary>
	public virtual IEnumerator CO_RecalcPathfindForChars ()
	{
		pathfindScript pfS_ = null;
		int maxPerFrame = 0;
		GameObject[] chars = GameObject.FindGameObjectsWithTag ("Character");
		UnityScript.Lang.Array arr = new UnityScript.Lang.Array ();
		int i = 0;
		GameObject[] tempArray_ = chars;
		int j = tempArray_.Length;
		while (i < j) {
			pfS_ = ((pathfindScript)tempArray_ [i].GetComponent (typeof(pathfindScript)));
			if (pfS_) {
				if (pfS_.cS_) {
					arr.Push (pfS_);
				}
			}
			i++;
		}
		System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator (arr);
		pathfindScript script_;
		while (enumerator.MoveNext ()) {
			pathfindScript script_2 = (((pathfindScript)enumerator.Current));
			script_ = script_2;
			if (script_ && script_.cS_) {
				if (!script_.cS_.isOnWork) {
					script_.RecalculatePath ();
				}
			}
			maxPerFrame++;
			if (maxPerFrame >= 10) {
				maxPerFrame = 0;
				yield return null;
			}
		}
	}
	/// <summary>
	/// Door placement during a resize; NEIN goes back to state 289 and drops only the door preview,
	/// keeping the room.
	/// </summary>
	public virtual void GUI_BuildRoom_Door_Resize (string button)
	{
		StartCoroutine_Auto (SelectDoor ());
		string s1 = button;
		if (s1 == "NEIN") {
			mS_.menuState = 289;
			if (door) {
				GameObject.Destroy (door);
			}
		}
	}
	/// <summary>
	/// Door placement for a new room. In tutorial step 3 NEIN is ignored; otherwise NEIN abandons
	/// the whole new room and returns to state 1.
	/// </summary>
	public virtual void GUI_BuildRoom_Door (string button)
	{
		StartCoroutine_Auto (SelectDoor ());
		if (mS_.tutS_.step == 3) {
			if (button == "NEIN") {
				button = string.Empty;
			}
		}
		string s1 = button;
		if (s1 == "NEIN") {
			mS_.menuState = 1;
			if (myRoom) {
				GameObject.Destroy (myRoom);
			}
			if (door) {
				GameObject.Destroy (door);
			}
			if (selectedTile) {
				GameObject.Destroy (selectedTile);
			}
		}
	}
	/// <summary>
	/// Moving the door of a built room. NEIN puts back the buffered door coordinates, rebuilds the
	/// walls around them and rescans the next frame.
	/// </summary>
	public virtual void GUI_BuildRoom_Door_Verschieben (string button)
	{
		StartCoroutine_Auto (SelectDoor ());
		string s1 = button;
		if (s1 == "NEIN") {
			myRoomScript.doorX = doorVerschiebenBufferX;
			myRoomScript.doorZ = doorVerschiebenBufferZ;
			mS_.menuState = 0;
			GameObject.Destroy (door);
			CreateWallEnd ();
			StartCoroutine_Auto (TuerVerschieben ());
			if (selectedTile) {
				GameObject.Destroy (selectedTile);
			}
		}
	}
	/// <summary>
	/// Yields one frame so the objects destroyed by CreateWallEnd are gone before the A* rescan,
	/// then restores wall transparency and recalculates paths.
	/// </summary>
	public virtual IEnumerator TuerVerschieben ()
	{
		yield return null;
		AstarPath.active.Scan ();
		mS_.lS_.SetWallTransparent (mS_.invisWalls);
		StartCoroutine_Auto (CO_RecalcPathfindForChars ());
	}
	/// <summary>
	/// In tutorial step 1, only index 0 is accepted, and it advances the tutorial; any other index
	/// does nothing.
	/// </summary>
	public virtual void ButtonRoom (int i)
	{
		if (mS_.tutS_.step == 1) {
			if (i == 0) {
				mS_.tutS_.NextStep ();
			} else {
				return;
			}
		}
		// The new room starts at the origin and cantCreateRoom starts true, so confirming stays
		// blocked until a drag produces a valid preview.
		myRoom = ((GameObject)GameObject.Instantiate (prefabRooms [i], new Vector3 (0, 0, 0), Quaternion.identity));
		myRoomScript = ((roomScript)myRoom.GetComponent (typeof(roomScript)));
		myRoomScript.CreateNewRoom ();
		mS_.menuState = 222;
		cantCreateRoom = true;
		selectedTile = ((GameObject)GameObject.Instantiate (prefabSelectedTile, new Vector3 (99999, 99999, 99999), Quaternion.Euler (270, 0, 0)));
		((Animation)misc_GUI_Objects [0].GetComponent (typeof(Animation))).Play ();
	}
	/// <summary>
	/// Parks a fresh cursor marker off the map, like ButtonRoom does.
	/// </summary>
	public virtual void CreateSelectedTlie ()
	{
		selectedTile = ((GameObject)GameObject.Instantiate (prefabSelectedTile, new Vector3 (99999, 99999, 99999), Quaternion.Euler (270, 0, 0)));
	}
	public virtual void GUI_SelectRoom (string button)
	{
		// Room count per typ; the array has 30 slots, so typ values must stay below 30. Null
		// entries are skipped.
		int[] roomPlace = new int[30];
		foreach (roomScript ua in mS_.lS_.scriptRooms) {
			if (ua) {
				roomPlace [ua.typ] = roomPlace [ua.typ] + 1;
			}
		}
		string s1 = button;
		if (s1 == "MINUS") {
			autoBuildQuali--;
			if (autoBuildQuali < 0) {
				autoBuildQuali = 0;
			}
		} else {
			if (s1 == "PLUS") {
				autoBuildQuali++;
				if (autoBuildQuali > 2) {
					autoBuildQuali = 2;
				}
			} else {
				if (s1 == "CANCEL") {
					mS_.menuState = 0;
				}
			}
		}
		// With tutorialDeaktivieren false, toggle 64 is forced off. The toggle enables buttons 67
		// and 68, and in SelectDoor it decides whether CreateGrundausstattung runs for a new room.
		if (!mS_.tutorialDeaktivieren) {
			((Toggle)GUI_SelectRoom_Objects [64].GetComponent (typeof(Toggle))).isOn = false;
		}
		if (((Toggle)GUI_SelectRoom_Objects [64].GetComponent (typeof(Toggle))).isOn == true) {
			((Button)GUI_SelectRoom_Objects [67].GetComponent (typeof(Button))).interactable = true;
			((Button)GUI_SelectRoom_Objects [68].GetComponent (typeof(Button))).interactable = true;
		} else {
			((Button)GUI_SelectRoom_Objects [67].GetComponent (typeof(Button))).interactable = false;
			((Button)GUI_SelectRoom_Objects [68].GetComponent (typeof(Button))).interactable = false;
		}
		if (autoBuildQuali > 0) {
			GUI_SelectRoom_Objects [65].SetActive (true);
		} else {
			GUI_SelectRoom_Objects [65].SetActive (false);
		}
		// The count labels 48-63 after this list types in the order
		// 0,1,2,10,14,13,8,15,5,4,3,11,12,9,7,6. The price labels 0-14 use the same order without
		// 15, whose price goes to label 45, so reordering the menu means changing both lists.
		if (autoBuildQuali > 1) {
			GUI_SelectRoom_Objects [66].SetActive (true);
		} else {
			GUI_SelectRoom_Objects [66].SetActive (false);
		}
		((Text)GUI_SelectRoom_Objects [48].GetComponent (typeof(Text))).text = (roomPlace [0]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [49].GetComponent (typeof(Text))).text = (roomPlace [1]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [50].GetComponent (typeof(Text))).text = (roomPlace [2]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [51].GetComponent (typeof(Text))).text = (roomPlace [10]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [52].GetComponent (typeof(Text))).text = (roomPlace [14]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [53].GetComponent (typeof(Text))).text = (roomPlace [13]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [54].GetComponent (typeof(Text))).text = (roomPlace [8]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [55].GetComponent (typeof(Text))).text = (roomPlace [15]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [56].GetComponent (typeof(Text))).text = (roomPlace [5]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [57].GetComponent (typeof(Text))).text = (roomPlace [4]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [58].GetComponent (typeof(Text))).text = (roomPlace [3]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [59].GetComponent (typeof(Text))).text = (roomPlace [11]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [60].GetComponent (typeof(Text))).text = (roomPlace [12]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [61].GetComponent (typeof(Text))).text = (roomPlace [9]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [62].GetComponent (typeof(Text))).text = (roomPlace [7]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [63].GetComponent (typeof(Text))).text = (roomPlace [6]).ToString ("0");
		((Text)GUI_SelectRoom_Objects [0].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [0]);
		((Text)GUI_SelectRoom_Objects [1].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [1]);
		((Text)GUI_SelectRoom_Objects [2].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [2]);
		((Text)GUI_SelectRoom_Objects [3].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [10]);
		((Text)GUI_SelectRoom_Objects [4].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [14]);
		((Text)GUI_SelectRoom_Objects [5].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [13]);
		((Text)GUI_SelectRoom_Objects [6].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [8]);
		((Text)GUI_SelectRoom_Objects [7].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [5]);
		((Text)GUI_SelectRoom_Objects [8].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [4]);
		((Text)GUI_SelectRoom_Objects [9].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [3]);
		((Text)GUI_SelectRoom_Objects [10].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [11]);
		((Text)GUI_SelectRoom_Objects [11].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [12]);
		((Text)GUI_SelectRoom_Objects [12].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [9]);
		((Text)GUI_SelectRoom_Objects [13].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [7]);
		((Text)GUI_SelectRoom_Objects [14].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [6]);
		((Text)GUI_SelectRoom_Objects [45].GetComponent (typeof(Text))).text = mS_.GetMoney (preisRooms [15]);
		((Button)GUI_SelectRoom_Objects [30].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [31].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [32].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [33].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [34].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [35].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [36].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [37].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [38].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [39].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [40].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [41].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [42].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [43].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [44].GetComponent (typeof(Button))).interactable = true;
		((Button)GUI_SelectRoom_Objects [47].GetComponent (typeof(Button))).interactable = true;
		// Every picker button has just been enabled; from here, each lock shows an overlay and
		// disables its button. The scene named "scene002" always locks button 31.
		if (SceneManager.GetActiveScene ().name == "scene002") {
			GUI_SelectRoom_Objects [16].SetActive (true);
			((Button)GUI_SelectRoom_Objects [31].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [16].SetActive (false);
		}
		// Each unlock flag that is false shows its overlay (17-28 or 46) and disables the matching
		// button (32-43 or 47).
		if (!mS_.freischaltungRoomForschung) {
			GUI_SelectRoom_Objects [17].SetActive (true);
			((Button)GUI_SelectRoom_Objects [32].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [17].SetActive (false);
		}
		if (!mS_.freischaltungRoomProduktion) {
			GUI_SelectRoom_Objects [24].SetActive (true);
			((Button)GUI_SelectRoom_Objects [39].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [24].SetActive (false);
		}
		if (!mS_.freischaltungRoomMarketing) {
			GUI_SelectRoom_Objects [23].SetActive (true);
			((Button)GUI_SelectRoom_Objects [38].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [23].SetActive (false);
		}
		if (!mS_.freischaltungRoomSupport) {
			GUI_SelectRoom_Objects [22].SetActive (true);
			((Button)GUI_SelectRoom_Objects [37].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [22].SetActive (false);
		}
		if (!mS_.freischaltungRoomAufenthaltsraum) {
			GUI_SelectRoom_Objects [28].SetActive (true);
			((Button)GUI_SelectRoom_Objects [43].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [28].SetActive (false);
		}
		if (!mS_.freischaltungRoomMotionCapturing) {
			GUI_SelectRoom_Objects [21].SetActive (true);
			((Button)GUI_SelectRoom_Objects [36].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [21].SetActive (false);
		}
		if (!mS_.freischaltungRoomServerRaum) {
			GUI_SelectRoom_Objects [27].SetActive (true);
			((Button)GUI_SelectRoom_Objects [42].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [27].SetActive (false);
		}
		if (!mS_.freischaltungRoomAlphaTesting) {
			GUI_SelectRoom_Objects [18].SetActive (true);
			((Button)GUI_SelectRoom_Objects [33].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [18].SetActive (false);
		}
		if (!mS_.freischaltungRoomProduktion) {
			GUI_SelectRoom_Objects [24].SetActive (true);
			((Button)GUI_SelectRoom_Objects [39].GetComponent (typeof(Button))).interactable = false;
			GUI_SelectRoom_Objects [25].SetActive (true);
			((Button)GUI_SelectRoom_Objects [40].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [24].SetActive (false);
			GUI_SelectRoom_Objects [25].SetActive (false);
		}
		if (!mS_.freischaltungRoomTraining) {
			GUI_SelectRoom_Objects [26].SetActive (true);
			((Button)GUI_SelectRoom_Objects [41].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [26].SetActive (false);
		}
		if (!mS_.freischaltungRoomSound) {
			GUI_SelectRoom_Objects [20].SetActive (true);
			((Button)GUI_SelectRoom_Objects [35].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [20].SetActive (false);
		}
		if (!mS_.freischaltungRoomGrafik) {
			GUI_SelectRoom_Objects [19].SetActive (true);
			((Button)GUI_SelectRoom_Objects [34].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [19].SetActive (false);
		}
		if (!mS_.freischaltungRoomConsole) {
			GUI_SelectRoom_Objects [46].SetActive (true);
			((Button)GUI_SelectRoom_Objects [47].GetComponent (typeof(Button))).interactable = false;
		} else {
			GUI_SelectRoom_Objects [46].SetActive (false);
		}
	}

	/// <summary>
	/// The door preview starts off the map; SelectDoor moves it only onto an allowed wall tile.
	/// </summary>
	public virtual void CreateDoor ()
	{
		door = ((GameObject)GameObject.Instantiate (prefabDoor_Vorschau, new Vector3 (9999, 9999, 9999), Quaternion.identity));
		door.transform.eulerAngles = new Vector3 (- 90, 0, 0);
	}
	/// <summary>
	/// Copies the positions before the first yield. The coroutine's first part runs inside
	/// StartCoroutine_Auto, and CreateWallEnd destroys the passed objects right after that, so
	/// reading their transforms later would fail. It then spawns one particle per position, raised
	/// one unit, ten per frame.
	/// </summary>
	public virtual IEnumerator CO_CreateBauPartikel (GameObject[] gos)
	{
		int i = 0;
		int count = 0;
		UnityScript.Lang.Array positions = new UnityScript.Lang.Array ();
		for (i = 0; i < gos.Length; i++) {
			positions.Push (gos [i].transform.position);
		}
		yield return null;
		for (i = 0; i < positions.length; i++) {
			count++;
			GameObject particle = ((GameObject)GameObject.Instantiate (prefabBuildRoomParticle, ((Vector3)positions [i]), Quaternion.Euler (- 90, 0, 0)));
			float height = particle.transform.position.y + 1;
			Vector3 pos = particle.transform.position;
			pos.y = height;
			particle.transform.position = pos;
			if (count >= 10) {
				count = 0;
				yield return null;
			}
		}
	}
	/// <summary>
	/// Turns the preview into the real room. The particle coroutine must start before the WallShow
	/// objects are destroyed. CreateRoom(true) then builds the walls at the current pos, size and
	/// door values.
	/// </summary>
	public virtual void CreateWallEnd ()
	{
		int i = 0;
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag ("WallShow");
		StartCoroutine_Auto (CO_CreateBauPartikel (gos));
		i = 0;
		for (; i < gos.Length; i++) {
			GameObject.Destroy (gos [i]);
		}
		myRoomScript.CreateRoom (true);
		mS_.PlaySound ("SoundBuild");
		StartCoroutine_Auto (CO_RecalcPathfindForChars ());
		Debug.Log ("Create Wall End()");
	}
	public virtual void CreateWallShow ()
	{
		if (mS_.hover.Length > 0) {
			return;
		}
		if (! myRoom) {
			return;
		}
		// Depends on SelectWallSize having refreshed the OLD copies just before this call.
		if ((startPosOLD != startPos) || (endPosOLD != endPos)) {
			cantCreateRoom = myRoomScript.CreateRoomVorschau (false);
		}
	}
	/// <summary>
	/// Snaps the marker to the centre of the ground tile under the cursor (the hit object's
	/// position, not the hit point); off the ground, it parks far away.
	/// </summary>
	public virtual void SetSelectedTile ()
	{
		if (EventSystem.IsPointerOverGameObject ()) {
			return;
		}
		if (! selectedTile) {
			return;
		}
		RaycastHit hit;
		hit = default(RaycastHit);
		Ray ray = camera_.GetComponent<Camera> ().ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit, 500, layerMaskGround)) {
			if (selectedTile) {
				selectedTile.transform.position = hit.transform.position;
			}
		} else {
			if (selectedTile) {
				selectedTile.transform.position = new Vector3 (9999, 1, 9999);
			}
		}
	}
	/// <summary>
	/// On press, the ground tile under the cursor becomes the room origin, and a miss resets origin
	/// and size to zero. While held, the size is the tile offset from the origin: origin (10,5)
	/// with the cursor over tile (7,8) gives sizeX=-3 and sizeZ=3.
	/// </summary>
	public virtual void SelectWallSize ()
	{
		if (EventSystem.IsPointerOverGameObject ()) {
			return;
		}
		if (mS_.hover.Length > 0) {
			return;
		}
		if (! myRoom) {
			return;
		}
		startPosOLD = startPos;
		endPosOLD = endPos;
		RaycastHit hit;
		hit = default(RaycastHit);
		Ray ray;
		if (Input.GetMouseButtonDown (0)) {
			ray = camera_.GetComponent<Camera> ().ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit, 500, layerMaskGround)) {
				startPos.x = hit.transform.position.x;
				startPos.y = hit.transform.position.z;
				myRoomScript.posX = (int)hit.transform.position.x;
				myRoomScript.posZ = (int)hit.transform.position.z;
			} else {
				startPos.x = 0;
				startPos.y = 0;
				myRoomScript.posX = 0;
				myRoomScript.posZ = 0;
				endPos.x = 0;
				endPos.y = 0;
				myRoomScript.sizeX = 0;
				myRoomScript.sizeZ = 0;
			}
		}

		if (Input.GetMouseButton (0)) {
			// The drag grows only when the start has a positive coordinate, which after a miss,
			// reset to 0,0, it does not.
			if ((startPos.x > 0) || ! (startPos.y <= 0)) {
				ray = camera_.GetComponent<Camera> ().ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit, 500, layerMaskGround)) {
					endPos.x = hit.transform.position.x;
					endPos.y = hit.transform.position.z;
					myRoomScript.sizeX = (int)(hit.transform.position.x - myRoomScript.posX);
					myRoomScript.sizeZ = (int)(hit.transform.position.z - myRoomScript.posZ);
				}
			}
		}
	}
	/// <summary>
	/// Started as a coroutine on every call of the door handlers. It exits at once over UI, with
	/// the mouse off, outside states 223, 224 and 290, while hovering, or with no door preview.
	/// </summary>
	public virtual IEnumerator SelectDoor ()
	{
		if (EventSystem.IsPointerOverGameObject ()) {
			yield break;
		}
		if (mS_.mouseOff == true) {
			yield break;
		}
		if ((mS_.menuState != 223) && (mS_.menuState != 224) && (mS_.menuState != 290)) {
			yield break;
		}
		if (mS_.hover.Length > 0) {
			yield break;
		}
		if (! door) {
			yield break;
		}
		RaycastHit hit;
		hit = default(RaycastHit);
		Ray ray = camera_.GetComponent<Camera> ().ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit, 500, layerMaskSetDoor)) {
			Vector2 pos;
			pos = default(Vector2);
			pos.x = hit.transform.position.x;
			pos.y = hit.transform.position.z;
			// A wall tile qualifies only if none of its four neighbours has mapArray value 1 and
			// the hit belongs to the room being built; otherwise the preview stays where it was.
			if ((mS_.mapArray [((int)(pos.x + 1)), (int)pos.y] != 1) && (mS_.mapArray [((int)(pos.x - 1)), (int)pos.y] != 1) && (mS_.mapArray [(int)pos.x, ((int)(pos.y + 1))] != 1) && (mS_.mapArray [(int)pos.x, ((int)(pos.y - 1))] != 1) && (hit.transform.root.gameObject == myRoom)) {
				door.transform.position = new Vector3 (pos.x, 0, pos.y);
				door.transform.eulerAngles = hit.transform.eulerAngles;
			}
		}
		// A preview on the same spot as any placed object is parked off the map and the coroutine
		// ends, so a release there commits nothing.
		int i = 0;
		objectScript[] tempArray_ = mS_.lS_.scriptObjects;
		int tempArray_length_ = tempArray_.Length;
		while (i < tempArray_length_) {
			if (tempArray_ [i]) {
				if (tempArray_ [i].gameObject.transform.position == door.transform.position) {
					door.transform.position = new Vector3 (9999, 0, 9999);
					yield break;
				}
			}
			i++;
		}
		// A release commits only while the preview is on the map. For a new room (state 223), the
		// build costs go to AddMoney and the basic furnishing is added if toggle 64 is on; a
		// resize already passed its price in GUI_BuildRoom_Resize.
		if (Input.GetMouseButtonUp (0)) {
			if (door.transform.position.x < 9999) {
				if (door.transform.position.z < 9999) {
					doorInactiv = true;
					myRoomScript.doorX = (int)door.transform.position.x;
					myRoomScript.doorZ = (int)door.transform.position.z;
					GameObject.Destroy (door);
					CreateWallEnd ();
					if (mS_.menuState == 223) {
						mS_.AddMoney (5, GetBuildCosts (myRoomScript.typ));
						if (((Toggle)GUI_SelectRoom_Objects [64].GetComponent (typeof(Toggle))).isOn == true) {
							myRoomScript.CreateGrundausstattung ();
						}
					}
					menuState = 0;
					mS_.menuState = 0;
					// Yields one frame so the WallShow objects and door preview destroyed above
					// are gone before the A* rescan.
					yield return null;
					AstarPath.active.Scan ();
					mS_.lS_.SetWallTransparent (mS_.invisWalls);
					StartCoroutine_Auto (CO_RecalcPathfindForChars ());
					RemoveWallBaustelle ();
					if (mS_.tutS_.step == 3) {
						mS_.tutS_.NextStep ();
					}
				}
			}
		}
	}
	/// <summary>
	/// Removes every object tagged "WallBaustelle"; called after the commit or cancel rescans.
	/// </summary>
	public virtual void RemoveWallBaustelle ()
	{
		GameObject[] gos = GameObject.FindGameObjectsWithTag ("WallBaustelle");
		for (int i = 0; i < gos.Length; i++) {
			GameObject.Destroy (gos [i]);
		}
	}
	public virtual void Main ()
	{
	}
}
