/*
 * Runs one office character: it resolves its room and desk, advances work on whatever task its
 * room runs, grows a need that sends it to random objects, and handles mouse drag and drop. Update
 * is the hub: it runs the work and need steps mS_.gameSpeed times per frame, then handles screen
 * positions, the grab line, lifting out of view in certain menu states, gravity, desk search and
 * the two-second KI reassignment. All WorkOn methods share the one arbeitsfortschritt counter; at
 * its threshold they call CreateDevPoint to credit the room's project and a Gain method to raise
 * skills at once. The room and desk link lives in roomID/rS_, arbeitsplatzID/oS_ and the desk's
 * workerID, and FindRoom, SucheMeinArbeitsplatz, KI, PlaceObject and RemoveFromArbeitsplatz must
 * keep these in step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class characterScript : MonoBehaviour {
	
	
	
	/// <summary>
	/// PlaceObject checks this to ignore clicks over UI elements; Start looks it up by the object
	/// name "EventSystem" when the Inspector leaves it empty.
	/// </summary>
	public UnityEngine.EventSystems.EventSystem EventSystem;
	
	/// <summary>
	/// These hidden references are filled in Start by GameObject.Find on "Main" only when still
	/// empty, so they are null until Start has run; GUI_Grab repeats the lookup for mS_ and tS_ so
	/// it does not rely on Start.
	/// </summary>
	[HideInInspector]
	public mainScript mS_;
	[HideInInspector]
	public textScript tS_;
	[HideInInspector]
	public neuesPersonalScript npS_;
	[HideInInspector]
	public interfaceScript ifS_;
	/// <summary>
	/// Unlike the other references, Start always overwrites this with the pathfindScript on the
	/// character's own GameObject, which supplies the renderer, animator and movement calls used
	/// throughout.
	/// </summary>
	[HideInInspector]
	public pathfindScript pfS_;
	
	[HideInInspector]
	public GameObject camera_;
	[HideInInspector]
	public Camera cameraObject_;
	
	/// <summary>
	/// Screen-space position of the character, refreshed each Update while the renderer is visible
	/// and set to (-1000,-1000,-1000) otherwise; Update compares it with the room's screen position
	/// to decide whether to draw the grab line.
	/// </summary>
	[HideInInspector]
	public Vector3 screenPos;
	/// <summary>
	/// Same as screenPos but for a point 2 world units above the character.
	/// </summary>
	[HideInInspector]
	public Vector3 screenPosIcon;
	
	public GameObject myObject;
	
	/// <summary>
	/// ID 1 is handled apart throughout: no photo from the pool in Start, gehalt of 0 in
	/// CalcGehalt, no payment in Gehalt, no unzufrieden check and no dismissal slot in GUI_Grab.
	/// Start also builds the GameObject name from it.
	/// </summary>
	public int ID;
	public string characterName = String.Empty;
	public Sprite fotoSprite;
	public int quality;
	/// <summary>
	/// Index into npS_.fotosSprite used by Start to pick the profile picture.
	/// </summary>
	public int slot;
	public bool toggle;
	public GameObject gfx;
	public bool kiDisable;
	
	// ID von dem Raum, wo ich mich gerade aufhalte
	public int roomID;
	/// <summary>
	/// Cached roomScript for roomID; FindRoom fills it when roomID &gt; 0 and it is null, and
	/// RemoveFromArbeitsplatz clears it together with roomID.
	/// </summary>
	public roomScript rS_;
	
	// ID von dem Raum, wo ich in Zukunft arbeite
	public int roomIDmanuell = -1;
	/// <summary>
	/// -1 means no desk; otherwise the ID of the objectScript in oS_ whose workerID was set to this
	/// character's ID when the desk was claimed.
	/// </summary>
	public int arbeitsplatzID = -1;
	public objectScript oS_;
	/// <summary>
	/// Single progress counter shared by every WorkOn method; each adds Time.deltaTime times a rate
	/// and, once it passes 100 minus GetBonusSpeed, resets it to 0 and produces one dev point.
	/// </summary>
	public float arbeitsfortschritt;
	
	// Speziale Fähigkeiten
	public int gehalt = 1000;
	/// <summary>
	/// CheckIsWantObject compares this with mS_.roomQualitaet; when the quality is lower the
	/// character becomes unzufrieden and every work rate is halved.
	/// </summary>
	public int verlangt; // verlangte Raumqualität
	/// <summary>
	/// The seven skills are floored at 10 in Start and capped at 100 by GiveAndResetXP; GUI_Grab
	/// shows each as a fill of skill*0.01, so 10 fills a tenth of the bar.
	/// </summary>
	public float gamedesign = 10;
	public float programmierung = 10;
	public float grafik = 10;
	public float sound = 10;
	public float office = 10;
	public float speed = 10;
	public float ausdauer = 10;
	/// <summary>
	/// Index into mS_.spriteGenres for the info panel; matching a game's maingenre or subgenre adds
	/// 3 or 2 to the dev point bonus in the game-related WorkOn methods.
	/// </summary>
	public int spezialgenre;
	public int spezialfeature;
	
	/// <summary>
	/// Pending skill gains; the Gain methods clip them so skill plus xp stays at most 100, then
	/// GiveAndResetXP adds them to the skills and zeroes them in the same call.
	/// </summary>
	public float xp_gamedesign;
	public float xp_programmierung;
	public float xp_grafik;
	public float xp_sound;
	public float xp_speed;
	public float xp_ausdauer;
	public float xp_office;
	
	/// <summary>
	/// While true the character follows the mouse in Update, skips work, gravity, needs and KI, and
	/// PlaceObject clears it on a successful drop.
	/// </summary>
	public bool grabbed;
	/// <summary>
	/// Required by the work condition in Update; cleared whenever the desk or room link is lost or
	/// reassigned.
	/// </summary>
	public bool isOnWork;
	
	/// <summary>
	/// World position saved before the character is lifted to y 9999 in the listed menu states,
	/// restored when they end.
	/// </summary>
	private Vector3 orgPosition;
	
	/// <summary>
	/// Need counter: grows by Time.deltaTime while the character sits idle; work is allowed only
	/// while it is below ausdauer + mS_.roomQualitaet, and reaching that sum sends the character to
	/// a random object.
	/// </summary>
	public float want_beduerfniss;
	
	/// <summary>
	/// Values above 0 are shown in brackets before the name in the info panel.
	/// </summary>
	public int group = -1;
	
	/// <summary>
	/// Remaining sick count; work is blocked while it is above 0, UpdateKrank counts it down by 1
	/// per call and may start a new one when it is 0.
	/// </summary>
	public int krank;
	
	public bool showGrabGUI;
	/// <summary>
	/// Seconds the info panel condition has held in GUI_Grab; the panel is filled only after 0.5
	/// seconds and the timer resets when the condition ends.
	/// </summary>
	public float showInfoTimer;
	
	/// <summary>
	/// Line from the room to the character; Update destroys it at the start of every frame and
	/// redraws it only when needed, so it lives for one frame at a time.
	/// </summary>
	public Vectrosity.VectorLine myLine;
	
	private float isWantObjectTimer;
	
	/// <summary>
	/// Set by CheckIsWantObject; halves the rate in every WorkOn method.
	/// </summary>
	public bool unzufrieden;
	
	/// <summary>
	/// Fills missing references, names the object, picks the photo, floors the skills and creates
	/// this character's icon overlay; Update depends on mS_, cameraObject_ and pfS_ being set here.
	/// </summary>
	public virtual void Start() {
		
		myObject = this.gameObject;
		
		// Each lookup runs only when the field is still empty, so references set in the Inspector
		// are kept.
		if (!EventSystem) EventSystem = GameObject.Find("EventSystem").GetComponent(typeof(UnityEngine.EventSystems.EventSystem)) as UnityEngine.EventSystems.EventSystem;
		if (!mS_) mS_ = GameObject.Find("Main").GetComponent(typeof(mainScript)) as mainScript;
		if (!tS_) tS_ = GameObject.Find("Main").GetComponent(typeof(textScript)) as textScript;
		if (!npS_) npS_ = GameObject.Find("Main").GetComponent(typeof(neuesPersonalScript)) as neuesPersonalScript;
		if (!ifS_) ifS_ = GameObject.Find("Main").GetComponent(typeof(interfaceScript)) as interfaceScript;
		if (!camera_) camera_ = GameObject.Find("Camera");
		if (!cameraObject_) cameraObject_ = camera_.GetComponent<Camera>();
		pfS_ = transform.GetComponent(typeof(pathfindScript)) as pathfindScript;
		
		
		// The name follows the "PREFIX_"+ID pattern that FindRoom uses with GameObject.Find for
		// rooms.
		name = "CHAR_"+ID.ToString();
		
		// gfx
		gfx = gameObject.transform.FindChild("GFX").gameObject;
		
		// Profilbild
		if (ID != 1) fotoSprite = npS_.fotosSprite[slot] as Sprite;
		
		// Skills
		if (!(gamedesign >= 10)) gamedesign = 10;
		// Together with the gamedesign line above, raises each skill to at least 10; the negated
		// comparison also replaces NaN, since any comparison with NaN is false.
		if (!(programmierung >= 10)) programmierung = 10;
		if (!(grafik >= 10)) grafik = 10;
		if (!(sound >= 10)) sound = 10;
		if (!(office >= 10)) office = 10;
		if (!(speed >= 10)) speed = 10;
		if (!(ausdauer >= 10)) ausdauer = 10;
		
		// Each character gets its own characterIcons overlay under mS_.myCanvas_, wired back to
		// this instance through cS_.
		GameObject prefabIcons = Instantiate(mS_.prefabsGUI[60]) as GameObject;
		prefabIcons.transform.SetParent(mS_.myCanvas_.transform, false);
		characterIcons myCharacterIconsScript = prefabIcons.GetComponent(typeof(characterIcons)) as characterIcons;
		myCharacterIconsScript.cS_ = this;
		myCharacterIconsScript.mS_ = mS_;
	}
	
	/// <summary>
	/// Order per frame: satisfaction check, room lookup, then work and needs repeated mS_.gameSpeed
	/// times, screen positions, grab line, and finally either the menu-state lift or the normal
	/// movement, gravity, desk and KI logic.
	/// </summary>
	public virtual void Update() {
		
		// verlangte Raumqualität anpassen
		CheckIsWantObject();
		
		// Must run before the work loop, which needs rS_ to be set.
		FindRoom();
		
		int i;
		// Repeating the step gameSpeed times multiplies progress, since each WorkOn and
		// Update_Beduerfnisse call adds Time.deltaTime again; with gameSpeed 3 the need threshold
		// is reached three times faster in real time, and 0 stops work and needs.
		for (i=0; i<mS_.gameSpeed; i++) {
			// work
				if ((want_beduerfniss < ausdauer+mS_.roomQualitaet) && !grabbed && mS_.menuState == 0 && isOnWork == true && roomID > 0 && rS_ && arbeitsplatzID >= 0 && oS_ && krank <= 0 && !rS_.pause) {
					
					
					// WorkOnGame is a coroutine because it pauses 0.3 seconds between dev points;
					// the other WorkOn methods return at once unless their own room ID is set, and
					// all of them rely on this condition having checked that rS_ is not null.
					StartCoroutine( WorkOnGame() );
					WorkOnEngine();
					WorkOnAuftrag();
					WorkOnAddon();
					WorkOnForschung();
					WorkOnFanaktion();
					WorkOnMarketing();
					WorkOnAlphaTest();
					WorkOnGameplayVerbessern();
					WorkOnSound();
					WorkOnGrafik();
					WorkOnSpielbericht();
					WorkOnPatch();
					WorkOnLokalisierung();
					WorkOnMotionCapture();
					WorkOnKonsole();
					WorkOnTraining();
				}
			// need
			Update_Beduerfnisse();
		}
		
		
		
		// Screen positions are only updated when the pathfindScript has a renderer; when it is not
		// visible the -1000 values keep the icons and the grab line off screen.
		if (pfS_.myRenderer) {
			if (pfS_.myRenderer.isVisible) {
				screenPos = cameraObject_.WorldToScreenPoint (transform.position);
				
				Vector3 tempV3;
				
				tempV3 = new Vector3();
				tempV3 = transform.position;
				tempV3.y += 2.0f;
				
				screenPosIcon = cameraObject_.WorldToScreenPoint (tempV3);
			} else {
				screenPos = new Vector3(-1000,-1000,-1000);
				screenPosIcon = new Vector3(-1000,-1000,-1000);
			}
		}
		
		
		// Destroying first ensures at most one line exists and that it vanishes as soon as
		// showGrabGUI ends.
		if (myLine != null) Vectrosity.VectorLine.Destroy(ref myLine);
		if (showGrabGUI == true) {
			if (rS_) {
				// No line when the character is within 60 pixels of its room's screen point;
				// farther away DrawConnection links the two.
				if (Vector2.Distance(rS_.screenPos, screenPos) <= 60) {}
				else {
					DrawConnection(rS_.screenPos, screenPos);
				}
			}
		}
		
		
		// In these menu states the character is moved to y 9999 so it cannot be hit or moved by
		// raycasts meant for the menu, per the comment below.
		if (mS_.menuState == 1 || mS_.menuState == 2 || mS_.menuState == 222 || mS_.menuState == 226 || mS_.menuState == 227 || mS_.menuState == 289 || mS_.menuState == 290) {
			
			// RaycastPlane > Characters bewegen sich sonst: arrows etc.
			if (transform.position.y < 9000)
			{
				// The y < 9000 check makes this run only on the first frame of the menu state, so
				// orgPosition is not overwritten with the lifted position.
				orgPosition = this.transform.position;
				Vector3 temp = this.transform.position;
				temp.y = 9999;
				this.transform.position = temp;
				
			}
		} else {
			
			// Only positions above 9000 come from the menu lift, so ordinary positions are not
			// reset here.
			if (transform.position.y > 9000) transform.position = orgPosition;

			
			if (grabbed == true) {
				// A depth of 10 places the dragged character 10 units in front of the camera under
				// the cursor.
				Vector3 mouseV3 = cameraObject_.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
				transform.position = mouseV3;
				
				PlaceObject();
				
				// Dragged characters shrink to 0.9; the else branch restores 1 only when the scale
				// is below 1.
				transform.localScale = new Vector3(0.9f,0.9f,0.9f);
			} else {
				if (!(transform.localScale.x >= 1)) transform.localScale = new Vector3(1, 1, 1);
			}
			
			
			//gravitation
			if (transform.position.y > 0 && !grabbed && arbeitsplatzID == -1) {
				if (pfS_.animator) {
					if (!pfS_.animator.GetBool("Sessel")) {
						// Falls at 10 units per second and is clamped to y 0; it applies only when
						// not grabbed, without a desk, and not sitting in a Sessel, so seated
						// characters keep their height.
						float move = this.transform.position.y - 10*Time.deltaTime;
						Vector3 temp = this.transform.position;
						temp.y = move;
						transform.position = temp;
						if (transform.position.y < 0) this.transform.position = new Vector3(transform.position.x, 0, transform.position.z);
					}
				}
			} else {
				// Reached when the character is on the ground, grabbed or has a desk;
				// SucheMeinArbeitsplatz returns at once while grabbed and KI only acts every 2
				// seconds.
				SucheMeinArbeitsplatz();
				
				KI();
			}
		}
		
	}
	
	/// <summary>
	/// Re-links rS_ by looking up "ROOM_"+roomID; if no such object exists roomID falls back to 0,
	/// which SucheMeinArbeitsplatz then treats as no room.
	/// </summary>
	public virtual void FindRoom() {
		if (roomID > 0 && !rS_) {
			GameObject tempObject = GameObject.Find("ROOM_"+roomID.ToString()) as GameObject;
			if (tempObject) rS_ = tempObject.GetComponent(typeof(roomScript)) as roomScript;
			else roomID = 0;
		}
	}
	
	/// <summary>
	/// Grows the need only while sitting with a finished path and no object animation or object
	/// target active, so time spent walking to or using an object does not count; each of the
	/// paired checks covers both the animator flag and the pending target of the same name.
	/// </summary>
	public virtual void Update_Beduerfnisse() {
		if (mS_.menuState != 0) return;
		if (!pfS_) return;
		if (!pfS_.animator) return;
		if (!pfS_.pathComplete) return;
		if (!pfS_.animator.GetBool("Sit")) return;
		if (pfS_.animator.GetBool("WC") == true) return;
		if (pfS_.targetString == "WC") return;
		if (pfS_.animator.GetBool("Music") == true) return;
		if (pfS_.targetString == "Music") return;
		if (pfS_.animator.GetBool("Arcade") == true) return;
		if (pfS_.targetString == "Arcade") return;
		if (pfS_.animator.GetBool("Drink") == true) return;
		if (pfS_.targetString == "Drink") return;
		if (pfS_.animator.GetBool("Schrank_High") == true) return;
		if (pfS_.targetString == "Schrank_High") return;
		if (pfS_.animator.GetBool("Schrank_Low") == true) return;
		if (pfS_.targetString == "Schrank_Low") return;
		if (pfS_.animator.GetBool("Sessel") == true) return;
		if (pfS_.targetString == "Sessel") return;
		if (pfS_.animator.GetBool("Snack") == true) return;
		if (pfS_.targetString == "Snack") return;
		if (pfS_.animator.GetBool("Trash") == true) return;
		if (pfS_.targetString == "Trash") return;
		if (pfS_.animator.GetBool("Desk") == true) return;
		if (pfS_.targetString == "Desk") return;
		if (pfS_.animator.GetBool("Kopierer") == true) return;
		if (pfS_.targetString == "Kopierer") return;
		
		// Example: ausdauer 10 and roomQualitaet 5 give a threshold of 15, reached after 15
		// seconds of idle sitting at gameSpeed 1 or 5 seconds at gameSpeed 3.
		want_beduerfniss += Time.deltaTime*1.0f;
		
		if (want_beduerfniss >= ausdauer+mS_.roomQualitaet) {
			
			// nach einem zufälligen Object suchen
			int nr = UnityEngine.Random.Range(0,11);
			// Random.Range with ints excludes the upper bound, so nr is 0..10 and each of the
			// eleven objects has a 1 in 11 chance; the counter is not reset here.
			if (nr == 0) pfS_.GoToObject("Arcade");
			else if (nr == 1) pfS_.GoToObject("WC");
			else if (nr == 2) pfS_.GoToObject("Drink");
			else if (nr == 3) pfS_.GoToObject("Schrank_High");
			else if (nr == 4) pfS_.GoToObject("Schrank_Low");
			else if (nr == 5) pfS_.GoToObject("Sessel");
			else if (nr == 6) pfS_.GoToObject("Snack");
			else if (nr == 7) pfS_.GoToObject("Trash");
			else if (nr == 8) pfS_.GoToObject("Desk");
			else if (nr == 9) pfS_.GoToObject("Kopierer");
			else if (nr == 10) pfS_.GoToObject("Music");
			
		}
	}
	
	/// <summary>
	/// Fills the shared personal info panel with this character's data while it is grabbed or
	/// hovered; anzGrabbed is the number of grabbed characters, and the panel is filled only when
	/// it equals 1.
	/// </summary>
	public virtual void GUI_Grab(int anzGrabbed) {
		if (!mS_) mS_ = GameObject.Find("Main").GetComponent(typeof(mainScript)) as mainScript;
		if (!tS_) tS_ = GameObject.Find("Main").GetComponent(typeof(textScript)) as textScript;
		
		// With several characters grabbed, grabbed ones skip the panel and the layer reset below.
		if (anzGrabbed > 1 && grabbed) return;
		
		// && binds tighter than ||, so this reads (grabbed and one grabbed) or (showGrabGUI and
		// one grabbed).
		if (grabbed == true && anzGrabbed == 1 || showGrabGUI == true && anzGrabbed == 1) {
			showInfoTimer += Time.deltaTime;
			if (mS_.menuState == 0 || mS_.menuState == 23) {
				if (!mS_.ifS_.invisInterface) {
					if (!mS_.showRoomOptions) {
						// The panel is filled only after the condition has held for more than 0.5
						// seconds, and only in menuState 0 or 23 with the interface visible and no
						// room options open.
						if (showInfoTimer > 0.5f) {
							
							// The show animation starts only when the panel was inactive and is
							// not already playing, so re-filling every frame does not restart it.
							if (!mS_.ifS_.personal_Objects[0].activeSelf) {
								if (!(mS_.ifS_.personal_Objects[0].GetComponent(typeof(Animation)) as Animation).isPlaying) (mS_.ifS_.personal_Objects[0].GetComponent(typeof(Animation)) as Animation).Play();
							}
							mS_.ifS_.personal_Objects[0].SetActive(true); // BG
							
							(mS_.ifS_.personal_Objects[5].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).sprite = fotoSprite;
							(mS_.ifS_.personal_Objects[6].GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = "$"+mS_.GetMoney(gehalt);

							(mS_.ifS_.personal_Objects[4].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).sprite = mS_.spriteGenres[spezialgenre];
							(mS_.ifS_.personal_Objects[3].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).sprite = mS_.spriteFeatures[spezialfeature];

							(mS_.ifS_.personal_Objects[2].GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = tS_.text[101]+" "+GetLevel().ToString();
							(mS_.ifS_.personal_Objects[1].GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = characterName;
							// Overwrites the plain name set just above with the group number in
							// brackets.
							if (group > 0) (mS_.ifS_.personal_Objects[1].GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = "("+group.ToString()+") "+characterName;

							(mS_.ifS_.personal_Objects[7].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = gamedesign*0.01f;
							(mS_.ifS_.personal_Objects[8].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = programmierung*0.01f;
							(mS_.ifS_.personal_Objects[9].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = grafik*0.01f;
							(mS_.ifS_.personal_Objects[10].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = sound*0.01f;
							(mS_.ifS_.personal_Objects[11].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = office*0.01f;
							(mS_.ifS_.personal_Objects[12].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = speed*0.01f;
							(mS_.ifS_.personal_Objects[13].GetComponent(typeof(UnityEngine.UI.Image)) as UnityEngine.UI.Image).fillAmount = ausdauer*0.01f;

							(mS_.ifS_.personal_Objects[14].GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = mS_.Round(gamedesign,1).ToString();
							(mS_.ifS_.personal_Objects[15].GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = mS_.Round(programmierung,1).ToString();
							(mS_.ifS_.personal_Objects[16].GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = mS_.Round(grafik,1).ToString();
							(mS_.ifS_.personal_Objects[17].GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = mS_.Round(sound,1).ToString();
							(mS_.ifS_.personal_Objects[18].GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = mS_.Round(office,1).ToString();
							(mS_.ifS_.personal_Objects[19].GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = mS_.Round(speed,1).ToString();
							(mS_.ifS_.personal_Objects[20].GetComponent(typeof(UnityEngine.UI.Text)) as UnityEngine.UI.Text).text = mS_.Round(ausdauer,1).ToString();
							
							
							// The dismiss control is shown and this character stored in
							// mS_.lS_.cS_Entlassen_ only when it is grabbed and its ID is not 1; a
							// hover-only panel hides it.
							if (grabbed && ID != 1) {
								mS_.ifS_.personal_Objects[21].SetActive(true);
								mS_.lS_.cS_Entlassen_ = this;
							} else mS_.ifS_.personal_Objects[21].SetActive(false);
							
							
						}
					}
				}
			}
		} else {
			// Once the condition ends, the timer resets so the next hover waits 0.5 seconds again.
			showInfoTimer = 0;
			
			if (gfx) {
				if (gfx.layer != 0) {
					// When the GFX child is on a layer other than 0, the whole hierarchy is set to
					// layer 0 and then the root alone to 14, so the children and the root end on
					// different layers.
					SetLayerRecursively(gameObject, 0);
					gameObject.layer = 14;
				}
			}
		}
		
	}
	
	/// <summary>
	/// Depth-first: sets the layer on obj, then on every child at any depth.
	/// </summary>
	public virtual void SetLayerRecursively(GameObject obj, int newLayer) {
		obj.layer = newLayer;
		
		foreach (Transform child in obj.transform) {
			SetLayerRecursively(child.gameObject, newLayer);
		}
	}

	/// <summary>
	/// When healthy, falls ill with chance 1 in (400 + mS_.amountArztSchrank*100); the int Range
	/// excludes its upper bound, so at schwierigkeit 0 the sickness lasts 1..5 calls. When ill,
	/// counts down by 1 and never below 0.
	/// </summary>
	public virtual void UpdateKrank() {
		if (!mS_) return;
		if (krank <= 0) {
			if (UnityEngine.Random.Range(0,400+mS_.amountArztSchrank*100) == 1) krank = UnityEngine.Random.Range(1,6+mS_.schwierigkeit);
		} else {
			// Krank is decremented once per call, so the length of a sickness is measured in calls
			// to this method.
			krank -= 1;
			if (krank < 0) krank = 0;
		}
	}
	
	/// <summary>
	/// Creates a speech bubble with chance 1 in 50 per call, but never while
	/// mS_.mitarbeiterSprechblasen is true.
	/// </summary>
	public virtual void UpdateSprechblase() {
		if (mS_.mitarbeiterSprechblasen == true) return;
		
		// new Sprechblase instantiieren
		if (UnityEngine.Random.Range(0,50) == 1) {
			// Spawned at 9999,9999 and parented without keeping world position, so it starts off
			// screen; the quote index covers every entry of tS_.quotes.
			GameObject sprechblase = Instantiate(mS_.prefabsGUI[57], new Vector3(9999, 9999, 0), Quaternion.identity) as GameObject;
			sprechblase.transform.SetParent(mS_.myCanvas_.transform, false);
			sprechblaseUI sprechblaseUIScript = sprechblase.GetComponent(typeof(sprechblaseUI)) as sprechblaseUI;
			sprechblaseUIScript.aktSprechblase = UnityEngine.Random.Range(0, tS_.quotes.Length);
			sprechblaseUIScript.mS_ = mS_;
			sprechblaseUIScript.cS_ = this;
		}
	}
	
	
	// entweder zufälliges Gehalt, oder mittleres Level mal der Schwierigkeit
	public void CalcGehalt() {
		// Base 2000 plus GetLevel times 500, 1000, 1500 or 2500 for schwierigkeit 0 to 3; level 3
		// at schwierigkeit 2 gives 2000 + 4500 = 6500. Any other schwierigkeit leaves gehalt
		// unchanged.
		if (ID == 1) gehalt = 0;
		else {
			int temp = mS_.schwierigkeit;
			if (temp == 0) gehalt = 2000 + (GetLevel()*500);
			else if (temp == 1) gehalt = 2000 + (GetLevel()*1000);
			else if (temp == 2) gehalt = 2000 + (GetLevel()*1500);
			else if (temp == 3) gehalt = 2000 + (GetLevel()*2500);
		}
	}
	
	/// <summary>
	/// Pays gehalt for every character except ID 1, spawns flying money only when visible and
	/// enabled, and also books the amount as devKosten of the room's game when working at a desk on
	/// one.
	/// </summary>
	public virtual void Gehalt() {
		if (ID == 1) return;
		// The flying money is visual only; the payment below happens whether the character is
		// visible or not.
		if (!mS_.disableFlyingMoney && pfS_.myRenderer && pfS_.myRenderer.isVisible) {
			// Player sichtbar: flyingMoney Gehalt bekommen
			GameObject flyingMoneyObject = Instantiate(mS_.prefabs[4], transform.position, Quaternion.identity) as GameObject;
			flyingMoneyScript flyingMoneyScriptScript = flyingMoneyObject.GetComponent(typeof(flyingMoneyScript)) as flyingMoneyScript;
			flyingMoneyScriptScript.amount = gehalt;
			flyingMoneyScriptScript.mS_ = mS_;
		}
		
		// sofort Gehalt bezahlen
		mS_.AddMoney(4,gehalt);
		
		// The cost goes to the game only if every link holds: on work, in a room, at a desk, with
		// an active workID and a game script.
		if (!isOnWork) return;
		if (roomID <= 0) return;
		if (!rS_) return;
		if (arbeitsplatzID < 0) return;
		if (!oS_) return;
		if (rS_.workID == -1) return;
		if (!rS_.gS_) return;
		rS_.gS_.devKosten = rS_.gS_.devKosten + gehalt;
	}
	
	
	/// <summary>
	/// Produces one unit of progress of type t for the current room, sized by the skill that
	/// matches the task plus bonus, and shows it as a pooled dev point sprite when the character is
	/// visible; amount is a float from Random.Range(1, x).
	/// </summary>
	public virtual void CreateDevPoint(int t, int bonus) {
		//t: 
		//0 Bugs entf.
		//1 Gameplay
		//2 Grafik
		//3 Sound
		//4 Technik
		//5 Forschung
		//6 Engine
		//7 Auftrag
		//8 Fanaktion
		//9 Roomtraining
		//10 Marketing
		//11 Addon
		//12 Alphatest
		//13 GameplayVerbessern
		//14 SoundVerbessern
		//15 GrafikVerbessern		
		//16 Spielbericht
		//17 Patch
		//18 Lokalisierung
		//19 MotionCapture
		//20 Konsole
		
		float amount = 0;
		
		// PointSprite
		GameObject createPointSprite;
		devPointScript devPointScriptScript = null;
		// The sprite is shown only when mitarbeiterIcons is off, the character is visible and the
		// pool has entries; otherwise the progress is still credited below without a sprite.
		if (!mS_.mitarbeiterIcons && pfS_.myRenderer && pfS_.myRenderer.isVisible && mS_.lS_.arrayDevPoints.length > 0) {
			createPointSprite = mS_.lS_.arrayDevPoints[0] as GameObject;
			// Taking the first pooled object and removing it keeps one sprite from being used
			// twice; the tag marks it as in use.
			mS_.lS_.arrayDevPoints.RemoveAt(0); // aus dem Pool entnehmen
			createPointSprite.tag = "DevPoint"; // Tag von Pool zu Devpoint ändern
			
			createPointSprite.transform.position = transform.position;
			
			devPointScriptScript = createPointSprite.GetComponent(typeof(devPointScript)) as devPointScript;
			devPointScriptScript.typ = t;
			devPointScriptScript.StartFunction();

			// Sound für Bugs / DevPoints
			if (t == 0) mS_.PlaySoundSoundBug();
			else mS_.PlaySoundSoundGamePoint();
		}


		// Each case first checks that the room script it credits exists and returns without
		// crediting when it is missing.
		switch (t) {
			// BUG entfernen
			case 0:
				
				if (!rS_) return;
				if (!rS_.gS_) return;
				// With the four skills at 40 each the range is Range(1, 4.0); the result is
				// rounded to an int before being added to pointsBugs.
				amount = Mathf.RoundToInt(UnityEngine.Random.Range(1, (gamedesign+grafik+sound+programmierung)/40));
				
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				
				if (rS_.gS_) {
					rS_.gS_.pointsBugs = rS_.gS_.pointsBugs + Mathf.RoundToInt(amount);
					rS_.gS_.pointsBugs = Mathf.RoundToInt(rS_.gS_.pointsBugs);
				}
				break;
			// Gameplay
			case 1:
				if (!rS_) return;
				if (!rS_.gS_) return;
				// At the minimum gamedesign of 10 and bonus 0 this is Range(1, 1), so the amount
				// is exactly 1; gamedesign 60 with bonus 3 gives Range(1, 9).
				amount = UnityEngine.Random.Range(1, (gamedesign/10)+bonus);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				rS_.gS_.pointsGameplay = rS_.gS_.pointsGameplay + amount;
				break;
			// Grafik
			case 2:
				if (!rS_) return;
				if (!rS_.gS_) return;
				amount = UnityEngine.Random.Range(1, (grafik/10)+bonus);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				rS_.gS_.pointsGrafik = rS_.gS_.pointsGrafik + amount;
				break;
			// Sound
			case 3:
				if (!rS_) return;
				if (!rS_.gS_) return;
				amount = UnityEngine.Random.Range(1, (sound/10)+bonus);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				rS_.gS_.pointsSound = rS_.gS_.pointsSound + amount;
				break;
			// Technik
			case 4:
				if (!rS_) return;
				if (!rS_.gS_) return;
				amount = UnityEngine.Random.Range(1, (programmierung/10)+bonus);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				rS_.gS_.pointsTechnik = rS_.gS_.pointsTechnik + amount;
				break;
			// Forschung
			case 5:
				if (!rS_) return;
				if (!rS_.afS_) return;
				// Cases without a bonus term scale only with the skill: gamedesign 50 gives 1 to 5
				// research.
				amount = UnityEngine.Random.Range(1, gamedesign/10);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				rS_.afS_.Forschen(amount);
				break;
			// Enginesoftware
			case 6:
				if (!rS_) return;
				if (!rS_.eS_) return;
				amount = UnityEngine.Random.Range(1, programmierung/10);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				rS_.eS_.Entwicklung(amount);
				break;
			// Auftragsarbeit
			case 7:
				if (!rS_) return;
				if (!rS_.aS_) return;
				amount = UnityEngine.Random.Range(1, programmierung/10);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				rS_.aS_.Entwicklung(amount);
				break;
			// Fanseite
			case 8:
				if (!rS_) return;
				if (!rS_.faS_) return;
				amount = UnityEngine.Random.Range(1, office/10);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				rS_.faS_.Entwicklung(amount);
				// Fans grow by the amount truncated to an int, so 3.8 adds 3.
				mS_.fans = (int)(mS_.fans+amount);
				break;
			// Training
			case 9:
				if (!rS_) return;
				if (!rS_.atS_) return;
				
				// Training amount falls with schwierigkeit, from 0.6..0.9 at 0 to 0.1..0.3 at 3;
				// any other value leaves it 0, so only the room's progress of 1 is made.
				int tempSchwierigkeit = mS_.schwierigkeit;
				if (tempSchwierigkeit == 0) amount = UnityEngine.Random.Range(0.6f, 0.9f);
				else if (tempSchwierigkeit == 1) amount = UnityEngine.Random.Range(0.3f, 0.6f);
				else if (tempSchwierigkeit == 2) amount = UnityEngine.Random.Range(0.2f, 0.5f);
				else if (tempSchwierigkeit == 3) amount = UnityEngine.Random.Range(0.1f, 0.3f);
				
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				// The room always advances by 1, while the character's skill gain comes from
				// amount through GainXPTraining.
				rS_.atS_.Entwicklung(1);
				
				GainXPTraining(amount);
				
				break;
			// Marketing
			case 10:
				if (!rS_) return;
				if (!rS_.amS_) return;
				amount = UnityEngine.Random.Range(1, office/10);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				rS_.amS_.Entwicklung(amount);
				break;
			// Addon
			case 11:
				if (!rS_) return;
				if (!rS_.addonS_) return;
				amount = UnityEngine.Random.Range(1, programmierung/10);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				rS_.addonS_.Entwicklung(amount);
				break;
			// Alphatest
			case 12:
				if (!rS_) return;
				if (!rS_.alphaS_) return;
				amount = UnityEngine.Random.Range(1, programmierung/10);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				
				if (rS_.alphaS_.gameS_) {
					// Alpha testing removes bugs from the tested game, rounded to an int and not
					// below 0.
					rS_.alphaS_.gameS_.pointsBugs = rS_.alphaS_.gameS_.pointsBugs - Mathf.RoundToInt(amount);
					if (rS_.alphaS_.gameS_.pointsBugs < 0) rS_.alphaS_.gameS_.pointsBugs = 0;
				}
				break;
			// GAMEPLAY VERBESSERN
			case 13:
				if (!rS_) return;
				if (!rS_.gameplayS_) return;
				if (!rS_.gameplayS_.gameS_) return;
				amount = UnityEngine.Random.Range(1, (gamedesign/10)+bonus);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				// Improvement cases add skill-based points to the linked game and advance the
				// improvement itself by a fixed 1.
				if (rS_.gameplayS_.gameS_) rS_.gameplayS_.gameS_.pointsGameplay = rS_.gameplayS_.gameS_.pointsGameplay + amount;
				rS_.gameplayS_.Entwicklung(1);
				break;
			// SOUND VERBESSERN
			case 14:
				if (!rS_) return;
				if (!rS_.soundS_) return;
				if (!rS_.soundS_.gameS_) return;
				amount = UnityEngine.Random.Range(1, (sound/10)+bonus);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				if (rS_.soundS_.gameS_) rS_.soundS_.gameS_.pointsSound = rS_.soundS_.gameS_.pointsSound + amount;
				rS_.soundS_.Entwicklung(1);
				break;
			// GRAFIK VERBESSERN
			case 15:
				if (!rS_) return;
				if (!rS_.grafikS_) return;
				if (!rS_.grafikS_.gameS_) return;
				amount = UnityEngine.Random.Range(1, (grafik/10)+bonus);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				if (rS_.grafikS_.gameS_) rS_.grafikS_.gameS_.pointsGrafik = rS_.grafikS_.gameS_.pointsGrafik + amount;
				rS_.grafikS_.Entwicklung(1);
				break;
			// Spielbericht
			case 16:
				if (!rS_) return;
				if (!rS_.asS_) return;
				
				amount = UnityEngine.Random.Range(1, (gamedesign/10)+bonus);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				
				rS_.asS_.Entwicklung(1);
				break;
			// Patch
			case 17:
				if (!rS_) return;
				if (!rS_.apS_) return;
				
				amount = UnityEngine.Random.Range(1, (programmierung/10)+bonus);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				
				rS_.apS_.Entwicklung(1);
				break;
			// Lokalisierung
			case 18:
				if (!rS_) return;
				if (!rS_.alS_) return;
				
				amount = UnityEngine.Random.Range(1, (office/10)+bonus);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				
				rS_.alS_.Entwicklung(1);
				break;
			// MOTION CAPTURE
			case 19:
				if (!rS_) return;
				if (!rS_.motionS_) return;
				if (!rS_.motionS_.gameS_) return;
				amount = UnityEngine.Random.Range(1, (programmierung/10)+bonus);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				if (rS_.motionS_.gameS_) rS_.motionS_.gameS_.pointsTechnik = rS_.motionS_.gameS_.pointsTechnik + amount;
				rS_.motionS_.Entwicklung(1);
				break;
			// Konsole
			case 20:
				if (!rS_) return;
				if (!rS_.consoleS_) return;
				
				amount = UnityEngine.Random.Range(1, programmierung/10);
				if (devPointScriptScript) devPointScriptScript.amount = amount;
				// Console work adds the amount to pointsHardware and advances the console by 1.
				rS_.consoleS_.pointsHardware += amount;
				rS_.consoleS_.Entwicklung(1);
				break;
		}
		
		// Starts the sprite's UI only when a pooled sprite was taken above and the switch reached
		// its break.
		if (devPointScriptScript && devPointScriptScript.myDevPointUIScript) devPointScriptScript.myDevPointUIScript.StartFunction();
	}
	
	
	/// <summary>
	/// Raises s by rS_.koordinierenBonus_Speed percent: s 10 with a bonus of 20 gives 12. Without a
	/// room it returns 0, so no progress is made.
	/// </summary>
	public float GetKoordinieren_Speed(float s) {
		if (rS_) return s + (s/100*rS_.koordinierenBonus_Speed);
		else return 0;
	}
	
	/// <summary>
	/// Lowers the progress threshold by mS_.boS_.bonusSpeed at index oS_.typ-1, so desk typ 1 reads
	/// entry 0; returns 0 when any link is missing.
	/// </summary>
	public float GetBonusSpeed() {
		if (!mS_) return 0;
		if (!mS_.boS_) return 0;
		if (!oS_) return 0;
		return mS_.boS_.bonusSpeed[oS_.typ-1];
	}
	
	/// <summary>
	/// Coroutine that advances the room's game: fills progress and, at the threshold, may remove
	/// bugs and add gameplay, graphics, sound and technik points, each followed by a 0.3 second
	/// wait, then advances the game by 5 and grants XP.
	/// </summary>
	public virtual System.Collections.IEnumerator WorkOnGame() {
		if (rS_.workID == -1) yield break;
		if (!rS_.gS_) yield break;
		if (rS_.gS_.fertig == true) yield break;
		
		// With speed 10 the rate is 3.33 and progress grows by about 10 per second, so a step
		// takes roughly 10 seconds at gameSpeed 1 without bonuses.
		float f = 3+(speed/30);
		f = GetKoordinieren_Speed(f);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) f *= 0.5f;
		// Halving applies when mS_.mitarbeiterBeschwerde is above 0 or the character is
		// unzufrieden.
		arbeitsfortschritt += Time.deltaTime*f*3;
		
		// A GetBonusSpeed of 20 lowers the threshold from 100 to 80.
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			int bonus = 0;
			
			// Bonus: main genre match 3, sub genre 2, feature 1, engine genre equal to the main
			// genre 1; it raises the upper bound of each point roll.
			if (spezialgenre == rS_.gS_.maingenre) bonus += 3;
			if (spezialgenre == rS_.gS_.subgenre) bonus += 2;
			if (spezialfeature == rS_.gS_.aktFeature) bonus += 1;
			if (rS_.gS_.myES_ && rS_.gS_.myES_.genre == rS_.gS_.maingenre) bonus += 1;
			
			// The room or game can change during the 0.3 second waits, so the links are checked
			// again before each roll.
			if (!rS_) yield break;
			if (!rS_.gS_) yield break;
			
			// Range(0,10) gives 0..9, so bug removal needs a roll above 8 - schwierigkeit: 10% at
			// schwierigkeit 0, 40% at 3.
			if (UnityEngine.Random.Range(0,10) > 8-mS_.schwierigkeit) {
				// entferne Bugs
				CreateDevPoint(0, UnityEngine.Random.Range(1, 10));
				yield return new WaitForSeconds (0.3f);
			}
			
			if (!rS_) yield break;
			if (!rS_.gS_) yield break;
			
			// Range(0,15) gives 0..14, so a gewichtung of 7 passes 8 in 15 rolls and 14 or more
			// always passes.
			if (UnityEngine.Random.Range(0,15) <= rS_.gS_.gewichtung_gameplay) {
				// entwickle Gameplay
				CreateDevPoint(1, bonus);
				yield return new WaitForSeconds (0.3f);
			}
			
			if (!rS_) yield break;
			if (!rS_.gS_) yield break;
			
			if (UnityEngine.Random.Range(0,15) <= rS_.gS_.gewichtung_grafik) {
				// entwickle Grafik
				CreateDevPoint(2, bonus);
				yield return new WaitForSeconds (0.3f);
			}
			
			if (!rS_) yield break;
			if (!rS_.gS_) yield break;
			
			if (UnityEngine.Random.Range(0,15) <= rS_.gS_.gewichtung_sound) {
				// entwickle Sound
				CreateDevPoint(3, bonus);
				yield return new WaitForSeconds (0.3f);
			}
			
			if (!rS_) yield break;
			if (!rS_.gS_) yield break;
			
			if (UnityEngine.Random.Range(0,15) <= rS_.gS_.gewichtung_technik) {
				// entwickle Technik
				CreateDevPoint(4, bonus);
				yield return new WaitForSeconds (0.3f);
			}
			
			if (!rS_) yield break;
			if (!rS_.gS_) yield break;
			
			// Game Speed Up
			rS_.gS_.Entwicklung(5);
			
			// GainXP can raise any of six skills, office excluded.
			GainXP();
			
		}
	}
	
	/// <summary>
	/// Same progress and threshold scheme as WorkOnGame, producing one type-13 point per threshold;
	/// the bonus also adds a stars value indexed by the improvement's typ.
	/// </summary>
	public virtual void WorkOnGameplayVerbessern() {
		if (rS_.gameplayID == -1) return;
		if (!rS_.gameplayS_) return;
		if (!rS_.gameplayS_.gameS_) return;
		
		float a = 3+(speed/30);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*3;
		
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			int bonus = 0;
			
			if (spezialgenre == rS_.gameplayS_.gameS_.maingenre) bonus += 3;
			if (spezialgenre == rS_.gameplayS_.gameS_.subgenre) bonus += 2;
			if (spezialfeature == rS_.gameplayS_.gameS_.aktFeature) bonus += 1;
			// The added stars value can raise the bonus beyond the 7 reachable from genre, feature
			// and engine alone.
			bonus += mS_.alphaTestS_.gameplay_stars[rS_.gameplayS_.typ];
			if (rS_.gameplayS_.gameS_.myES_ && rS_.gameplayS_.gameS_.myES_.genre == rS_.gameplayS_.gameS_.maingenre) bonus += 1;
			
			if (!rS_) return;
			if (!rS_.gameplayS_) return;
			
			// gib einen Entwicklungspunkt / Mindestens 1
			CreateDevPoint(13, bonus);
			
			GainXpSelect(true, true, false, false, true, true, false);
		}
	}
	
	/// <summary>
	/// Sound improvement: type-14 point, with the sound studio's stars for the improvement's typ
	/// added to the bonus, and XP only in sound, speed and ausdauer.
	/// </summary>
	public virtual void WorkOnSound() {
		if (rS_.soundID == -1) return;
		if (!rS_.soundS_) return;
		if (!rS_.soundS_.gameS_) return;
		
		float a = 3+(speed/30);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*3;
		
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			int bonus = 0;
			
			if (spezialgenre == rS_.soundS_.gameS_.maingenre) bonus += 3;
			if (spezialgenre == rS_.soundS_.gameS_.subgenre) bonus += 2;
			if (spezialfeature == rS_.soundS_.gameS_.aktFeature) bonus += 1;
			bonus += mS_.soundstudioS_.sound_stars[rS_.soundS_.typ];
			if (rS_.soundS_.gameS_.myES_ && rS_.soundS_.gameS_.myES_.genre == rS_.soundS_.gameS_.maingenre) bonus += 1;
			
			if (!rS_) return;
			if (!rS_.soundS_) return;
			
			CreateDevPoint(14, bonus);
			GainXpSelect(false, false, false, true, true, true, false);
		}
	}
	
	/// <summary>
	/// Graphics improvement: type-15 point, with the graphics studio's stars added to the bonus,
	/// and XP only in grafik, speed and ausdauer.
	/// </summary>
	public virtual void WorkOnGrafik() {
		if (rS_.grafikID == -1) return;
		if (!rS_.grafikS_) return;
		if (!rS_.grafikS_.gameS_) return;
		
		float a = 3+(speed/30);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*3;
		
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			int bonus = 0;
			
			if (spezialgenre == rS_.grafikS_.gameS_.maingenre) bonus += 3;
			if (spezialgenre == rS_.grafikS_.gameS_.subgenre) bonus += 2;
			if (spezialfeature == rS_.grafikS_.gameS_.aktFeature) bonus += 1;
			bonus += mS_.grafikstudioS_.grafik_stars[rS_.grafikS_.typ];
			if (rS_.grafikS_.gameS_.myES_ && rS_.grafikS_.gameS_.myES_.genre == rS_.grafikS_.gameS_.maingenre) bonus += 1;
			
			if (!rS_) return;
			if (!rS_.grafikS_) return;
			
			CreateDevPoint(15, bonus);
			GainXpSelect(false, false, true, false, true, true, false);
		}
	}
	
	/// <summary>
	/// Motion capture: type-19 point adding technik to the linked game, with the genre, feature and
	/// engine bonus and XP in programmierung, speed and ausdauer.
	/// </summary>
	public virtual void WorkOnMotionCapture() {
		if (rS_.motionID == -1) return;
		if (!rS_.motionS_) return;
		if (!rS_.motionS_.gameS_) return;
		
		float a = 3+(speed/30);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*3;
		
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			int bonus = 0;
			
			if (spezialgenre == rS_.motionS_.gameS_.maingenre) bonus += 3;
			if (spezialgenre == rS_.motionS_.gameS_.subgenre) bonus += 2;
			if (spezialfeature == rS_.motionS_.gameS_.aktFeature) bonus += 1;
			if (rS_.motionS_.gameS_.myES_ && rS_.motionS_.gameS_.myES_.genre == rS_.motionS_.gameS_.maingenre) bonus += 1;
			
			if (!rS_) return;
			if (!rS_.motionS_) return;
			
			CreateDevPoint(19, bonus);
			GainXpSelect(false, true, false, false, true, true, false);
		}
	}
	
	/// <summary>
	/// Game report: type-16 point with bonus 0, XP in gamedesign, speed and ausdauer.
	/// </summary>
	public virtual void WorkOnSpielbericht() {
		if (rS_.spielberichtID == -1) return;
		if (!rS_.asS_) return;
		
		float a = 3+(speed/30);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*3;
		
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			int bonus = 0;
			
			if (!rS_) return;
			if (!rS_.asS_) return;
			
			CreateDevPoint(16, bonus);
			GainXpSelect(true, false, false, false, true, true, false);
		}
	}
	
	/// <summary>
	/// Patch: type-17 point with bonus 0; XP is possible in every skill except office.
	/// </summary>
	public virtual void WorkOnPatch() {
		if (rS_.patchID == -1) return;
		if (!rS_.apS_) return;
		
		float a = 3+(speed/30);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*3;
		
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			if (!rS_) return;
			if (!rS_.apS_) return;
			
			int bonus = 0;			
			CreateDevPoint(17, bonus);
			GainXpSelect(true, true, true, true, true, true, false);
		}
	}
	
	/// <summary>
	/// Localization: type-18 point with bonus 0, XP only in speed, ausdauer and office.
	/// </summary>
	public virtual void WorkOnLokalisierung() {
		if (rS_.lokalisierungID == -1) return;
		if (!rS_.alS_) return;
		
		float a = 3+(speed/30);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*3;
		
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			if (!rS_) return;
			if (!rS_.alS_) return;
			
			int bonus = 0;			
			CreateDevPoint(18, bonus);
			GainXpSelect(false, false, false, false, true, true, true);
		}
	}
	
	/// <summary>
	/// Research uses a faster rate: 10 + speed/10 times 5, so speed 10 fills 55 per second and
	/// reaches 100 in under 2 seconds.
	/// </summary>
	public virtual void WorkOnForschung() {
		if (rS_.forschenID == -1) return;
		if (!rS_.afS_) return;
		
		float a = 10+(speed/10);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*5;

		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			if (!rS_) return;
			if (!rS_.afS_) return;
			
			CreateDevPoint(5, 0);
			GainXP();
		}
	}
	
	/// <summary>
	/// Alpha test stops making progress once the linked game has no bugs left; without a linked
	/// game it still progresses.
	/// </summary>
	public virtual void WorkOnAlphaTest() {
		if (rS_.alphaID == -1) return;
		if (!rS_.alphaS_) return;
		// Stops once the tested game's pointsBugs reaches 0, matching the clamp in CreateDevPoint
		// case 12.
		if (rS_.alphaS_.gameS_ && !(rS_.alphaS_.gameS_.pointsBugs > 0)) return;
		
		float a = 3+(speed/30);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*3;

		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;

			if (!rS_) return;
			if (!rS_.alphaS_) return;
			
			CreateDevPoint(12, 0);
			GainXpSelect(true, true, false, false, true, true, false);
		}
	}
	
	/// <summary>
	/// Engine development: rate 10 + speed/10 times 3, so speed 10 fills 33 per second; type-6
	/// point.
	/// </summary>
	public virtual void WorkOnEngine() {
		if (rS_.engineID == -1) return;
		if (!rS_.eS_) return;
		
		float a = 10+(speed/10);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*3;

		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			if (!rS_) return;
			if (!rS_.eS_) return;
			
			CreateDevPoint(6, 0);
			GainXpSelect(false, true, false, false, true, true, false);
		}
	}
	
	/// <summary>
	/// Console development uses the same rate as engine work and a type-20 point.
	/// </summary>
	public virtual void WorkOnKonsole() {
		if (rS_.consoleID == -1) return;
		if (!rS_.consoleS_) return;
		
		float a = 10+(speed/10);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*3;

		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;

			if (!rS_) return;
			if (!rS_.consoleS_) return;

			CreateDevPoint(20, 0);
			GainXpSelect(false, true, false, false, true, true, false);
		}
	}
	
	/// <summary>
	/// Contract work: rate 10 + speed/5 times 5, so speed 10 fills 60 per second; type-7 point.
	/// </summary>
	public virtual void WorkOnAuftrag() {
		if (rS_.auftragID == -1) return;
		if (!rS_.aS_) return;
		
		float a = 10+(speed/5);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*5;
		
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			if (!rS_) return;
			if (!rS_.aS_) return;
			
			CreateDevPoint(7, 0);
			GainXP();
		}
	}
	
	/// <summary>
	/// Addon work uses the same rate as contract work and a type-11 point.
	/// </summary>
	public virtual void WorkOnAddon() {
		if (rS_.addonID == -1) return;
		if (!rS_.addonS_) return;
		
		float a = 10+(speed/5);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*5;
		
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			if (!rS_) return;
			if (!rS_.addonS_) return;
			
			CreateDevPoint(11, 0);
			GainXP();
		}
	}
	
	/// <summary>
	/// Fan campaign: rate 3 + speed/20 times 5, about 17.5 per second at speed 10; type-8 point, XP
	/// in speed, ausdauer and office.
	/// </summary>
	public virtual void WorkOnFanaktion() {
		if (rS_.fanaktionID == -1) return;
		if (!rS_.faS_) return;
		
		float a = 3+(speed/20);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*5;
		
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			if (!rS_) return;
			if (!rS_.faS_) return;
			
			CreateDevPoint(8, 0);
			GainXpSelect(false, false, false, false, true, true, true);
		}
	}
	
	/// <summary>
	/// Training progresses at a fixed 3.5 times 5, 17.5 per second before bonuses, regardless of
	/// speed; the skill gain itself happens in CreateDevPoint case 9.
	/// </summary>
	public virtual void WorkOnTraining() {
		if (rS_.trainingID == -1) return;
		if (!rS_.atS_) return;
		
		float a = 3.5f;
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*5;
		
		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			if (!rS_) return;
			if (!rS_.atS_) return;
			
			CreateDevPoint(9, 0);
			
			// With KI enabled, a character whose trained skill reached 100 leaves the training
			// desk; typ 0..4 map to programmierung, gamedesign, sound, grafik and office, as in
			// GainXPTraining.
			if (mS_.mitarbeiterKI == true) {
				if (!rS_.atS_) return;
				
				if ((rS_.atS_.typ == 0 && programmierung >= 100) ||
				    (rS_.atS_.typ == 1 && gamedesign >= 100) ||
				    (rS_.atS_.typ == 2 && sound >= 100) ||
				    (rS_.atS_.typ == 3 && grafik >= 100) ||
				    (rS_.atS_.typ == 4 && office >= 100)) {
					
					// Charakter rausschmeissen
					RemoveFromArbeitsplatz();
					// After leaving, roomID points back to the manual room so FindRoom and
					// SucheMeinArbeitsplatz re-link it on later frames.
					pfS_.RemoveTarget();
					isOnWork = false;
					roomID = roomIDmanuell;
					oS_ = null;
					
					if (roomIDmanuell != -1) {
						GameObject roomManuell = GameObject.Find("ROOM_"+roomIDmanuell.ToString()) as GameObject;
						if (roomManuell) {
							roomScript roomScriptRoomManuell = roomManuell.GetComponent(typeof(roomScript)) as roomScript;
							// If the manual room has typ 12, roomID is set to -1 instead of
							// returning there.
							if (roomScriptRoomManuell.typ == 12) roomID = -1;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Marketing has the fastest rate: 10 + speed/10 times 10, 110 per second at speed 10, so a
	/// point comes almost every frame-second.
	/// </summary>
	public virtual void WorkOnMarketing() {
		if (rS_.marketingID == -1) return;
		if (!rS_.amS_) return;
		
		float a = 10+(speed/10);
		a = GetKoordinieren_Speed(a);
		if (mS_.mitarbeiterBeschwerde > 0 || unzufrieden == true) a *= 0.5f;
		arbeitsfortschritt += Time.deltaTime*a*10;

		if (arbeitsfortschritt > 100-GetBonusSpeed()) {
			arbeitsfortschritt = 0;
			
			if (!rS_) return;
			if (!rS_.amS_) return;
			
			CreateDevPoint(10, 0);
			GainXpSelect(false, false, false, false, true, true, true);
		}
	}
	
	
	/// <summary>
	/// Keeps the room and desk link consistent: with no room it clears all work state, with a lost
	/// room or desk it drops the link, and with a room but no desk it claims the first free desk in
	/// that room.
	/// </summary>
	public virtual void SucheMeinArbeitsplatz() {
		if (grabbed == true) return;
		
		// roomID 0 or below means no room; roomIDmanuell is cleared too, so KI no longer sends the
		// character back.
		if (roomID <= 0) {
			arbeitsplatzID = -1;
			roomIDmanuell = -1;
			arbeitsfortschritt = 0;
			isOnWork = false;
		} else {
			// check ob rS_ noch leibt
			if (!rS_) {
				// FindRoom may set roomID to 0; if the room is still missing the link is fully
				// cleared and the path target removed.
				FindRoom();
				if (!rS_) {
					roomID = -1;
					arbeitsplatzID = -1;
					oS_ = null;
					isOnWork = false;
					pfS_.RemoveTarget();
				}
			} else {
				// check ob arbeitsplatzID ok
				if (arbeitsplatzID != -1) {
					// A destroyed desk object leaves arbeitsplatzID set, so it is reset here.
					if (!oS_) {
						arbeitsplatzID = -1;
						oS_ = null;
						isOnWork = false;
						pfS_.RemoveTarget();
					}
				} else {
					// arbeitsplatz auf aktullem Raum suchen
					if (rS_) {
						// Claims the first desk in objectScripts order whose workerID is -1;
						// writing workerID first stops a second character from taking it.
						foreach (objectScript obS_ in rS_.objectScripts) {
							if (obS_.isDesk == true && obS_.workerID == -1) {
								obS_.workerID = ID;
								arbeitsplatzID = obS_.ID;
								oS_ = obS_;
								break;
							}
						}
						
					}
				}
			}
		}
	}

	
	
	/// <summary>
	/// Drops a grabbed character on mouse release over a valid target; the drop sets roomID and
	/// roomIDmanuell only for the listed room types and otherwise leaves it without a room.
	/// </summary>
	public void PlaceObject() {
		
		// Clicks over UI or while something is hovered do not drop the character.
		if (EventSystem.IsPointerOverGameObject()) return;
		if (!grabbed) return;
		if (mS_.hover.Length > 0) return;
		
		RaycastHit hit = new RaycastHit();
		Ray ray = camera_.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
		Vector2 p;
		// Casts up to 500 units against mS_.layerMaskDropCharacters; the drop point is the hit
		// object's x and z, not the exact hit point.
		if (Physics.Raycast(ray, out hit, 500, mS_.layerMaskDropCharacters)) {
			p.x = hit.transform.position.x;
			p.y = hit.transform.position.z;
			
			// Only the release of the left button completes the drop; until then the character
			// keeps following the mouse.
			if (mS_.mbLeftUp == true) {
				roomID = 0;
				// If the drag started from the hiring screen, the menu returns to state 30 and
				// that screen is reinitialised; otherwise menuState goes back to 0.
				if (mS_.npS_.backToPersonalEinstellen == true) {
					mS_.npS_.backToPersonalEinstellen = false;
					mS_.menuState = 30;
					mS_.npS_.GUI_NeuesPersonal_Init();
				} else mS_.menuState = 0;
				grabbed = false;
				// Placed at height 2, above the floor, so gravity in Update lowers it unless it
				// has a desk.
				transform.position = new Vector3(p.x, 2, p.y);
				mS_.PlaySound("SoundGrabChar");
				
				// The room is taken from the hit object's parent; for any type not in the list rS_
				// is cleared and roomID stays 0.
				rS_ = hit.transform.parent.GetComponent(typeof(roomScript)) as roomScript;
				if (rS_) {
					// roomIDmanuell is set with roomID, making this the room KI returns the
					// character to.
					if (rS_.typ == 0 || rS_.typ == 2 || rS_.typ == 5 || rS_.typ == 12 || rS_.typ == 4 || rS_.typ == 10 || rS_.typ == 13 || rS_.typ == 14 || rS_.typ == 8 || rS_.typ == 15 || rS_.typ == 1) {
						roomID = rS_.ID;
						roomIDmanuell = rS_.ID;
						rS_.GetAnzahlWorker();
						
						// Tutorial
						if (mS_.tutS_.step == 12) mS_.tutS_.NextStep();
					} else rS_ = null;
				}
				
				// The path is recalculated after every release, whether or not a room was
				// accepted.
				pfS_.RecalculatePath();
			}
		}
	}
	
	/// <summary>
	/// Average of the seven skills divided by 10, rounded: all skills at 10 give 70/70 = 1, all at
	/// 100 give 10, so the level lies in 1..10 within the skill limits.
	/// </summary>
	public int GetLevel() {
		float level = 0;
		level += gamedesign;
		level += programmierung;
		level += grafik;
		level += sound;
		level += speed;
		level += ausdauer;
		level += office;
		
		float i = 0;
		// Mathf.RoundToInt rounds halves to even, so an average of 2.5 gives level 2.
		i += level/70;
		return Mathf.RoundToInt(i);
	}
	
	/// <summary>
	/// Same as GetLevel but adds the pending xp_ values; right after a Gain method these are zero
	/// and both results match.
	/// </summary>
	public int GetLevelAfterXP() {
		float level = 0;
		level += gamedesign;
		level += programmierung;
		level += grafik;
		level += sound;
		level += speed;
		level += ausdauer;
		level += office;
		level += xp_gamedesign;
		level += xp_programmierung;
		level += xp_grafik;
		level += xp_sound;
		level += xp_speed;
		level += xp_ausdauer;
		level += xp_office;
		
		float i = 0;
		i += level/70;
		return Mathf.RoundToInt(i);
	}
	
	/// <summary>
	/// Moves all pending xp into the skills, zeroes the xp fields and caps each skill at 100; the
	/// negated comparison also caps NaN to 100.
	/// </summary>
	public void GiveAndResetXP() {
		gamedesign += xp_gamedesign;
		programmierung += xp_programmierung;
		grafik += xp_grafik;
		sound += xp_sound;
		speed += xp_speed;
		ausdauer += xp_ausdauer;
		office += xp_office;
		
		xp_gamedesign = 0;
		xp_programmierung = 0;
		xp_grafik = 0;
		xp_sound = 0;
		xp_speed = 0;
		xp_ausdauer = 0;
		xp_office = 0;
		
		// Caps apply after the addition, so a skill at 99.99 with 0.05 xp ends at exactly 100.
		if (!(gamedesign <= 100)) gamedesign = 100;
		if (!(programmierung <= 100)) programmierung = 100;
		if (!(grafik <= 100)) grafik = 100;
		if (!(sound <= 100)) sound = 100;
		if (!(speed <= 100)) speed = 100;
		if (!(ausdauer <= 100)) ausdauer = 100;
		if (!(office <= 100)) office = 100;
	}
	
	/// <summary>
	/// Raises at most one skill per call, picked at random and only if its flag is true, then
	/// applies the gain at once through GiveAndResetXP.
	/// </summary>
	public void GainXpSelect(bool b_gamedesign, bool b_programmierung, bool p_grafik, bool b_sound, bool b_speed, bool b_ausdauer, bool b_office) {
		
		float amountMin = 0.01f;
		float amountMax = 0.05f;
		
		// Range(0,16) gives 0..15 but only 0..6 add XP, so each flagged skill has a 1 in 16 chance
		// and a call adds nothing at least 9 times in 16.
		int nr = UnityEngine.Random.Range(0,16);
		
		if (nr == 0) {
			if (b_gamedesign == true) xp_gamedesign = xp_gamedesign + UnityEngine.Random.Range(amountMin, amountMax);
		} else if (nr == 1) {
			if (b_programmierung == true) xp_programmierung = xp_programmierung + UnityEngine.Random.Range(amountMin, amountMax);
		} else if (nr == 2) {
			if (p_grafik == true) xp_grafik = xp_grafik + UnityEngine.Random.Range(amountMin, amountMax);
		} else if (nr == 3) {
			if (b_sound == true) xp_sound = xp_sound + UnityEngine.Random.Range(amountMin, amountMax);
		} else if (nr == 4) {
			if (b_speed == true) xp_speed = xp_speed + UnityEngine.Random.Range(amountMin, amountMax);
		} else if (nr == 5) {
			if (b_ausdauer == true) xp_ausdauer = xp_ausdauer + UnityEngine.Random.Range(amountMin, amountMax);
		} else if (nr == 6) {
			if (b_office == true) xp_office = xp_office + UnityEngine.Random.Range(amountMin, amountMax);
		}

		
		//bis zu 100 %
		if (!(gamedesign+xp_gamedesign <= 100)) xp_gamedesign = 100-gamedesign;
		// Clips xp so skill plus xp does not exceed 100: programmierung 99.98 with xp 0.03 keeps
		// only 0.02.
		if (!(programmierung+xp_programmierung <= 100)) xp_programmierung = 100-programmierung;
		if (!(grafik+xp_grafik <= 100)) xp_grafik = 100-grafik;
		if (!(sound+xp_sound <= 100)) xp_sound = 100-sound;
		if (!(speed+xp_speed <= 100)) xp_speed = 100-speed;
		if (!(ausdauer+xp_ausdauer <= 100)) xp_ausdauer = 100-ausdauer;
		if (!(office+xp_office <= 100)) xp_office = 100-office;
			
		// A skill already at 100 gets no xp at all.
		if (!(gamedesign < 100)) xp_gamedesign = 0;
		if (!(programmierung < 100)) xp_programmierung = 0;
		if (!(grafik < 100)) xp_grafik = 0;
		if (!(sound < 100)) xp_sound = 0;
		if (!(speed < 100)) xp_speed = 0;
		if (!(ausdauer < 100)) xp_ausdauer = 0;
		if (!(office < 100)) xp_office = 0;
			
		GiveAndResetXP();	
	}
	
	/// <summary>
	/// Like GainXpSelect with the first six skills allowed and office never raised; 6 of the 16
	/// rolls add between 0.01 and 0.05.
	/// </summary>
	public void GainXP() {
		
		float amountMin = 0.01f;
		float amountMax = 0.05f;
		
		// Only 0..5 are handled, so 10 of 16 rolls give no XP.
		int nr = UnityEngine.Random.Range(0,16);
		
		if (nr == 0) {
			xp_gamedesign = xp_gamedesign + UnityEngine.Random.Range(amountMin, amountMax);
		} else if (nr == 1) {
			xp_programmierung = xp_programmierung + UnityEngine.Random.Range(amountMin, amountMax);
		} else if (nr == 2) {
			xp_grafik = xp_grafik + UnityEngine.Random.Range(amountMin, amountMax);
		} else if (nr == 3) {
			xp_sound = xp_sound + UnityEngine.Random.Range(amountMin, amountMax);
		} else if (nr == 4) {
			xp_speed = xp_speed + UnityEngine.Random.Range(amountMin, amountMax);
		} else if (nr == 5) {
			xp_ausdauer = xp_ausdauer + UnityEngine.Random.Range(amountMin, amountMax);
		}
		
		
		//bis zu 100 %
		if (!(gamedesign+xp_gamedesign <= 100)) xp_gamedesign = 100-gamedesign;
		if (!(programmierung+xp_programmierung <= 100)) xp_programmierung = 100-programmierung;
		if (!(grafik+xp_grafik <= 100)) xp_grafik = 100-grafik;
		if (!(sound+xp_sound <= 100)) xp_sound = 100-sound;
		if (!(speed+xp_speed <= 100)) xp_speed = 100-speed;
		if (!(ausdauer+xp_ausdauer <= 100)) xp_ausdauer = 100-ausdauer;
			
		if (!(gamedesign < 100)) xp_gamedesign = 0;
		if (!(programmierung < 100)) xp_programmierung = 0;
		if (!(grafik < 100)) xp_grafik = 0;
		if (!(sound < 100)) xp_sound = 0;
		if (!(speed < 100)) xp_speed = 0;
		if (!(ausdauer < 100)) xp_ausdauer = 0;
			
		GiveAndResetXP();
		
	}
	
	
	/// <summary>
	/// Adds the training amount to the skill matching the room's training typ, and to speed and
	/// ausdauer each with a 4 in 10 chance, since Range(0,10) &gt; 5 holds for 6..9.
	/// </summary>
	public void GainXPTraining(float amount) {
		if (!rS_) return;
		if (!rS_.atS_) return;
		
		int typ = rS_.atS_.typ;
		if (typ == 0) xp_programmierung += amount;
		else if (typ == 1) xp_gamedesign += amount;
		else if (typ == 2) xp_sound += amount;
		else if (typ == 3) xp_grafik += amount;
		else if (typ == 4) xp_office += amount;
		
		// The two rolls are independent, so speed and ausdauer can both rise from one point.
		if (UnityEngine.Random.Range(0, 10) > 5) xp_speed += amount;
		if (UnityEngine.Random.Range(0, 10) > 5) xp_ausdauer += amount;
		//bis zu 100 %
		if (!(gamedesign+xp_gamedesign <= 100)) xp_gamedesign = 100-gamedesign;
		if (!(programmierung+xp_programmierung <= 100)) xp_programmierung = 100-programmierung;
		if (!(grafik+xp_grafik <= 100)) xp_grafik = 100-grafik;
		if (!(sound+xp_sound <= 100)) xp_sound = 100-sound;
		if (!(speed+xp_speed <= 100)) xp_speed = 100-speed;
		if (!(ausdauer+xp_ausdauer <= 100)) xp_ausdauer = 100-ausdauer;
		if (!(office+xp_office <= 100)) xp_office = 100-office;
			
		if (!(gamedesign < 100)) xp_gamedesign = 0;
		if (!(programmierung < 100)) xp_programmierung = 0;
		if (!(grafik < 100)) xp_grafik = 0;
		if (!(sound < 100)) xp_sound = 0;
		if (!(speed < 100)) xp_speed = 0;
		if (!(ausdauer < 100)) xp_ausdauer = 0;
		if (!(office < 100)) xp_office = 0;
			
		GiveAndResetXP();
	}
	
	
	/// <summary>
	/// Builds a new two-point Vectrosity line of width 18 with mS_.lineMaterialChars and
	/// mS_.colors[9] and draws it; Update destroys it again on the next frame.
	/// </summary>
	public void DrawConnection(Vector2 p1, Vector2 p2) {
		Vector2[] points = new Vector2[] {p1,
										p2};
		
		myLine = new Vectrosity.VectorLine("MyLine", points, mS_.lineMaterialChars, 18.0f);
		myLine.textureScale = 1.0f;
		myLine.color = Color.white;
		myLine.color = mS_.colors[9];
		myLine.Draw();
	}
	
	/// <summary>
	/// Recomputed every frame in menuState 0 only, so the last result is kept while menus are open;
	/// ID 1 is never marked.
	/// </summary>
	public void CheckIsWantObject() {
		
		if (ID == 1) return;
		if (mS_.menuState != 0) return;
		if (mS_.roomQualitaet < verlangt) unzufrieden = true;
		else unzufrieden = false;
	}
	
	/// <summary>
	/// Accumulates Time.deltaTime so KI acts at most once every 2 seconds.
	/// </summary>
	private float kiTimer;
	/// <summary>
	/// Every 2 seconds, with KI enabled and the character free, it moves a character off an idle
	/// room to a working desk, assigns a desk to a character without one, and sends characters back
	/// to roomIDmanuell when their current room is idle.
	/// </summary>
	public void KI() {
		if (mS_.menuState != 0) return;
		kiTimer += Time.deltaTime;
		// The timer advances and resets even when the checks below return, so the 2-second rhythm
		// holds regardless of those checks.
		if (kiTimer >= 2.0f) {
			kiTimer = 0;
		} else return;
		
		if (!mS_.mitarbeiterKI) return;
		if (kiDisable == true) return;
		if (grabbed == true) return;
		if (!mS_.lS_) return;
		// A locked current room keeps the character where it is.
		if (rS_) if (rS_.@lock == true) return;

		// wenn ich nicht am AP bin
		
		// wenn ich gerade in einem Raum arbeite, der pausiert ist
		if (rS_) {
			// Looks for a new desk when the character has none or its room is not working or
			// waits; regular desks need a working, unlocked, not-waiting room.
			if (arbeitsplatzID == -1 || !rS_.IsOnWork() || rS_.IsGameWaiting() == true) {
				// suche AP für Training/Marketing/Fanpage
				int i = 0;
				objectScript[] tempScripts = mS_.lS_.scriptObjects;
				for (int length = tempScripts.Length; i < length; i++) {
					if (tempScripts[i] && tempScripts[i].rS_ && tempScripts[i].isDesk == true && tempScripts[i].workerID == -1 &&
					    tempScripts[i].rS_.IsOnWork() == true && !tempScripts[i].rS_.@lock) {
						
						// Typ 55, 56 and 57 desks are excluded here and handled in the branch
						// below.
						if (tempScripts[i].typ != 55 && tempScripts[i].typ != 56 && tempScripts[i].typ != 57 && !tempScripts[i].rS_.IsGameWaiting()) {
							
							RemoveFromArbeitsplatz();
							pfS_.RemoveTarget();
							isOnWork = false;
							
							roomID = tempScripts[i].roomID;
							arbeitsplatzID = tempScripts[i].ID;
							tempScripts[i].workerID = ID;
							oS_ = tempScripts[i];
							
							tempScripts[i].rS_.GetAnzahlWorker();
							
							break;
							
						} else if (tempScripts[i].typ == 55 || tempScripts[i].typ == 56 || tempScripts[i].typ == 57) {
							// Typ 55 to 57 desks are taken only when their room has training
							// running and the trained skill is still below 100, so fully trained
							// characters are not sent there.
							if (tempScripts[i].rS_.trainingID != -1 && tempScripts[i].rS_.atS_ != null) {
								
								if ((tempScripts[i].rS_.atS_.typ == 0 && programmierung < 100) ||
								    (tempScripts[i].rS_.atS_.typ == 1 && gamedesign < 100) ||
								    (tempScripts[i].rS_.atS_.typ == 2 && sound < 100) ||
								    (tempScripts[i].rS_.atS_.typ == 3 && grafik < 100) ||
								    (tempScripts[i].rS_.atS_.typ == 4 && office < 100)) {
									
									RemoveFromArbeitsplatz();
									pfS_.RemoveTarget();
									isOnWork = false;
									
									roomID = tempScripts[i].roomID;
									arbeitsplatzID = tempScripts[i].ID;
									tempScripts[i].workerID = ID;
									oS_ = tempScripts[i];
									
									tempScripts[i].rS_.GetAnzahlWorker();
									
									break;
								}
							}
						}

					}
				}
			}
		}
		
		// wenn mir kein AP zugewiesen ist
		if (arbeitsplatzID == -1) {
			// suche AP
			int j = 0;
			// Without a desk the character takes the first free desk in any unlocked room,
			// excluding typ 55 to 57; unlike the first loop this does not require the room to be
			// working.
			objectScript[] tempScripts = mS_.lS_.scriptObjects;
			for (int length = tempScripts.Length; j < length; j++) {
				if (tempScripts[j] && tempScripts[j].rS_ && tempScripts[j].isDesk == true && tempScripts[j].workerID == -1 && !tempScripts[j].rS_.@lock && tempScripts[j].typ != 55 && tempScripts[j].typ != 56 && tempScripts[j].typ != 57) {
					
					RemoveFromArbeitsplatz();
					pfS_.RemoveTarget();
					isOnWork = false;
					
					roomID = tempScripts[j].roomID;
					arbeitsplatzID = tempScripts[j].ID;
					tempScripts[j].workerID = ID;
					oS_ = tempScripts[j];
					
					tempScripts[j].rS_.GetAnzahlWorker();
					
					break;
				}
			}
			
		}
		
		// wenn ich im Training / Marketing / Fanpage bin, wieder zum manuellen Raum zurück schicken, wenn möglich
		if (rS_) {
			// Applies only when the character is away from its manual room; it is sent back if the
			// current room is idle or waiting and the manual room has a free regular desk.
			if (roomIDmanuell != -1 && arbeitsplatzID != -1 && roomIDmanuell != roomID) {
				if (!rS_.IsOnWork() || rS_.IsGameWaiting() == true) {
					int k = 0;
					objectScript[] tempScripts = mS_.lS_.scriptObjects;
					for (int length = tempScripts.Length; k < length; k++) {
						if (tempScripts[k] && tempScripts[k].rS_ && tempScripts[k].isDesk == true && tempScripts[k].workerID == -1 && tempScripts[k].roomID == roomIDmanuell && !tempScripts[k].rS_.@lock && tempScripts[k].typ != 55 && tempScripts[k].typ != 56 && tempScripts[k].typ != 57) {
							
							RemoveFromArbeitsplatz();
							pfS_.RemoveTarget();
							isOnWork = false;
							// Only roomID is set and rS_ was cleared by RemoveFromArbeitsplatz, so
							// FindRoom re-links the room and SucheMeinArbeitsplatz claims the desk
							// on later frames.
							roomID = roomIDmanuell;
							oS_ = null;
							
							break;
						}
					}
					
				}
			}
		}
	}
	
	/// <summary>
	/// Does nothing unless the character has a room and rS_; otherwise it frees the desk, clears
	/// the desk and room fields and lets the room recount its workers.
	/// </summary>
	public void RemoveFromArbeitsplatz() {
		if (roomID > 0 && rS_) {
			arbeitsplatzID = -1;
			if (oS_) {
				oS_.workerID = -1;
				oS_ = null;
			}
			roomID = 0;
			// Called after roomID and the desk's workerID are cleared but before rS_ is nulled,
			// since rS_ is the only reference to the room at this point.
			rS_.GetAnzahlWorker();
			rS_ = null;
		}
	}
}
