/*
 * Runs one placed object in the scene. It links itself to the Main and Camera objects and to the
 * room it sits in. Each frame it swaps monitor models by in-game year, updates its collider
 * helper, projects its position onto the screen, advances production work and shows storage boxes.
 * SetObject or SetObjectAtLoading set the grid position and rotation, then call FindRoomScript.
 * Until rS_ is set, the production, storage and monthly-cost code returns early. Both production
 * methods share arbeitsfortschritt and playAnim with Update, which uses playAnim to decide whether
 * the animation runs.
 */
using UnityEngine;

[System.Serializable]
public class objectScript : MonoBehaviour
{
	[HideInInspector]
	public mainScript mS_;
	[HideInInspector]
	public textScript tS_;
	[HideInInspector]
	public GameObject camera_;
	[HideInInspector]
	public Camera cameraObject_;
	/// <summary>
	/// Fetched in Start and updated every frame. Placement destroys this component, after which
	/// Unity's overloaded null check makes Update skip it.
	/// </summary>
	private objectColliderScript ocS_;
	
	public GameObject my;
	public LayerMask layerMask;
	
	public int quality;
	public bool inUse;
	/// <summary>
	/// Each flag is checked on its own in Update and Monatskosten_Objekte, so an object with
	/// several flags runs every matching block.
	/// </summary>
	public bool isDesk,isArcade,isWC,isDrink,isSchrankHigh,isSchrankLow,isSessel,isSnack,isTrash,isLagerplatz,isKopierer,isServer,isPflanze,isMusic,isProduktion,isFreezer,isArzt,isVentilator,isFeuerloescher,isHeizung;
	public bool onlyOnWall,onFloor,onWallFlach;
	/// <summary>
	/// Cleared at the start of every production frame and set only when a production method
	/// advances progress. The animation therefore plays only on frames where work happens.
	/// </summary>
	private bool playAnim;
	public Animation myAnimation;
	private SkinnedMeshRenderer myRenderer;
	
	public Transform monitorNew,monitorOld;
	
	public int ID;
	[HideInInspector]
	public int selObj;
	
	public int roomID;
	public roomScript rS_;
	
	/// <summary>
	/// Chooses the points per cycle in both production methods and the amount in
	/// Monatskosten_Objekte. A value missing from a switch gives zero points there and no charge.
	/// </summary>
	public int typ = 1;
	public int posX,posZ;
	public int rot;
	
	public int workerID = -1;
	/// <summary>
	/// Shared work-cycle progress. It grows by 35 per second at gameSpeed 1, and passing 100
	/// completes a cycle and resets it to 0. One cycle therefore lasts about 100/35 ≈ 2.9 seconds.
	/// </summary>
	public float arbeitsfortschritt;
	
	[HideInInspector]
	public Vector3 screenPos;
	
	//Kisten Lagerplatz
	private GameObject gfx;
	private GameObject kiste1;
	private GameObject kiste2;
	private GameObject kiste3;
	private GameObject kiste4;
	private GameObject kiste5;
	private GameObject kiste6;
	private GameObject kiste7;
	private GameObject kiste8;
	private GameObject kiste9;
	private GameObject kiste10;
	/// <summary>
	/// Limits box refreshes to once every 0.1 seconds.
	/// </summary>
	private float kistenTimer;
	
