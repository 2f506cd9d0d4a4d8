/*
 * Runs one room of the office. It links the room to its work objects by numeric IDs and checks
 * those links, fills the room's floating status panels and handles its option menus. It also
 * builds the room's floor, walls, door and starter furniture on the shared map grid. Update runs
 * every frame: it recounts workers on a 0.2 s timer, finds work objects again by a name prefix
 * plus ID, draws connection lines and renders panels. mainScript.mapArray is shared by all rooms:
 * border cells hold 1, interior cells the room ID and door cells 3. A room can support another
 * room's work (suppDev) or coordinate one (koordinieren), and Update checks both links every
 * frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using Vectrosity;
using TMPro;

[System.Serializable]
public partial class roomScript : MonoBehaviour
{
	public GameObject prefabGroundUnwalkable;
	
	/// <summary>
	/// Prefabs for a finished room, passed to SetWalls by CreateRoom.
	/// </summary>
	public GameObject prefabGround;
	public GameObject prefabWallNormal;
	public GameObject prefabWallEcke;
	public GameObject prefabDoor_End;
	
	/// <summary>
	/// Preview pieces that CreateRoomVorschau uses when the rectangle can be built, or when it is
	/// forced.
	/// </summary>
	public GameObject prefabGround_Vorschau;
	public GameObject prefabWallNormal_Vorschau;
	public GameObject prefabWallEcke_Vorschau;
	
	/// <summary>
	/// Preview pieces that CreateRoomVorschau uses when it finds the rectangle blocked.
	/// </summary>
	public GameObject prefabGround_Fail;
	public GameObject prefabWallNormal_Fail;
	public GameObject prefabWallEcke_Fail;

	/// <summary>
	/// Each kind of work pairs a GameObject with its script and with an ID field further down.
	/// Update finds the object by a name prefix plus that ID and caches both references.
	/// </summary>
	public GameObject game;
	public gameScript gS_;
	public GameObject forschung;
	public aktiveForschungScript afS_;
	public GameObject engine;
	public engineScript eS_;
	public GameObject auftrag;
	public auftragScript aS_;
	public GameObject produktion_game;
	public gameScript pgS_;
	public GameObject fanaktion;
	public fanaktionScript faS_;
	public GameObject training;
	public aktivTrainingScript atS_;
	public GameObject marketing;
	public aktivMarketingScript amS_;
	public GameObject host_game;
	public gameScript hgS_;
	public GameObject addon;
	public addonScript addonS_;
	public GameObject alphaTest;
	public aktiveAlphaTestScript alphaS_;
	public GameObject gameplay;
	public aktiveGameplayScript gameplayS_;
	public GameObject sound;
	public aktiveSoundScript soundS_;
	public GameObject grafik;
	public aktiveGrafikScript grafikS_;
	public GameObject produktionsauftrag;
	public produktionsAuftragScript paS_;
	public GameObject spielbericht;
	public aktiveSpielberichtScript asS_;
	public GameObject patch;
	public aktivePatchScript apS_;
	public GameObject lokalisierung;
	public aktiveLokalisierungScript alS_;
	public GameObject motion;
	public aktiveMotionCapture motionS_;
	public GameObject console;
	public platformScript consoleS_;

	/// <summary>
	/// Room ID from CreateNewRoom. Interior mapArray cells and the roomID of objects and characters
	/// hold this value.
	/// </summary>
	public int ID = 0;
	/// <summary>
	/// Set to true at the end of CreateRoom.
	/// </summary>
	public bool placed = false;
	/// <summary>
	/// Target amount of the production run. The production panel shows produziert as a share of it.
	/// </summary>
	public int produktionsMenge = 0;
	/// <summary>
	/// Screen-space centre of the floor, recomputed every Update. Connection lines use it as an
	/// endpoint.
	/// </summary>
	[HideInInspector]
	public Vector3 screenPos;

	public int produziert = 0;

	/// <summary>
	/// Toggled by the Runterfahren option; the server panel switches its text and bar while it is
	/// set.
	/// </summary>
	public bool serverOffline = false;

	public bool nachproduzieren = false;

	public string roomName = string.Empty;

	/// <summary>
	/// ID of the room whose work this room supports, or −1 for none. suppDevRoomS_ caches that
	/// room's script and is found again by its ROOM_ name when empty.
	/// </summary>
	public int suppDev = -1;
	public roomScript suppDevRoomS_;
	/// <summary>
	/// ID of the room this room coordinates, or −1 for none. It is set through Koordinieren and
	/// cached in koordinierenRoomS_.
	/// </summary>
	public int koordinieren = -1;
	public roomScript koordinierenRoomS_;
	public bool @lock = false;
	public bool pause = false;
	
	GameObject camera_;
	Camera cameraObject_;	
	
	int menuState = 0;

	/// <summary>
	/// Work links by ID, −1 for none. Update resolves only the first one set, in its own order;
	/// training, marketing and production are the exception and are checked one after another.
	/// </summary>
	public int workID = -1;
	public int engineID = -1;
	public int forschenID = -1;
	public int auftragID = -1;
	public int produktionID = -1;
	public int fanaktionID = -1;
	public int trainingID = -1;
	public int marketingID = -1;
	public int serverID = -1;
	public int addonID = -1;
	public int alphaID = -1;
	public int gameplayID = -1;
	public int soundID = -1;
	public int produktionsauftragID = -1;
	public int grafikID = -1;
	public int spielberichtID = -1;
	public int patchID = -1;
	public int lokalisierungID = -1;
	public int motionID = -1;
	public int consoleID = -1;
	
	/// <summary>
	/// Time gathered since the last worker and bonus recount.
	/// </summary>
	float calcAmountWorkerTimer = 0;
	
	[HideInInspector]
	public bool showOptions = false;
	
	/// <summary>
	/// Room kind. It decides which panels, capacity sums, furnishing and minimum size apply.
	/// Default 1.
	/// </summary>
	public int typ = 1;
	/// <summary>
	/// Number of characters whose roomID is this room, refreshed by GetAnzahlWorker.
	/// </summary>
	public int amountWorkers = 0;
	/// <summary>
	/// Objects belonging to the room, cast to objectScript when iterated. Null entries are skipped.
	/// </summary>
	public UnityScript.Lang.Array objectScripts = new UnityScript.Lang.Array();
	
	roomButton rB_;
	
	mainScript mS_;
	buildObjectScript boS_;
	textScript tS_;
	buildRoomScript brS_;
	interfaceScript ifS_;
	
	/// <summary>
	/// Storage capacity summed by CalcLagerplatz, and the used amount shown against it.
	/// </summary>
	public int lagerplatz = 0;
	public int lagerplatzVerbraucht = 0;
	
	/// <summary>
	/// Server capacity summed by CalcServerkapazitaet, and the used amount that Monatskosten_Room
	/// charges for.
	/// </summary>
	public int serverkapazitaet = 0;	
	public int serverVerbraucht = 0;
	
	/// <summary>
	/// Rectangle corner and signed spans in grid cells; the room covers |size| + 1 cells on each
	/// axis. After CreateRoom neither size is positive, and pos sits on the far corner.
	/// </summary>
	public int posX = 0;
	public int posZ = 0;
	public int sizeX = 0;
	public int sizeZ = 1;
	
	/// <summary>
	/// Door cell. A value of 0 on either axis means there is no door.
	/// </summary>
	public int doorX = 0;
	public int doorZ = 0;
	
	/// <summary>
	/// Per-frame flags. The panel fillers set them, and RenderGUI reads and resets them at its end.
	/// </summary>
	bool show_guiGame = false;
	bool show_guiStandard = false;
	bool show_guiLager = false;
	bool show_guiContract = false;
	bool show_guiProduction = false;
	bool show_guiServer = false;
	bool show_guiMMOAddon = false;
	bool show_guiKonsole = false;
	
	[HideInInspector]
	public int numArbeitsplaetze = 0; //Von Game oder User hoch oder runter zählen. (buildObjectScript)
	
	private float timerArbeitsplatz = 0;
	
	/// <summary>
	/// Smoothed values shown on the panels. Lerp eases them toward the real points each frame.
	/// </summary>
	[HideInInspector]
	public float showGameplay = 0;
	[HideInInspector]
	public float showGrafik = 0;
	[HideInInspector]
	public float showSound = 0;
	[HideInInspector]
	public float showTechnik = 0;
	[HideInInspector]
	public float showBugs = 0;
	[HideInInspector]
	public float showHardware = 0;
	float showLagerbestand = 0;
	/// <summary>
	/// Speed bonus this room gets from a typ 1 room that coordinates it. Only that room writes it.
	/// </summary>
	[HideInInspector]
	public float koordinierenBonus_Speed = 0.0f;

	/// <summary>
	/// Cached room that this room's connection line starts from, refreshed by GetMyLineRoom.
	/// </summary>
	GameObject myLineRoom;
	roomScript myLineRoomScript_;
	public VectorLine myLine;
	
	/// <summary>
	/// Caches the Main components and the camera, then creates this room's UI button from
	/// mS_.prefabsGUI[5] under the room-button canvas and points the button back at this room.
	/// Every GUI_Work method writes into that button's element arrays, so this has to run before
	/// the first RenderGUI.
	/// </summary>
	public void Start()
	{
		mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		boS_ = (buildObjectScript)GameObject.Find("Main").GetComponent(typeof(buildObjectScript));
		brS_ = (buildRoomScript)GameObject.Find("Main").GetComponent(typeof(buildRoomScript));
		tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		ifS_ = (interfaceScript)GameObject.Find("Main").GetComponent(typeof(interfaceScript));
		
		camera_ = GameObject.Find("Camera");
		cameraObject_ = camera_.GetComponent<Camera>();
		
		// Instantiates the button with worldPositionStays false, so it keeps its own UI layout
		// under the canvas.
		GameObject go = (GameObject)Instantiate(mS_.prefabsGUI[5]);
		go.transform.SetParent(mS_.CanvasRoomButtons_.transform, false);
		
		rB_ = (roomButton)go.GetComponent(typeof(roomButton));
		rB_.rS_ = this;
		
		// A room with no name takes the default text for its typ.
		if (roomName.Length <= 0) roomName = tS_.rooms[typ];
	}
	
	public void Update()
	{
		
		// Worker counts and the coordination bonus loop over every character. They are recomputed
		// only every 0.2 s, which is about once every 12 frames at 60 fps.
		calcAmountWorkerTimer += Time.deltaTime;
		if (calcAmountWorkerTimer > 0.2f)
		{
			GetAnzahlWorker();
			GetKoordinierenBonus_Speed();
			calcAmountWorkerTimer = 0;
		}
		
		// Centre of the floor. pos + size × 0.5 also works for negative sizes: posX 14 with sizeX
		// −4 gives 12.
		screenPos = cameraObject_.WorldToScreenPoint(new Vector3(posX + sizeX * 0.5f, 0, posZ + sizeZ * 0.5f));
		
		// A left click that is not over UI closes the options menu of every room.
		if (
			showOptions == true &&
			Input.GetMouseButtonDown(0) &&
			!mS_.EventSystem.IsPointerOverGameObject()
		   )
		{
			CloseAllOptions();
			showOptions = false;
			// With the tutorial on, step 14 goes back to 13, the step at which KlickOnMainButton
			// accepts clicks.
			if (!mS_.tutorialDeaktivieren)
				if (mS_.tutS_.step == 14) mS_.tutS_.step = 13;
		}
		
		// Storage capacity for typ 11 rooms and server capacity for typ 9 rooms are summed from
		// the room's objects every frame.
		if (typ == 11) CalcLagerplatz();
		if (typ == 9) CalcServerkapazitaet();
		
		// Lines and panels are handled before the link checks, because several of those checks
		// return from Update early.
		ConnectionLines();

		RenderGUI();

		GameObject ga;
		
		// The coordinated room is found by its ROOM_ name. If the cached script reports a
		// different ID, the link is dropped and Update ends for this frame. If no such room
		// exists, DeleteKoordinieren clears the link.
		if (koordinieren != -1)
		{
			if (!koordinierenRoomS_)
			{
				ga = GameObject.Find("ROOM_" + koordinieren);
				if (ga) koordinierenRoomS_ = (roomScript)ga.GetComponent(typeof(roomScript));
			}
			
			if (koordinierenRoomS_)
			{
				if (koordinierenRoomS_.ID != koordinieren)
				{
					koordinieren = -1;
					koordinierenRoomS_ = null;
					return;
				}
			}
			else DeleteKoordinieren();
		}
		
		// A supporting room mirrors the IDs of the room it helps. DeleteSuppDev ends the link when
		// that room is gone, has no work (IsOnWork is false), or now holds a different game,
		// engine, contract, addon, patch or localisation than the copy here.
		if (suppDev != -1)
		{
			if (!suppDevRoomS_)
			{
				ga = GameObject.Find("ROOM_" + suppDev);
				if (ga) suppDevRoomS_ = (roomScript)ga.GetComponent(typeof(roomScript));
			}
			
			if (suppDevRoomS_)
			{
				if (!suppDevRoomS_.IsOnWork()) DeleteSuppDev();
				else
				{
					// After the first DeleteSuppDev all six IDs here are −1, so the later checks
					// no longer match.
					if (workID > -1 && suppDevRoomS_.workID != workID)
						DeleteSuppDev();
					
					if (engineID > -1 && suppDevRoomS_.engineID != engineID)
						DeleteSuppDev();
					
					if (auftragID > -1 && suppDevRoomS_.auftragID != auftragID)
						DeleteSuppDev();
					
					if (addonID > -1 && suppDevRoomS_.addonID != addonID)
						DeleteSuppDev();
					if (patchID > -1 && suppDevRoomS_.patchID != patchID)
						DeleteSuppDev();
					if (lokalisierungID > -1 && suppDevRoomS_.lokalisierungID != lokalisierungID)
						DeleteSuppDev();
				}
			}
			else DeleteSuppDev();
		}
		
		// Only the first work ID above −1 in this order is resolved: work, forschen, alpha,
		// gameplay, sound, console, motion, grafik, engine, addon, auftrag, spielbericht, patch,
		// lokalisierung, produktionsauftrag, fanaktion. If the object is missing, the ID is reset
		// to −1 and Update returns for this frame.
		if (workID > -1)
		{
			// Lookup is lazy: once found, the object is kept and only rechecked. For the game, a
			// name or ID mismatch drops the references but keeps workID, so the next frame
			// searches for GAME_ plus workID again.
			if (!game)
			{
				game = GameObject.Find("GAME_" + workID);
				if (!game)
				{
					workID = -1;
					gS_ = null;
					return;
				}
				else gS_ = (gameScript)game.GetComponent(typeof(gameScript));
			}
			
			if (game)
			{
				if (game.name != "GAME_" + workID)
				{
					game = null;
					gS_ = null;
				}
				else
				{
					if (gS_)
					{
						if (gS_.ID != workID)
						{
							game = null;
							gS_ = null;
						}
					}
				}	
			}
		}
		else
		if (forschenID > -1)
		{
			// Same pattern for research and the branches below, except that a name or ID mismatch
			// also clears the ID, which ends the link instead of searching again.
			if (!forschung)
			{
				forschung = GameObject.Find("AFORSCHUNG_" + forschenID);
				if (!forschung)
				{
					forschenID = -1;
					afS_ = null;
					return;
				}
				else afS_ = (aktiveForschungScript)forschung.GetComponent(typeof(aktiveForschungScript));
			}
			
			if (forschung)
			{
				if (forschung.name != "AFORSCHUNG_" + forschenID)
				{
					forschung = null;
					afS_ = null;
					forschenID = -1;
				}
				else
				{
					if (afS_)
					{
						if (afS_.ID != forschenID)
						{
							forschung = null;
							afS_ = null;
							forschenID = -1;
						}
					}
				}
			}
		}
		else
		if (alphaID > -1)
		{
			if (!alphaTest)
			{
				alphaTest = GameObject.Find("ALPHA_" + alphaID);
				if (!alphaTest)
				{
					alphaID = -1;
					alphaS_ = null;
					return;
				}
				else alphaS_ = (aktiveAlphaTestScript)alphaTest.GetComponent(typeof(aktiveAlphaTestScript));
			}
			
			if (alphaTest)
			{
				if (alphaTest.name != "ALPHA_" + alphaID)
				{
					alphaTest = null;
					alphaS_ = null;
					alphaID = -1;
				}
				else
				{
					if (alphaS_)
					{
						if (alphaS_.ID != alphaID)
						{
							alphaTest = null;
							alphaS_ = null;
							alphaID = -1;
						}
					}
				}
			}
		}
		else
		if (gameplayID > -1)
		{
			if (!gameplay)
			{
				gameplay = GameObject.Find("GAMEPLAY_" + gameplayID);
				if (!gameplay)
				{
					gameplayID = -1;
					gameplayS_ = null;
					return;
				}
				else gameplayS_ = (aktiveGameplayScript)gameplay.GetComponent(typeof(aktiveGameplayScript));
			}
			
			if (gameplay)
			{
				if (gameplay.name != "GAMEPLAY_" + gameplayID)
				{
					gameplay = null;
					gameplayS_ = null;
					gameplayID = -1;
				}
				else
				{
					if (gameplayS_)
					{
						if (gameplayS_.ID != gameplayID)
						{
							gameplay = null;
							gameplayS_ = null;
							gameplayID = -1;
						}
					}
				}
			}
		}
		else
		if (soundID > -1)
		{
			if (!sound)
			{
				sound = GameObject.Find("SOUND_" + soundID);
				if (!sound)
				{
					soundID = -1;
					soundS_ = null;
					return;
				}
				else soundS_ = (aktiveSoundScript)sound.GetComponent(typeof(aktiveSoundScript));
			}
			
			if (sound)
			{
				if (sound.name != "SOUND_" + soundID)
				{
					sound = null;
					soundS_ = null;
					soundID = -1;
				}
				else
				{
					if (soundS_)
					{
						if (soundS_.ID != soundID)
						{
							sound = null;
							soundS_ = null;
							soundID = -1;
						}
					}
				}
			}
		}
		else
		if (consoleID > -1)
		{
			if (!console)
			{
				console = GameObject.Find("PLATFORM_" + consoleID);
				if (!console)
				{
					consoleID = -1;
					consoleS_ = null;
					return;
				}
				else consoleS_ = (platformScript)console.GetComponent(typeof(platformScript));
			}
			
			if (console)
			{
				if (console.name != "PLATFORM_" + consoleID)
				{
					console = null;
					consoleS_ = null;
					consoleID = -1;
				}
				else
				{
					if (consoleS_)
					{
						if (consoleS_.ID != consoleID)
						{
							console = null;
							consoleS_ = null;
							consoleID = -1;
						}
					}
				}
			}
		}
		else
		if (motionID > -1)
		{
			if (!motion)
			{
				motion = GameObject.Find("MOTION_" + motionID);
				if (!motion)
				{
					motionID = -1;
					motionS_ = null;
					return;
				}
				else motionS_ = (aktiveMotionCapture)motion.GetComponent(typeof(aktiveMotionCapture));
			}
			
			if (motion)
			{
				if (motion.name != "MOTION_" + motionID)
				{
					motion = null;
					motionS_ = null;
					motionID = -1;
				}
				else
				{
					if (motionS_)
					{
						if (motionS_.ID != motionID)
						{
							motion = null;
							motionS_ = null;
							motionID = -1;
						}
					}
				}
			}
		}
		else
		if (grafikID > -1)
		{
			if (!grafik)
			{
				grafik = GameObject.Find("GRAFIK_" + grafikID);
				if (!grafik)
				{
					grafikID = -1;
					grafikS_ = null;
					return;
				}
				else grafikS_ = (aktiveGrafikScript)grafik.GetComponent(typeof(aktiveGrafikScript));
			}
			
			if (grafik)
			{
				if (grafik.name != "GRAFIK_" + grafikID)
				{
					grafik = null;
					grafikS_ = null;
					grafikID = -1;
				}
				else
				{
					if (grafikS_)
					{
						if (grafikS_.ID != grafikID)
						{
							grafik = null;
							grafikS_ = null;
							grafikID = -1;
						}
					}
				}
			}
		}
		else
		if (engineID > -1)
		{
			if (!engine)
			{
				engine = GameObject.Find("ENGINE_" + engineID);
				if (!engine)
				{
					engineID = -1;
					eS_ = null;
					return;
				}
				else eS_ = (engineScript)engine.GetComponent(typeof(engineScript));
			}
			
			if (engine)
			{
				if (engine.name != "ENGINE_" + engineID)
				{
					engine = null;
					eS_ = null;
					engineID = -1;
				}
				else
				{
					if (eS_)
					{
						if (eS_.ID != engineID)
						{
							engine = null;
							eS_ = null;
							engineID = -1;
						}
					}
				}
			}			
		}
		else
		if (addonID > -1)
		{
			if (!addon)
			{
				addon = GameObject.Find("ADDON_" + addonID);
				if (!addon)
				{
					addonID = -1;
					addonS_ = null;
					return;
				}
				else addonS_ = (addonScript)addon.GetComponent(typeof(addonScript));
			}
			
			if (addon)
			{
				if (addon.name != "ADDON_" + addonID)
				{
					addon = null;
					addonS_ = null;
					addonID = -1;
				}
				else
				{
					if (addonS_)
					{
						if (addonS_.ID != addonID)
						{
							addon = null;
							addonS_ = null;
							addonID = -1;
						}
					}
				}
			}
		}
		else
		if (auftragID > -1)
		{
			if (!auftrag)
			{
				auftrag = GameObject.Find("AUFTRAG_" + auftragID);
				if (!auftrag)
				{
					auftragID = -1;
					aS_ = null;
					return;
				}
				else aS_ = (auftragScript)auftrag.GetComponent(typeof(auftragScript));
			}
			
			if (auftrag)
			{
				if (auftrag.name != "AUFTRAG_" + auftragID)
				{
					auftrag = null;
					aS_ = null;
					auftragID = -1;
				}
				else
				{
					if (aS_)
					{
						if (aS_.ID != auftragID)
						{
							auftrag = null;
							aS_ = null;
							auftragID = -1;
						}
					}
				}
			}
		}
		else
		if (spielberichtID > -1)
		{
			if (!spielbericht)
			{
				spielbericht = GameObject.Find("SPIELBERICHT_" + spielberichtID);
				if (!spielbericht)
				{
					spielberichtID = -1;
					asS_ = null;
					return;
				}
				else asS_ = (aktiveSpielberichtScript)spielbericht.GetComponent(typeof(aktiveSpielberichtScript));
			}
			
			if (spielbericht)
			{
				if (spielbericht.name != "SPIELBERICHT_" + spielberichtID)
				{
					spielbericht = null;
					asS_ = null;
					spielberichtID = -1;
				}
				else
				{
					if (asS_)
					{
						if (asS_.ID != spielberichtID)
						{
							spielbericht = null;
							asS_ = null;
							spielberichtID = -1;
						}
					}
				}
			}
		}
		else
		if (patchID > -1)
		{
			if (!patch)
			{
				patch = GameObject.Find("PATCH_" + patchID);
				if (!patch)
				{
					patchID = -1;
					apS_ = null;
					return;
				}
				else apS_ = (aktivePatchScript)patch.GetComponent(typeof(aktivePatchScript));
			}
			
			if (patch)
			{
				if (patch.name != "PATCH_" + patchID)
				{
					patch = null;
					apS_ = null;
					patchID = -1;
				}
				else
				{
					if (apS_)
					{
						if (apS_.ID != patchID)
						{
							patch = null;
							apS_ = null;
							patchID = -1;
						}
					}
				}
			}
		}
		else
		if (lokalisierungID > -1)
		{
			if (!lokalisierung)
			{
				lokalisierung = GameObject.Find("LOKAL_" + lokalisierungID);
				if (!lokalisierung)
				{
					lokalisierungID = -1;
					alS_ = null;
					return;
				}
				else alS_ = (aktiveLokalisierungScript)lokalisierung.GetComponent(typeof(aktiveLokalisierungScript));
			}
			
			if (lokalisierung)
			{
				if (lokalisierung.name != "LOKAL_" + lokalisierungID)
				{
					lokalisierung = null;
					alS_ = null;
					lokalisierungID = -1;
				}
				else
				{
					if (alS_)
					{
						if (alS_.ID != lokalisierungID)
						{
							lokalisierung = null;
							alS_ = null;
							lokalisierungID = -1;
						}
					}
				}
			}
		}
		else
		if (produktionsauftragID > -1)
		{
			if (!produktionsauftrag)
			{
				produktionsauftrag = GameObject.Find("PAUFTRAG_" + produktionsauftragID);
				if (!produktionsauftrag)
				{
					produktionsauftragID = -1;
					paS_ = null;
					return;
				}
				else paS_ = (produktionsAuftragScript)produktionsauftrag.GetComponent(typeof(produktionsAuftragScript));
			}
			
			if (produktionsauftrag)
			{
				if (produktionsauftrag.name != "PAUFTRAG_" + produktionsauftragID)
				{
					produktionsauftrag = null;
					paS_ = null;
					produktionsauftragID = -1;
				}
				else
				{
					if (paS_)
					{
						if (paS_.ID != produktionsauftragID)
						{
							produktionsauftrag = null;
							paS_ = null;
							produktionsauftragID = -1;
						}
					}
				}
			}
		}
		else
		if (fanaktionID > -1)
		{
			if (!fanaktion)
			{
				fanaktion = GameObject.Find("FANAKTION_" + fanaktionID);
				if (!fanaktion)
				{
					fanaktionID = -1;
					faS_ = null;
					return;
				}
				else faS_ = (fanaktionScript)fanaktion.GetComponent(typeof(fanaktionScript));
			}
			
			if (fanaktion)
			{
				if (fanaktion.name != "FANAKTION_" + fanaktionID)
				{
					fanaktion = null;
					faS_ = null;
					fanaktionID = -1;
				}
				else
				{
					if (faS_)
					{
						if (faS_.ID != fanaktionID)
						{
							fanaktion = null;
							faS_ = null;
							fanaktionID = -1;
						}
					}	
				}
			}
		}
		else
		{
			// Reached only when every ID above is −1. Training, marketing and production are then
			// checked one after another. A missing object in any of them returns before the later
			// ones are looked at.
			if (trainingID > -1)
			{
				if (!training)
				{
					training = GameObject.Find("TRAINING_" + trainingID);
					if (!training)
					{
						trainingID = -1;
						atS_ = null;
						return;
					}
					else atS_ = (aktivTrainingScript)training.GetComponent(typeof(aktivTrainingScript));
				}
				
				if (training)
				{
					if (training.name != "TRAINING_" + trainingID)
					{
						training = null;
						atS_ = null;
						trainingID = -1;
						// Unlike the branches above, a mismatch here also returns, so marketing
						// and production wait until the next frame.
						return;
					}
					else
					{
						if (atS_)
						{
							if (atS_.ID != trainingID)
							{
								training = null;
								atS_ = null;
								trainingID = -1;
								return;
							}
						}	
					}
				}
			}
		
			if (marketingID > -1)
			{
				if (!marketing)
				{
					marketing = GameObject.Find("MARKETING_" + marketingID);
					if (!marketing)
					{
						marketingID = -1;
						amS_ = null;
						return;
					}
					else amS_ = (aktivMarketingScript)marketing.GetComponent(typeof(aktivMarketingScript));
				}
				
				if (marketing)
				{
					if (marketing.name != "MARKETING_" + marketingID)
					{
						marketing = null;
						amS_ = null;
						marketingID = -1;
						return;
					}
					else
					{
						if (amS_)
						{
							if (amS_.ID != marketingID)
							{
								marketing = null;
								amS_ = null;
								marketingID = -1;
								return;
							}
						}
					}
				}
			}
		
			// Production reuses the GAME_ prefix, because the object produced is a game.
			if (produktionID > -1)
			{
				if (!produktion_game)
				{
					produktion_game = GameObject.Find("GAME_" + produktionID);
					if (!produktion_game)
					{
						produktionID = -1;
						pgS_ = null;
						return;
					}
					else pgS_ = (gameScript)produktion_game.GetComponent(typeof(gameScript));
				}
			
				// The production game is checked by name only. A mismatch drops the references but
				// keeps produktionID, so it is searched for again next frame.
				if (produktion_game)
				{
					if (produktion_game.name != "GAME_" + produktionID)
					{
						produktion_game = null;
						pgS_ = null;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Ends the coordination link and clears the line cache, so ConnectionLines no longer draws it.
	/// The next GetKoordinierenBonus_Speed run of a typ 1 room zeros the bonus of every room before
	/// setting the bonus of its own target.
	/// </summary>
	public void DeleteKoordinieren()
	{
		Debug.Log("DELETE_Koordinieren");
		koordinieren = -1;
		koordinierenRoomS_ = null;
		
		myLineRoom = null;
		myLineRoomScript_ = null;
	}
	
	/// <summary>
	/// Ends support by clearing suppDev and the six kinds of work a supporting room can share;
	/// these are the IDs Update checks and GUI_WorkDevSupp shows. The line cache is cleared too.
	/// Other IDs copied by SupportDevelopment are left as they are.
	/// </summary>
	public void DeleteSuppDev()
	{
		Debug.Log("DELETE_SuppDev");
		suppDev = -1;
		suppDevRoomS_ = null;
		
		workID = -1;
		engineID = -1;
		auftragID = -1;
		addonID = -1;
		patchID = -1;
		lokalisierungID = -1;
		
		gS_ = null;
		eS_ = null;
		aS_ = null;
		addonS_ = null;
		apS_ = null;
		alS_ = null;
		
		game = null;
		engine = null;
		auftrag = null;
		addon = null;
		patch = null;
		lokalisierung = null;
		
		myLineRoom = null;
		myLineRoomScript_ = null;
	}
	
	/// <summary>
	/// Sums storage capacity from the room's objects flagged isLagerplatz, with a fixed capacity
	/// for each object typ. Objects of other typs add nothing. The local typ hides the room's own
	/// typ field inside this method.
	/// </summary>
	public void CalcLagerplatz()
	{
				
		int lagerplatzbuffer = 0;
		
		int typ = 0;
		
		foreach (objectScript s in objectScripts)
		{
			if (s && s.isLagerplatz == true)
			{
				typ = s.typ;
				
				// Example: two typ 67 objects and one typ 70 give 20000 + 20000 + 40000 = 80000.
				if (typ == 67) lagerplatzbuffer += 20000;
				else
				if (typ == 70) lagerplatzbuffer += 40000;
				else
				if (typ == 74) lagerplatzbuffer += 60000;
				else
				if (typ == 99) lagerplatzbuffer += 120000;
				else
				if (typ == 103) lagerplatzbuffer += 300000;
			}
		}
		
		if (lagerplatz != lagerplatzbuffer) lagerplatz = lagerplatzbuffer;
	}
	
	/// <summary>
	/// Same summing for server capacity. The per-typ capacities come from
	/// buildObjectScript.serverPlayer indices 0–5, so that array needs at least six entries. The
	/// local typ again hides the field.
	/// </summary>
	public void CalcServerkapazitaet()
	{
				
		int serverkapazitaetbuffer = 0;
		
		int typ = 0;

		foreach (objectScript s in objectScripts)
		{
			if (s && s.isServer == true)
			{
				typ = s.typ;
				
				if (typ == 71) serverkapazitaetbuffer += mS_.boS_.serverPlayer[0];
				else
				if (typ == 72) serverkapazitaetbuffer += mS_.boS_.serverPlayer[1];
				else
				if (typ == 73) serverkapazitaetbuffer += mS_.boS_.serverPlayer[2];
				else
				if (typ == 75) serverkapazitaetbuffer += mS_.boS_.serverPlayer[3];
				else
				if (typ == 104) serverkapazitaetbuffer += mS_.boS_.serverPlayer[4];
				else
				if (typ == 117) serverkapazitaetbuffer += mS_.boS_.serverPlayer[5];
			}
		}
		
		if (serverkapazitaet != serverkapazitaetbuffer) serverkapazitaet = serverkapazitaetbuffer;
	}
	
	/// <summary>
	/// Monthly server cost, for typ 9 rooms only. The switch inside has only case 9, which the
	/// outer check already guarantees.
	/// </summary>
	public void Monatskosten_Room()
	{
		if (typ == 9)
		{
			Vector3 position = new Vector3(posX + sizeX * 0.5f, 3, posZ + sizeZ * 0.5f);
			GameObject go;
			flyingMoneyScript fmS_ = null;
				
			// The flying-money effect appears 3 units above the room centre unless
			// mS_.disableFlyingMoney is set. When it is set, fmS_ stays null and only the money
			// call runs.
			if (!mS_.disableFlyingMoney)
			{
				go = (GameObject)Instantiate(mS_.prefabs[4], position, Quaternion.identity);
				fmS_ = (flyingMoneyScript)go.GetComponent(typeof(flyingMoneyScript));
			}
		
			switch (typ)
			{
				case 9:
					if (serverVerbraucht > 0)
					{
						// The used amount is the cost; it is doubled when mS_.strom is above 0 and
						// passed to AddMoney with code 7. Example: serverVerbraucht 1500 with
						// strom 1 gives 3000.
						int value = serverVerbraucht;
						
						if (mS_.strom > 0) value *= 2;
						
						if (fmS_) fmS_.amount = value;
						mS_.AddMoney(7, value);
					}
					break;
			}
		}
	}
	
	/// <summary>
	/// Gives the room a random ID from 2 to 9999998, since Random.Range with int bounds excludes
	/// the maximum. The GameObject is named ROOM_ plus the ID, which every lookup by ROOM_ name
	/// depends on. Starting at 2 keeps the ID apart from the 0 and 1 values in mapArray.
	/// </summary>
	public void CreateNewRoom()
	{
		ID = UnityEngine.Random.Range(2, 9999999);
		name = "ROOM_" + ID;
	}
	
	/// <summary>
	/// Toggles this room's options menu. Outside menuState 0 nothing happens.
	/// </summary>
	public void KlickOnMainButton()
	{
		// With the tutorial on, clicks are accepted only at step 13.
		if (!mS_.tutorialDeaktivieren)
			if (mS_.tutS_.step != 13) return;
		
		if (mS_.menuState == 0)
    		if (!showOptions)
			{
				// Every room's menu is closed first, so this path leaves at most one room with
				// options open.
				CloseAllOptions();
				showOptions = true;
			}
			else showOptions = false;
	}
		
	/// <summary>
	/// Chooses the panel fillers by typ. Each filler sets a show_gui flag for the panel it fills.
	/// After the switch, every panel whose flag stayed false this frame is hidden and all flags are
	/// reset, so a panel stays visible only while some filler claims it each frame. invisInfos
	/// hides panels unless this room's options are open.
	/// </summary>
	public void RenderGUI() 
	{
		
		switch (typ)
		{
			case 0:
				if (!mS_.invisInfos || showOptions == true)
				{
					// A typ 0 room shows either its own work, where each filler checks its own ID,
					// or the supported work while it is supporting another room.
					if (suppDev == -1)
					{
						GUI_WorkGame();
						GUI_WorkEngine();
						GUI_WorkAuftrag();
						GUI_WorkAddon();
						GUI_WorkPatch();
						GUI_WorkLokalisierung();
					}
					else GUI_WorkDevSupp();
				}
				break;
			case 1:
				if (!mS_.invisInfos || showOptions == true)
					GUI_WorkKoordinieren();
				break;
			case 2:
				if (!mS_.invisInfos || showOptions == true)
					GUI_WorkForschung();
				break;
			case 3:
				if (!mS_.invisInfos || showOptions == true)
				{
					GUI_WorkProduktion();
					GUI_WorkProduktionsAuftrag();
				}
				break;
			case 4:
				if (!mS_.invisInfos || showOptions == true)
					GUI_WorkMarketing();
				break;
			case 5:
				if (!mS_.invisInfos || showOptions == true)
					GUI_WorkFanAktion();
				break;
			// typ 6 and typ 7 rooms have no status panel.
			case 6:
			case 7:
				break;
			case 8:
				if (!mS_.invisInfos || showOptions == true)
					GUI_WorkMotionCapture();
				break;
			case 9:
				if (!mS_.invisInfos || showOptions == true)
					GUI_WorkServerraum();
				break;
			case 10:
				if (!mS_.invisInfos || showOptions == true)
				{
					GUI_WorkAlphaTest();
					GUI_WorkGameplayVerbessern();
					GUI_WorkSpielbericht();
				}
				break;
			case 11:
				if (!mS_.invisInfos || showOptions == true)
					GUI_WorkLagerraum();
				break;
			case 12:
				if (!mS_.invisInfos || showOptions == true)
					GUI_WorkTraining();
				break;
			case 13:
				if (!mS_.invisInfos || showOptions == true)
					GUI_WorkSoundstudio();
				break;
			case 14:
				if (!mS_.invisInfos || showOptions == true)
					GUI_WorkGrafikstudio();
				break;
			case 15:
				if (!mS_.invisInfos || showOptions == true)
					GUI_WorkKonsolenentwicklung();
				break;
		}
		
		// Hides each panel root that no filler claimed this frame. Panels a filler set active stay
		// on.
		if (rB_.workGame[0] &&
			!show_guiGame &&
			rB_.workGame[0].activeSelf == true) rB_.workGame[0].SetActive(false);
		
		if (rB_.workStandard[0] &&
			!show_guiStandard &&
			rB_.workStandard[0].activeSelf == true) rB_.workStandard[0].SetActive(false);
		
		if (rB_.workLager[0] &&
			!show_guiLager &&
			rB_.workLager[0].activeSelf == true) rB_.workLager[0].SetActive(false);
		
		if (rB_.workContract[0] &&
			!show_guiContract &&
			rB_.workContract[0].activeSelf == true) rB_.workContract[0].SetActive(false);

		if (rB_.workProduction[0] &&
			!show_guiProduction &&
			rB_.workProduction[0].activeSelf == true) rB_.workProduction[0].SetActive(false);
		
		if (rB_.workServer[0] &&
			!show_guiServer &&
			rB_.workServer[0].activeSelf == true) rB_.workServer[0].SetActive(false);
		
		if (rB_.workMMOAddon[0] &&
			!show_guiMMOAddon &&
			rB_.workMMOAddon[0].activeSelf == true) rB_.workMMOAddon[0].SetActive(false);
					
		if (rB_.workKonsole[0] &&
			!show_guiKonsole &&
			rB_.workKonsole[0].activeSelf == true) rB_.workKonsole[0].SetActive(false);

		// The flags are reset so the next frame starts with no panel claimed.
		show_guiGame = false;
		show_guiStandard = false;
		show_guiLager = false;
		show_guiContract = false;
		show_guiProduction = false;
		show_guiServer = false;
		show_guiMMOAddon = false;
		show_guiKonsole = false;
	}

	/// <summary>
	/// Moves every character assigned to the room selected in npS_ into this room. Each one loses
	/// its workplace, the object it used gets workerID −1, and its path is recalculated. Afterwards
	/// the worker counts of all rooms are refreshed, because at least two totals have changed.
	/// </summary>
	public void RoomZuweisen()
	{
		foreach (characterScript cS_ in mS_.lS_.scriptChars)
		{
			// Matches on the selected room's ID, so all of that room's staff move together.
			if (cS_ && cS_.roomID == mS_.npS_.selectedRoom)
			{
				cS_.roomID = ID;
				cS_.rS_ = this;

				cS_.isOnWork = false;
				cS_.arbeitsplatzID = -1;
				if (cS_.oS_)
				{
					cS_.oS_.workerID = -1;
					cS_.oS_ = null;
				}

				// The old target is removed before the path is recalculated, so characters do not
				// keep walking to the old room's desk.
				cS_.pfS_.RemoveTarget();
				cS_.pfS_.RecalculatePath();
			}
		}

		foreach (roomScript rS_ in mS_.lS_.scriptRooms)
		{
			if (rS_) rS_.GetAnzahlWorker();
		}
	}
	
	/// <summary>
	/// Counts the characters whose roomID equals this ID. If lS_ does not exist yet, the previous
	/// count stays.
	/// </summary>
	public void GetAnzahlWorker()
	{
		if (!mS_.lS_) return;
		
		amountWorkers = 0;
		
		foreach (characterScript cS_ in mS_.lS_.scriptChars)
		{
			if (cS_ && cS_.roomID == ID) amountWorkers++;
		}
	}	

	/// <summary>
	/// Opens the publish menu (229) for this room's game.
	/// </summary>
	public void ButtonSpielVeroeffentlichen()
	{
    	mS_.menuState = 229;
		
		mS_.gmS_.selGameS_ = gS_;
	}
	
	/// <summary>
	/// Fills the development panel for the game in workID; MMO addons use the separate workMMOAddon
	/// panel instead. All three references must be set, which Update ensures once the GAME_ object
	/// is found.
	/// </summary>
	public void GUI_WorkGame()
	{
		
		if (
			workID > -1 &&
			game &&
				gS_
		   )
		{
			float pmText = 0;

			if (!gS_.mmoAddon)
			{
				show_guiGame = true;
						
				// Contract games show the week counter (elements 16 and 17) instead of the
				// marketing elements 12, 13 and 15. The number shown is the absolute value of the
				// weeks, coloured red once auftrag_wochen is negative.
				if (gS_.auftrag == true)
				{
					if (!rB_.workGame[14].activeSelf) rB_.workGame[14].SetActive(true);
					if (rB_.workGame[12].activeSelf == true) rB_.workGame[12].SetActive(false);
					if (rB_.workGame[13].activeSelf == true) rB_.workGame[13].SetActive(false);
					if (rB_.workGame[15].activeSelf == true) rB_.workGame[15].SetActive(false);
					
					if (!rB_.workGame[16].activeSelf) rB_.workGame[16].SetActive(true);
					if (!rB_.workGame[17].activeSelf) rB_.workGame[17].SetActive(true);
					
					((TextMeshProUGUI)rB_.workGame[17].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.Abs(Mathf.RoundToInt(gS_.auftrag_wochen)).ToString();
					if (gS_.auftrag_wochen >= 0)
						((TextMeshProUGUI)rB_.workGame[17].GetComponent(typeof(TextMeshProUGUI))).color = Color.white;
					else
						((TextMeshProUGUI)rB_.workGame[17].GetComponent(typeof(TextMeshProUGUI))).color = Color.red;
				}
				else
				{
					if (rB_.workGame[14].activeSelf == true) rB_.workGame[14].SetActive(false);
					if (!rB_.workGame[12].activeSelf) rB_.workGame[12].SetActive(true);
					if (!rB_.workGame[13].activeSelf) rB_.workGame[13].SetActive(true);
					if (!rB_.workGame[15].activeSelf) rB_.workGame[15].SetActive(true);
					
					if (rB_.workGame[16].activeSelf == true) rB_.workGame[16].SetActive(false);
					if (rB_.workGame[17].activeSelf == true) rB_.workGame[17].SetActive(false);
				}
				
				// Lerp with t = 0.1 closes a tenth of the remaining gap each frame. Going from 0
				// toward 100 it reads 10, 19, 27.1 and so on, so the number eases in, at a speed
				// that depends on frame rate.
				showGameplay = Mathf.Lerp(showGameplay, gS_.pointsGameplay, 0.1f);
				showGrafik = Mathf.Lerp(showGrafik, gS_.pointsGrafik, 0.1f);
				showSound = Mathf.Lerp(showSound, gS_.pointsSound, 0.1f);
				showTechnik = Mathf.Lerp(showTechnik, gS_.pointsTechnik, 0.1f);
				showBugs = Mathf.Lerp(showBugs, gS_.pointsBugs, 0.1f);
			
				rB_.workGame[0].SetActive(true);
				((Text)rB_.workGame[3].GetComponent(typeof(Text))).text = gS_.gameName;
				((TextMeshProUGUI)rB_.workGame[6].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(showGameplay).ToString();
				((TextMeshProUGUI)rB_.workGame[7].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(showGrafik).ToString();
				((TextMeshProUGUI)rB_.workGame[8].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(showSound).ToString();
				((TextMeshProUGUI)rB_.workGame[9].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(showTechnik).ToString();
				((TextMeshProUGUI)rB_.workGame[10].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(showBugs).ToString();

				// Marketing is shown as a percent of 40000, clamped to 0–100. Example: marketing
				// 10000 gives 25 and fills the bar to 0.25.
				pmText = ((float)gS_.marketing / (float)40000) * 100;
				if (pmText > 100) pmText = 100; if (pmText < 0) pmText = 0;
				((TextMeshProUGUI)rB_.workGame[13].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(pmText).ToString();
				((Image)rB_.workGame[12].GetComponent(typeof(Image))).fillAmount = pmText * 0.01f;
			
				float pft = 0;
			
				// Unfinished games show the current feature's name and progress and hide element
				// 11. Finished ones show text 84, a full bar and element 11.
				if (!gS_.fertig)
				{
					((Text)rB_.workGame[5].GetComponent(typeof(Text))).text = mS_.tS_.features[gS_.aktFeature];
					// needPoints / 100 is one percent of the feature, so aktFortschritt 50 of
					// needPoints 200 gives 50 / 2 = 25 and a fill of 0.25.
					pft = ((float)gS_.needPoints / (float)100);
					pft = (float)gS_.aktFortschritt / pft;
					((Image)rB_.workGame[4].GetComponent(typeof(Image))).fillAmount = pft * 0.01f;
					rB_.workGame[11].SetActive(false);
				}
				else
				{
					((Text)rB_.workGame[5].GetComponent(typeof(Text))).text = tS_.text[84];
					((Image)rB_.workGame[4].GetComponent(typeof(Image))).fillAmount = 1;
					rB_.workGame[11].SetActive(true);
				}
			
				((Image)rB_.workGame[1].GetComponent(typeof(Image))).fillAmount = gS_.GetFortschritt() * 0.01f;
				((Text)rB_.workGame[2].GetComponent(typeof(Text))).text = gS_.GetFortschritt().ToString() + "%";
			}
			else
			{
				// The MMO addon panel uses the same smoothed points and marketing percent but
				// shows only overall progress. Element 8 is shown once the addon is finished.
				show_guiMMOAddon = true;
						
				showGameplay = Mathf.Lerp(showGameplay, gS_.pointsGameplay, 0.1f);
				showGrafik = Mathf.Lerp(showGrafik, gS_.pointsGrafik, 0.1f);
				showSound = Mathf.Lerp(showSound, gS_.pointsSound, 0.1f);
				showTechnik = Mathf.Lerp(showTechnik, gS_.pointsTechnik, 0.1f);
				showBugs = Mathf.Lerp(showBugs, gS_.pointsBugs, 0.1f);
			
				rB_.workMMOAddon[0].SetActive(true);
				((Text)rB_.workMMOAddon[9].GetComponent(typeof(Text))).text = gS_.gameName;
				((TextMeshProUGUI)rB_.workMMOAddon[3].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(showGameplay).ToString();
				((TextMeshProUGUI)rB_.workMMOAddon[4].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(showGrafik).ToString();
				((TextMeshProUGUI)rB_.workMMOAddon[5].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(showSound).ToString();
				((TextMeshProUGUI)rB_.workMMOAddon[6].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(showTechnik).ToString();
				((TextMeshProUGUI)rB_.workMMOAddon[7].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(showBugs).ToString();

				pmText = ((float)gS_.marketing / (float)40000) * 100;
				if (pmText > 100) pmText = 100; if (pmText < 0) pmText = 0;
				((TextMeshProUGUI)rB_.workMMOAddon[11].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(pmText).ToString();
				((Image)rB_.workMMOAddon[10].GetComponent(typeof(Image))).fillAmount = pmText * 0.01f;
			
				if (!gS_.fertig)
				{
					((Image)rB_.workMMOAddon[1].GetComponent(typeof(Image))).fillAmount = gS_.GetFortschritt() * 0.01f;
					((Text)rB_.workMMOAddon[2].GetComponent(typeof(Text))).text = gS_.GetFortschritt().ToString() + "%";
					rB_.workMMOAddon[8].SetActive(false);
				}
				else
				{
					((Text)rB_.workMMOAddon[2].GetComponent(typeof(Text))).text = tS_.text[84];
					((Image)rB_.workMMOAddon[1].GetComponent(typeof(Image))).fillAmount = 1;
					rB_.workMMOAddon[8].SetActive(true);
				}
			}
		}
	}
	
	/// <summary>
	/// Support panel: label text 703, plus the progress of the first resolved reference in the
	/// order game, engine, contract, addon, patch, localisation. The panel shows as soon as any of
	/// those IDs is set; until Update finds the object, only the label and icon are refreshed.
	/// </summary>
	public void GUI_WorkDevSupp()
	{
		if (suppDev == -1) return;
		
		if (
		    workID > -1 ||
			engineID > -1 ||
			auftragID > -1 ||
			addonID > -1 ||
			patchID > -1 ||
			lokalisierungID > -1
		)
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = tS_.text[703];
			
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[31];
			
			if (gS_)
			{
				((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = gS_.GetFortschritt() * 0.01f;
				((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = gS_.GetFortschritt().ToString() + "%";

			}
			else
			if (eS_)
			{
				((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = eS_.GetFortschritt() * 0.01f;
				((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(eS_.GetFortschritt(), 1).ToString() + "%";
			}
			else
			if (aS_)
			{
				((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = aS_.GetFortschritt() * 0.01f;
				((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(aS_.GetFortschritt(), 1).ToString() + "%";
			}
			else
			if (addonS_)
			{
				((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = addonS_.GetFortschritt() * 0.01f;
				((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(addonS_.GetFortschritt(), 1).ToString() + "%";
			}
			else
			if (apS_)
			{
				((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = apS_.GetFortschritt() * 0.01f;
				((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(apS_.GetFortschritt(), 1).ToString() + "%";
			}
			else
			if (alS_)
			{
				((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = alS_.GetFortschritt() * 0.01f;
				((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(alS_.GetFortschritt(), 1).ToString() + "%";
			}
		}
	}

	/// <summary>
	/// The alpha test has no progress bar. The bar is set to 0 and the text shows text 355 with the
	/// game's current bug points, rounded.
	/// </summary>
	public void GUI_WorkAlphaTest()
	{
		if (
			alphaID > -1 &&
			alphaTest &&
			alphaS_ &&
			alphaS_.gameS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = alphaS_.gameS_.gameName;
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[48];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = 0;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = tS_.text[355] + ": " + Mathf.RoundToInt(alphaS_.gameS_.pointsBugs).ToString();
		}
	}
	
	/// <summary>
	/// Gameplay work takes its icon from mS_.alphaTestS_.spriteGameplay by gameplayS_.typ and shows
	/// progress rounded to one decimal.
	/// </summary>
	public void GUI_WorkGameplayVerbessern()
	{
		if (
			gameplayID > -1 &&
			gameplay &&
			gameplayS_ &&
			gameplayS_.gameS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = gameplayS_.gameS_.gameName;
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.alphaTestS_.spriteGameplay[gameplayS_.typ];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = gameplayS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(gameplayS_.GetFortschritt(), 1).ToString() + "%";
		}
	}
	
	/// <summary>
	/// The sound panel works like the gameplay panel, with its icon from the sound studio script by
	/// soundS_.typ.
	/// </summary>
	public void GUI_WorkSoundstudio()
	{
		if (
			soundID > -1 &&
			sound &&
			soundS_ &&
			soundS_.gameS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = soundS_.gameS_.gameName;
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.soundstudioS_.spriteSound[soundS_.typ];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = soundS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(soundS_.GetFortschritt(), 1).ToString() + "%";
		}
	}
	
	/// <summary>
	/// The motion capture panel takes its icon from mS_.mcS_ by motionS_.typ.
	/// </summary>
	public void GUI_WorkMotionCapture()
	{
		if (
			motionID > -1 &&
			motion &&
			motionS_ &&
			motionS_.gameS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = motionS_.gameS_.gameName;
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.mcS_.spriteMotionCapture[motionS_.typ];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = motionS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(motionS_.GetFortschritt(), 1).ToString() + "%";
		}
	}

	/// <summary>
	/// The graphics panel takes its icon from the graphics studio script by grafikS_.typ.
	/// </summary>
	public void GUI_WorkGrafikstudio()
	{
		if (
			grafikID > -1 &&
			grafik &&
			grafikS_ &&
			grafikS_.gameS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = grafikS_.gameS_.gameName;
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.grafikstudioS_.spriteGrafik[grafikS_.typ];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = grafikS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(grafikS_.GetFortschritt(), 1).ToString() + "%";
		}
	}

	/// <summary>
	/// Console panel. Hardware points are smoothed like the game points. Progress drives both an
	/// overall bar and a stage bar.
	/// </summary>
	public void GUI_WorkKonsolenentwicklung()
	{
		if (
			consoleID > -1 &&
			console &&
			consoleS_
		   )
		{
			show_guiKonsole = true;
			
			showHardware = Mathf.Lerp(showHardware, consoleS_.pointsHardware, 0.1f);
			
			rB_.workKonsole[0].SetActive(true);
			((Text)rB_.workKonsole[1].GetComponent(typeof(Text))).text = consoleS_.platformName;

			((Image)rB_.workKonsole[4].GetComponent(typeof(Image))).sprite = consoleS_.pic_sprite;
			
			// The stage bar repeats every 20 percent: 47 becomes 27 and then 7, giving a fill of 7
			// × 5 × 0.01 = 0.35. An exact multiple such as 40 stops at 20 and shows a full bar.
			float consPerc = consoleS_.GetFortschritt();
			float consPercBuf = consPerc;
			
			while (consPercBuf > 20) consPercBuf -= 20;
			((Image)rB_.workKonsole[2].GetComponent(typeof(Image))).fillAmount = (consPercBuf * 5) * 0.01f;
			
			// Stage text changes in 20-point bands, and the 60–80 band has its own text for
			// handhelds. A negative value matches no band and keeps the previous text.
			if (consPerc >= 0 && consPerc <20) ((Text)rB_.workKonsole[3].GetComponent(typeof(Text))).text = tS_.text[571];
			if (consPerc >= 20 && consPerc <40) ((Text)rB_.workKonsole[3].GetComponent(typeof(Text))).text = tS_.text[593];
			if (consPerc >= 40 && consPerc <60) ((Text)rB_.workKonsole[3].GetComponent(typeof(Text))).text = tS_.text[573];
			if (consPerc >= 60 && consPerc <80)
			{
				if (!consoleS_.isHandheld)
					((Text)rB_.workKonsole[3].GetComponent(typeof(Text))).text = tS_.text[572];
				else
					((Text)rB_.workKonsole[3].GetComponent(typeof(Text))).text = tS_.text[713];
			}
			if (consPerc >= 80) ((Text)rB_.workKonsole[3].GetComponent(typeof(Text))).text = tS_.text[574];
			
			((Image)rB_.workKonsole[6].GetComponent(typeof(Image))).fillAmount = consPerc * 0.01f;
			((Text)rB_.workKonsole[7].GetComponent(typeof(Text))).text = mS_.Round(consPerc, 1).ToString() + "%";
			
			// Same marketing percent as for games, clamped to 0–100.
			float pmText = ((float)consoleS_.marketing / (float)40000) * 100;
			if (pmText > 100) pmText = 100; if (pmText < 0) pmText = 0;
			((TextMeshProUGUI)rB_.workKonsole[9].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(pmText).ToString();
			((Image)rB_.workKonsole[8].GetComponent(typeof(Image))).fillAmount = pmText * 0.01f;

			((TextMeshProUGUI)rB_.workKonsole[5].GetComponent(typeof(TextMeshProUGUI))).text = Mathf.RoundToInt(showHardware).ToString();
		}
	}

	/// <summary>
	/// Production panel. The stock value is smoothed like the game points.
	/// </summary>
	public void GUI_WorkProduktion()
	{
		if (
			produktionID > -1 &&
			pgS_ &&
			produktion_game
		   )
		{
			show_guiProduction = true;
			
			showLagerbestand = Mathf.Lerp(showLagerbestand, pgS_.lagerbestand, 0.1f);
			
			rB_.workProduction[0].SetActive(true);
			((Text)rB_.workProduction[1].GetComponent(typeof(Text))).text = pgS_.gameName;
			((Text)rB_.workProduction[5].GetComponent(typeof(Text))).text = mS_.GetMoney(Mathf.RoundToInt(showLagerbestand));

			// Progress is produziert / (produktionsMenge / 100). Example: 300 of 1200 gives 25 and
			// a fill of 0.25.
			float pp = produktionsMenge / 100.0f;
			pp = produziert / pp;
			((Image)rB_.workProduction[3].GetComponent(typeof(Image))).fillAmount = pp * 0.01f;

			((Text)rB_.workProduction[2].GetComponent(typeof(Text))).text = produziert.ToString() + " / " + produktionsMenge.ToString();
			
			// Text 461 is shown while nachproduzieren is on; otherwise the line is empty.
			if (!nachproduzieren) ((Text)rB_.workProduction[6].GetComponent(typeof(Text))).text = string.Empty;
			else ((Text)rB_.workProduction[6].GetComponent(typeof(Text))).text = tS_.text[461];
		}
	}
	
	/// <summary>
	/// Storage rooms always show used against total, both formatted by mS_.GetMoney.
	/// </summary>
	public void GUI_WorkLagerraum()
	{
		show_guiLager = true;
		
		rB_.workLager[0].SetActive(true);
		((Text)rB_.workLager[1].GetComponent(typeof(Text))).text = mS_.GetMoney(lagerplatzVerbraucht) + " / " + mS_.GetMoney(lagerplatz);
	}
	
	/// <summary>
	/// Research panel. afS_.typ, from 0 to 4, picks the name list and icon used for afS_.slot; any
	/// other typ leaves the name empty and the icon null. typ 2 uses one fixed icon for every slot.
	/// </summary>
	public void GUI_WorkForschung()
	{
		
		if (
			forschenID > -1 &&
			forschung &&
			afS_
		   )
		{
			show_guiStandard = true;
			
			string researchName = string.Empty;
			switch (afS_.typ)
			{
				case 0:
					researchName = tS_.features[(int)afS_.slot];
					break;
				case 1:
					researchName = tS_.genres[(int)afS_.slot];
					break;
				case 2:
					researchName = tS_.themen[(int)afS_.slot];
					break;
				case 3:
					researchName = mS_.forschungS_.fText[(int)afS_.slot];
					break;
				case 4:
					researchName = tS_.resKonsole[(int)afS_.slot];
					break;
			}
			
			// Automatic research gets text 724 as a prefix. The other panels use the same prefix
			// to mark repeating jobs.
			if (afS_.automatic == true)
				researchName = tS_.text[724] + " " + researchName;
			
			Sprite sprite = null;
			switch (afS_.typ)
			{
				case 0: sprite = mS_.spriteFeatures[(int)afS_.slot];
					break;
				case 1: sprite = mS_.spriteGenres[(int)afS_.slot];
					break;
				case 2: sprite = mS_.bmpSprites[18];
					break;
				case 3: sprite = mS_.spriteSonstiges[(int)afS_.slot];
					break;
				case 4: sprite = mS_.spriteKonsolenForschung[(int)afS_.slot];
					break;
			}
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = researchName;
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = sprite;
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = afS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(afS_.GetFortschritt(), 1).ToString() + "%";
		}
	}
	
	/// <summary>
	/// Server panel, shown for every typ 9 room.
	/// </summary>
	public void GUI_WorkServerraum()
	{
		float pp = 0;
		
		int p = 0;
		
		show_guiServer = true;
		
		rB_.workServer[0].SetActive(true);

		p = serverVerbraucht;
		
		// Usage is p / (capacity / 100), clamped to 0–100: 750 of 3000 gives 25. Offline servers
		// show text 294 in colors[5], an empty bar and the capacity alone.
		if (!serverOffline)
		{
			pp = p / ((float)serverkapazitaet / 100.0f);
			if (pp < 0) pp = 0;
			if (pp > 100) pp = 100;
			
			((Text)rB_.workServer[1].GetComponent(typeof(Text))).text = tS_.text[271];
			((Text)rB_.workServer[1].GetComponent(typeof(Text))).color = Color.white;
			((Image)rB_.workServer[3].GetComponent(typeof(Image))).fillAmount = pp * 0.01f;
			((Text)rB_.workServer[2].GetComponent(typeof(Text))).text = mS_.GetMoney(p) + " / " + mS_.GetMoney(serverkapazitaet);
		}
		else
		{
			((Text)rB_.workServer[1].GetComponent(typeof(Text))).text = tS_.text[294];
			((Text)rB_.workServer[1].GetComponent(typeof(Text))).color = mS_.colors[5];
			((Image)rB_.workServer[3].GetComponent(typeof(Image))).fillAmount = 0;
			((Text)rB_.workServer[2].GetComponent(typeof(Text))).text = mS_.GetMoney(serverkapazitaet);
		}
	}
	
	/// <summary>
	/// Fan action panel. autoRepeat adds the text 724 prefix.
	/// </summary>
	public void GUI_WorkFanAktion()
	{
		
		if (
			fanaktionID > -1 &&
			fanaktion &&
			faS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = tS_.fanAktion[faS_.typ];
			
			if (faS_.autoRepeat == true)
				((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = tS_.text[724] + " " + tS_.fanAktion[faS_.typ];
			
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.supS_.spriteFanaktion[faS_.typ];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = faS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(faS_.GetFortschritt(), 1).ToString() + "%";
		}
	}
	
	/// <summary>
	/// A typ 1 room shows the speed bonus its target currently has, for example +20 when the
	/// target's bonus is 20.
	/// </summary>
	public void GUI_WorkKoordinieren()
	{
		if (
			koordinieren > -1 &&
			koordinierenRoomS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = tS_.text[721];
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[35];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = 0;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = "+" + mS_.Round(koordinierenRoomS_.koordinierenBonus_Speed, 1).ToString() + "% " + tS_.text[99];
		}
	}
	
	/// <summary>
	/// Runs for typ 1 rooms on the Update timer. It first sets koordinierenBonus_Speed to 0 on
	/// every room. Then it gives the coordinated room a bonus from this room's staff.
	/// </summary>
	public void GetKoordinierenBonus_Speed()
	{
				
		if (typ != 1) return; //Nur Räume vom Typ Koordinieren berechnen.
		
		if (!mS_.lS_) return;
		
		foreach (roomScript rS_ in mS_.lS_.scriptRooms) if (rS_) rS_.koordinierenBonus_Speed = 0;
		
		if (koordinieren == -1) return;
		
		if (!koordinierenRoomS_) return;
		
		foreach (characterScript cS_ in mS_.lS_.scriptChars)
			if (
				cS_ &&
				cS_.roomID == ID &&
				cS_.isOnWork == true
			   )
			{
				// Only the first character of this room who is at work counts: office 40 gives a
				// bonus of 20, which the panels show as a percent.
				koordinierenRoomS_.koordinierenBonus_Speed = cS_.office * 0.5f;
				break;
			}
	}
			
	/// <summary>
	/// Marketing can target a game or a console. If both are set, the console branch writes its
	/// text last.
	/// </summary>
	public void GUI_WorkMarketing()
	{
		
		if (
			marketingID > -1 &&
			marketing &&
			amS_
		   )
		{
			if (amS_.myGame)
			{
				show_guiStandard = true;				
				// This local gS_ hides the field of the same name; it is the marketed game, not
				// the room's own work.
				gameScript gS_ = (gameScript)amS_.myGame.GetComponent(typeof(gameScript));
				
				rB_.workStandard[0].SetActive(true);
				((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = gS_.gameName;
				
				if (amS_.autoRepeat == true)
					((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = tS_.text[724] + " " + gS_.gameName;
				
				((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.markS_.spriteMarketing[amS_.typ];
				((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = amS_.GetFortschritt() * 0.01f;
				((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(amS_.GetFortschritt(), 1).ToString() + "%";
			}
			
			if (amS_.myKonsole)
			{
				show_guiStandard = true;				
				platformScript pS_ = (platformScript)amS_.myKonsole.GetComponent(typeof(platformScript));
				
				rB_.workStandard[0].SetActive(true);
				((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = pS_.platformName;

				((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.markS_.spriteMarketing[amS_.typ];
				((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = amS_.GetFortschritt() * 0.01f;
				((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(amS_.GetFortschritt(), 1).ToString() + "%";
			}
		}
	}
	
	/// <summary>
	/// Training panel. The icon is always entry 12 of the room sprites.
	/// </summary>
	public void GUI_WorkTraining()
	{
		
		if (
			trainingID > -1 &&
			training &&
			atS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = tS_.training[atS_.slot];
			
			if (atS_.automatic == true)
				((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = tS_.text[724] + " " + tS_.training[atS_.slot];
			
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.brS_.spriteRooms[12];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = atS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(atS_.GetFortschritt(), 1).ToString() + "%";
		}
	}
	
	/// <summary>
	/// Engine panel, with a fixed icon and progress rounded to one decimal.
	/// </summary>
	public void GUI_WorkEngine()
	{
		if (
			engineID > -1 &&
			engine &&
			eS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = eS_.engineName;
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[19];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = eS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(eS_.GetFortschritt(), 1).ToString() + "%";
		}
	}
	
	/// <summary>
	/// Contract panel. It adds the remaining weeks as text 227, the number, then text 228.
	/// </summary>
	public void GUI_WorkAuftrag()
	{
		
		if (
			auftragID > -1 &&
			auftrag &&
			aS_
		   )
		{
			show_guiContract = true;
			
			rB_.workContract[0].SetActive(true);
			((Text)rB_.workContract[1].GetComponent(typeof(Text))).text = tS_.auftragsarbeit[aS_.typ];
			
			if (aS_.automatic == true)
				((Text)rB_.workContract[1].GetComponent(typeof(Text))).text = tS_.text[724] + " " + tS_.auftragsarbeit[aS_.typ];
			
			((Image)rB_.workContract[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[80];
			((Text)rB_.workContract[5].GetComponent(typeof(Text))).text = tS_.text[227] + ": " + aS_.wochen.ToString() + " " + tS_.text[228];
			
			((Image)rB_.workContract[3].GetComponent(typeof(Image))).fillAmount = aS_.GetFortschritt() * 0.01f;
			((Text)rB_.workContract[2].GetComponent(typeof(Text))).text = mS_.Round(aS_.GetFortschritt(), 1).ToString() + "%";
		}
	}
	
	/// <summary>
	/// Production contracts show points done over the maximum instead of a percent.
	/// </summary>
	public void GUI_WorkProduktionsAuftrag()
	{
		
		if (
			produktionsauftragID > -1 &&
			produktionsauftrag &&
			paS_
		   )
		{
			show_guiContract = true;
			
			rB_.workContract[0].SetActive(true);
			((Text)rB_.workContract[1].GetComponent(typeof(Text))).text = paS_.auftraggeber;
			
			if (paS_.automatic == true)
				((Text)rB_.workContract[1].GetComponent(typeof(Text))).text = tS_.text[724] + " " + paS_.auftraggeber;
			
			((Image)rB_.workContract[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[153];
			((Text)rB_.workContract[5].GetComponent(typeof(Text))).text = tS_.text[227] + ": " + paS_.wochen.ToString() + " " + tS_.text[228];
			
			((Image)rB_.workContract[3].GetComponent(typeof(Image))).fillAmount = paS_.GetFortschritt() * 0.01f;
			((Text)rB_.workContract[2].GetComponent(typeof(Text))).text = mS_.GetMoney(paS_.auftragspunkte) + " / " + mS_.GetMoney(paS_.auftragspunkteMax);
		}
	}

	/// <summary>
	/// Addon panel, with a fixed icon.
	/// </summary>
	public void GUI_WorkAddon()
	{
		if (
			addonID > -1 &&
			addon &&
			addonS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = addonS_.gameName;
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[171];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = addonS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(addonS_.GetFortschritt(), 1).ToString() + "%";
		}
	}
	
	/// <summary>
	/// Patch panel. It reads the name through apS_.gameS_, which must be set.
	/// </summary>
	public void GUI_WorkPatch()
	{
		if (
			patchID > -1 &&
			patch &&
			apS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = apS_.gameS_.gameName;
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[163];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = apS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(apS_.GetFortschritt(), 1).ToString() + "%";
		}
	}
	
	/// <summary>
	/// Localisation panel. It reads the name through alS_.gameS_, which must be set.
	/// </summary>
	public void GUI_WorkLokalisierung()
	{
		if (
			lokalisierungID > -1 &&
			lokalisierung &&
			alS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = alS_.gameS_.gameName;
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[221];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = alS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(alS_.GetFortschritt(), 1).ToString() + "%";
		}
	}
		
	/// <summary>
	/// Report panel. The name line is written only when the report's game is known; otherwise it
	/// keeps its previous text.
	/// </summary>
	public void GUI_WorkSpielbericht()
	{
		
		if (
			spielberichtID > -1 &&
			spielbericht &&
			asS_
		   )
		{
			show_guiStandard = true;
			
			rB_.workStandard[0].SetActive(true);
			
			if (asS_.gameS_)
			{
				((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = asS_.gameS_.gameName;
				
				if (asS_.automatic == true)
					((Text)rB_.workStandard[1].GetComponent(typeof(Text))).text = tS_.text[724] + " " + asS_.gameS_.gameName;
			}
			
			((Image)rB_.workStandard[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[219];
			((Image)rB_.workStandard[3].GetComponent(typeof(Image))).fillAmount = asS_.GetFortschritt() * 0.01f;
			((Text)rB_.workStandard[2].GetComponent(typeof(Text))).text = mS_.Round(asS_.GetFortschritt(), 1).ToString() + "%";
		}
	}

	/// <summary>
	/// Fixed screen rectangles for option buttons, indexed 0–13. Any other index gives an all-zero
	/// Rect.
	/// </summary>
	public Rect GetOptionRect(int i)
	{
		Rect r = new Rect();
		
		switch (i)
		{
			case 0:	r = new Rect(65, 87, 200, 40);
				break;
			case 1:	r = new Rect(335, 87, 200, 40);
				break;
			case 2:	r = new Rect(315, 145, 200, 40);
				break;
			case 3:	r = new Rect(85, 145, 200, 40);
				break;
			case 4:	r = new Rect(200, 195, 200, 40);
				break;
			case 5:	r = new Rect(200, 245, 200, 40);
				break;
			case 6:	r = new Rect(200, 260, 200, 40);
				break;
			case 7:	r = new Rect(200, 145, 200, 40);
				break;
			case 8:	r = new Rect(200, 175, 200, 40);
				break;
			case 9:	r = new Rect(310, 195, 200, 40);
				break;
			case 10: r = new Rect(90, 195, 200, 40);
				break;
			case 11: r = new Rect(200, 305, 200, 40);
				break;
			case 12: r = new Rect(200, 235, 200, 40);
				break;
			case 13: r = new Rect(200, 220, 200, 40);
				break;
		}
		
		return r;
	}
	
	/// <summary>
	/// Handles the option buttons of development rooms by button name; unknown names do nothing.
	/// Most cases only set mS_.menuState and pass this room's ID to the script behind that menu.
	/// </summary>
	public void GUI_Development_Options(string button)
	{
		
		switch(button)
		{
			#region Game
			case "Game":
				// CreateGame returns the new game's ID, which links the room at once; Update then
				// finds GAME_ plus that ID. Tutorial step 14 advances here.
				workID = mS_.ngS_.CreateGame(ID);
		    	
				mS_.ngS_.GUI_NewGame_Seite1_Init();
		    	mS_.menuState = 3;

				if (mS_.tutS_.step == 14) mS_.tutS_.NextStep();
				break;
			#endregion
			#region Engine
			case "Engine":
				// Locked features check their freischaltung flag and ignore the click until it is
				// set.
				if (mS_.freischaltungEngine == true)
				{
			    	mS_.neS_.selectedRoomID = ID;
					
			    	mS_.menuState = 183;
				}
				break;
			#endregion
			#region Auftragsarbeit
			case "Auftragsarbeit":
		    	mS_.menuState = 294;
				mS_.selectedRoomID = ID;
				break;
			#endregion
			#region EndAuto
			// Stops the automatic repeat of the running contract but keeps the contract itself.
			case "EndAuto":
				showOptions = false;
				if (aS_) aS_.automatic = false;
				break;
			#endregion
			#region Nachfolger
			case "Nachfolger":
				if (mS_.freischaltungNachfolger == true)
				{
			    	mS_.menuState = 333;
					mS_.selectedRoomID = ID;
				}
				break;
			#endregion
			#region GameUpdate
			case "GameUpdate":
		    	mS_.menuState = 200;
		    	mS_.ngS_.selectedRoomID_Addon = ID;
				break;
			#endregion
			#region Personal
			case "Personal":
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID;
				mS_.npS_.GUI_PersonalUebersichtInRoom_Init();
				break;
			#endregion
			#region SuppDev
			case "SuppDevelopment":
				// Drag mode 320 picks the room to support. It needs mS_.sS_; without it the click
				// is ignored. ConnectionLines draws a line from this room to the mouse while the
				// mode is active.
				if (!mS_.sS_) return;
				mS_.menuState = 320;
				mS_.sS_.suppDevelopment_Room = this;
				mS_.sS_.GUI_SuppDevelopment_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
		    	mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
			#region ProjektAbbrechen
			case "ProjektAbbrechen":
				// Stores the room whose project is to be cancelled and opens confirm menu 101, or
				// menu 297 for contract games.
				showOptions = false;
				mS_.chancelProjectRoomObject = gameObject;
				mS_.menuState = 101;
				
				if (gS_ && gS_.auftrag == true)
					mS_.menuState = 297;
				break;
			#endregion
			#region Infos
			case "Infos":
				if (gS_)
				{
			    	mS_.menuState = 231;
		    		mS_.gmS_.selGameS_ = gS_;
		    		mS_.gmS_.GUI_Entwicklungsbericht_Init();
				}
				break;
			#endregion
			#region Platform
			case "Platform":
				if (gS_)
				{
					mS_.menuState = 299;
					mS_.ngS_.gS_ = gS_;
					
					// Copies the game's first four platform slots, so the platform menu edits a
					// copy. gS_.platform needs at least four entries.
					mS_.ngS_.platform_buf[0] = gS_.platform[0];
					mS_.ngS_.platform_buf[1] = gS_.platform[1];
					mS_.ngS_.platform_buf[2] = gS_.platform[2];
					mS_.ngS_.platform_buf[3] = gS_.platform[3];
				}
				break;
			#endregion
			#region AuftragAbbrechen
			// Gives the contract back. Its penalty is buffered for menu 83 and passed to AddMoney
			// with code 13. The contract loses its room and points and gets 4 to 20 new weeks,
			// because Range excludes 21. aS_ must be resolved before this button is used.
			case "AuftragAbbrechen":
				mS_.ngS_.strafzahlungBuffer = aS_.strafe;
				mS_.menuState = 83;
				showOptions = false;
				aS_.roomID = -1;
				aS_.auftragspunkte = 0;
				aS_.wochen = UnityEngine.Random.Range(4, 21);
				mS_.AddMoney(13, aS_.strafe);
				auftragID = -1;
				auftrag = null;
				aS_ = null;
				break;
			#endregion
			#region Verschieben
			case "Verschieben":
				// Drag mode 319 moves the room's job to another room. It needs mS_.sS_, and the
				// same case appears in every option menu below.
				if (!mS_.sS_) return;
				mS_.menuState = 319;
				mS_.sS_.verschieben_Room = this;
				mS_.sS_.GUI_Aufgabe_Verschieben_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
			#region SuppAbbrechen
			// Ends support and returns to the main view.
			case "SuppAbbrechen":
				mS_.menuState = 0;
				DeleteSuppDev();
				showOptions = false;
				break;
			#endregion
		}
	}
	
	/// <summary>
	/// Destroys the game, engine, addon, patch, localisation and console work objects linked here,
	/// found by name, and clears their IDs and references. Contracts and the other kinds of work
	/// are not touched.
	/// </summary>
	public void ChancelProject()
	{
		if (workID != -1)
		{
			Destroy(GameObject.Find("GAME_" + workID));
			workID = -1;
			game = null;
			gS_ = null;
		}
		
		if (engineID != -1)
		{
			Destroy(GameObject.Find("ENGINE_" + engineID));
			engineID = -1;
			engine = null;
			eS_ = null;
		}

		if (addonID != -1)
		{
			Destroy(GameObject.Find("ADDON_" + addonID));
			addonID = -1;
			addon = null;
			addonS_ = null;
		}

		if (patchID != -1)
		{
			Destroy(GameObject.Find("PATCH_" + patchID));
			patchID = -1;
			patch = null;
			apS_ = null;
		}

		if (lokalisierungID != -1)
		{
			Destroy(GameObject.Find("LOKAL_" + lokalisierungID));
			lokalisierungID = -1;
			lokalisierung = null;
			alS_ = null;
		}
		
		if (consoleID != -1)
		{
			// For a console, the in-work marker in mainScript is cleared for either platform or
			// handheld. consoleS_ must be resolved whenever consoleID is set.
			if (!consoleS_.isHandheld)
				mS_.myPlatformInWork = -1;
			else
				mS_.myHandheldInWork = -1;
			Destroy(GameObject.Find("PLATFORM_" + consoleID));
			consoleID = -1;
			console = null;
			consoleS_ = null;
		}
	}
	
	/// <summary>
	/// Handles the option buttons of office rooms (typ 1) by button name.
	/// </summary>
	public void GUI_Buero_Options(string button)
	{
		
		switch (button)
		{
			#region Personal
			case "Personal":
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID; //WICHTIG!!! FÜR NEUE ID
				mS_.npS_.GUI_PersonalUebersichtInRoom_Init();
				break;
			#endregion
			#region Lizenz
			case "Lizenz":
				if (mS_.freischaltungLizenz == true)
					mS_.menuState = 153;
				break;
			#endregion
			#region DevKits
			case "DevKit":
				if (mS_.freischaltungDevKits == true)
				{
					mS_.bueroS_.GUI_DevKit_erwerben_Init();
					mS_.menuState = 19;
				}
				break;
			#endregion
			#region Kopierschutz
			case "Kopierschutz":
				if (mS_.freischaltungKopierschutz == true)
				{
					mS_.bueroS_.GUI_Kopierschutz_erwerben_Init();
					mS_.menuState = 21;
				}
				break;
			#endregion
			#region Engine
			case "Engine":
				mS_.bueroS_.GUI_Engine_kaufen_Init();
				mS_.menuState = 68;
				break;
			#endregion
			#region Publishing
			case "Publishing":
				if (mS_.freischaltungRoomProduktion == true)
				{
					mS_.bueroS_.GUI_PublishingAngebote_Liste_Init();
	    			mS_.menuState = 190;
				}
				break;
			#endregion
			#region VomMarktNehmen
			case "VomMarktNehmen":
				mS_.lagerS_.GUI_Spiel_vom_Markt_nehmen_Init();
				mS_.menuState = 84;
				break;
			#endregion
			#region Koordinieren
			case "Koordinieren":
				// The room with ID 1 cannot start coordination, and it cannot be removed through
				// this menu either.
				if (ID != 1)
				{
					if (!mS_.sS_) return;
					mS_.menuState = 331;
					mS_.sS_.koordinieren_Room = this;
					mS_.sS_.GUI_Koordinieren_Objects[0].GetComponent<Animation>().Play();
				}
				break;
			#endregion
			#region Abbrechen
			// Ends coordination and closes the menu.
			case "Abbrechen":
				koordinieren = -1;
				koordinierenRoomS_ = null;
				showOptions = false;
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				if (ID != 1)
				{
					mS_.menuState = 36;
					mS_.roomAbreissenObject = gameObject;
				}
				break;
			#endregion
		}
	}
	
	/// <summary>
	/// Handles the option buttons of production rooms by button name.
	/// </summary>
	public void GUI_Produktion_Options(string button)
	{
		switch(button)
		{
			#region Produce
			case "Produce":
				mS_.pS_.GUI_SelectProduktion_Init();
				mS_.menuState = 51;
				mS_.pS_.selectedRoomID = ID;
				break;
			#endregion
			#region Preis
			case "Preis":
				mS_.pS_.GUI_SelectPreis_Init();
				mS_.menuState = 52;
				break;
			#endregion
			#region Auftrag
			case "Auftrag":
				mS_.pS_.GUI_ChooseProduktionsauftrag_Init();
				mS_.menuState = 159;
				mS_.selectedRoomID = ID;
				break;
			#endregion
			#region Budget
			case "Budget":
			    mS_.menuState = 168;
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
			#region Abbrechen
			// Stops production at once. The link and both counters go back to 0, with no refund
			// and no confirm menu.
			case "ProduktionAbbrechen":
				showOptions = false;
				produktionID = -1;
				produktion_game = null;
				pgS_ = null;
				produktionsMenge = 0;
				produziert = 0;
				break;
			#endregion
			#region AuftragAbbrechen
			// The same give-back as for development contracts, applied to the production contract,
			// with its penalty buffered for menu 161.
			case "AuftragAbbrechen":
				mS_.pS_.strafzahlungBuffer = paS_.strafe;
				mS_.menuState = 161;
				showOptions = false;
				paS_.roomID = -1;
				paS_.auftragspunkte = 0;
				paS_.wochen = UnityEngine.Random.Range(4, 21);
				mS_.AddMoney(13, paS_.strafe);
				produktionsauftragID = -1;
				produktionsauftrag = null;
				paS_ = null;
				break;
			#endregion
			#region EndAuto
			case "EndAuto":
				showOptions = false;
				if (paS_) paS_.automatic = false;
				break;
			#endregion
			#region Verschieben
			case "Verschieben":
				if (!mS_.sS_) return;
				mS_.menuState = 319;
				mS_.sS_.verschieben_Room = this;
				mS_.sS_.GUI_Aufgabe_Verschieben_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
		}
	}
		
	/// <summary>
	/// Handles the option buttons of storage rooms.
	/// </summary>
	public void GUI_Lagerraum_Options(string button)
	{
		switch(button)
		{
			#region RestVerkauf
			case "RestVerkauf":
				mS_.lagerS_.GUI_Lagerraum_SelectGame_Init();
				mS_.menuState = 73;
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
		}
	}
	
	/// <summary>
	/// Handles the option buttons of training rooms.
	/// </summary>
	public void GUI_Trainingsraum_Options(string button)
	{
		switch(button)
		{
			#region Training
			case "Training":
				mS_.menuState = 59;
				mS_.trainS_.selectedRoomID = ID;
				break;
			#endregion
			#region Personal
			case "Personal":
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID;
				mS_.npS_.GUI_PersonalUebersichtInRoom_Init();
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
			#region EndAuto
			case "EndAuto":
				showOptions = false;
				if (atS_) atS_.automatic = false;
				break;
			#endregion
			#region Abbrechen
			// The refund scales with the unfinished part: (100 − progress) % of the price.
			// Progress 30 on a price of 5000 gives 3500, cut to an int. The local tS_ hides the
			// text script field. Without mS_.trainS_ the click is ignored before anything changes.
			case "Abbrechen":
				GameObject go = GameObject.Find("TRAINING_" + trainingID);
				if (!mS_.trainS_) return;
				if (go)
				{
					aktivTrainingScript tS_ = (aktivTrainingScript)go.GetComponent(typeof(aktivTrainingScript));
					
					float gold = (100.0f - tS_.GetFortschritt()) * 0.01f * (float)mS_.trainS_.training_preis[tS_.slot];
				
					mS_.AddMoney(3, (int)gold);

					Destroy(go);
				}
				showOptions = false;
				trainingID = -1;
				training = null;
				atS_ = null;
				break;
			#endregion
			#region Verschieben
			case "Verschieben":
				if (!mS_.sS_) return;
				mS_.menuState = 319;
				mS_.sS_.verschieben_Room = this;
				mS_.sS_.GUI_Aufgabe_Verschieben_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
		}
	}
		
	/// <summary>
	/// Handles the option buttons of sound studios.
	/// </summary>
	public void GUI_Soundstudio_Options(string button)
	{
		switch(button)
		{
			#region Sound
			case "Sound":
			    mS_.menuState = 163;
			    mS_.soundstudioS_.selectedRoomID = ID;
				mS_.soundstudioS_.AutoSelect();
				break;
			#endregion
			#region Personal
			case "Personal":
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID; //WICHTIG!!! FÜR NEUE ID
				mS_.npS_.GUI_PersonalUebersichtInRoom_Init();
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
			#region Abbrechen
			// Sound work is removed without a refund.
			case "Abbrechen":
				showOptions = false;
				if (soundID > -1)
				{
					GameObject go = GameObject.Find("SOUND_" + soundID);
					if (go) Destroy(go);
					soundID = -1;
					sound = null;
					soundS_ = null;
				}
				break;
			#endregion
			#region Verschieben
			case "Verschieben":
				if (!mS_.sS_) return;
				mS_.menuState = 319;
				mS_.sS_.verschieben_Room = this;
				mS_.sS_.GUI_Aufgabe_Verschieben_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
		}
	}

	/// <summary>
	/// Handles the option buttons of graphics studios; cancelling removes the work without a
	/// refund.
	/// </summary>
	public void GUI_Grafikstudio_Options(string button)
	{
		switch(button)
		{
			#region Grafik
			case "Grafik":
			    mS_.menuState = 185;
			    mS_.grafikstudioS_.selectedRoomID = ID;
				mS_.grafikstudioS_.AutoSelect();
				break;
			#endregion
			#region Personal
			case "Personal":
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID; //WICHTIG!!! FÜR NEUE ID
				mS_.npS_.GUI_PersonalUebersichtInRoom_Init();
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
			#region Abbrechen
			case "Abbrechen":
				showOptions = false;
				if (grafikID > -1)
				{
					GameObject go = GameObject.Find("GRAFIK_" + grafikID);
					if (go) Destroy(go);
					grafikID = -1;
					grafik = null;
					grafikS_ = null;
				}
				break;
			#endregion
			#region Verschieben
			case "Verschieben":
				if (!mS_.sS_) return;
				mS_.menuState = 319;
				mS_.sS_.verschieben_Room = this;
				mS_.sS_.GUI_Aufgabe_Verschieben_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
		}
	}
		
	/// <summary>
	/// Handles the option buttons of alpha test rooms.
	/// </summary>
	public void GUI_AlphaTest_Options(string button)
	{
		switch(button)
		{
			#region Bugs
			case "Bugs":
			    mS_.menuState = 138; //Alphatest
				mS_.alphaTestS_.selectedRoomID = ID;
				mS_.alphaTestS_.GUI_SelectAlphaTest_Init();
				break;
			#endregion
			#region Spielbericht
			case "Spielbericht":
			    mS_.menuState = 191; //Spielbericht
				mS_.alphaTestS_.selectedRoomID = ID;
				break;
			#endregion
			#region Gameplay
			case "Gameplay":
			    mS_.menuState = 141; //Gameplay
				mS_.alphaTestS_.selectedRoomID = ID;
				mS_.alphaTestS_.AutoSelect();
				break;
			#endregion
			#region Personal
			case "Personal":
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID; //WICHTIG!!! FÜR NEUE ID
				mS_.npS_.GUI_PersonalUebersichtInRoom_Init();
				break;
			#endregion
			#region EndAuto
			case "EndAuto":
				showOptions = false;
				if (asS_) asS_.automatic = false;
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
			#region Verschieben
			case "Verschieben":
				if (!mS_.sS_) return;
				mS_.menuState = 319;
				mS_.sS_.verschieben_Room = this;
				mS_.sS_.GUI_Aufgabe_Verschieben_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
			#region Abbrechen
			// Clears the alpha test, gameplay and report work of this room in one step, destroying
			// each object that still exists.
			case "Abbrechen":
				showOptions = false;
				GameObject ga;
				if (alphaID > -1)
				{
					ga = GameObject.Find("ALPHA_" + alphaID);
					if (ga) Destroy(ga);
					alphaID = -1;
					alphaTest = null;
					alphaS_ = null;
				}
				
				if (gameplayID > -1)
				{
					ga = GameObject.Find("GAMEPLAY_" + gameplayID);
					if (ga) Destroy(ga);
					gameplayID = -1;
					gameplay = null;
					gameplayS_ = null;
				}
				
				if (spielberichtID > -1)
				{
					ga = GameObject.Find("SPIELBERICHT_" + spielberichtID);
					if (ga) Destroy(ga);
					spielberichtID = -1;
					spielbericht = null;
					asS_ = null;
				}
				break;
			#endregion
		}
	}
	
	/// <summary>
	/// Handles the option buttons of marketing rooms.
	/// </summary>
	public void GUI_Marketing_Options(string button)
	{
		switch(button)
		{
			#region Marketing
			case "Marketing":
			    mS_.menuState = 285;
			    mS_.markS_.selectedRoomID = ID;
				break;
			#endregion
			#region Personal
			case "Personal":
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID; //WICHTIG!!! FÜR NEUE ID
				mS_.npS_.GUI_PersonalUebersichtInRoom_Init();
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
			#region EndAuto
			case "EndAuto":
				showOptions = false;
				if (amS_) amS_.autoRepeat = false;
				break;
			#endregion
			#region Abbrechen
			// Cancelling marketing refunds the full marketing_preis for its typ, however far the
			// campaign got.
			case "Abbrechen":
				GameObject go = GameObject.Find("MARKETING_" + marketingID);
				if (!mS_.markS_) return;
				if (go)
				{
					aktivMarketingScript aS_ = (aktivMarketingScript)go.GetComponent(typeof(aktivMarketingScript));
					
					mS_.AddMoney(3, mS_.markS_.marketing_preis[aS_.typ]);

					Destroy(go);
				}
				showOptions = false;
				marketingID = -1;
				marketing = null;
				amS_ = null;
				break;
			#endregion
			#region Verschieben
			case "Verschieben":
				if (!mS_.sS_) return;
				mS_.menuState = 319;
				mS_.sS_.verschieben_Room = this;
				mS_.sS_.GUI_Aufgabe_Verschieben_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
		}
	}
	
	/// <summary>
	/// Handles the option buttons of support rooms.
	/// </summary>
	public void GUI_Support_Options(string button)
	{
		switch(button)
		{
			#region Support
			case "Support":
			    mS_.menuState = 53; //Fansupport
				mS_.supS_.selectedRoomID = ID;
				break;
			#endregion
			#region Personal
			case "Personal":
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID; //WICHTIG!!! FÜR NEUE ID
				mS_.npS_.GUI_PersonalUebersichtInRoom_Init();
				break;
			#endregion
			#region EndAuto
			case "EndAuto":
				showOptions = false;
				if (faS_) faS_.autoRepeat = false;
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
			#region Abbrechen
			// A cancelled fan action passes the full fanaktion_preis for its typ to AddMoney with
			// code 3.
			case "Abbrechen":
				GameObject go = GameObject.Find("FANAKTION_" + fanaktionID);
				if (!mS_.supS_) return;
				if (go)
				{
					fanaktionScript faS_ = (fanaktionScript)go.GetComponent(typeof(fanaktionScript));
					
					float gold = (100.0f - faS_.GetFortschritt()) * 0.01f * mS_.supS_.fanaktion_preis[faS_.typ];
				
					mS_.AddMoney(3, (int)mS_.supS_.fanaktion_preis[faS_.typ]);

					Destroy(go);
				}
				showOptions = false;
				fanaktionID = -1;
				fanaktion = null;
				faS_ = null;
				break;
			#endregion
			#region Verschieben
			case "Verschieben":
				if (!mS_.sS_) return;
				mS_.menuState = 319;
				mS_.sS_.verschieben_Room = this;
				mS_.sS_.GUI_Aufgabe_Verschieben_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
		}
	}

	/// <summary>
	/// Handles the option buttons of console development rooms.
	/// </summary>
	public void GUI_Konsolenentwicklung_Options(string button)
	{
		switch(button)
		{
			#region NeueKonsole
			case "NeueKonsole":
		    	mS_.kS_.selectedRoomID = ID;
				mS_.menuState = 323; //Neue Konsole
				break;
			#endregion
			#region Preis
			case "Preis":
				mS_.menuState = 324;
				break;
			#endregion
			#region VomMarktNehmen
			case "VomMarktNehmen":
				// Menu 325 opens when the player has a console or handheld on the market;
				// otherwise menu 316 opens.
				if (mS_.myPlatform != -1 || mS_.myHandheld != -1) mS_.menuState = 325; //Von myMarkt nehmen
				else mS_.menuState = 316;
				break;
			#endregion
			#region Personal
			case "Personal":
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID; //WICHTIG!!! FÜR NEUE ID
				mS_.npS_.GUI_PersonalUebersichtInRoom_Init();
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
			#region Abbrechen
			// Cancelling console work only stores this room and opens confirm menu 267.
			case "Abbrechen":
				mS_.chancelProjectRoomObject = gameObject;
				mS_.menuState = 267; //Konsolenentwicklung Abbrechen
				break;
			#endregion
			#region Verschieben
			case "Verschieben":
				if (!mS_.sS_) return;
				mS_.menuState = 319;
				mS_.sS_.verschieben_Room = this;
				mS_.sS_.GUI_Aufgabe_Verschieben_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
		}
	}

	/// <summary>
	/// Handles the option buttons of motion capture rooms; cancelling destroys the work without a
	/// refund.
	/// </summary>
	public void GUI_Motion_Options(string button)
	{
		switch(button)
		{
			#region Motion
			case "Motion":
			    mS_.menuState = 257;
			    mS_.mcS_.selectedRoomID = ID;
				mS_.mcS_.AutoSelect();
				break;
			#endregion
			#region Personal
			case "Personal":
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID; //WICHTIG!!! FÜR NEUE ID
				mS_.npS_.GUI_PersonalUebersichtInRoom_Init();
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
			#region Abbrechen
			case "Abbrechen":
				GameObject go = GameObject.Find("MOTION_" + motionID);
				if (go) Destroy(go);
				showOptions = false;
				motionID = -1;
				motion = null;
				motionS_ = null;
				break;
			#endregion
			#region Verschieben
			case "Verschieben":
				if (!mS_.sS_) return;
				mS_.menuState = 319;
				mS_.sS_.verschieben_Room = this;
				mS_.sS_.GUI_Aufgabe_Verschieben_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
		}
	}
	
	/// <summary>
	/// Handles the option buttons of research rooms. Each research menu gets this room through
	/// mS_.forschungsRoomID.
	/// </summary>
	public void GUI_Forschung_Options(string button)
	{
		switch(button)
		{
			#region Genre
			case "Genre":
				mS_.menuState = 25; //Genres
				mS_.forschungsRoomID = ID;
				mS_.forschungS_.GUI_ForschungGenres_Init();
				break;
			#endregion
			#region Feature
			case "Feature":
				mS_.menuState = 27; //Features
				mS_.forschungsRoomID = ID;
				mS_.forschungS_.GUI_ForschungFeatures_Init();
				break;
			#endregion
			#region Thema
			case "Thema":
				mS_.menuState = 26; //Themen
				mS_.forschungsRoomID = ID;
				mS_.forschungS_.GUI_ForschungThemen_Init();
				break;
			#endregion
			#region Sonstiges
			case "Sonstiges":
				mS_.menuState = 136; //Sonstiges
				mS_.forschungsRoomID = ID;
				mS_.forschungS_.GUI_ForschungSonstiges_Init();
				break;
			#endregion
			#region Konsole
			case "Konsole":
				mS_.menuState = 261; //Konsole
				mS_.forschungsRoomID = ID;
				mS_.forschungS_.GUI_ForschungKonsole_Init();
				break;
			#endregion
			#region Personal
			case "Personal":
				mS_.menuState = 76;
				mS_.npS_.selectedRoom = ID; //WICHTIG!!! FÜR NEUE ID
				mS_.npS_.GUI_PersonalUebersichtInRoom_Init();
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
			#region EndAuto
			case "EndAuto":
				showOptions = false;
				if (afS_) afS_.automatic = false;
				break;
			#endregion
			#region Abbrechen
			// Research is refunded by its typ from mainScript's cost tables for its slot; typ 2
			// always returns 10000. This local afS_ hides the field, which is cleared afterwards.
			case "Abbrechen":
				showOptions = false;
				GameObject go = GameObject.Find("AFORSCHUNG_" + forschenID);
				if (go)
				{
					aktiveForschungScript afS_ = (aktiveForschungScript)go.GetComponent(typeof(aktiveForschungScript));
					
					switch (afS_.typ)
					{
						case 0: mS_.AddMoney(3, mS_.forschungsKosten_Features[(int)afS_.slot]);
							break;
						case 1: mS_.AddMoney(3, mS_.forschungsKosten_Genre[(int)afS_.slot]);
							break;
						case 2: mS_.AddMoney(3, 10000);
							break;
						case 3: mS_.AddMoney(3, mS_.forschungsKosten_Sonstiges[(int)afS_.slot]);
							break;
						case 4: mS_.AddMoney(3, mS_.forschungsKosten_Konsolen[(int)afS_.slot]);
							break;
					}
					
					Destroy(go);
				}
				
				forschenID = -1;
				forschung = null;
				afS_ = null;
				break;
			#endregion
			#region Verschieben
			case "Verschieben":
				if (!mS_.sS_) return;
				mS_.menuState = 319;
				mS_.sS_.verschieben_Room = this;
				mS_.sS_.GUI_Aufgabe_Verschieben_Objects[0].GetComponent<Animation>().Play();
				break;
			#endregion
		}
	}
	
	/// <summary>
	/// The only option for typ 6 and 7 style rooms here is demolition.
	/// </summary>
	public void GUI_WC_Options(string button)
	{
		switch(button)
		{
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
		}
	}

	public void GUI_Aufenthaltsraum_Options(string button)
	{
		switch(button)
		{
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
		}
	}

	/// <summary>
	/// Handles the option buttons of server rooms.
	/// </summary>
	public void GUI_Serverraum_Options(string button)
	{
		switch(button)
		{
			#region AboPreis
			case "AboPreis":
				mS_.menuState = 92; //Abopreis einlegen
				mS_.mmoS_.GUI_AboPreis_Init();
				break;
			#endregion
			#region F2P
			case "F2P":
				mS_.menuState = 310; //F2P Preis set
				mS_.f2pS_.GUI_F2P_Select_Init();
				break;
			#endregion
			#region F2P_To_MMO
			case "F2P_To_MMO":
				mS_.menuState = 321;
				mS_.f2pS_.GUI_MMO_TO_F2P_Init();
				break;
			#endregion
			#region Runterfahren
			// Toggles the server offline. The server panel switches text and colour on the next
			// frame.
			case "Runterfahren":
				serverOffline = !serverOffline;
				showOptions = false;
				break;
			#endregion
			#region RemoveRoom
			case "RemoveRoom":
				mS_.menuState = 36; //Raum abreissen
				mS_.roomAbreissenObject = gameObject;
				break;
			#endregion
		}
	}
	
	/// <summary>
	/// Clears showOptions on every object tagged Room. Each of those objects must carry a
	/// roomScript.
	/// </summary>
	public void CloseAllOptions()
	{
		GameObject[] go = null;
		
		go = GameObject.FindGameObjectsWithTag("Room");

		foreach (GameObject g in go)
		{
			roomScript rS_ = (roomScript)g.GetComponent(typeof(roomScript));
			rS_.showOptions = false;
		}
	}
	
	/// <summary>
	/// Builds the finished room. It normalizes the rectangle, stamps it into mainScript.mapArray
	/// and marks the door. SetWalls then spawns the floor, walls and door, the label is placed, and
	/// the A* graph is rescanned if asked. sizeX 0 means nothing has been laid out, so the method
	/// returns at once.
	/// </summary>
	public void CreateRoom(bool newPath)
	{
		if (sizeX == 0) return;
		
		if (!mS_) mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		
		// Moves pos to the far corner and makes both sizes negative, so every room is stored the
		// same way. posX 10 with sizeX 4 becomes posX 14 with sizeX −4, still covering x 10 to 14.
		if (sizeX > 0)
		{
			posX += sizeX;
			sizeX = -sizeX;
		}
				
		if (sizeZ > 0)
		{
			posZ += sizeZ;
			sizeZ = -sizeZ;
		}
		
		int x = 0;
		int z = 0;
		
		// Old wall objects are removed before new ones are made, so rebuilding the same room does
		// not double its walls.
		RemoveMyWalls();
		
		// Grid for this room alone: border 1, interior ID, everything else 0. It is merged into
		// mapArray below and passed to SetWalls, which reads indices up to 99, so mapSize must be
		// at least 100.
		int[,] arr = new int[mS_.mapSize, mS_.mapSize];
		
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					arr[x, z] = 1;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					arr[x, z] = 1;
				}
			}
		}
		
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					arr[x, z] = 1;
				}
			}
		}
		
		// Border pass: every cell of the rectangle, edges included, becomes 1. With posX 14 and
		// sizeX −4 that is x 14 down to 10.
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					arr[x, z] = 1;
				}
			}
		}
		
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX + 1; x <= (posX + sizeX) - 1; x++)
			{
				for (z = posZ + 1; z <= (posZ + sizeZ) - 1; z++)
				{
					arr[x, z] = ID;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX-1; x >= (posX + sizeX)+1; x--)
			{
				for (z = posZ + 1; z <= (posZ + sizeZ) - 1; z++)
				{
					arr[x, z] = ID;
				}
			}
		}
		
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX + 1; x <= (posX + sizeX) - 1; x++)
			{
				for (z = posZ - 1; z >= (posZ + sizeZ) + 1; z--)
				{
					arr[x, z] = ID;
				}
			}
		}
		
		// Interior pass: the inner cells are overwritten with ID, leaving a one-cell border. In
		// the same example that is x 13 down to 11.
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX - 1; x >= (posX + sizeX) + 1; x--)
			{
				for (z = posZ - 1; z >= (posZ + sizeZ) + 1; z--)
				{
					arr[x, z] = ID;
				}
			}
		}
		
		// Only non-zero cells are copied, so cells of other rooms in mapArray stay as they are.
		for (x = 0; x < mS_.mapSize; x++)
		{
			for (z = 0; z < mS_.mapSize; z++)
			{
				if (arr[x, z] != 0) mS_.mapArray[x, z] = arr[x, z];
			}
		}
		
		// The door cell and each free neighbour become 3; occupied neighbours keep their value. A
		// door coordinate of 0 means there is no door.
		if (doorX > 0 && doorZ > 0)
		{
			mS_.mapArray[doorX, doorZ] = 3;
			//Boden um TÜR bis 1 vom Raum unlaufbar machen
			if (mS_.mapArray[doorX - 1, doorZ] == 0)
				mS_.mapArray[doorX - 1, doorZ] = 3;
			if (mS_.mapArray[doorX + 1, doorZ] == 0)
				mS_.mapArray[doorX + 1, doorZ] = 3;
			if (mS_.mapArray[doorX, doorZ - 1] == 0)
				mS_.mapArray[doorX, doorZ - 1] = 3;
			if (mS_.mapArray[doorX, doorZ + 1] == 0)
				mS_.mapArray[doorX, doorZ + 1] = 3;
		}
		
		SetWalls(arr, prefabGround, prefabWallNormal, prefabWallEcke, prefabDoor_End, false);
		
		// The Text child moves to the room centre and scales with the width: |−4| × 0.03 = 0.12.
		Transform t_ = gameObject.transform.FindChild("Text");
		if (t_)
		{
			float f;
			t_.position = new Vector3(posX + sizeX * 0.5f, 0, posZ + sizeZ * 0.5f);
			f = Mathf.Abs(sizeX * 0.03f);
			t_.localScale = new Vector3(f, f, f);
		}
		
		// With newPath false the A* rescan is skipped, and pathfinding keeps the old graph until a
		// later scan.
		if (newPath == true) AstarPath.active.Scan();
		
		placed = true;
	}
	
	/// <summary>
	/// Furnishes the room in passes: corner items, one centre item, items along the walls, a grid
	/// of desks or machines, and shelves along two walls. An item is placed only if mS_.money
	/// covers its price, which is then passed to AddMoney with code 5. Object numbers start at 1,
	/// so preisObjects and prefabObject are indexed with number − 1.
	/// </summary>
	public void CreateGrundausstattung() //Wird aufgerufen wenn Raum fertig gebaut wird
	{
		
		int i = 0;
		int x = 0;
		int z = 0;
		int add = 2;
		bool isSmall = false;
		
		// Rooms of these typs count as small when they are under 4 cells deep in z. Small rooms
		// skip corners and shelves and use a tighter desk layout.
		if (typ == 0 || typ == 2 || typ == 4 || typ == 5 || typ == 10 || typ == 15 || typ == 14)
			if (Mathf.Abs(sizeZ) < 4)
				isSmall = true;
		
		GameObject go;
		objectScript oS_;
		
		// Four corner items, except in small rooms and in typ 13, 11, 8 and 9 rooms.
		if (!isSmall && typ != 13 && typ != 11 && typ != 8 && typ != 9)
		{
			for (i = 0; i < 4; i++)
			{
				int o = GrundausstattungEcke();
						
				if (mS_.money >= boS_.preisObjects[o - 1])
				{
					go = (GameObject)Instantiate(mS_.boS_.prefabObject[o - 1], new Vector3(0, 0, 0), Quaternion.identity);
					oS_ = (objectScript)go.GetComponent(typeof(objectScript));
					
					oS_.mS_ = mS_;
					oS_.tS_ = tS_;
					oS_.camera_ = mS_.camera_;
					oS_.roomID = ID;
					oS_.typ = o;
					oS_.selObj = o - 1;
				
					// Cases 0 to 3 are the four corners: pos, pos + sizeX, pos + sizeZ, and pos +
					// both. Rotation 0 or 180 depends on which way the size points.
					switch (i)
					{
						case 0:
							oS_.posX = posX;
							oS_.posZ = posZ;
								
							if (sizeX < 0)
								oS_.rot = 0;
							else
								oS_.rot = 180;
							break;
						case 1:
							oS_.posX = posX + sizeX;
							oS_.posZ = posZ;
								
							if (sizeX < 0)
								oS_.rot = 180;
							else
								oS_.rot = 0;
							break;
						case 2:
							oS_.posX = posX;
							oS_.posZ = posZ + sizeZ;
								
							if (sizeZ < 0)
								oS_.rot = 0;
							else
								oS_.rot = 180;
							break;
						case 3:
							oS_.posX = posX + sizeX;
							oS_.posZ = posZ + sizeZ;
							oS_.rot = 0;
								
							if (sizeZ < 0)
								oS_.rot = 180;
							else
								oS_.rot = 0;
							break;
					}
							
					oS_.SetObjectAtLoading(oS_.posX, oS_.posZ, oS_.rot, oS_.roomID);
					mS_.AddMoney(5, boS_.preisObjects[o - 1]);
					mS_.boS_.SetLayer_ObjectGFXFalse(go);
				}
			}
		}
		
		// Centre item. sizeX / 2 divides ints and truncates toward zero, so posX 14 with sizeX −5
		// gives 14 − 2 = 12.
		int preis = GrundausstattungMitte();
		if (mS_.money >= boS_.preisObjects[preis - 1])
		{
			go = (GameObject)Instantiate(mS_.boS_.prefabObject[preis - 1], new Vector3(0, 0, 0), Quaternion.identity);
			oS_ = (objectScript)go.GetComponent(typeof(objectScript));
			
			oS_.mS_ = mS_;
			oS_.tS_ = tS_;
			oS_.camera_ = mS_.camera_;
			oS_.roomID = ID;
			oS_.typ = preis;
			oS_.selObj = preis - 1;
			oS_.posX = (int)Mathf.RoundToInt(posX + sizeX/2);
			oS_.posZ = (int)Mathf.RoundToInt(posZ + sizeZ/2);
							
			oS_.SetObjectAtLoading(oS_.posX, oS_.posZ, oS_.rot, oS_.roomID);
			mS_.AddMoney(5, boS_.preisObjects[preis - 1]);
			mS_.boS_.SetLayer_ObjectGFXFalse(go);
		}
		
		// Wall items for every typ except 11 and 9, placed once along each of two opposite walls
		// (i 0 and 1). typ 6 places one on every cell instead of every second cell.
		if (typ != 11 && typ != 9)
		{
			if (typ == 6)
				add = 1;
			else
				add = 2;
			
			for (i = 0; i < 2; i++)
			{
				// A typ 6 room that is two cells or less in either direction gets only the first
				// wall.
				if (typ == 6 && i == 1 && (Mathf.Abs(sizeX) <= 2 || Mathf.Abs(sizeZ) <= 2))
					break;
				
				// Walks the inner cells of one side. For a negative size, x is mirrored to posX −
				// (x − posX), so posX 14 with sizeX −4 gives 13, 12 and 11.
				for (x = posX + 1; x < posX + Mathf.Abs(sizeX); x += add)
				{
					// Range(0, 100) > 50 holds for draws 51–99, which is 49 of 100; typ 6 places
					// an item every time.
					if (UnityEngine.Random.Range(0, 100) > 50 || typ == 6)
					{
						int preis_Wand = GrundausstattungWand();
						
						// typ 6 picks its item by autoBuildQuali and by whether sizeZ ≥ sizeX,
						// overriding the result of GrundausstattungWand.
						if (typ == 6)
						{
							if (sizeZ >= sizeX)
							{
								switch (brS_.autoBuildQuali)
								{
									case 0:	preis_Wand = 8;
											break;
									case 1:	preis_Wand = 121;
											break;
									case 2:	preis_Wand = 121;
											break;
								}
							}
							else
							{
								switch (brS_.autoBuildQuali)
								{
									case 0:	preis_Wand = 9;
											break;
									case 1:	preis_Wand = 9;
											break;
									case 2:	preis_Wand = 44;
											break;
								}
							}
						}
						
						if (mS_.money >= boS_.preisObjects[preis_Wand - 1])
						{
							go = (GameObject)Instantiate(mS_.boS_.prefabObject[preis_Wand - 1], new Vector3(0, 0, 0), Quaternion.identity);
							oS_ = (objectScript)go.GetComponent(typeof(objectScript));
							
							oS_.mS_ = mS_;
							oS_.tS_ = tS_;
							oS_.camera_ = mS_.camera_;
							oS_.roomID = ID;
							oS_.typ = preis_Wand;
							oS_.selObj = preis_Wand - 1;
							
							if (sizeX > 0)
								oS_.posX = x;
							else
								oS_.posX = posX - (x - posX);
							
							if (i == 0)
								oS_.posZ = posZ;
							else
								oS_.posZ = posZ + sizeZ;
							
							// Rotation follows a wall piece standing on the same cell, if there is
							// one.
							oS_.rot = (int)GrundausstattungAutoRotation(oS_.posX, oS_.posZ);
							
							// An item that lands on the door cell is destroyed before it is placed
							// or paid for.
							if (oS_.posX == doorX && oS_.posZ == doorZ)
							{
								Destroy(go);
								Debug.Log("IS ON DOOR");
							}
							else
							{
								oS_.SetObjectAtLoading(oS_.posX, oS_.posZ, oS_.rot, oS_.roomID);
								mS_.AddMoney(5, boS_.preisObjects[preis_Wand - 1]);
								mS_.boS_.SetLayer_ObjectGFXFalse(go);
							}
						}
					}
				}
				
				// Same pass for the other two walls, with x and z swapped.
				for (z = posZ + 1; z < posZ + Mathf.Abs(sizeZ); z += add)
				{
					if (UnityEngine.Random.Range(0, 100) > 50 || typ == 6)
					{
						int preis_Wand = GrundausstattungWand();
						
						if (typ == 6)
						{
							if (sizeZ >= sizeX)
							{
								switch (brS_.autoBuildQuali)
								{
									case 0:	preis_Wand = 9;
											break;
									case 1:	preis_Wand = 9;
											break;
									case 2:	preis_Wand = 44;
											break;
								}
							}
							else
							{
								switch (brS_.autoBuildQuali)
								{
									case 0:	preis_Wand = 8;
											break;
									case 1:	preis_Wand = 121;
											break;
									case 2:	preis_Wand = 121;
											break;
								}
							}
						}
						
						if (mS_.money >= boS_.preisObjects[preis_Wand - 1])
						{
							go = (GameObject)Instantiate(mS_.boS_.prefabObject[preis_Wand - 1], new Vector3(0, 0, 0), Quaternion.identity);
							oS_ = (objectScript)go.GetComponent(typeof(objectScript));
							
							oS_.mS_ = mS_;
							oS_.tS_ = tS_;
							oS_.camera_ = mS_.camera_;
							oS_.roomID = ID;
							oS_.typ = preis_Wand;
							oS_.selObj = preis_Wand - 1;
							
							if (sizeZ > 0)
								oS_.posZ = z;
							else
								oS_.posZ = posZ - (z - posZ);
							
							if (i == 0)
								oS_.posX = posX;
							else
								oS_.posX = posX + sizeX;

							oS_.rot = (int)GrundausstattungAutoRotation(oS_.posX, oS_.posZ);
							
							if (oS_.posX == doorX && oS_.posZ == doorZ)
							{
								Destroy(go);
								Debug.Log("IS ON DOOR");
							}
							else
							{
								oS_.SetObjectAtLoading(oS_.posX, oS_.posZ, oS_.rot, oS_.roomID);
								mS_.AddMoney(5, boS_.preisObjects[preis_Wand - 1]);
								mS_.boS_.SetLayer_ObjectGFXFalse(go);
							}
						}
					}
				}
			}
		}

		int preis_schreibtisch = 0;
		
		bool isSmall_Schreibtisch = false;
		
		if (typ == 0 || typ == 2 || typ == 4 || typ == 5 || typ == 10 || typ == 15 || typ == 14)
			if (Mathf.Abs(sizeZ) < 4)
				isSmall_Schreibtisch = true;
			
		// Desk grid for every typ except 1, 7 and 6. zmin and xmin are start offsets, add_step and
		// add_stepX are the row and column steps, and zmax and xmax shorten the far end.
		if (typ != 1 && typ != 7 && typ != 6)
		{
			preis_schreibtisch = GrundausstattungSchreibtisch();
			
			int zmin_min = 1;
			int xmin_min = 1;
			int zmax_max = 1;
			int xmax_max = 1;
			int add_step = 1;
			int add_stepX = 1;
			
			// Example with the default layout, |sizeZ| 6 and |sizeX| 5: z starts at posZ + 2 and
			// must stay below posZ + 5, giving one row. x runs 0, 2, 4 from posX, giving three
			// desks.
			switch(typ)
			{
				case 3: zmin_min = 1; xmin_min = 1; add_step = 2; add_stepX = 4; zmax_max = 0; xmax_max = 1;
						break;
				case 7: zmin_min = 2; xmin_min = 0; add_step = 3; add_stepX = 3; zmax_max = 1; xmax_max = 0;
						break;
				case 8: zmin_min = 2; xmin_min = 3; add_step = 4; add_stepX = 4; zmax_max = 1; xmax_max = 0;
						break;
				case 9: zmin_min = 1; xmin_min = 0; add_step = 2; add_stepX = 1; zmax_max = -1; xmax_max = -1;
						break;
				case 11: zmin_min = 1; xmin_min = 0; add_step = 2; add_stepX = 2; zmax_max = -1; xmax_max = 0;
						break;
				case 12: zmin_min = 1; xmin_min = 0; add_step = 2; add_stepX = 2; zmax_max = 0; xmax_max = 0;
						break;
				case 13: zmin_min = 1; xmin_min = 0; add_step = 4; add_stepX = 4; zmax_max = 1; xmax_max = 2;
						break;
				case 14: zmin_min = 2; xmin_min = 1; add_step = 3; add_stepX = 3; zmax_max = 1; xmax_max = 0;
						break;
				case 15: zmin_min = 2; xmin_min = 0; add_step = 2; add_stepX = 2; zmax_max = 1; xmax_max = 0;
						break;
				default: zmin_min = 2; xmin_min = 0; add_step = 3; add_stepX = 2; zmax_max = 1; xmax_max = 0;
						break;
			}
			
			// Small rooms switch to a tighter layout, with a variant of its own for typ 14.
			if (isSmall_Schreibtisch == true)
			{
				zmin_min = 1; xmin_min = 0; add_step = 3; add_stepX = 2; zmax_max = 0; xmax_max = 0;
				if (typ == 14)
				{
					zmin_min = 1; xmin_min = 1; add_step = 3; add_stepX = 3; zmax_max = 1; xmax_max = 0;
				}
			}
			
			for (z = posZ + zmin_min; z < posZ + Mathf.Abs(sizeZ) - zmax_max; z += add_step)
			{
				for (x = posX + xmin_min; x < posX + Mathf.Abs(sizeX) - xmax_max; x += add_stepX)
				{
					if (mS_.money >= boS_.preisObjects[preis_schreibtisch - 1])
					{
						go = (GameObject)Instantiate(mS_.boS_.prefabObject[preis_schreibtisch - 1], new Vector3(0, 0, 0), Quaternion.identity);
						oS_ = (objectScript)go.GetComponent(typeof(objectScript));
						    
						oS_.mS_ = mS_;
						oS_.tS_ = tS_;
						oS_.camera_ = mS_.camera_;
						oS_.roomID = ID;
						oS_.typ = preis_schreibtisch;
						oS_.selObj = preis_schreibtisch - 1;
						
					    if (sizeZ > 0)
					        oS_.posZ = z;
					    else
					        oS_.posZ = posZ - (z - posZ);

						if (sizeX > 0)
					        oS_.posX = x;
					    else
					        oS_.posX = posX - (x - posX);
						
						// Desks face 0 when sizeX is negative and 180 otherwise; they are not
						// turned to match walls.
						if (sizeX < 0)
							oS_.rot = 0;
						else
							oS_.rot = 180;
								
						oS_.SetObjectAtLoading(oS_.posX, oS_.posZ, oS_.rot, oS_.roomID);
						mS_.AddMoney(5, boS_.preisObjects[preis_schreibtisch - 1]);
						mS_.boS_.SetLayer_ObjectGFXFalse(go);
					}
				}
			}
		}
		
		bool isSmall_Schrank = false;
		
		if (typ == 0 || typ == 2 || typ == 4 || typ == 5 || typ == 10 || typ == 15 || typ == 14)
			if (Mathf.Abs(sizeZ) < 4)
				isSmall_Schrank = true;
		
		// Shelves along the two z walls, except in small rooms and in typ 12, 13, 11, 8, 9, 3 and
		// 6 rooms.
		if (!isSmall_Schrank && typ != 12 && typ != 13 && typ != 11 && typ != 8 && typ != 9 && typ != 3 && typ != 6)
		{
			for (i = 0; i < 2; i++)
			{
				if (typ == 6 || typ == 7)
					add = 1;
				else
					add = 2;
				
				for (x = posX + 1; x < posX + Mathf.Abs(sizeX); x += add)
				{
					// Range(0, 100) > 0 fails only on a draw of 0, so 99 of 100 cells get a shelf
					// if money allows.
					if (UnityEngine.Random.Range(0, 100) > 0)
					{
						int preis_Schrank = GrundausstattungSchrank();
						
						if (mS_.money >= boS_.preisObjects[preis_Schrank - 1])
						{
							go = (GameObject)Instantiate(mS_.boS_.prefabObject[preis_Schrank - 1], new Vector3(0, 0, 0), Quaternion.identity);
							oS_ = (objectScript)go.GetComponent(typeof(objectScript));
							    
							oS_.mS_ = mS_;
							oS_.tS_ = tS_;
							oS_.camera_ = mS_.camera_;
							oS_.roomID = ID;
							oS_.typ = preis_Schrank;
							oS_.selObj = preis_Schrank - 1;
							
							if (sizeX > 0)
								oS_.posX = x;
					        else
								oS_.posX = posX - (x - posX);

							if (i == 0)
								oS_.posZ = posZ;
							else
								oS_.posZ = posZ + sizeZ;
							
							oS_.rot = (int)GrundausstattungAutoRotation(oS_.posX, oS_.posZ);
							
							if (oS_.posX == doorX && oS_.posZ == doorZ)
							{
								Destroy(go);
								Debug.Log("IS ON DOOR");
							}
							else
							{
								oS_.SetObjectAtLoading(oS_.posX, oS_.posZ, oS_.rot, oS_.roomID);
								mS_.AddMoney(5, boS_.preisObjects[preis_Schrank - 1]);
								mS_.boS_.SetLayer_ObjectGFXFalse(go);
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Nine corner items. Random.Range with int bounds gives 0–8, one equally likely pick each.
	/// </summary>
	public int GrundausstattungEcke()
	{
		int r = UnityEngine.Random.Range(0, 9);
		
		switch(r)
		{
			case 0:	return 120;
			case 1:	return 43;
			case 2:	return 5;
			case 3:	return 86;
			case 4:	return 87;
			case 5:	return 81;
			case 6:	return 82;
			case 7:	return 27;
			case 8:	return 80;
		}
		
		return 0;
	}

	/// <summary>
	/// Three centre items with equal chance.
	/// </summary>
	public int GrundausstattungMitte()
	{
		int r = UnityEngine.Random.Range(0, 3);
		
		switch(r)
		{
			case 0:	return 7;
			case 1:	return 78;
			case 2:	return 79;
		}
		
		return 0;
	}
	
	/// <summary>
	/// typ 6 always gets 121. Other typs draw 0–9. Item 88 covers two of the ten draws except in
	/// typ 12, and draw 9 gives 95 only in typ 7.
	/// </summary>
	public int GrundausstattungWand()
	{
		if (typ == 6) return 121;
		
		int r = UnityEngine.Random.Range(0, 10);
		
		switch(r)
		{
			case 0:	return 88;
			case 1:	return 89;
			case 2:	return 90;
			case 3:	return 91;
			case 4:	return 118;
			case 5:	return 119;
			case 6:	return 46;
			case 7:	return 47;
			case 8:	if (typ == 12) return 58; else return 88;
			case 9:	if (typ != 7) return 89; else return 95;
		}
		
		return 88;
	}

	/// <summary>
	/// typ 7 draws from 13 cases in which item 12 appears twice; other typs draw from 20 cases in
	/// which item 29 appears twice.
	/// </summary>
	public int GrundausstattungSchrank()
	{
		if (typ == 7)
		{
			int r = UnityEngine.Random.Range(0, 13);
			
			switch(r)
			{
				case 0:	return 12;
				case 1:	return 13;
				case 2:	return 14;
				case 3:	return 112;
				case 4:	return 10;
				case 5:	return 83;
				case 6:	return 84;
				case 7:	return 85;
				case 8:	return 113;
				case 9:	return 30;
				case 10:	return 77;
				case 11:	return 28;
				case 12:	return 12;
			}
		}
		else
		{
			int r = UnityEngine.Random.Range(0, 20);
			
			switch(r)
			{
				case 0:	return 4;
				case 1:	return 6;
				case 2:	return 3;
				case 3:	return 29;
				case 4:	return 40;
				case 5:	return 41;
				case 6:	return 42;
				case 7:	return 24;
				case 8:	return 25;
				case 9:	return 26;
				case 10:	return 18;
				case 11:	return 19;
				case 12:	return 20;
				case 13:	return 29;
				case 14:	return 43;
				case 15:	return 5;
				case 16:	return 86;
				case 17:	return 87;
				case 18:	return 27;
				case 19:	return 80;
			}
		}
		
		return 0;
	}

	/// <summary>
	/// The listed typs get a fixed item for each autoBuildQuali from 0 to 2. Other typs, or a
	/// quality outside 0–2, fall through to a random pick of three items: one set when
	/// autoBuildQuali is 0 and another set otherwise.
	/// </summary>
	public int GrundausstattungSchreibtisch()
	{
		if (typ == 12)
		{
			switch (brS_.autoBuildQuali)
			{
				case 0:	return 55;
				case 1:	return 56;
				case 2:	return 57;
			}
		}
		
		if (typ == 14)
		{
			switch (brS_.autoBuildQuali)
			{
				case 0:	return 105;
				case 1:	return 106;
				case 2:	return 107;
			}
		}
		
		if (typ == 13)
		{
			switch (brS_.autoBuildQuali)
			{
				case 0:	return 100;
				case 1:	return 101;
				case 2:	return 102;
			}
		}
		
		if (typ == 15)
		{
			switch (brS_.autoBuildQuali)
			{
				case 0:	return 114;
				case 1:	return 115;
				case 2:	return 116;
			}
		}
		
		if (typ == 11)
		{
			switch (brS_.autoBuildQuali)
			{
				case 0:	return 67;
				case 1:	return 74;
				case 2:	return 103;
			}
		}
		
		if (typ == 8)
		{
			switch (brS_.autoBuildQuali)
			{
				case 0:	return 109;
				case 1:	return 110;
				case 2:	return 111;
			}
		}
		
		if (typ == 9)
		{
			switch (brS_.autoBuildQuali)
			{
				case 0:	return 73;
				case 1:	return 104;
				case 2:	return 117;
			}
		}
		
		if (typ == 3)
		{
			switch (brS_.autoBuildQuali)
			{
				case 0:	return 11;
				case 1:	return 69;
				case 2:	return 108;
			}
		}
		
		int r = UnityEngine.Random.Range(0, 3);
		
		switch(r)
		{
			case 0:	return (brS_.autoBuildQuali == 0) ? 1 : 52;
			case 1:	return (brS_.autoBuildQuali == 0) ? 2 : 53;
			case 2:	return (brS_.autoBuildQuali == 0) ? 48 : 54;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Searches every object tagged Wall for one at exactly x, z and returns its y angle plus 90,
	/// or 0 if none is found. Positions are compared as floats, which works because SetWalls spawns
	/// walls at whole numbers.
	/// </summary>
	public float GrundausstattungAutoRotation(int x, int z)
	{
		GameObject[] go = null;
		
		go = GameObject.FindGameObjectsWithTag("Wall");
		
		foreach (GameObject g in go)
		{
			if (g.transform.position.x == x)
				if (g.transform.position.z == z)
						return g.transform.eulerAngles.y + 90;
		}
		
		return 0;
	}
	
	/// <summary>
	/// Deletes this room's wall objects named WALL_ plus ID and the combined wall meshes under
	/// RoomWalls. Each loop stops after 1000 passes at most.
	/// </summary>
	public void RemoveMyWalls()
	{
		int i = 0;
		Transform t_ = transform.transform;
		
    	for (i = 0; i < 1000; i++)
    	{
    		Transform tChild_ = t_.FindChild("WALL_" + ID);
			if (tChild_)
			{
				// Destroy takes effect only at the end of the frame, so the child is renamed
				// first. Otherwise FindChild would return the same child again and the loop would
				// run until the cap.
				tChild_.gameObject.name = "Destroyed";
    			Destroy(tChild_.gameObject);
			}
			else break;
    	}
		
		// The RoomWalls child must exist. Its combined meshes are removed so the next combine
		// starts from separate walls.
		GameObject g_ = transform.FindChild("RoomWalls").gameObject;
		for (i = 0; i < 1000; i++)
    	{
    		Transform tChild_ = g_.transform.FindChild("Combined mesh");
			if (tChild_)
			{
				tChild_.gameObject.name = "Destroyed";
    			Destroy(tChild_.gameObject);
			}
			else break;
    	}
	}
	
	/// <summary>
	/// Moves a preview piece out of view at once and destroys it after the next fixed update, so it
	/// disappears this frame even though Destroy is deferred.
	/// </summary>
	System.Collections.IEnumerator DestroyVorschau(GameObject go)
	{
    	go.transform.position = new Vector3(9999, 9999, 9999);
    	yield return new WaitForFixedUpdate();
		Destroy(go, 0.01f);
	}
	
	/// <summary>
	/// Draws the placement preview for the current rectangle and returns true when the room cannot
	/// be built there. force draws the valid look even when the rectangle is blocked, as
	/// DoorVerschieben does for a room already in place.
	/// </summary>
	public bool CreateRoomVorschau(bool force)
	{
		
		if (!mS_) mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		
		// mapVorschau is rebuilt on every call and holds the preview footprint: border 1, interior
		// ID.
		mS_.mapVorschau = (int[,])new int[200, 200];
		
		bool isNotWalkable = false;
		int x = 0;
		int z = 0;
		int i = 0;
		
		GameObject[] go = null;
		
		// The previous preview pieces carry the WallShow tag.
		go = GameObject.FindGameObjectsWithTag("WallShow");
		
		for (i = 0; i < go.Length; i++)
		{
			StartCoroutine(DestroyVorschau(go[i]));
		}
		
		int[,] collision = new int[200, 200];
		int[,] occupied = new int[200, 200];
		
		go = GameObject.FindGameObjectsWithTag("Object");
		
		objectScript oS_;
		
		for (i = 0; i < go.Length; i++)
		{
			oS_ = (objectScript)go[i].GetComponent(typeof(objectScript));
			// Objects that belong to no room (roomID 0 or less), except typ 7, block placement on
			// their own cell.
			if (oS_ && oS_.roomID <= 0 && oS_.typ != 7)
			{
				x = (int)go[i].transform.position.x;
				z = (int)go[i].transform.position.z;
				occupied[x, z] = 1;
			}
		}
		
		// Any footprint cell that is already set in mapArray or holds a loose object makes the
		// rectangle unbuildable. The size signs are not normalized here, so all four sign cases
		// are handled.
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					if (mS_.mapArray[x, z] != 0 || occupied[x, z] != 0) isNotWalkable = true;
					collision[x, z] = 1;
					mS_.mapVorschau[x, z] = 1;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					if (mS_.mapArray[x, z] != 0 || occupied[x, z] != 0) isNotWalkable = true;
					collision[x, z] = 1;
					mS_.mapVorschau[x, z] = 1;
				}
			}
		}
		
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					if (mS_.mapArray[x, z] != 0 || occupied[x, z] != 0) isNotWalkable = true;
					collision[x, z] = 1;
					mS_.mapVorschau[x, z] = 1;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					if (mS_.mapArray[x, z] != 0 || occupied[x, z] != 0) isNotWalkable = true;
					collision[x, z] = 1;
					mS_.mapVorschau[x, z] = 1;
				}
			}
		}
		
		// Interior pass, the same as in CreateRoom: inner cells get ID.
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX + 1; x <= (posX + sizeX) - 1; x++)
			{
				for (z = posZ + 1; z <= (posZ + sizeZ) - 1; z++)
				{
					collision[x, z] = ID;
					mS_.mapVorschau[x, z] = ID;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX - 1; x >= (posX + sizeX) + 1; x--)
			{
				for (z = posZ + 1; z <= (posZ + sizeZ) - 1; z++)
				{
					collision[x, z] = ID;
					mS_.mapVorschau[x, z] = ID;
				}
			}
		}
		
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX + 1; x <= (posX + sizeX) - 1; x++)
			{
				for (z = posZ - 1; z >= (posZ + sizeZ) + 1; z--)
				{
					collision[x, z] = ID;
					mS_.mapVorschau[x, z] = ID;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX - 1; x >= (posX + sizeX) + 1; x--)
			{
				for (z = posZ - 1; z >= (posZ + sizeZ) + 1; z--)
				{
					collision[x, z] = ID;
					mS_.mapVorschau[x, z] = ID;
				}
			}
		}

		// Minimum span per typ, such as 3 for typ 3 and 4 for typ 8. Typs that are not listed keep
		// 2.
		int m = 2;
		switch (typ)
		{
			case 0:	m = 2;
					break;
			case 1:	m = 2;
					break;
			case 2:	m = 2;
					break;
			case 3:	m = 3;
					break;
			case 4:	m = 2;
					break;
			case 5:	m = 2;
					break;
			case 6:	m = 2;
					break;
			case 7:	m = 2;
					break;
			case 8:	m = 4;
					break;
			case 9:	m = 2;
					break;
			case 10:	m = 2;
					break;
			case 11:	m = 2;
					break;
			case 12:	m = 2;
					break;
			case 13:	m = 3;
					break;
			case 14:	m = 3;
					break;
		}
		
		// Spans are signed, so their absolute value is compared: sizeX −1 fails a minimum of 2.
		if (Mathf.Abs(sizeX) < m || Mathf.Abs(sizeZ) < m)
			isNotWalkable = true;
		
		// The cell count (|sizeX| + 1) × (|sizeZ| + 1) must stay below mS_.anzGrounds. Sizes 3 and
		// −4 give 4 × 5 = 20 cells.
		if ((Mathf.Abs(sizeX) + 1) * (Mathf.Abs(sizeZ) + 1) >= mS_.anzGrounds)
			isNotWalkable = true;
		
		// Buildable or forced rectangles get the preview look and blocked ones get the fail look.
		// When forced, the return value still reports whether the rectangle is blocked.
		if (!isNotWalkable || force == true)
			SetWalls(collision, prefabGround_Vorschau, prefabWallNormal_Vorschau, prefabWallEcke_Vorschau, prefabDoor_End, true);
		else
			SetWalls(collision, prefabGround_Fail, prefabWallNormal_Fail, prefabWallEcke_Fail, prefabDoor_End, true);
		
		return isNotWalkable;
	}
	
	/// <summary>
	/// Draws the construction-site look for the current rectangle with buildRoomScript's prefabs.
	/// It runs as a preview, so no ground tiles are removed and nothing is combined.
	/// </summary>
	public void CreateRoomResize()
	{
		int x = 0;
		int z = 0;
		
		int[,] arr = new int[200, 200];
		
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					arr[x, z] = 1;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					arr[x, z] = 1;
				}
			}
		}
		
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					arr[x, z] = 1;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					arr[x, z] = 1;
				}
			}
		}		

		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX + 1; x <= (posX + sizeX) - 1; x++)
			{
				for (z = posZ + 1; z <= (posZ + sizeZ) - 1; z++)
				{
					arr[x, z] = ID;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX-1; x >= (posX + sizeX)+1; x--)
			{
				for (z = posZ + 1; z <= (posZ + sizeZ) - 1; z++)
				{
					arr[x, z] = ID;
				}
			}
		}
		
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX + 1; x <= (posX + sizeX) - 1; x++)
			{
				for (z = posZ-1; z >= (posZ + sizeZ)+1; z--)
				{
					arr[x, z] = ID;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX - 1; x >= (posX + sizeX) + 1; x--)
			{
				for (z = posZ - 1; z >= (posZ + sizeZ) + 1; z--)
				{
					arr[x, z] = ID;
				}
			}
		}
		
		SetWalls(arr, mS_.brS_.prefabGround_Baustelle, mS_.brS_.prefabWallNormal_Baustelle, mS_.brS_.prefabWallEcke_Baustelle, prefabDoor_End, true);
	}
	
	/// <summary>
	/// Spawns pieces from a grid holding border 1, interior ID and 0 outside. Each cell with 1 or
	/// ID gets a ground tile. A border cell that has an outside side and an inside side gets a
	/// straight wall, turned toward the inside; a border cell with two outside sides gets a corner.
	/// arr must be at least 100 × 100.
	/// </summary>
	public void SetWalls(int[,] arr, GameObject ground, GameObject normal, GameObject edge, GameObject door, bool vorschau)
	{
		
		int x = 0;
		int z = 0;
		
		// Previews put every piece under the room itself. Finished rooms put tiles under RoomTiles
		// and walls under RoomWalls, so each group can be mesh-combined.
		Transform t_RoomTiles_ = transform.FindChild("RoomTiles");
		if (vorschau == true)
			t_RoomTiles_ = transform;
		
		Transform t_RoomWalls_ = transform.FindChild("RoomWalls");
		if (vorschau == true)
			t_RoomWalls_ = transform;
		
		// Only cells 1–98 are visited, so the neighbour reads at x ± 1 and z ± 1 stay within 0–99.
		for (x = 1; x < 99; x++)
		{
			for (z = 1; z < 99; z++)
			{
				if (arr[x, z] == 1 || arr[x, z] == ID)
				{
					// A finished room replaces the map ground tile on each cell; previews leave it
					// in place.
					if (!vorschau)
						RemoveGroundTile(new Vector3(x, 0, z));
					
					GameObject go = (GameObject)Instantiate(ground, new Vector3(x, 0, z), Quaternion.identity);
					go.transform.eulerAngles = new Vector3(0, 0, 0);
					go.transform.parent = t_RoomTiles_;
					go.name = "GROUND_" + ID;
				}
				
				// Straight wall with the outside at z − 1 and the inside at z + 1, rotation y 0.
				// The three other straight cases differ only in the side and the rotation (180,
				// 270, 90).
				if (arr[x, z] == 1 &&
			    	arr[(x-1), z] == 1 &&
					arr[(x+1), z] == 1 &&
					arr[x, (z-1)] == 0 &&
					arr[x, (z+1)] == ID
			   )
				{
					if (!vorschau)
						RemoveGroundTile(new Vector3(x, 0, z));
					
					GameObject go;
					
					// The door cell gets the door prefab, parented to the room rather than to
					// RoomWalls.
					if (x == doorX && z == doorZ)
					{
						go = (GameObject)Instantiate(door, new Vector3(x, 0, z), Quaternion.identity);
						go.transform.parent = transform;
					}
					else
					{
						go = (GameObject)Instantiate(normal, new Vector3(x, 0, z), Quaternion.identity);
						go.transform.parent = t_RoomWalls_;
					}
					
					go.transform.eulerAngles = new Vector3(-90, 0, 0);
					go.name = "WALL_" + ID;
				}
				
				if (arr[x, z] == 1 &&
			    	arr[(x-1), z] == 1 &&
					arr[(x+1), z] == 1 &&
					arr[x, (z-1)] == ID &&
					arr[x, (z+1)] == 0
			   )
				{
					if (!vorschau)
						RemoveGroundTile(new Vector3(x, 0, z));
					
					GameObject go;
					
					if (x == doorX && z == doorZ)
					{
						go = (GameObject)Instantiate(door, new Vector3(x, 0, z), Quaternion.identity);
						go.transform.parent = transform;
					}
					else
					{
						go = (GameObject)Instantiate(normal, new Vector3(x, 0, z), Quaternion.identity);
						go.transform.parent = t_RoomWalls_;
					}
					
					go.transform.eulerAngles = new Vector3(-90, 180, 0);
					go.name = "WALL_" + ID;
				}
				
				if (arr[x, z] == 1 &&
			    	arr[x, (z-1)] == 1 &&
					arr[x, (z+1)] == 1 &&
					arr[(x-1), z] == ID &&
					arr[(x+1), z] == 0
			   )
				{
					if (!vorschau)
						RemoveGroundTile(new Vector3(x, 0, z));
					
					GameObject go;
					
					if (x == doorX && z == doorZ)
					{
						go = (GameObject)Instantiate(door, new Vector3(x, 0, z), Quaternion.identity);
						go.transform.parent = transform;
					}
					else
					{
						go = (GameObject)Instantiate(normal, new Vector3(x, 0, z), Quaternion.identity);
						go.transform.parent = t_RoomWalls_;
					}

					go.transform.eulerAngles = new Vector3(-90, 270, 0);
					go.name = "WALL_" + ID;
				}
				
				if (arr[x, z] == 1 &&
			    	arr[x, (z-1)] == 1 &&
					arr[x, (z+1)] == 1 &&
					arr[(x-1), z] == 0 &&
					arr[(x+1), z] == ID
			   )
				{
					if (!vorschau)
						RemoveGroundTile(new Vector3(x, 0, z));
					
					GameObject go;
					
					if (x == doorX && z == doorZ)
					{
						go = (GameObject)Instantiate(door, new Vector3(x, 0, z), Quaternion.identity);
						go.transform.parent = transform;
					}
					else
					{
						go = (GameObject)Instantiate(normal, new Vector3(x, 0, z), Quaternion.identity);
						go.transform.parent = t_RoomWalls_;
					}
					
					go.transform.eulerAngles = new Vector3(-90, 90, 0);
					go.name = "WALL_" + ID;
				}
				
				// Corner with the outside at x − 1 and z − 1. The next three corners differ in
				// which two sides are outside. Corners go under the room, not under RoomWalls.
				if (arr[x, z] == 1 &&
			    	arr[(x-1), z] == 0 &&
					arr[(x+1), z] == 1 &&
					arr[x, (z-1)] == 0 &&
					arr[x, (z+1)] == 1
				   )
				{
					if (!vorschau)
						RemoveGroundTile(new Vector3(x, 0, z));
					
					GameObject go = (GameObject)Instantiate(edge, new Vector3(x, 0, z), Quaternion.identity);
					go.transform.eulerAngles = new Vector3(-90, 90, 0);
					go.transform.parent = transform;
					go.name = "WALL_" + ID;
				}
				
				if (arr[x, z] == 1 &&
			    	arr[(x-1), z] == 0 &&
					arr[(x+1), z] == 1 &&
					arr[x, (z-1)] == 1 &&
					arr[x, (z+1)] == 0
				   )
				{
					if (!vorschau)
						RemoveGroundTile(new Vector3(x, 0, z));
					
					GameObject go = (GameObject)Instantiate(edge, new Vector3(x, 0, z), Quaternion.identity);
					go.transform.eulerAngles = new Vector3(-90, 180, 0);
					go.transform.parent = transform;
					go.name = "WALL_" + ID;
				}
				
				if (arr[x, z] == 1 &&
			    	arr[(x-1), z] == 1 &&
					arr[(x+1), z] == 0 &&
					arr[x, (z-1)] == 0 &&
					arr[x, (z+1)] == 1
				   )
				{
					if (!vorschau)
						RemoveGroundTile(new Vector3(x, 0, z));
					
					GameObject go = (GameObject)Instantiate(edge, new Vector3(x, 0, z), Quaternion.identity);
					go.transform.eulerAngles = new Vector3(-90, 0, 0);
					go.transform.parent = transform;
					go.name = "WALL_" + ID;
				}
				
				if (arr[x, z] == 1 &&
			    	arr[(x-1), z] == 1 &&
					arr[(x+1), z] == 0 &&
					arr[x, (z-1)] == 1 &&
					arr[x, (z+1)] == 0
				   )
				{
					if (!vorschau)
						RemoveGroundTile(new Vector3(x, 0, z));
					
					GameObject go = (GameObject)Instantiate(edge, new Vector3(x, 0, z), Quaternion.identity);
					go.transform.eulerAngles = new Vector3(-90, 270, 0);
					go.transform.parent = transform;
					go.name = "WALL_" + ID;
				}
			}
		}
		
		// For finished rooms: combine the tiles, move the tiles tagged Ground out of RoomTiles
		// onto the room, then combine the walls and the building ground again.
		if (!vorschau)
		{
			CombineChildren cc_ = (CombineChildren)t_RoomTiles_.GetComponent(typeof(CombineChildren));
			if (cc_) cc_.StartCombineNoShadow(string.Empty);
			
			Component[] childs = transform.FindChild("RoomTiles").gameObject.GetComponentsInChildren(typeof(Transform));
			
			foreach(Transform t__ in childs)
			{
				if (t__.gameObject.tag == "Ground") t__.parent = transform;
			}
			
			ResetMeshCombineForWalls(t_RoomWalls_.gameObject);
		}
		if (!vorschau)
			ResetMeshCombineForBuildingGround();
	}
	
	/// <summary>
	/// Destroys the first Ground-tagged object exactly at pos. Positions must match exactly, which
	/// holds for tiles spawned at whole numbers.
	/// </summary>
	public void RemoveGroundTile(Vector3 pos)
	{
		GameObject[] go = null;
		
		go = GameObject.FindGameObjectsWithTag("Ground");
		
		foreach (GameObject g in go)
		{
			if (g.transform.position == pos)
			{
				Destroy(g);
				break;
			}
		}
	}

	/// <summary>
	/// Frees the room's footprint in mapArray, border included. With a door, the door cell and all
	/// four neighbours go to 0 and the door is forgotten. SetAllDoors then stamps every remaining
	/// room's door again, because a cleared neighbour may belong to another room's door.
	/// </summary>
	public void ClearMapArray()
	{
		int x = 0;
		int z = 0;
		
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					mS_.mapArray[x, z] = 0;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					mS_.mapArray[x, z] = 0;
				}
			}
		}
		
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					mS_.mapArray[x, z] = 0;
				}
			}
		}
		
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					mS_.mapArray[x, z] = 0;
				}
			}
		}

		if (sizeX != 0 && doorX > 0 && doorZ > 0)
		{
			mS_.mapArray[doorX, doorZ] = 0;
			mS_.mapArray[doorX - 1, doorZ] = 0;
			mS_.mapArray[doorX + 1, doorZ] = 0;
			mS_.mapArray[doorX, doorZ - 1] = 0;
			mS_.mapArray[doorX, doorZ + 1] = 0;
			
			doorX = 0;
			doorZ = 0;

			SetAllDoors();
		}
	}

	/// <summary>
	/// Stamps 3 on each room's door cell and on its free neighbours, and leaves occupied cells as
	/// they are.
	/// </summary>
	public void SetAllDoors()
	{
		foreach (roomScript rS_ in mS_.lS_.scriptRooms)
		{
			//Türen am Boden festlegen
			if (rS_ && rS_.doorX > 0 && rS_.doorZ > 0)
			{
				mS_.mapArray[rS_.doorX, rS_.doorZ] = 3;
				//Boden um TÜR bis 1 vom Raum unlaufbar machen
				if (mS_.mapArray[rS_.doorX - 1, rS_.doorZ] == 0)
					mS_.mapArray[rS_.doorX - 1, rS_.doorZ] = 3;
				if (mS_.mapArray[rS_.doorX + 1, rS_.doorZ] == 0)
					mS_.mapArray[rS_.doorX + 1, rS_.doorZ] = 3;
				if (mS_.mapArray[rS_.doorX, rS_.doorZ - 1] == 0)
					mS_.mapArray[rS_.doorX, rS_.doorZ - 1] = 3;
				if (mS_.mapArray[rS_.doorX, rS_.doorZ + 1] == 0)
					mS_.mapArray[rS_.doorX, rS_.doorZ + 1] = 3;
			}
		}
	}

	/// <summary>
	/// Puts map ground back over the footprint and frees those cells, then recombines the building
	/// ground. The door is handled as in ClearMapArray.
	/// </summary>
	public void CreateGroundTiles()
	{
		int x = 0;
		int z = 0;
		
		if (sizeX > 0 && sizeZ > 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					mS_.mapArray[x, z] = 0;
					CreateGroundTile(new Vector3(x, 0, z));
				}
			}
		}
		
		if (sizeX < 0 && sizeZ > 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z <= posZ + sizeZ; z++)
				{
					mS_.mapArray[x, z] = 0;
					CreateGroundTile(new Vector3(x, 0, z));
				}
			}
		}
		
		if (sizeX > 0 && sizeZ < 0)
		{
			for (x = posX; x <= posX + sizeX; x++)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					mS_.mapArray[x, z] = 0;
					CreateGroundTile(new Vector3(x, 0, z));
				}
			}
		}
		
		if (sizeX < 0 && sizeZ < 0)
		{
			for (x = posX; x >= posX + sizeX; x--)
			{
				for (z = posZ; z >= posZ + sizeZ; z--)
				{
					mS_.mapArray[x, z] = 0;
					CreateGroundTile(new Vector3(x, 0, z));
				}
			}
		}
		
		ResetMeshCombineForBuildingGround();
		
		if (sizeX != 0 && doorX > 0 && doorZ > 0)
		{
			mS_.mapArray[doorX, doorZ] = 0;
			mS_.mapArray[doorX - 1, doorZ] = 0;
			mS_.mapArray[doorX + 1, doorZ] = 0;
			mS_.mapArray[doorX, doorZ - 1] = 0;
			mS_.mapArray[doorX, doorZ + 1] = 0;
			
			doorX = 0;
			doorZ = 0;

			SetAllDoors();
		}
	}
	
	/// <summary>
	/// Map ground tile laid flat with an x rotation of 270 and parented under GroundBase when that
	/// object exists. The parent is cached in mS_.mapGroundParent.
	/// </summary>
	public void CreateGroundTile(Vector3 pos)
	{
		GameObject go = (GameObject)Instantiate(mS_.prefabMapGround, pos, Quaternion.identity);
		go.transform.eulerAngles = new Vector3(270, 0, 0);
		if (!mS_.mapGroundParent) mS_.mapGroundParent = GameObject.Find("GroundBase");
		if (mS_.mapGroundParent) go.transform.parent = mS_.mapGroundParent.transform;
		go.name = "ground";
	}
	
	/// <summary>
	/// In menuState 57 the room is destroyed without the sound and without restoring the ground.
	/// </summary>
	public void RoomAbreissen()
	{
		if (mS_.menuState != 57)
		{
			mS_.PlaySound("SoundRemoveRoom");
			CreateGroundTiles();
		}

		Destroy(gameObject);
	}
	
	/// <summary>
	/// Caches the room the connection line starts from. A cached room with the same ID is reused;
	/// otherwise the room is looked up by its ROOM_ name, and the cache stays unchanged when none
	/// is found.
	/// </summary>
	public void GetMyLineRoom(int mainRoomID)
	{
		if (mainRoomID == ID)
		{
			myLineRoomScript_ = null;
			myLineRoom = null;
		}
		
		if (myLineRoomScript_)
		{
			if (myLineRoomScript_.ID != mainRoomID)
			{
				myLineRoom = GameObject.Find("ROOM_" + mainRoomID);
				if (myLineRoom) myLineRoomScript_ = (roomScript)myLineRoom.GetComponent(typeof(roomScript));
			}
		}
		else
		{
			myLineRoom = GameObject.Find("ROOM_" + mainRoomID);
			if (myLineRoom) myLineRoomScript_ = (roomScript)myLineRoom.GetComponent(typeof(roomScript));
		}
	}
	
	/// <summary>
	/// Called every frame. It destroys the previous frame's line and draws the current one again.
	/// </summary>
	public void ConnectionLines()
	{
		
		if (myLine != null) VectorLine.Destroy(ref myLine);
		
		// In drag modes 182, 319, 320 and 331, the room being dragged from gets a line from the
		// mouse to itself.
		if (mS_.menuState == 182 && mS_.npS_.selectedRoom == ID)
		{
			DrawConnection(Input.mousePosition, screenPos, mS_.colors[8], 26); //Koordinieren-Verschieben
		}
		
		if (mS_.menuState == 319 && mS_.sS_.verschieben_Room.ID == ID)
		{
			DrawConnection(Input.mousePosition, screenPos, mS_.colors[8], 26); //Job verschieben
		}
		
		if (mS_.menuState == 320 && mS_.sS_.suppDevelopment_Room.ID == ID)
		{
			DrawConnection(Input.mousePosition, screenPos, mS_.colors[15], 26); //Supp-Dev
		}
		
		if (mS_.menuState == 331 && mS_.sS_.koordinieren_Room.ID == ID)
		{
			DrawConnection(Input.mousePosition, screenPos, mS_.colors[16], 26); //Koordinieren-Verschieben
		}
		
		// The standing links below are drawn only in menuState 0.
		if (mS_.invisConnections == true) return;

		if (mS_.menuState == 0)
		{
			// A typ 1 room draws a line from the room it coordinates to itself.
			if (typ == 1) //Koordinieren
			{
				if (koordinieren != -1 && koordinierenRoomS_)
				{
					GetMyLineRoom(koordinierenRoomS_.ID);
					if (myLineRoom && myLineRoomScript_) DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[16], 18); // Koordination-Bonus
				}
			}
			else
			if (typ == 0 && suppDev != -1)
			{
				// Support line. The supported work's roomID names the room it runs in, and the
				// line is drawn only while that room still holds the same work ID.
				if (gS_ || eS_ || aS_ || addonS_ || apS_ || alS_)
				{
					if (workID > -1 && gS_) GetMyLineRoom(gS_.roomID);
					if (engineID > -1 && eS_) GetMyLineRoom(eS_.roomID);
					if (auftragID > -1 && aS_) GetMyLineRoom(aS_.roomID);
					if (addonID > -1 && addonS_) GetMyLineRoom(addonS_.roomID);
					if (patchID > -1 && apS_) GetMyLineRoom(apS_.roomID);
					if (lokalisierungID > -1 && alS_) GetMyLineRoom(alS_.roomID);
					
					if (myLineRoom && myLineRoomScript_)
					{
						if (workID > -1 && gS_ && myLineRoomScript_.workID == gS_.ID)
							DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[15], 18); //SuppDev
						if (engineID > -1 && eS_ && myLineRoomScript_.engineID == eS_.ID)
							DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[15], 18); //SuppDev
						if (auftragID > -1 && aS_ && myLineRoomScript_.auftragID == aS_.ID)
							DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[15], 18); //SuppDev
						if (addonID > -1 && addonS_ && myLineRoomScript_.addonID == addonS_.ID)
							DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[15], 18); //SuppDev
						if (patchID > -1 && apS_ && myLineRoomScript_.patchID == apS_.ID)
							DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[15], 18); //SuppDev
						if (lokalisierungID > -1 && alS_ && myLineRoomScript_.lokalisierungID == alS_.ID)
							DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[15], 18); //SuppDev
					}
				}
			}
			else
			if (typ == 10 && alphaID > -1 && alphaS_ && alphaTest)
			{
				// Alpha test, gameplay, sound, graphics and motion capture rooms draw a line from
				// the room developing their game, only while that room's workID is the game's ID.
				if (alphaS_.gameS_)
				{
					GetMyLineRoom(alphaS_.gameS_.roomID);
					
					if (myLineRoom && myLineRoomScript_)
					{
						if (myLineRoomScript_.workID == alphaS_.gameS_.ID)
							DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[8], 18); //AlphaTest
					}
				}
			}
			else
			if (typ == 10 && gameplayID > -1 && gameplayS_ && gameplay)
			{
				if (gameplayS_.gameS_)
				{
					GetMyLineRoom(gameplayS_.gameS_.roomID);
					
					if (myLineRoom && myLineRoomScript_)
					{
						if (myLineRoomScript_.workID == gameplayS_.gameS_.ID)
							DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[8], 18); //Gameplay
					}
				}
			}
			else
			if (typ == 13 && soundID > -1 && soundS_ && sound)
			{
				if (soundS_.gameS_)
				{
					GetMyLineRoom(soundS_.gameS_.roomID);
					
					if (myLineRoom && myLineRoomScript_)
					{
						if (myLineRoomScript_.workID == soundS_.gameS_.ID)
							DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[10], 18); //Sound
					}
				}
			}
			else
			if (typ == 14 && grafikID > -1 && grafikS_ && grafik)
			{
				if (grafikS_.gameS_)
				{
					GetMyLineRoom(grafikS_.gameS_.roomID);
					
					if (myLineRoom && myLineRoomScript_)
					{
						if (myLineRoomScript_.workID == grafikS_.gameS_.ID)
							DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[11], 18); //Grafik
					}
				}
			}
			else
			if (typ == 8 && motionID > -1 && motionS_ && motion)
			{
				if (motionS_.gameS_)
				{
					GetMyLineRoom(motionS_.gameS_.roomID);
					
					if (myLineRoom && myLineRoomScript_)
					{
						if (myLineRoomScript_.workID == motionS_.gameS_.ID)
							DrawConnection(myLineRoomScript_.screenPos, screenPos, mS_.colors[13], 18); //MotionCapture
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Builds a two-point Vectrosity line using lineMaterial, width breite and the given colour.
	/// Its end cap is the one named Arrow, which must be registered with VectorLine.SetEndCap. The
	/// line is kept in myLine so ConnectionLines can destroy it next frame.
	/// </summary>
	public void DrawConnection(Vector2 p1, Vector2 p2, Color color, float breite)
	{
		if (mS_.invisConnections == true) return;
		
		Vector2[] points = new Vector2[2] { p1, p2 };
   		myLine = new VectorLine("MyLine", points, mS_.lineMaterial, breite);
    	myLine.textureScale = 1.0f;
    	myLine.color = color;
		
		//Pfeil am Ende
		myLine.endCap = "Arrow";
		
		myLine.Draw();
	}
	
	/// <summary>
	/// Starts moving the door. The old door position is buffered in buildRoomScript, the walls are
	/// removed, a forced preview is drawn, buildRoomScript creates the door and menu 224 opens.
	/// ClearMapArray comes last and also sets doorX and doorZ to 0.
	/// </summary>
	public void DoorVerschieben()
	{
		mS_.brS_.doorVerschiebenBufferX = doorX;
		mS_.brS_.doorVerschiebenBufferZ = doorZ;
		
		mS_.brS_.myRoom = gameObject;
		mS_.brS_.myRoomScript = this;
		
		RemoveMyWalls();
		
		CreateRoomVorschau(true);
		
		mS_.brS_.CreateDoor();
		
		mS_.menuState = 224;
		
		mS_.brS_.misc_GUI_Objects[2].GetComponent<Animation>().Play();
		
		ClearMapArray();
	}
	
	/// <summary>
	/// Starts resizing the room (menuState 289, buildRoomScript.GUI_BuildRoom_Resize). Door, position
	/// and size are buffered for ResizeAbbrechen, the old area is the ground already paid for, and
	/// the room's objects get the physics helpers that check them against the new walls. The room's
	/// floor goes back to map ground, so the new size can be dragged over it; CreateRoom lays the
	/// room floor again.
	/// </summary>
	public void ChangeRaumgroesse()
	{
		mS_.brS_.myRoom = gameObject;
		mS_.brS_.myRoomScript = this;
		// This is the product of the signed spans, so sizes −4 and −5 give 20.
		mS_.brS_.roomSizeVorher = sizeX * sizeZ;
		mS_.brS_.orgDoorX = doorX;
		mS_.brS_.orgDoorZ = doorZ;
		mS_.brS_.orgPosX = posX;
		mS_.brS_.orgPosZ = posZ;
		mS_.brS_.orgSizeX = sizeX;
		mS_.brS_.orgSizeZ = sizeZ;
		
		// Objects of this room get a Rigidbody and an objectColliderScript once; objects that
		// already have the script are skipped.
		GameObject[] gos = GameObject.FindGameObjectsWithTag("Object");
		for (int i = 0; i < gos.Length; i++)
		{
			objectScript oS_ = (objectScript)gos[i].GetComponent(typeof(objectScript));
			if (oS_ && oS_.roomID == ID && !gos[i].GetComponent(typeof(objectColliderScript)))
			{
				gos[i].AddComponent(typeof(Rigidbody));
				gos[i].AddComponent(typeof(objectColliderScript));
			}
		}
		
		// The walls and the room's own GROUND_ tiles are removed first. CreateRoomResize then
		// draws the construction-site outline.
		RemoveMyWalls();
		foreach (Transform t_ in transform)
			if (t_.name == "GROUND_" + ID) Destroy(t_.gameObject);
		CreateGroundTiles();
		CreateRoomResize();
		
		mS_.brS_.CreateSelectedTlie();
		mS_.menuState = 289;
		mS_.brS_.misc_GUI_Objects[3].GetComponent<Animation>().Play();
	}
	
	/// <summary>
	/// Re-runs the mesh combine of a room's walls; the combined walls are tagged WallComb, which
	/// logicScript.SetWallTransparent lowers.
	/// </summary>
	public static void ResetMeshCombineForWalls(GameObject walls)
	{
		CombineChildren cc_ = (CombineChildren)walls.GetComponent(typeof(CombineChildren));
		if (cc_) cc_.StartCombineNoShadow("WallComb");
	}
	
	/// <summary>
	/// Re-runs the mesh combine of the building's ground tiles under GroundBase.
	/// </summary>
	public static void ResetMeshCombineForBuildingGround()
	{
		GameObject g_ = GameObject.Find("GroundBase");
		if (!g_) return;
		CombineChildren cc_ = (CombineChildren)g_.GetComponent(typeof(CombineChildren));
		if (cc_) cc_.StartCombineNoShadow(string.Empty);
	}
	
	/// <summary>
	/// Waits one frame, then puts the object back at the given position and rotation.
	/// </summary>
	public System.Collections.IEnumerator SetOrgPosRotation(objectScript oS_, Vector3 orgPos, Quaternion orgRot)
	{
		yield return null;
		oS_.gameObject.transform.position = orgPos;
		oS_.gameObject.transform.rotation = orgRot;
	}
	
	/// <summary>
	/// A room counts as working while any work ID or koordinieren is set.
	/// </summary>
	public bool IsOnWork()
	{
		if (
			workID == -1 &&
			engineID == -1 &&
			forschenID == -1 &&
			auftragID == -1 &&
			produktionID == -1 &&
			fanaktionID == -1 &&
			trainingID == -1 &&
			marketingID == -1 &&
			serverID == -1 &&
			addonID == -1 &&
			alphaID == -1 &&
			gameplayID == -1 &&
			soundID == -1 &&
			produktionsauftragID == -1 &&
			grafikID == -1 &&
			spielberichtID == -1 &&
			patchID == -1 &&
			lokalisierungID == -1 &&
			motionID == -1 &&
			consoleID == -1 &&
			koordinieren == -1
		   ) return false;
		
		else return true;
	}
	
	/// <summary>
	/// Makes rScript_ coordinate this room: rScript_ gets this room's ID and finds the reference
	/// again in its own Update. Both line caches are cleared so the lines are rebuilt.
	/// </summary>
	public void Koordinieren(roomScript rScript_)
	{
		rScript_.koordinieren = ID;
		rScript_.koordinierenRoomS_ = null;
		
		myLineRoom = null;
		myLineRoomScript_ = null;
		
		rScript_.myLineRoom = null;
		rScript_.myLineRoomScript_ = null;
	}
	
	/// <summary>
	/// Makes rScript_ support this room by copying every work ID. Its Update then finds the same
	/// work objects by name, and its own checks end the support once the IDs differ.
	/// </summary>
	public void SupportDevelopment(roomScript rScript_)
	{
		rScript_.suppDev = ID;
		
		rScript_.workID = workID;
		rScript_.engineID = engineID;
		rScript_.forschenID = forschenID;
		rScript_.auftragID = auftragID;
		rScript_.produktionID = produktionID;
		rScript_.fanaktionID = fanaktionID;
		rScript_.trainingID = trainingID;
		rScript_.marketingID = marketingID;
		rScript_.serverID = serverID;
		rScript_.addonID = addonID;
		rScript_.alphaID = alphaID;
		rScript_.gameplayID = gameplayID;
		rScript_.soundID = soundID;
		rScript_.produktionsauftragID = produktionsauftragID;
		rScript_.grafikID = grafikID;
		rScript_.spielberichtID = spielberichtID;
		rScript_.patchID = patchID;
		rScript_.lokalisierungID = lokalisierungID;
		rScript_.motionID = motionID;
		rScript_.consoleID = consoleID;
		
		myLineRoom = null;
		myLineRoomScript_ = null;
		
		rScript_.myLineRoom = null;
		rScript_.myLineRoomScript_ = null;
	}
	
	/// <summary>
	/// Swaps all work between this room and newRoom. Work objects point to the other room only from
	/// a room that is not supporting, because supporting rooms do not own the work. Then suppDev
	/// and every ID are swapped, all references are cleared so each Update finds them again, and
	/// FindAllSuppDevs links the supporters again.
	/// </summary>
	public void TauscheArbeitMitRoom(roomScript newRoom)
	{
		if (suppDev == -1)
		{
			if (gS_) gS_.roomID = newRoom.ID;
			if (afS_) afS_.roomID = newRoom.ID;
			if (consoleS_) consoleS_.roomID = newRoom.ID;
			if (motionS_) motionS_.roomID = newRoom.ID;
			if (alS_) alS_.roomID = newRoom.ID;
			if (apS_) apS_.roomID = newRoom.ID;
			if (asS_) asS_.roomID = newRoom.ID;
			if (paS_) paS_.roomID = newRoom.ID;
			if (grafikS_) grafikS_.roomID = newRoom.ID;
			if (soundS_) soundS_.roomID = newRoom.ID;
			if (gameplayS_) gameplayS_.roomID = newRoom.ID;
			if (alphaS_) alphaS_.roomID = newRoom.ID;
			if (addonS_) addonS_.roomID = newRoom.ID;
			if (amS_) amS_.roomID = newRoom.ID;
			if (atS_) atS_.roomID = newRoom.ID;
			if (faS_) faS_.roomID = newRoom.ID;
			if (pgS_) pgS_.roomID = newRoom.ID;
			if (aS_) aS_.roomID = newRoom.ID;
			if (eS_) eS_.roomID = newRoom.ID;
			if (hgS_) hgS_.roomID = newRoom.ID;
		}
		
		if (newRoom.suppDev == -1)
		{
			if (newRoom.gS_) newRoom.gS_.roomID = ID;
			if (newRoom.afS_) newRoom.afS_.roomID = ID;
			if (newRoom.consoleS_) newRoom.consoleS_.roomID = ID;
			if (newRoom.motionS_) newRoom.motionS_.roomID = ID;
			if (newRoom.alS_) newRoom.alS_.roomID = ID;
			if (newRoom.apS_) newRoom.apS_.roomID = ID;
			if (newRoom.asS_) newRoom.asS_.roomID = ID;
			if (newRoom.paS_) newRoom.paS_.roomID = ID;
			if (newRoom.grafikS_) newRoom.grafikS_.roomID = ID;
			if (newRoom.soundS_) newRoom.soundS_.roomID = ID;
			if (newRoom.gameplayS_) newRoom.gameplayS_.roomID = ID;
			if (newRoom.alphaS_) newRoom.alphaS_.roomID = ID;
			if (newRoom.addonS_) newRoom.addonS_.roomID = ID;
			if (newRoom.amS_) newRoom.amS_.roomID = ID;
			if (newRoom.atS_) newRoom.atS_.roomID = ID;
			if (newRoom.faS_) newRoom.faS_.roomID = ID;
			if (newRoom.pgS_) newRoom.pgS_.roomID = ID;
			if (newRoom.aS_) newRoom.aS_.roomID = ID;
			if (newRoom.eS_) newRoom.eS_.roomID = ID;
			if (newRoom.hgS_) newRoom.hgS_.roomID = ID;
		}
		
		// All 21 fields, suppDev included, are swapped through local buffers.
		int supDevBuffer = suppDev;
		int workIdBuffer = workID;
		int engineIdBuffer = engineID;
		int forschenIdBuffer = forschenID;
		int auftragIdBuffer = auftragID;
		int produktionIdBuffer = produktionID;
		int fanaktionidBuffer = fanaktionID;
		int trainingIdBuffer = trainingID;
		int marketingIdBuffer = marketingID;
		int serverIdBuffer = serverID;
		int addonIdBuffer = addonID;
		int alphaIdBuffer = alphaID;
		int gameplayIdBuffer = gameplayID;
		int soundIdBuffer = soundID;
		int produktionsauftragIdBuffer = produktionsauftragID;
		int grafikIdBuffer = grafikID;
		int spielberichtIdBuffer = spielberichtID;
		int patchIdBuffer = patchID;
		int lokalisierungIdBuffer = lokalisierungID;
		int motionIdBuffer = motionID;
		int consoleIdBuffer = consoleID;
		
		suppDev = newRoom.suppDev;
		workID = newRoom.workID;
		engineID = newRoom.engineID;
		forschenID = newRoom.forschenID;
		auftragID = newRoom.auftragID;
		produktionID = newRoom.produktionID;
		fanaktionID = newRoom.fanaktionID;
		trainingID = newRoom.trainingID;
		marketingID = newRoom.marketingID;
		serverID = newRoom.serverID;
		addonID = newRoom.addonID;
		alphaID = newRoom.alphaID;
		gameplayID = newRoom.gameplayID;
		soundID = newRoom.soundID;
		produktionsauftragID = newRoom.produktionsauftragID;
		grafikID = newRoom.grafikID;
		spielberichtID = newRoom.spielberichtID;
		patchID = newRoom.patchID;
		lokalisierungID = newRoom.lokalisierungID;
		motionID = newRoom.motionID;
		consoleID = newRoom.consoleID;
		
		newRoom.suppDev = supDevBuffer;
		newRoom.workID = workIdBuffer;
		newRoom.engineID = engineIdBuffer;
		newRoom.forschenID = forschenIdBuffer;
		newRoom.auftragID = auftragIdBuffer;
		newRoom.produktionID = produktionIdBuffer;
		newRoom.fanaktionID = fanaktionidBuffer;
		newRoom.trainingID = trainingIdBuffer;
		newRoom.marketingID = marketingIdBuffer;
		newRoom.serverID = serverIdBuffer;
		newRoom.addonID = addonIdBuffer;
		newRoom.alphaID = alphaIdBuffer;
		newRoom.gameplayID = gameplayIdBuffer;
		newRoom.soundID = soundIdBuffer;
		newRoom.produktionsauftragID = produktionsauftragIdBuffer;
		newRoom.grafikID = grafikIdBuffer;
		newRoom.spielberichtID = spielberichtIdBuffer;
		newRoom.patchID = patchIdBuffer;
		newRoom.lokalisierungID = lokalisierungIdBuffer;
		newRoom.motionID = motionIdBuffer;
		newRoom.consoleID = consoleIdBuffer;
		
		myLineRoom = null;
		myLineRoomScript_ = null;
		
		newRoom.myLineRoom = null;
		newRoom.myLineRoomScript_ = null;
		
		// All cached references are dropped on both rooms. The IDs now point to the swapped work,
		// and each room's Update finds it again by name.
		game = null;
		gS_ = null;
		forschung = null;
		afS_ = null;
		engine = null;
		eS_ = null;
		auftrag = null;
		aS_ = null;
		produktion_game = null;
		pgS_ = null;
		fanaktion = null;
		faS_ = null;
		training = null;
		atS_ = null;
		marketing = null;
		amS_ = null;
		host_game = null;
		hgS_ = null;
		addon = null;
		addonS_ = null;
		alphaTest = null;
		alphaS_ = null;
		gameplay = null;
		gameplayS_ = null;
		sound = null;
		soundS_ = null;
		grafik = null;
		grafikS_ = null;
		produktionsauftrag = null;
		paS_ = null;
		spielbericht = null;
		asS_ = null;
		patch = null;
		apS_ = null;
		lokalisierung = null;
		alS_ = null;
		motion = null;
		motionS_ = null;
		console = null;
		consoleS_ = null;
		
		newRoom.game = null;
		newRoom.gS_ = null;
		newRoom.forschung = null;
		newRoom.afS_ = null;
		newRoom.engine = null;
		newRoom.eS_ = null;
		newRoom.auftrag = null;
		newRoom.aS_ = null;
		newRoom.produktion_game = null;
		newRoom.pgS_ = null;
		newRoom.fanaktion = null;
		newRoom.faS_ = null;
		newRoom.training = null;
		newRoom.atS_ = null;
		newRoom.marketing = null;
		newRoom.amS_ = null;
		newRoom.host_game = null;
		newRoom.hgS_ = null;
		newRoom.addon = null;
		newRoom.addonS_ = null;
		newRoom.alphaTest = null;
		newRoom.alphaS_ = null;
		newRoom.gameplay = null;
		newRoom.gameplayS_ = null;
		newRoom.sound = null;
		newRoom.soundS_ = null;
		newRoom.grafik = null;
		newRoom.grafikS_ = null;
		newRoom.produktionsauftrag = null;
		newRoom.paS_ = null;
		newRoom.spielbericht = null;
		newRoom.asS_ = null;
		newRoom.patch = null;
		newRoom.apS_ = null;
		newRoom.lokalisierung = null;
		newRoom.alS_ = null;
		newRoom.motion = null;
		newRoom.motionS_ = null;
		newRoom.console = null;
		newRoom.consoleS_ = null;
		
		// Supporters of either room still hold the old suppDev, so they are linked again by
		// matching work IDs.
		FindAllSuppDevs();
	}
	
	/// <summary>
	/// For each supporting room, finds the first non-supporting room that shares any work ID above
	/// −1 and makes it the supported room. With no match, suppDev keeps its value and Update checks
	/// it.
	/// </summary>
	public void FindAllSuppDevs()
	{
		foreach (roomScript rS_ in mS_.lS_.scriptRooms)
		{
			// The cached supported room is dropped so Update looks it up again under the new ID.
			rS_.suppDevRoomS_ = null;
			
			if (rS_ && rS_.suppDev != -1)
			{
				Debug.Log("SUPPDEV: START -> " + rS_.suppDev);
				foreach (roomScript rSLcl_ in mS_.lS_.scriptRooms)
				{
					// Only rooms that are not supporting anyone can be supported.
					if (rSLcl_.suppDev == -1)
					{
						Debug.Log("SUPPDEV != -1");
						if (rS_.workID > -1 && rS_.workID == rSLcl_.workID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.engineID > -1 && rS_.engineID == rSLcl_.engineID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.forschenID > -1 && rS_.forschenID == rSLcl_.forschenID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.auftragID > -1 && rS_.auftragID == rSLcl_.auftragID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.produktionID > -1 && rS_.produktionID == rSLcl_.produktionID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.fanaktionID > -1 && rS_.fanaktionID == rSLcl_.fanaktionID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.trainingID > -1 && rS_.trainingID == rSLcl_.trainingID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.marketingID > -1 && rS_.marketingID == rSLcl_.marketingID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.serverID > -1 && rS_.serverID == rSLcl_.serverID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.addonID > -1 && rS_.addonID == rSLcl_.addonID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.alphaID > -1 && rS_.alphaID == rSLcl_.alphaID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.gameplayID > -1 && rS_.gameplayID == rSLcl_.gameplayID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.soundID > -1 && rS_.soundID == rSLcl_.soundID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.produktionsauftragID > -1 && rS_.produktionsauftragID == rSLcl_.produktionsauftragID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.grafikID > -1 && rS_.grafikID == rSLcl_.grafikID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.spielberichtID > -1 && rS_.spielberichtID == rSLcl_.spielberichtID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.patchID > -1 && rS_.patchID == rSLcl_.patchID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.lokalisierungID > -1 && rS_.lokalisierungID == rSLcl_.lokalisierungID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.motionID > -1 && rS_.motionID == rSLcl_.motionID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
						
						if (rS_.consoleID > -1 && rS_.consoleID == rSLcl_.consoleID)
						{
							rS_.suppDev = rSLcl_.ID;
							break;
						}
					}
				}
				Debug.Log("SUPPDEV: END -> " + rS_.suppDev);
			}
		}
	}
	
	/// <summary>
	/// True for a typ 0 room whose game is finished but not yet published.
	/// </summary>
	public bool IsGameWaiting()
	{
		
		if (typ == 0)
		{
			if (workID > -1 && gS_)
			{
				if (gS_.fertig == true && !gS_.veroeffentlicht) return true;
			}
		}
		
		return false;
	}
}