	void Start()
	{
		if(mS_ == null)mS_ = (mainScript)GameObject.Find("Main").GetComponent( typeof(mainScript) );
		if(tS_ == null)tS_ = (textScript)GameObject.Find("Main").GetComponent( typeof(textScript) );
		if(camera_ == null)camera_ = GameObject.Find("Camera");
		ocS_ = (objectColliderScript)this.GetComponent( typeof(objectColliderScript) );
		
		my = this.gameObject;
		Transform t_ = this.transform.FindChild("GFX");
		if(t_)
		{
			monitorNew = t_.transform.FindChild("MonitorNew");
			monitorOld = t_.transform.FindChild("MonitorOld");
		}
		
		
		// Only objects without an ID get a random one. Random.Range with int bounds excludes the
		// maximum, so IDs run from 1 to 9999998. The GameObject name is built from the ID.
		if(ID <= 0)
		{
			ID = Random.Range(1,9999999);
			this.name = ("OBJECT_" + ID);
		}
		
		// Creates the object's GUI icon and parents it to the canvas with worldPositionStays
		// false, so it takes canvas-local placement. The icon receives back-references to this
		// object and to mS_.
		GameObject o_ = (GameObject)Instantiate(mS_.prefabsGUI[61]);
		o_.transform.SetParent(mS_.myCanvas_.transform,false);
		objectIcons oi_ = (objectIcons)o_.GetComponent( typeof(objectIcons) );
		oi_.oS_ = this;
		oi_.mS_ = mS_;
	}
	
	void Update()
	{
				
		AktualisiereMonitore();
		
		//--Colliderstate
		if(ocS_)ocS_.DoUpdate();
		
		//--Berechnungen wenn der Monitor sichtbar ist
		if(isProduktion == true || isArcade == true || isServer == true)
		{
			//--Arcade Position vom Monitor auf dem Bildschirm
			if(cameraObject_)screenPos = cameraObject_.WorldToScreenPoint(this.transform.position);
			else cameraObject_ = camera_.GetComponent<Camera>();
		}
		
		
		//--Produktion
		if(isProduktion == true)
		{
			// Reset every frame so the animation stops whenever neither production method does
			// work.
			playAnim= false;
			
			// Production halts while the room is paused or not yet linked. playAnim then stays
			// false, so the block below stops the animation.
			if(rS_ != null && rS_.pause == false)
			{
				// When a room holds both a game and an order, the two calls add to the same
				// arbeitsfortschritt in one frame. Whichever call first pushes it past 100 books
				// that cycle.
				Produziere_Games();
				WorkOnProduktionsAuftrag();
				// With no game and no order, progress drops to zero so the next job starts a fresh
				// cycle.
				if(rS_.pgS_ == null && rS_.paS_ == null)arbeitsfortschritt = 0;
			}
			if(myAnimation != null)
			{
				if(!playAnim)myAnimation.Stop();
				else
				{
					// Keeps the animation frozen while the game speed is 0.
					if(mS_.gameSpeed > 0)myAnimation.Play();
					else myAnimation.Stop();
				}	
			}
		}
		
		//--Lagerplatz Kistenanzeige 
		if(isLagerplatz == true)RenderLagerplatzKisten();
	}
	
	
	public void AktualisiereMonitore()
	{
		// After the swap, Destroy removes the old monitor. Unity's null check on monitorOld then
		// makes every later call return here.
		if(monitorOld == null)return;
		// The swap happens once mS_.jahr reaches 21.
		if(mS_.jahr >= 21)
		{
			monitorNew.gameObject.SetActive(true);
			Destroy(monitorOld.gameObject);
		}
	}
	
	//--GUI Berechnungen
	public bool RenderGUI()
	{
		
		//--Arcade Monitor
		if(	isArcade == true && 
			inUse == true && 
			(screenPos.x > 0 && screenPos.x < Screen.width) && 
			(screenPos.y > 0 && screenPos.y < Screen.height) && 
			screenPos.z >= 0)return true;
			
		//--Produktion Monitor
		else if(	isProduktion == true &&
					myAnimation.isPlaying &&
					(screenPos.x > 0 && screenPos.x < Screen.width) && 
					(screenPos.y > 0 && screenPos.y < Screen.height) && 
					screenPos.z >= 0)return true;
		
		// Reached when neither branch applies. Each branch needs screenPos inside the screen
		// rectangle and z >= 0, which puts the point in front of the camera.
		return false;
	}
	
	//--Kisten Lagerplatz
	public void RenderLagerplatzKisten()
	{
		// Storage display needs the room's capacity, so it waits until FindRoomScript has linked
		// the room.
		if(rS_ == null)return;
		
		kistenTimer += Time.deltaTime;
		if(kistenTimer >= 0.1f)
		{
			kistenTimer = 0;
			// The first tick only caches GFX. Boxes are first updated on the next tick, 0.1
			// seconds later.
			if(gfx == null)
			{
				gfx = this.transform.FindChild("GFX").gameObject;
			}else
			{
				// Fill level in percent. For example, 450 used of a capacity of 1000 gives 450 /
				// 10 = 45.
				float percent = rS_.lagerplatzVerbraucht / (rS_.lagerplatz /100f);
				
				// Each box is looked up once and cached. A missing child named PaketN would throw
				// here.
				if(kiste1 == null)kiste1 = gfx.transform.FindChild("Paket1").gameObject;
				if(kiste2 == null)kiste2 = gfx.transform.FindChild("Paket2").gameObject;
				if(kiste3 == null)kiste3 = gfx.transform.FindChild("Paket3").gameObject;
				if(kiste4 == null)kiste4 = gfx.transform.FindChild("Paket4").gameObject;
				if(kiste5 == null)kiste5 = gfx.transform.FindChild("Paket5").gameObject;
				if(kiste6 == null)kiste6 = gfx.transform.FindChild("Paket6").gameObject;
				if(kiste7 == null)kiste7 = gfx.transform.FindChild("Paket7").gameObject;
				if(kiste8 == null)kiste8 = gfx.transform.FindChild("Paket8").gameObject;
				if(kiste9 == null)kiste9 = gfx.transform.FindChild("Paket9").gameObject;
				if(kiste10 == null)kiste10 = gfx.transform.FindChild("Paket10").gameObject;
				
				// One box shows per started ten percent. So 5 percent shows 1 box, 45 percent
				// shows 5 boxes, and 90 percent or more shows all 10.
				if(percent >= 90)
				{
					kiste1.SetActive(true);
					kiste2.SetActive(true);
					kiste3.SetActive(true);
					kiste4.SetActive(true);
					kiste5.SetActive(true);
					kiste6.SetActive(true);
					kiste7.SetActive(true);
					kiste8.SetActive(true);
					kiste9.SetActive(true);
					kiste10.SetActive(true);
				}else if(percent >= 80)
				{
					kiste1.SetActive(true);
					kiste2.SetActive(true);
					kiste3.SetActive(true);
					kiste4.SetActive(true);
					kiste5.SetActive(true);
					kiste6.SetActive(true);
					kiste7.SetActive(true);
					kiste8.SetActive(true);
					kiste9.SetActive(true);
					kiste10.SetActive(false);
				}else if(percent >= 70)
				{
					kiste1.SetActive(true);
					kiste2.SetActive(true);
					kiste3.SetActive(true);
					kiste4.SetActive(true);
					kiste5.SetActive(true);
					kiste6.SetActive(true);
					kiste7.SetActive(true);
					kiste8.SetActive(true);
					kiste9.SetActive(false);
					kiste10.SetActive(false);
				}else if(percent >= 60)
				{
					kiste1.SetActive(true);
					kiste2.SetActive(true);
					kiste3.SetActive(true);
					kiste4.SetActive(true);
					kiste5.SetActive(true);
					kiste6.SetActive(true);
					kiste7.SetActive(true);
					kiste8.SetActive(false);
					kiste9.SetActive(false);
					kiste10.SetActive(false);
				}else if(percent >= 50)
				{
					kiste1.SetActive(true);
					kiste2.SetActive(true);
					kiste3.SetActive(true);
					kiste4.SetActive(true);
					kiste5.SetActive(true);
					kiste6.SetActive(true);
					kiste7.SetActive(false);
					kiste8.SetActive(false);
					kiste9.SetActive(false);
					kiste10.SetActive(false);
				}else if(percent >= 40)
				{
					kiste1.SetActive(true);
					kiste2.SetActive(true);
					kiste3.SetActive(true);
					kiste4.SetActive(true);
					kiste5.SetActive(true);
					kiste6.SetActive(false);
					kiste7.SetActive(false);
					kiste8.SetActive(false);
					kiste9.SetActive(false);
					kiste10.SetActive(false);
				}else if(percent >= 30)
				{
					kiste1.SetActive(true);
					kiste2.SetActive(true);
					kiste3.SetActive(true);
					kiste4.SetActive(true);
					kiste5.SetActive(false);
					kiste6.SetActive(false);
					kiste7.SetActive(false);
					kiste8.SetActive(false);
					kiste9.SetActive(false);
					kiste10.SetActive(false);
				}else if(percent >= 20)
				{
					kiste1.SetActive(true);
					kiste2.SetActive(true);
					kiste3.SetActive(true);
					kiste4.SetActive(false);
					kiste5.SetActive(false);
					kiste6.SetActive(false);
					kiste7.SetActive(false);
					kiste8.SetActive(false);
					kiste9.SetActive(false);
					kiste10.SetActive(false);
				}else if(percent >= 10)
				{
					kiste1.SetActive(true);
					kiste2.SetActive(true);
					kiste3.SetActive(false);
					kiste4.SetActive(false);
					kiste5.SetActive(false);
					kiste6.SetActive(false);
					kiste7.SetActive(false);
					kiste8.SetActive(false);
					kiste9.SetActive(false);
					kiste10.SetActive(false);
				}else if(percent >= 1)
				{
					kiste1.SetActive(true);
					kiste2.SetActive(false);
					kiste3.SetActive(false);
					kiste4.SetActive(false);
					kiste5.SetActive(false);
					kiste6.SetActive(false);
					kiste7.SetActive(false);
					kiste8.SetActive(false);
					kiste9.SetActive(false);
					kiste10.SetActive(false);
				}else if(percent <= 0)
				{
					kiste1.SetActive(false);
					kiste2.SetActive(false);
					kiste3.SetActive(false);
					kiste4.SetActive(false);
					kiste5.SetActive(false);
					kiste6.SetActive(false);
					kiste7.SetActive(false);
					kiste8.SetActive(false);
					kiste9.SetActive(false);
					kiste10.SetActive(false);
				}
			}
		}
	}
	
	
	public void WorkOnProduktionsAuftrag()
	{
		// Runs only while mS_.menuState is 0 and roomID is positive. The room must also hold an
		// order: produktionsauftragID is not -1 and paS_ is set.
		if(mS_.menuState != 0)return;
		if(roomID <= 0)return;
		if(rS_ == null)return;
		if(rS_.produktionsauftragID == -1)return;
		if(rS_.paS_ == null)return;
		
		// Order points added per completed cycle, chosen by typ. An unlisted typ adds 0.
		int prodP = 0;
		switch(typ)
		{
			case 11:prodP = 1000;break;
			case 68:prodP = 3000;break;
			case 69:prodP = 5000;break;
			case 108:prodP = 10000;break;
		}
		
		playAnim = true;
		arbeitsfortschritt += Time.deltaTime * (35 * mS_.gameSpeed);
		
		if(arbeitsfortschritt > 100)
		{
			arbeitsfortschritt = 0;
			
			if(rS_ == null)return;
			if(rS_.paS_ == null)return;
			
			// Reaching auftragspunkteMax only sets fertig. paS_ stays assigned, so later cycles
			// keep adding points until something else clears it.
			rS_.paS_.auftragspunkte += prodP;
			if(rS_.paS_.auftragspunkte >= rS_.paS_.auftragspunkteMax)rS_.paS_.fertig = true;
		}
	}
	
	public void Produziere_Games()
	{
		
		if(mS_.menuState != 0)return;
		if(roomID <= 0)return;
		if(rS_ == null)return;
		if(rS_.pgS_ == null)return;
		// Once the game's sale has ended, the room's production slot is emptied and its counters
		// reset, and no work is done this frame.
		if(rS_.pgS_.verkaufEnde == true)
		{
			rS_.produktion_game = null;
			rS_.pgS_ = null;
			
			rS_.produktionID = -1;
			rS_.produktionsMenge = 0;
			rS_.produziert = 0;
		}
		else
		{
			// With nachproduzieren on, a batch is finished and stock remains, production waits. It
			// resumes only when stock reaches 0 (see below).
			if(rS_.nachproduzieren == true && rS_.produziert >= rS_.produktionsMenge && rS_.pgS_.lagerbestand > 0)
			{
				//Keine weitere produktion. Nachproduzieren eingeschaltet, Produktion beendet und auf Lager ist etwas.
				return;
			}
			else
			{
				
				int prodP = 0;
				switch(typ)
				{
					case 11:prodP = 1000;break;
					case 68:prodP = 3000;break;
					case 69:prodP = 5000;break;
					case 108:prodP = 10000;break;
				}
				
				
				// A cycle starts only if free storage covers a full prodP. Otherwise
				// keinLagerplatz is raised and progress does not move, so production stalls while
				// storage is short.
				if(mS_.lS_.GetRestlicherLagerplatz() < prodP)mS_.ifS_.keinLagerplatz = true;
				else
				{
					playAnim = true;
					arbeitsfortschritt += Time.deltaTime * (35 * mS_.gameSpeed);
				
					if(arbeitsfortschritt > 100)
					{
						arbeitsfortschritt = 0;
						if(rS_.pgS_)
						{
							int produziert = prodP;
							// The last batch is clipped to what remains. With produktionsMenge
							// 5000, produziert 4000 and prodP 3000, only 1000 units are added.
							if(rS_.produktionsMenge - rS_.produziert < prodP)produziert = rS_.produktionsMenge - rS_.produziert;
							rS_.pgS_.lagerbestand += produziert;
							
							//--Flying Money
							if(mS_.disableFlyingMoney == false && 
								(screenPos.x > 0 && screenPos.x < Screen.width) && 
								(screenPos.y > 0 && screenPos.y < Screen.height) && 
								screenPos.z >= 0)
							{
								// The flying money effect is spawned only when the object is on
								// screen. Its amount matches the value passed to AddMoney below.
								GameObject go_ = (GameObject)Instantiate(mS_.prefabs[4],this.transform.position,Quaternion.identity);
								flyingMoneyScript fmS_ = (flyingMoneyScript)go_.GetComponent( typeof(flyingMoneyScript) );
								fmS_.amount = produziert * rS_.pgS_.produktionskosten;
								fmS_.mS_ = mS_;
							}
							
							
							// The amount is units times produktionskosten, sent to mS_.AddMoney
							// with first argument 8 and also summed into the game's
							// ausgaben_produktion. For example, 1000 units at 2 each gives 2000.
							mS_.AddMoney(8,produziert * rS_.pgS_.produktionskosten);
							rS_.pgS_.ausgaben_produktion += (produziert * rS_.pgS_.produktionskosten);
							rS_.produziert += produziert;
							
							// A reached quota either frees the slot, when nachproduzieren is off,
							// or sets up the next batch.
							if(rS_.produziert >= rS_.produktionsMenge)
							{
								if(rS_.nachproduzieren == false)
								{
									//Maximale Produktbestand erreicht und nachproduzieren nicht eingeschaltet.
									rS_.produktion_game = null;
									rS_.pgS_ = null;
								
									rS_.produktionID = -1;
									rS_.produktionsMenge = 0;
									rS_.produziert = 0;
								}else
								{
									// When stock is empty, the count restarts at 0, so the next
									// cycles produce a fresh batch of produktionsMenge.
									if(rS_.pgS_.lagerbestand <= 0)
									{
										//Nachproduzieren eingeschaltet. Produkt noch produzieren da kein Lagerbestand.
										rS_.produziert = 0;
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	public void Monatskosten_Objekte()
	{
		
		// Monthly amounts apply only to objects already linked to a room, and only production and
		// server objects have amounts.
		if(rS_ == null)return;
		GameObject go_;
		// Stays null unless the effect is spawned, so the if(fmS_) checks below set an amount only
		// for visible objects.
		flyingMoneyScript fmS_ = default(flyingMoneyScript);
		
		if(isProduktion == true || isServer == true)
		{
			//--Flying Money
			if(mS_.disableFlyingMoney == false && 
								(screenPos.x > 0 && screenPos.x < Screen.width) && 
								(screenPos.y > 0 && screenPos.y < Screen.height) && 
								screenPos.z >= 0)
			{
				go_ = (GameObject)Instantiate(mS_.prefabs[4],this.transform.position,Quaternion.identity);
				fmS_ = (flyingMoneyScript)go_.GetComponent( typeof(flyingMoneyScript) );
			}
			
			// Production types pass a fixed amount with first argument 8. Server types pass an
			// amount with first argument 7 only while the room's server is online.
			switch(typ)
			{
				case 11:
				{
					if(fmS_)fmS_.amount = 300;
					mS_.AddMoney(8,300);
				}
				break;
				case 68:
				{
					if(fmS_)fmS_.amount = 400;
					mS_.AddMoney(8,400);
				}
				break;
				case 69:
				{
					if(fmS_)fmS_.amount = 500;
					mS_.AddMoney(8,500);
				}
				break;
				case 108:
				{
					if(fmS_)fmS_.amount = 1000;
					mS_.AddMoney(8,1000);
				}
				break;
				case 71:
				{
					if(rS_.serverOffline == false)
					{
						int stromKosten = 10000;
						// Any positive mS_.strom doubles the amount, for example from 10000 to
						// 20000.
						if(mS_.strom > 0)stromKosten *= 2;
						if(fmS_)fmS_.amount = stromKosten;
						mS_.AddMoney(7,stromKosten);
					}
				}
				break;
				case 72:
				{
					if(rS_.serverOffline == false)
					{
						int stromKosten = 15000;
						if(mS_.strom > 0)stromKosten *= 2;
						if(fmS_)fmS_.amount = stromKosten;
						mS_.AddMoney(7,stromKosten);
					}
				}
				break;
				case 73:
				{
					if(rS_.serverOffline == false)
					{
						int stromKosten = 20000;
						if(mS_.strom > 0)stromKosten *= 2;
						if(fmS_)fmS_.amount = stromKosten;
						mS_.AddMoney(7,stromKosten);
					}
				}
				break;
				case 75:
				{
					if(rS_.serverOffline == false)
					{
						int stromKosten = 25000;
						if(mS_.strom > 0)stromKosten *= 2;
						if(fmS_)fmS_.amount = stromKosten;
						mS_.AddMoney(7,stromKosten);
					}
				}
				break;
				case 104:
				{
					if(rS_.serverOffline == false)
					{
						int stromKosten = 30000;
						if(mS_.strom > 0)stromKosten *= 2;
						if(fmS_)fmS_.amount = stromKosten;
						mS_.AddMoney(7,stromKosten);
					}
				}
				break;
				case 117:
				{
					if(rS_.serverOffline == false)
					{
						int stromKosten = 35000;
						if(mS_.strom > 0)stromKosten *= 2;
						if(fmS_)fmS_.amount = stromKosten;
						mS_.AddMoney(7,stromKosten);
					}
				}
				break;
			}
		}
	}
	
	//--Platzieren
	public void SetObject(int x,int z,float rotation, int rID)
	{
		// Grid coordinates map directly to world x and z, with the object on the floor at y = 0.
		this.transform.position = new Vector3(x,0,z);
		Vector3 euler_ = this.transform.eulerAngles;
		euler_.y = rotation;
		this.transform.eulerAngles = euler_;
		
		//Snap Object
		if(this.transform.eulerAngles.y > 358 || this.transform.eulerAngles.y < 2)
		{
			euler_ = this.transform.eulerAngles;
			euler_.y = 0;
			this.transform.eulerAngles = euler_;
		}
		
		if(this.transform.eulerAngles.y > 88 && this.transform.eulerAngles.y < 92)
		{
			euler_ = this.transform.eulerAngles;
			euler_.y = 90;
			this.transform.eulerAngles = euler_;
		}
		
		if(this.transform.eulerAngles.y > 178 && this.transform.eulerAngles.y < 182)
		{
			euler_ = this.transform.eulerAngles;
			euler_.y = 180;
			this.transform.eulerAngles = euler_;
		}
		
		if(this.transform.eulerAngles.y > 268 && this.transform.eulerAngles.y < 272)
		{
			euler_ = this.transform.eulerAngles;
			euler_.y = 270;
			this.transform.eulerAngles = euler_;
		}
		
		//Game Data
		posX = x;
		posZ = z;
		// Stores the rounded argument rather than the snapped angle. For example, 89.6 is stored
		// as 90.
		rot = Mathf.RoundToInt(rotation);
		roomID = rID;
		
		//--Path Finding
		AstarPath.active.Scan();

		
		// Must follow the roomID assignment, because the room is looked up by that ID.
		this.FindRoomScript();
		
		// Removes the placement-time physics and collider helper, so the object becomes static.
		// From here on the ocS_ checks in Update fail.
		Destroy((Rigidbody)this.GetComponent(typeof(Rigidbody)));
		Destroy((objectColliderScript)this.GetComponent(typeof(objectColliderScript)));
		SetFaceArrow(false);
		mS_.startmenuScript_.SetAnimationsForObject(mS_.disableObjectAnimation,this.gameObject);
	}
	
	/// <summary>
	/// Restores a saved object. Unlike SetObject, it neither snaps the rotation nor rescans the
	/// pathfinding graph.
	/// </summary>
	public void SetObjectAtLoading(int x,int z,float rotation, int rID)
	{
		this.transform.position = new Vector3(x,0,z);
		Vector3 euler_ = this.transform.eulerAngles;
		euler_.y = rotation;
		this.transform.eulerAngles = euler_;
		
		//Game Data
		posX = x;
		posZ = z;
		// Truncates instead of rounding, so 89.6 is stored as 89 here but as 90 in SetObject.
		rot = (int)rotation;
		roomID = rID;
		
		this.FindRoomScript();
		
		Destroy((Rigidbody)this.GetComponent(typeof(Rigidbody)));
		Destroy((objectColliderScript)this.GetComponent(typeof(objectColliderScript)));
		SetFaceArrow(false);
		mS_.startmenuScript_.SetAnimationsForObject(mS_.disableObjectAnimation,this.gameObject);
	}
	
	//--Platzieren Flächen Pfeil
	public void SetFaceArrow(bool b)
	{
		// The arrow child is optional. Objects without one are left unchanged.
		Transform t_ = this.gameObject.transform.FindChild("faceArrow");
		if(t_)t_.gameObject.SetActive(b);
	}
	
	//--Finde Raum heraus
	public void FindRoomScript()
	{
		// Rooms are found by the name ROOM_ plus roomID. If none exists, rS_ keeps its previous
		// value and the object is not reparented.
		GameObject rgo_ = GameObject.Find("ROOM_" + roomID);
		if(rgo_)
		{
			rS_ = (roomScript)rgo_.GetComponent( typeof(roomScript) );
			// Registers the object in the room's list and parents it under the room, so it moves
			// with the room's transform.
			rS_.objectScripts.Push(this);
			this.gameObject.transform.parent = rgo_.transform;
		}
	}
	
	public void Main()
	{
		
	}
	
}
