/*
 * Runs the in-game heads-up display. Every frame, Update reads keys into public flags, moves two
 * timed message queues forward, refreshes the platform panel and starts the drag-rectangle
 * coroutine. GUI_RenderBars and GUI_MainButtons each take a button name, where an empty string
 * means no click, and turn hotkeys into that same name so one switch handles both kinds of input.
 * Most shared state sits on mainScript: menuState, the two speed values and the display toggles.
 * interface_Objects is an inspector array read at fixed indices, so reordering it breaks every
 * lookup. Start has to cache the sibling scripts before any other method runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class interfaceScript : MonoBehaviour {

	/// <summary>
	/// Sibling components on the same GameObject, cached once in Start and used by every method
	/// afterwards.
	/// </summary>
	private mainScript mS_;
	private guiScript guiS_;
	private textScript tS_;
	private logicScript lS_;
	[HideInInspector]
	public bool invisInterface=false;
	[HideInInspector]
	public bool keinLagerplatz=false;
	[HideInInspector]
	public Array nachricht_string=new Array();
	[HideInInspector]
	public Array nachricht_title=new Array();
	[HideInInspector]
	public Array nachricht_bmp=new Array();
	[HideInInspector]
	public Array guy_message=new Array();
	/// <summary>
	/// Addressed only by hard-coded indices such as 16, 54 or 82, so the inspector order is part of
	/// the code's contract.
	/// </summary>
	public GameObject[] interface_Objects;
	public GameObject[] personal_Objects;
	[HideInInspector]
	public bool key_enter=false;
	[HideInInspector]
	public bool key_esc=false;
	[HideInInspector]
	public bool key_f6=false;
	[HideInInspector]
	public bool key_f7=false;
	[HideInInspector]
	public bool key_f8=false;
	[HideInInspector]
	public bool key_f9=false;
	[HideInInspector]
	public bool key_f10=false;
	[HideInInspector]
	public bool key_f11=false;
	[HideInInspector]
	public bool key_f12=false;
	[HideInInspector]
	public bool key_back=false;
	/// <summary>
	/// Accumulates frame time so RenderKonsole refreshes the slow panel fields every 0.5 s.
	/// SwitchKonsole sets it to 1 to force a refresh at once.
	/// </summary>
	private float updateKonsoleTimer;
	private platformScript myConsoleScript_;
	private GameObject myConsole;
	/// <summary>
	/// Platform id shown in the panel. -1 means none is chosen yet, and RenderKonsole then picks
	/// myPlatform first, otherwise myHandheld.
	/// </summary>
	private int showConsoleID=-1;
	/// <summary>
	/// Starts at 10, above the 0.5 s threshold, so the first GUI_RenderBars call fills every
	/// throttled field immediately.
	/// </summary>
	private float setDataTimer=10f;
	private float playernamePos;
	private float companynamePos;
	/// <summary>
	/// Speed that Space restores when unpausing. It starts at 1 so the first unpause from a stored
	/// 0 still runs the game.
	/// </summary>
	private int spacePause=1;
	[HideInInspector]
	public int framesNotmenuStateNull=0;
	public GameObject[] RenderGameHinweis_Objects;
	/// <summary>
	/// Seconds left for the current hint. Values of 0 or less mean no hint is active, and AddGuy
	/// uses that to decide whether to play the alert sound.
	/// </summary>
	private float guyTimer;
	[HideInInspector]
	public Animation guyAnim;
	[HideInInspector]
	public Animation messageAnim;
	private float nachrichtTimer;
	public GameObject[] RenderNachricht_Objects;
	/// <summary>
	/// Screen-space mouse position where the current drag rectangle began.
	/// </summary>
	private Vector2 gummiMouseStart;
	[HideInInspector]
	public RectTransform gummiRT;

	/// <summary>
	/// GetComponent is called on this object only, so mainScript, guiScript, textScript and
	/// logicScript must sit on the same GameObject.
	/// </summary>
	public virtual void Start(){
		mS_=(mainScript)GetComponent(typeof(mainScript));
		guiS_=(guiScript)GetComponent(typeof(guiScript));
		tS_=(textScript)GetComponent(typeof(textScript));
		lS_=(logicScript)GetComponent(typeof(logicScript));
	}

	/// <summary>
	/// The two one-frame flags are reset before polling. The other key flags latch until someone
	/// else clears them.
	/// </summary>
	public virtual void Update(){
		key_esc=false;
		key_back=false;
		if (Input.GetKey(KeyCode.LeftAlt) && Input.GetKeyDown(KeyCode.I)){
			invisInterface=!invisInterface;
		}
		if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter)){
			key_enter=true;
		}	
		if (Input.GetKeyDown(KeyCode.Escape) || Input.GetMouseButtonDown(2)){
			key_back=true;
		}	
		if (Input.GetKeyDown(KeyCode.Escape)){
			key_esc=true;
		}		
		if (Input.GetKeyDown(KeyCode.F6)){
			key_f6=true;
		}	
		if (Input.GetKeyDown(KeyCode.F7)){
			key_f7=true;
		}	
		if (Input.GetKeyDown(KeyCode.F8)){
			key_f8=true;
		}	
		if (Input.GetKeyDown(KeyCode.F9)){
			key_f9=true;
		}	
		if (Input.GetKeyDown(KeyCode.F10)){
			key_f10=true;
		}	
		if (Input.GetKeyDown(KeyCode.F11)){
			key_f11=true;
		}	
		if (Input.GetKeyDown(KeyCode.F12)){
			key_f12=true;
		}	
		// Each queue is advanced before it is rendered, so an expiry in UpdateNachricht or
		// UpdateGuy deactivates the popup and the Render call that follows in the same frame loads
		// the next entry.
		UpdateNachricht();
		UpdateGuy();
		RenderGameHinweis();
		RenderNachricht();
		UpdateRemoveWorkIconButton();
		RenderKonsole();
		// A new coroutine starts every frame. Most runs finish in that frame; only the mouse-up
		// branch of Gummiband waits one extra frame.
		StartCoroutine(Gummiband());
	}

	/// <summary>
	/// Puts a picture of the platform not currently shown on the switch button 82. Example:
	/// myPlatform=3, myHandheld=7, showConsoleID=3 looks up "PLATFORM_7". If no GameObject has that
	/// name, the button is hidden.
	/// </summary>
	public virtual void SetKonsoleSwitchButtonPic(){
		GameObject myconframe=null;
		if (showConsoleID!=mS_.myPlatform) myconframe=(GameObject)UnityEngine.GameObject.Find("PLATFORM_"+mS_.myPlatform);
		else myconframe=(GameObject)UnityEngine.GameObject.Find("PLATFORM_"+mS_.myHandheld);
		if (myconframe) {
			platformScript buf_conscript_=(platformScript)myconframe.GetComponent(typeof(platformScript));
			if (buf_conscript_) {
				interface_Objects[82].SetActive(true);
				((Image)interface_Objects[82].GetComponent(typeof(Image))).sprite=buf_conscript_.pic_sprite;
				Animation anim_=(Animation)interface_Objects[54].GetComponent(typeof(Animation));
				anim_.Play();
			}
		} else interface_Objects[82].SetActive(false);
	}

	/// <summary>
	/// Alternates showConsoleID between myPlatform and myHandheld. Example: myPlatform=5,
	/// myHandheld=-1, show=5 gives -1, and the fallback restores 5.
	/// </summary>
	public virtual void SwitchKonsole(){
		Debug.Log("SwitchCon()");
		if (showConsoleID==mS_.myPlatform) showConsoleID=mS_.myHandheld;
		else showConsoleID=mS_.myPlatform;
		if (showConsoleID==-1) {
			if (mS_.myPlatform!=-1) showConsoleID=mS_.myPlatform;
			else showConsoleID=mS_.myHandheld;
		}
		SetKonsoleSwitchButtonPic();
		// Clearing the cache makes RenderKonsole look up the new platform object by name. The
		// timer value of 1 is over its 0.5 s threshold, so the panel fills during this call.
		myConsole=null;
		myConsoleScript_=null;
		updateKonsoleTimer=1;
		RenderKonsole();
	}

	/// <summary>
	/// Keeps panel 54 in line with the player's platforms. With neither platform, the panel hides.
	/// With only one, switch button 82 hides. Otherwise it resolves "PLATFORM_"+showConsoleID,
	/// caches the GameObject and its platformScript, and fills the panel.
	/// </summary>
	public virtual void RenderKonsole(){
		if (interface_Objects[54]==null) return;
		if (mS_.myPlatform==-1 && mS_.myHandheld==-1) {
			if (interface_Objects[54].activeSelf==true) interface_Objects[54].SetActive(false);
			showConsoleID=-1;
		} else {
			if (mS_.myPlatform==-1 || mS_.myHandheld==-1) {
				if (interface_Objects[82].activeSelf==true) interface_Objects[82].SetActive(false);
			} else {
				if (!interface_Objects[82].activeSelf) interface_Objects[82].SetActive(true);
			}
			// No platform chosen yet: prefer myPlatform, fall back to myHandheld, and update the
			// switch picture to match.
			if (showConsoleID==-1) {
				myConsole=null;
				myConsoleScript_=null;
				if (mS_.myPlatform!=-1) showConsoleID=mS_.myPlatform;
				else showConsoleID=mS_.myHandheld;
				SetKonsoleSwitchButtonPic();
			}
			if (myConsole==null) {
				myConsole=(GameObject)UnityEngine.GameObject.Find("PLATFORM_"+showConsoleID);
				// If the object or its script is missing, the id is reset to -1 and the whole
				// selection is retried on the next frame.
				if (myConsole==null) {
					showConsoleID=-1;
					return;
				} else {
					myConsoleScript_=(platformScript)myConsole.GetComponent(typeof(platformScript));
					if (myConsoleScript_==null) {
						showConsoleID=-1;
						return;
					}
				}
			}
			// A removed platform clears the cache. The next call then picks a platform again from
			// myPlatform or myHandheld.
			if (myConsoleScript_.removed==true) {
				myConsole=null;
				myConsoleScript_=null;
				showConsoleID=-1;
			} else {
				// An incomplete platform hides the panel. The id is also reset, so the lookup runs
				// again every frame until the platform is complete.
				if (!myConsoleScript_.complete) {
					if (interface_Objects[54].activeSelf==true) interface_Objects[54].SetActive(false);
					showConsoleID=-1;
				} else {
					updateKonsoleTimer=updateKonsoleTimer+Time.deltaTime;
					if (updateKonsoleTimer>0.5f) {
						updateKonsoleTimer=0;
						if (!interface_Objects[54].activeSelf) interface_Objects[54].SetActive(true);
						((Image)interface_Objects[55].GetComponent(typeof(Image))).sprite=myConsoleScript_.pic_sprite;
						((Text)interface_Objects[58].GetComponent(typeof(Text))).text=mS_.Round(myConsoleScript_.marketshare,2)+"%";
						((Image)interface_Objects[59].GetComponent(typeof(Image))).fillAmount=myConsoleScript_.qualitaet*0.01f;
						((Text)interface_Objects[60].GetComponent(typeof(Text))).text=myConsoleScript_.platformName;
						((Image)interface_Objects[79].GetComponent(typeof(Image))).sprite=mS_.bmpSprites[21+myConsoleScript_.maxSize];
						// Scales marketing so that 40000 maps to 100. The result is clamped to
						// 0..100 before it feeds both the text and the fill bar.
						float buf_marketing=myConsoleScript_.marketing/40000*100;
						if (buf_marketing>100) buf_marketing=100;
						if (buf_marketing<0) buf_marketing=0;
						((TextMeshProUGUI)interface_Objects[62].GetComponent(typeof(TextMeshProUGUI))).text=Mathf.RoundToInt(buf_marketing).ToString();
						((Image)interface_Objects[61].GetComponent(typeof(Image))).fillAmount=buf_marketing*0.01f;
					}
					((Text)interface_Objects[56].GetComponent(typeof(Text))).text=mS_.GetMoney((long)myConsoleScript_.verkauftInsgesamt_Show);
					((Text)interface_Objects[57].GetComponent(typeof(Text))).text=mS_.GetMoney((long)myConsoleScript_.verkauftWoche_Show);
					// Smooths the displayed sales figures. Each frame moves them 10% of the
					// remaining gap, for example 0 toward 1000 gives 100, then 190, then 271. The
					// texts above were written from the values before this step.
					myConsoleScript_.verkauftWoche_Show=Mathf.Lerp(myConsoleScript_.verkauftWoche_Show,myConsoleScript_.verkauftWoche,0.1f);
					myConsoleScript_.verkauftInsgesamt_Show=Mathf.Lerp(myConsoleScript_.verkauftInsgesamt_Show,myConsoleScript_.verkauftInsgesamt,0.1f);
				}
			}
		}
	}

	/// <summary>
	/// Shows the clear button 52 only while container 53 holds at least one child icon.
	/// </summary>
	public virtual void UpdateRemoveWorkIconButton(){
		if (interface_Objects[53]==null) return;
		if (interface_Objects[52]==null) return;
		if (interface_Objects[53].transform.childCount>0) interface_Objects[52].SetActive(true);
		else if (interface_Objects[52].activeSelf==true) interface_Objects[52].SetActive(false);
	}

	/// <summary>
	/// Clears every child of container 53. UpdateRemoveWorkIconButton then hides the button on the
	/// next Update.
	/// </summary>
	public virtual void RemoveAllWorkIcons(){
		if (interface_Objects[53]==null) return;
		mS_.startmenuScript_.RemoveAllChilds(interface_Objects[53]);
	}

	/// <summary>
	/// Returns early in the scene named "sceneMain" and while the interface is hidden. Otherwise it
	/// handles hotkeys and button names, then updates the HUD. A non-empty button name ends the
	/// call right after the switch.
	/// </summary>
	public virtual void GUI_RenderBars(string button){
		if (SceneManager.GetActiveScene().name=="sceneMain") return;
		if (invisInterface==true) return;
		int i=0;

		// The number-key speed hotkeys set both gameSpeedOrg and gameSpeed, mapping keys 1 to 4 to
		// speeds 0, 1, 2 and 4. They work only while no menu is open.
		if (mS_.menuState==0) {
			if (Input.GetKeyDown(KeyCode.Delete)) RemoveAllWorkIcons();
			if (Input.GetKeyDown(KeyCode.Alpha1)) {
				mS_.SoundKlick();
				mS_.gameSpeedOrg=0;
				mS_.gameSpeed=mS_.gameSpeedOrg;
			}
			if (Input.GetKeyDown(KeyCode.Alpha2)) {
				mS_.SoundKlick();
				mS_.gameSpeedOrg=1;
				mS_.gameSpeed=mS_.gameSpeedOrg;
			}
			if (Input.GetKeyDown(KeyCode.Alpha3)) {
				mS_.SoundKlick();
				mS_.gameSpeedOrg=2;
				mS_.gameSpeed=mS_.gameSpeedOrg;
			}
			if (Input.GetKeyDown(KeyCode.Alpha4)) {
				mS_.SoundKlick();
				mS_.gameSpeedOrg=4;
				mS_.gameSpeed=mS_.gameSpeedOrg;
			}
			// Space toggles pause. Example: at speed 2, Space stores spacePause=2 and sets speed
			// 0; a second Space restores 2 and sets spacePause to 0. If the stored value is 0, the
			// speed resumes at 1.
			if (Input.GetKeyDown(KeyCode.Space)) {
				if (mS_.gameSpeedOrg>0) {
					spacePause=mS_.gameSpeedOrg;
					mS_.gameSpeedOrg=0;
					mS_.gameSpeed=mS_.gameSpeedOrg;
					mS_.SoundKlick();
				} else {
					mS_.gameSpeedOrg=spacePause;
					spacePause=0;
					if (mS_.gameSpeedOrg==0) {
						spacePause=1;
						mS_.gameSpeedOrg=1;
					}
					mS_.gameSpeed=mS_.gameSpeedOrg;
					mS_.SoundKlick();
				}
			}
		}

		// Shift+F1 to F6 overwrite the incoming name, so these hotkeys run exactly the same switch
		// cases as clicks on the buttons.
		if (Input.GetKey(KeyCode.LeftShift)) {
			if (Input.GetKeyDown(KeyCode.F1)) button="mitarbeiterKI";
			if (Input.GetKeyDown(KeyCode.F2)) button="grabEmployees";
			if (Input.GetKeyDown(KeyCode.F3)) button="grabObjects";
			if (Input.GetKeyDown(KeyCode.F4)) button="invisWalls";
			if (Input.GetKeyDown(KeyCode.F5)) button="invisInfos";
			if (Input.GetKeyDown(KeyCode.F6)) button="invisConnections";
		}

		// Each toggle flips a mainScript flag and stores it in PlayerPrefs as 1 or 0 under the
		// flag's own name.
		switch (button) {
			case "lockGames":
				mS_.SoundKlick();
				if (mS_.lockGames==false) {
					mS_.lockGames=true;
					PlayerPrefs.SetInt("lockGames",1);
				} else {
					mS_.lockGames=false;
					PlayerPrefs.SetInt("lockGames",0);
				}
				break;
			case "mitarbeiterKI":
				mS_.SoundKlick();
				if (mS_.mitarbeiterKI==false) {
					mS_.mitarbeiterKI=true;
					PlayerPrefs.SetInt("mitarbeiterKI",1);
				} else {
					mS_.mitarbeiterKI=false;
					PlayerPrefs.SetInt("mitarbeiterKI",0);
				}
				break;
			case "grabEmployees":
				mS_.SoundKlick();
				if (mS_.grabEmployees==false) {
					mS_.grabEmployees=true;
					PlayerPrefs.SetInt("grabEmployees",1);
				} else {
					mS_.grabEmployees=false;
					PlayerPrefs.SetInt("grabEmployees",0);
				}
				break;
			case "grabObjects":
				mS_.SoundKlick();
				if (mS_.grabObjects==false) {
					mS_.grabObjects=true;
					PlayerPrefs.SetInt("grabObjects",1);
				} else {
					mS_.grabObjects=false;
					PlayerPrefs.SetInt("grabObjects",0);
				}
				break;
			case "invisWalls":
				mS_.SoundKlick();
				if (mS_.invisWalls==false) {
					mS_.invisWalls=true;
					PlayerPrefs.SetInt("invisWalls",1);
				} else {
					mS_.invisWalls=false;
					PlayerPrefs.SetInt("invisWalls",0);
				}
				// Wall transparency is applied at once through logicScript. The other toggles only
				// change their flags here.
				mS_.lS_.SetWallTransparent(mS_.invisWalls);
				break;
			case "invisInfos":
				mS_.SoundKlick();
				if (mS_.invisInfos==false) {
					mS_.invisInfos=true;
					PlayerPrefs.SetInt("invisInfos",1);
				} else {
					mS_.invisInfos=false;
					PlayerPrefs.SetInt("invisInfos",0);
				}
				break;
			case "invisConnections":
				mS_.SoundKlick();
				if (mS_.invisConnections==false) {
					mS_.invisConnections=true;
					PlayerPrefs.SetInt("invisConnections",1);
				} else {
					mS_.invisConnections=false;
					PlayerPrefs.SetInt("invisConnections",0);
				}
				break;
			// The speed buttons change only gameSpeedOrg. Unlike the number keys, they leave
			// gameSpeed untouched in this method.
			case "pause":
				mS_.SoundKlick();
				mS_.gameSpeedOrg=0;
				break;
			case "speed1":
				mS_.SoundKlick();
				mS_.gameSpeedOrg=1;
				break;
			case "speed2":
				mS_.SoundKlick();
				mS_.gameSpeedOrg=2;
				break;
			case "speed3":
				mS_.SoundKlick();
				mS_.gameSpeedOrg=4;
				break;
			// When a free room is found, SearchFreeRoomForAuftrag has already set menuState and
			// selectedRoomID before the Init call. Otherwise menuState is set to 197 for this case
			// and the next, and to 198 for production.
			case "contract_auftragsspiel":
				mS_.SoundKlick();
				if (mS_.menuState==0) {
					if (!SearchFreeRoomForAuftrag(295,0)) mS_.menuState=197;//kein platz
					else mS_.ngS_.GUI_ChooseAuftragsspiel_Init();
				}
				break;
			case "contract_programmierung":
				mS_.SoundKlick();
				if (mS_.menuState==0) {
					if (!SearchFreeRoomForAuftrag(42,0)) mS_.menuState=197;//kein platz
					else mS_.ngS_.GUI_ChooseAuftragsarbeit_Init();
				}
				break;
			case "contract_produktion":
				mS_.SoundKlick();
				if (mS_.menuState==0) {
					if (!SearchFreeRoomForAuftrag(159,3)) mS_.menuState=198;//kein platz
					else mS_.pS_.GUI_ChooseProduktionsauftrag_Init();
				}
				break;
			// The guard ensures menuState starts at 0, so ending at anything other than 190 means
			// no room of typ 1 was found. That case sets 199.
			case "publishings":
				mS_.SoundKlick();
				if (mS_.menuState==0) {
					foreach (roomScript buf_room in lS_.scriptRooms) {
						if (buf_room && buf_room.typ==1) {
							mS_.bueroS_.GUI_PublishingAngebote_Liste_Init();
							mS_.menuState=190;
						}
					}
					if (mS_.menuState!=190) mS_.menuState=199;
				}
				break;
		}
		// A handled click skips the HUD refresh below for this call.
		if (button.Length>0) return;

		if (mS_.menuState!=0) {
			((Toggle)interface_Objects[16].GetComponent(typeof(Toggle))).isOn=false;
			((Button)interface_Objects[40].GetComponent(typeof(Button))).interactable=false;
			((Button)interface_Objects[41].GetComponent(typeof(Button))).interactable=false;
			((Button)interface_Objects[42].GetComponent(typeof(Button))).interactable=false;
			((Button)interface_Objects[43].GetComponent(typeof(Button))).interactable=false;
			((Button)interface_Objects[44].GetComponent(typeof(Button))).interactable=false;
			((Button)interface_Objects[45].GetComponent(typeof(Button))).interactable=false;
		} else {
			if (((Button)interface_Objects[40].GetComponent(typeof(Button))).interactable==false) {
				((Button)interface_Objects[40].GetComponent(typeof(Button))).interactable=true;
				((Button)interface_Objects[41].GetComponent(typeof(Button))).interactable=true;
				((Button)interface_Objects[42].GetComponent(typeof(Button))).interactable=true;
				((Button)interface_Objects[43].GetComponent(typeof(Button))).interactable=true;
				((Button)interface_Objects[44].GetComponent(typeof(Button))).interactable=true;
				((Button)interface_Objects[45].GetComponent(typeof(Button))).interactable=true;
			}
		}

		// The text, sprite and tooltip fields below are refreshed at most every 0.5 s. Money, date
		// and icons after this block update on every call.
		setDataTimer=setDataTimer+Time.deltaTime;
		if (setDataTimer>0.5f) {
			setDataTimer=0;
			((Text)interface_Objects[70].GetComponent(typeof(Text))).text=mS_.Round(mS_.auftragsFame,1)+" %";
			((Text)interface_Objects[0].GetComponent(typeof(Text))).text=mS_.playerName;
			((Text)interface_Objects[1].GetComponent(typeof(Text))).text=mS_.companyName;
			// The logo sprite is assigned only when the selected entry exists, so a missing sprite
			// leaves the previous logo in place.
			if (mS_.spriteFirmenLogo[mS_.firmenLogo]) ((Image)interface_Objects[2].GetComponent(typeof(Image))).sprite=mS_.spriteFirmenLogo[mS_.firmenLogo];
			((Image)interface_Objects[3].GetComponent(typeof(Image))).sprite=mS_.spriteFlaggen[mS_.firmenStandort];
			((tooltipScript)interface_Objects[80].GetComponent(typeof(tooltipScript))).c=tS_.text[219]+": "+mS_.GetDatum(mS_.jahr,mS_.monat,mS_.woche)+" \n "+tS_.text[318]+": "+mS_.messeS_.WochenBisMesse()+" "+tS_.text[228]+" \n "+tS_.text[258]+": "+mS_.awS_.WochenBisAward()+" "+tS_.text[228];
			((Image)interface_Objects[26].GetComponent(typeof(Image))).sprite=mS_.spriteGenres[mS_.trendGenre];
			((Text)interface_Objects[27].GetComponent(typeof(Text))).text=tS_.themen[mS_.trendThema];
			((tooltipScript)interface_Objects[26].GetComponent(typeof(tooltipScript))).c=tS_.text[80]+": "+tS_.genres[mS_.trendGenre]+" / "+tS_.themen[mS_.trendThema]+" \n "+tS_.text[645]+": "+tS_.genres[mS_.trendGenreAnti]+" / "+tS_.themen[mS_.trendThemaAnti];			
			((Image)interface_Objects[68].GetComponent(typeof(Image))).sprite=mS_.spriteGenres[mS_.trendGenreAnti];
			((Text)interface_Objects[69].GetComponent(typeof(Text))).text=tS_.themen[mS_.trendThemaAnti];
			((tooltipScript)interface_Objects[68].GetComponent(typeof(tooltipScript))).c=tS_.text[80]+": "+tS_.genres[mS_.trendGenre]+" / "+tS_.themen[mS_.trendThema]+" \n "+tS_.text[645]+": "+tS_.genres[mS_.trendGenreAnti]+" / "+tS_.themen[mS_.trendThemaAnti];			
			((Text)interface_Objects[28].GetComponent(typeof(Text))).text=mS_.weeksTrend.ToString();
			((Image)interface_Objects[29].GetComponent(typeof(Image))).fillAmount=mS_.weeksTrend*0.01f;
			((Text)interface_Objects[5].GetComponent(typeof(Text))).text=mS_.GetMoney(mS_.fans)+" "+tS_.text[37];
			// Happy fans: if the icon's animation is still running, Rewind, Play, Sample and Stop
			// snap it back to its first frame and leave it stopped.
			if (mS_.fansHappy==true) {
				((Image)interface_Objects[8].GetComponent(typeof(Image))).sprite=mS_.bmpSprites[101];//fans happy
				if (((Animation)interface_Objects[8].GetComponent(typeof(Animation))).isPlaying) {
					((Animation)interface_Objects[8].GetComponent(typeof(Animation))).Rewind();
					((Animation)interface_Objects[8].GetComponent(typeof(Animation))).Play();
					((Animation)interface_Objects[8].GetComponent(typeof(Animation))).Sample();
					((Animation)interface_Objects[8].GetComponent(typeof(Animation))).Stop();
				}
				((tooltipScript)interface_Objects[8].GetComponent(typeof(tooltipScript))).c="["+tS_.text[37]+": "+mS_.fans.ToString()+"]";			
			} else {
				// Unhappy fans: the sprite, animation and tooltip are set only when the animation
				// is not already playing, so each pulse is started once.
				if (((Animation)interface_Objects[8].GetComponent(typeof(Animation))).isPlaying==false) {
					((Image)interface_Objects[8].GetComponent(typeof(Image))).sprite=mS_.bmpSprites[122];//fans unhappy
					((Animation)interface_Objects[8].GetComponent(typeof(Animation))).Play();
					((tooltipScript)interface_Objects[8].GetComponent(typeof(tooltipScript))).c="["+tS_.text[37]+": "+mS_.fans.ToString()+"] "+tS_.hints[67];			
				}
			}
			((Text)interface_Objects[6].GetComponent(typeof(Text))).text=mS_.roomQualitaet.ToString();
			((Text)interface_Objects[15].GetComponent(typeof(Text))).text=mS_.fsS_.GetFreischaltungen()+" / 21";
			// Each counter badge plays its appear animation only when it goes from hidden to
			// shown, and it hides again when its count drops to 0.
			if (mS_.monS_.amountAuftraegeProduktion>0) {
				if (!interface_Objects[23].activeSelf) ((Animation)interface_Objects[23].GetComponent(typeof(Animation))).Play();
				interface_Objects[23].SetActive(true);
				((TextMeshProUGUI)interface_Objects[20].GetComponent(typeof(TextMeshProUGUI))).text=mS_.monS_.amountAuftraegeProduktion.ToString();
			} else interface_Objects[23].SetActive(false);
			if (mS_.monS_.amountAuftraegeProgrammierung>0) {
				if (!interface_Objects[24].activeSelf) ((Animation)interface_Objects[24].GetComponent(typeof(Animation))).Play();
				interface_Objects[24].SetActive(true);
				((TextMeshProUGUI)interface_Objects[21].GetComponent(typeof(TextMeshProUGUI))).text=mS_.monS_.amountAuftraegeProgrammierung.ToString();
			} else interface_Objects[24].SetActive(false);
			if (mS_.monS_.amountAuftraegePublishingAngebote>0) {
				if (!interface_Objects[25].activeSelf) ((Animation)interface_Objects[25].GetComponent(typeof(Animation))).Play();
				interface_Objects[25].SetActive(true);
				((TextMeshProUGUI)interface_Objects[22].GetComponent(typeof(TextMeshProUGUI))).text=mS_.monS_.amountAuftraegePublishingAngebote.ToString();
			} else interface_Objects[25].SetActive(false);
			if (mS_.monS_.amountAuftragsSpiele>0) {
				if (!interface_Objects[65].activeSelf) ((Animation)interface_Objects[65].GetComponent(typeof(Animation))).Play();
				interface_Objects[65].SetActive(true);
				((TextMeshProUGUI)interface_Objects[66].GetComponent(typeof(TextMeshProUGUI))).text=mS_.monS_.amountAuftragsSpiele.ToString();
			} else interface_Objects[65].SetActive(false);
		}

		((Text)interface_Objects[4].GetComponent(typeof(Text))).text="$ "+mS_.GetMoney(mS_.money);
		// Money turns colors[12] when negative and white otherwise.
		if (mS_.money<0) ((Text)interface_Objects[4].GetComponent(typeof(Text))).color=mS_.colors[12]; else ((Text)interface_Objects[4].GetComponent(typeof(Text))).color=Color.white;
		((tooltipScript)interface_Objects[50].GetComponent(typeof(tooltipScript))).c=tS_.text[36]+": $"+mS_.money;
		((Text)interface_Objects[7].GetComponent(typeof(Text))).text=mS_.GetDatum(mS_.jahr,mS_.monat,mS_.woche);


		// Each toggle icon is dimmed to 30% alpha when its feature is off. For invisInfos and
		// invisConnections the test is reversed, so they dim when the flag is true.
		if (mS_.mitarbeiterKI==false) ((Image)interface_Objects[9].GetComponent(typeof(Image))).color=new Color(1,1,1,0.3f); else ((Image)interface_Objects[9].GetComponent(typeof(Image))).color=Color.white;
		if (mS_.grabEmployees==false) ((Image)interface_Objects[10].GetComponent(typeof(Image))).color=new Color(1,1,1,0.3f); else ((Image)interface_Objects[10].GetComponent(typeof(Image))).color=Color.white;
		if (mS_.grabObjects==false) ((Image)interface_Objects[11].GetComponent(typeof(Image))).color=new Color(1,1,1,0.3f); else ((Image)interface_Objects[11].GetComponent(typeof(Image))).color=Color.white;
		if (mS_.invisWalls==false) ((Image)interface_Objects[12].GetComponent(typeof(Image))).color=new Color(1,1,1,0.3f); else ((Image)interface_Objects[12].GetComponent(typeof(Image))).color=Color.white;
		if (mS_.invisInfos==true) ((Image)interface_Objects[13].GetComponent(typeof(Image))).color=new Color(1,1,1,0.3f); else ((Image)interface_Objects[13].GetComponent(typeof(Image))).color=Color.white;
		if (mS_.invisConnections==true) ((Image)interface_Objects[14].GetComponent(typeof(Image))).color=new Color(1,1,1,0.3f); else ((Image)interface_Objects[14].GetComponent(typeof(Image))).color=Color.white;
		if (mS_.lockGames==false) ((Image)interface_Objects[51].GetComponent(typeof(Image))).color=new Color(1,1,1,0.3f); else ((Image)interface_Objects[51].GetComponent(typeof(Image))).color=Color.white;
		
		// Toggle 16 drives panel 17. Closing it snaps animation 71 to its first frame; opening it
		// plays 17's animation once and keeps 71 looping.
		if (((Toggle)interface_Objects[16].GetComponent(typeof(Toggle))).isOn==false) {
			if (interface_Objects[17].activeSelf==true) {
				interface_Objects[17].SetActive(false);
				((Animation)interface_Objects[71].GetComponent(typeof(Animation))).Rewind();
				((Animation)interface_Objects[71].GetComponent(typeof(Animation))).Play();
				((Animation)interface_Objects[71].GetComponent(typeof(Animation))).Sample();
				((Animation)interface_Objects[71].GetComponent(typeof(Animation))).Stop();
			}
		} else {
			if (!interface_Objects[17].activeSelf) ((Animation)interface_Objects[17].GetComponent(typeof(Animation))).Play();
			interface_Objects[17].SetActive(true);
			if (((Animation)interface_Objects[71].GetComponent(typeof(Animation))).isPlaying==false) ((Animation)interface_Objects[71].GetComponent(typeof(Animation))).Play();
		}

		// The complaint tooltip is rebuilt on every call from mitarbeiterBeschwerdeID, which
		// SetMitarbeiterHinweis stores even when hints are turned off.
		if (mS_.mitarbeiterBeschwerde>0) {
			if (!interface_Objects[18].activeSelf) ((Animation)interface_Objects[18].GetComponent(typeof(Animation))).Play();
			interface_Objects[18].SetActive(true);
		}
		else interface_Objects[18].SetActive(false);
		((tooltipScript)interface_Objects[18].GetComponent(typeof(tooltipScript))).c=tS_.mitarbeiterHinweis[mS_.mitarbeiterBeschwerdeID]+" "+tS_.hints[63];

		// The nested activeSelf test repeats the outer one. The icon appears with its animation
		// once and then clears itself after timerSec passes 0.5.
		if (keinLagerplatz==true) {
			if (interface_Objects[19].activeSelf==false) {
				if (!interface_Objects[19].activeSelf) ((Animation)interface_Objects[19].GetComponent(typeof(Animation))).Play();
				interface_Objects[19].SetActive(true);
			}
			if (mS_.timerSec>0.5f) keinLagerplatz=false;
		} else if (interface_Objects[19].activeSelf==true) interface_Objects[19].SetActive(false);

		// The same show-once pattern is used for each event icon below: play the animation on
		// activation, hide once the counter is 0 or less.
		if (mS_.gameCrash>0) {
			if (interface_Objects[63].activeSelf==false) {
				if (!interface_Objects[63].activeSelf) ((Animation)interface_Objects[63].GetComponent(typeof(Animation))).Play();
				interface_Objects[63].SetActive(true);
			}
		} else if (interface_Objects[63].activeSelf==true) interface_Objects[63].SetActive(false);

		if (mS_.gameBoom>0) {
			if (interface_Objects[64].activeSelf==false) {
				if (!interface_Objects[64].activeSelf) ((Animation)interface_Objects[64].GetComponent(typeof(Animation))).Play();
				interface_Objects[64].SetActive(true);
			}
		} else if (interface_Objects[64].activeSelf==true) interface_Objects[64].SetActive(false);

		if (mS_.strom>0) {
			if (interface_Objects[72].activeSelf==false) {
				if (!interface_Objects[72].activeSelf) ((Animation)interface_Objects[72].GetComponent(typeof(Animation))).Play();
				interface_Objects[72].SetActive(true);
			}
		} else if (interface_Objects[72].activeSelf==true) interface_Objects[72].SetActive(false);

		if (mS_.auftragsflaute>0) {
			if (interface_Objects[73].activeSelf==false) {
				if (!interface_Objects[73].activeSelf) ((Animation)interface_Objects[73].GetComponent(typeof(Animation))).Play();
				interface_Objects[73].SetActive(true);
			}
		} else if (interface_Objects[73].activeSelf==true) interface_Objects[73].SetActive(false);

		if (mS_.konsoleProdCosts>0) {
			if (interface_Objects[76].activeSelf==false) {
				if (!interface_Objects[76].activeSelf) ((Animation)interface_Objects[76].GetComponent(typeof(Animation))).Play();
				interface_Objects[76].SetActive(true);
			}
		} else if (interface_Objects[76].activeSelf==true) interface_Objects[76].SetActive(false);

		if (mS_.mitarbeitermangel>0) {
			if (interface_Objects[77].activeSelf==false) {
				if (!interface_Objects[77].activeSelf) ((Animation)interface_Objects[77].GetComponent(typeof(Animation))).Play();
				interface_Objects[77].SetActive(true);
			}
		} else if (interface_Objects[77].activeSelf==true) interface_Objects[77].SetActive(false);

		if (mS_.legenden>0) {
			if (interface_Objects[78].activeSelf==false) {
				if (!interface_Objects[78].activeSelf) ((Animation)interface_Objects[78].GetComponent(typeof(Animation))).Play();
				interface_Objects[78].SetActive(true);
			}
		} else if (interface_Objects[78].activeSelf==true) interface_Objects[78].SetActive(false);

		if (mS_.bankenkrise>0) {
			if (interface_Objects[81].activeSelf==false) {
				if (!interface_Objects[81].activeSelf) ((Animation)interface_Objects[81].GetComponent(typeof(Animation))).Play();
				interface_Objects[81].SetActive(true);
			}
		} else if (interface_Objects[81].activeSelf==true) interface_Objects[81].SetActive(false);

		// The button matching the current effective gameSpeed is drawn opaque and the others at
		// 30% alpha.
		if (mS_.gameSpeed==0) SetButtonNormalColor(interface_Objects[30],Color.white);
		else SetButtonNormalColor(interface_Objects[30],new Color(1,1,1,0.3f));
		
		if (mS_.gameSpeed==1) SetButtonNormalColor(interface_Objects[31],Color.white);
		else SetButtonNormalColor(interface_Objects[31],new Color(1,1,1,0.3f));


		if (mS_.gameSpeed==2) SetButtonNormalColor(interface_Objects[32],Color.white);
		else SetButtonNormalColor(interface_Objects[32],new Color(1,1,1,0.3f));

		if (mS_.gameSpeed==4) SetButtonNormalColor(interface_Objects[33],Color.white);
		else SetButtonNormalColor(interface_Objects[33],new Color(1,1,1,0.3f));

		// The pause button turns red whenever the effective speed differs from the chosen one, a
		// menu is open, or room options are showing. This overrides the color set above.
		if (mS_.gameSpeed!=mS_.gameSpeedOrg || mS_.menuState!=0 || mS_.showRoomOptions==true) SetButtonNormalColor(interface_Objects[30],Color.red);

		((Image)interface_Objects[34].GetComponent(typeof(Image))).color=Color.black;
		((Image)interface_Objects[35].GetComponent(typeof(Image))).color=Color.black;
		((Image)interface_Objects[36].GetComponent(typeof(Image))).color=Color.black;
		((Image)interface_Objects[37].GetComponent(typeof(Image))).color=Color.black;
		// Lights one pip per step while i < dateTimer*2.5, after all four were reset to black.
		// Example: dateTimer=1 runs i=1 and 2, lighting 34 and 35. With dateTimer=0.4 the loop
		// never runs.
		for (i=1;i<mS_.dateTimer*2.5f;i++) {
			if (i>=1) ((Image)interface_Objects[34].GetComponent(typeof(Image))).color=Color.white;
			if (i>=2) ((Image)interface_Objects[35].GetComponent(typeof(Image))).color=Color.white;
			if (i>=3) ((Image)interface_Objects[36].GetComponent(typeof(Image))).color=Color.white;
			if (i>=4) ((Image)interface_Objects[37].GetComponent(typeof(Image))).color=Color.white;
		}

	}

	/// <summary>
	/// ColorBlock is a struct, so it has to be copied, changed and assigned back for the button to
	/// take the new normal color.
	/// </summary>
	private void SetButtonNormalColor(GameObject obj,Color col){
		Button buf_button=(Button)obj.GetComponent(typeof(Button));
		ColorBlock buf_colors=buf_button.colors;
		buf_colors.normalColor=col;
		buf_button.colors=buf_colors;
	}

	/// <summary>
	/// Setting the timer to 10 makes the next GUI_RenderBars call refresh the trend fields at once.
	/// </summary>
	public virtual void AnimateTrendIcons(){
		setDataTimer=10;
		((Animation)interface_Objects[26].GetComponent(typeof(Animation))).Play();
		((Animation)interface_Objects[68].GetComponent(typeof(Animation))).Play();
	}

	/// <summary>
	/// Takes the first non-null room that is not busy and has the requested typ. It writes
	/// menuState and selectedRoomID, then returns true. On false, nothing is changed.
	/// </summary>
	public virtual bool SearchFreeRoomForAuftrag(int buf_menuState,int buf_typ){
		foreach (roomScript buf_room in lS_.scriptRooms) {
			if (buf_room && buf_room.IsOnWork()==false && buf_room.typ==buf_typ) {
				mS_.menuState=buf_menuState;
				mS_.selectedRoomID=buf_room.ID;
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// While a menu is open, the counter alternates. On the first call it reaches 1 and returns; on
	/// the next it passes, resets to 0 and hides bar 39. So the rest runs on every other call.
	/// </summary>
	public virtual void GUI_MainButtons(string button){
		if (SceneManager.GetActiveScene().name=="sceneMain") return;
		if (mS_.menuState!=0) {//letzte dinge beenden ect.
			framesNotmenuStateNull++;
			if (framesNotmenuStateNull<=1) return;
		}
		framesNotmenuStateNull=0;

		if (mS_.menuState!=0) interface_Objects[39].SetActive(false);
		else {
			if (invisInterface==true) interface_Objects[39].SetActive(false);
			else {
				if (!interface_Objects[39].activeSelf) ((Animation)interface_Objects[39].GetComponent(typeof(Animation))).Play();
				interface_Objects[39].SetActive(true);
				//key inputs
				if (mS_.menuState==0 && !Input.GetKey(KeyCode.LeftShift) && !Input.GetKey(KeyCode.LeftControl) && !Input.GetKey(KeyCode.RightControl)) {
					if (Input.GetKeyDown(KeyCode.F1)) button="RAUM";
					if (Input.GetKeyDown(KeyCode.F2)) button="OBJEKTE";
					if (Input.GetKeyDown(KeyCode.F3)) button="PERSONAL";
					if (Input.GetKeyDown(KeyCode.F4)) button="STATISTIK";
					if (Input.GetKeyDown(KeyCode.F5)) button="IMMOBILIE";
					if (Input.GetKeyDown(KeyCode.F6)) button="BANK";
					// Escape opens the options menu. Clearing key_esc consumes it, so other
					// readers in this frame do not act on the same press.
					if (key_esc==true) {
						button="OPTIONS";
						key_esc=false;
					}
				}
				switch (button) {
					case "RAUM":
						mS_.SoundKlick();
						mS_.menuState=1;
						// Moves the tutorial forward only when it is waiting on this action: step
						// 0 for rooms, step 4 for objects.
						if (mS_.tutS_.step==0) mS_.tutS_.NextStep();
						break;
					case "OBJEKTE":
						mS_.SoundKlick();
						mS_.menuState=2;
						if (mS_.tutS_.step==4) mS_.tutS_.NextStep();
						break;
					case "PERSONAL":
						mS_.SoundKlick();
						mS_.menuState=38;
						break;
					case "STATISTIK":
						mS_.SoundKlick();
						mS_.menuState=45;
						break;
					case "IMMOBILIE":
						mS_.SoundKlick();
						mS_.menuState=55;
						break;
					case "BANK":
						mS_.SoundKlick();
						mS_.menuState=133;
						break;
					case "OPTIONS":
						mS_.SoundKlick();
						key_esc=false;
						mS_.menuState=209;
						// The current screen resolutions are captured when options open, for use
						// by that menu.
						mS_.resolutions=Screen.resolutions;
						break;
				}
			}
		}
	}

	/// <summary>
	/// The note on the game is recorded even when hints are turned off, because beraterHinweise is
	/// checked only afterwards. "&lt;name&gt;" is replaced only when a is non-empty.
	/// </summary>
	public virtual void SetGameHinweis(int i,string a,gameScript gS_){
		if (gS_) gS_.gameNotes[i]=true;
		if (mS_.beraterHinweise==true) return;
		string buf=tS_.gameHinweis[i];
		if (a.Length>0) buf=buf.Replace("<name>",a);
		AddGuy(buf);
	}

	/// <summary>
	/// Same as SetGameHinweis with an extra "&lt;firma&gt;" replacement. It records nothing on a
	/// game object.
	/// </summary>
	public virtual void SetHinweisNewNpcGame(int i,string a,string b){
		if (mS_.beraterHinweise==true) return;
		string buf=tS_.gameHinweis[i];
		if (a.Length>0) buf=buf.Replace("<name>",a);
		if (b.Length>0) buf=buf.Replace("<firma>",b);
		AddGuy(buf);
	}

	public virtual void SetHinweisMarketing(int i,string a){
		if (mS_.beraterHinweise==true) return;
		string buf=tS_.gameHinweis[i];
		if (a.Length>0) buf=buf.Replace("<name>",a);
		AddGuy(buf);
	}

	/// <summary>
	/// The ID is stored before the early return, so the complaint tooltip in GUI_RenderBars stays
	/// current even with hints turned off.
	/// </summary>
	public virtual void SetMitarbeiterHinweis(int i){
		mS_.mitarbeiterBeschwerdeID=i;
		if (mS_.beraterHinweise==true) return;
		string buf=tS_.mitarbeiterHinweis[mS_.mitarbeiterBeschwerdeID];
		AddGuy(buf);
	}

	/// <summary>
	/// The text is loaded only when the popup is activated. A new message appears only after
	/// UpdateGuy deactivates the object or one of the hide conditions clears.
	/// </summary>
	public virtual void RenderGameHinweis(){
		if (RenderGameHinweis_Objects[1]==null) return;
		if (mS_.menuState!=0) RenderGameHinweis_Objects[1].SetActive(false);//im spiel nicht anzeigen
		else if (invisInterface==true) RenderGameHinweis_Objects[1].SetActive(false);
		else if (guyTimer<=0) RenderGameHinweis_Objects[1].SetActive(false);
		else if (guy_message.length<=0) RenderGameHinweis_Objects[1].SetActive(false);
		else if (mS_.showRoomOptions==true) RenderGameHinweis_Objects[1].SetActive(false);
		else {
			if (!RenderGameHinweis_Objects[1].activeSelf) {
				RenderGameHinweis_Objects[1].SetActive(true);
				((Animation)RenderGameHinweis_Objects[1].GetComponent(typeof(Animation))).Play();
				((Text)RenderGameHinweis_Objects[0].GetComponent(typeof(Text))).text=(string)guy_message[0];
			}
		}
	}

	/// <summary>
	/// The sound plays only when no hint is active. Every add resets guyTimer to the full
	/// messageTime, which lengthens the current hint's display.
	/// </summary>
	public virtual void AddGuy(string t){
		if (guyTimer<=0f) mS_.PlaySound("SoundMitarbeiterHinweis");
		guy_message.Push(t);
		guyTimer=mS_.messageTime;
	}

	/// <summary>
	/// Counts down only while no menu is open and the interface is visible, so hints wait while
	/// either condition holds.
	/// </summary>
	public virtual void UpdateGuy(){
		if (mS_.menuState!=0) return;//im spiel nicht anzeigen
		if (invisInterface==true) return;//nur wenn interface an
		if (guy_message.length<=0) return;
		guyTimer=guyTimer-Time.deltaTime;
		if (guyAnim==null) guyAnim=(Animation)RenderGameHinweis_Objects[1].GetComponent(typeof(Animation));
		// Elapsed time is messageTime-guyTimer. With messageTime=10: at timer 9.5 the speed is
		// unchanged; at 8 the animation freezes at speed 0; below 4 it plays again at 1 for the
		// exit.
		if (mS_.messageTime-guyTimer>mS_.messageTime-4f) SetAnimSpeed(guyAnim,1f);
		else if (mS_.messageTime-guyTimer>1f) SetAnimSpeed(guyAnim,0f);
		// On expiry the head is dropped. If more hints wait, deactivating the popup makes
		// RenderGameHinweis restart it with the next text, and the timer refills.
		if (guyTimer<=0) {
			guy_message.RemoveAt(0);
			if (guy_message.length>0) {
				RenderGameHinweis_Objects[1].SetActive(false);//resetanim
				guyTimer=mS_.messageTime;
				mS_.PlaySound("SoundMitarbeiterHinweis");
			}
		}
	}

	/// <summary>
	/// Works the same way as UpdateGuy for the message popup, but removes the head from all three
	/// parallel queues together.
	/// </summary>
	public virtual void UpdateNachricht(){
		if (mS_.menuState!=0) return;//im spiel nicht anzeigen
		if (invisInterface==true) return;//nur wenn interface an
		if (nachricht_title.length<=0) return;
		nachrichtTimer=nachrichtTimer-Time.deltaTime;
		if (messageAnim==null) messageAnim=(Animation)RenderNachricht_Objects[3].GetComponent(typeof(Animation));
		if (mS_.messageTime-nachrichtTimer>mS_.messageTime-4f) SetAnimSpeed(messageAnim,1f);
		else if (mS_.messageTime-nachrichtTimer>1f) SetAnimSpeed(messageAnim,0f);
		if (nachrichtTimer<=0) {
			nachricht_title.RemoveAt(0);
			nachricht_string.RemoveAt(0);
			nachricht_bmp.RemoveAt(0);
			if (nachricht_title.length>0) {
				RenderNachricht_Objects[3].SetActive(false);//resetanim
				nachrichtTimer=mS_.messageTime;
				mS_.PlaySound("SoundNachricht");
			}
		}
	}

	/// <summary>
	/// Sets the playback speed of every AnimationState in the component. Speed 0 holds the current
	/// frame.
	/// </summary>
	public virtual void SetAnimSpeed(Animation anim,float speed){
	    foreach (AnimationState animationState in anim) {
	            animationState.speed = speed;
	    }
	}

	/// <summary>
	/// Skipped entirely when eS_.dontShow is set. Each add resets the countdown, so the message on
	/// screen stays up longer.
	/// </summary>
	public virtual void AddNachricht(string t,string s,Sprite bmp){
		if (mS_.eS_.dontShow==true) return;
		nachricht_title.Push(t);
		nachricht_string.Push(s);
		nachricht_bmp.Push(bmp);
		nachrichtTimer=mS_.messageTime;
		mS_.PlaySound("SoundNachricht");
	}

	/// <summary>
	/// Queues a message and plays the sound in the same way as AddNachricht.
	/// </summary>
	public virtual void AddNachrichtSize(string t,string s,Sprite bmp,int size){
		if (mS_.eS_.dontShow==true) return;
		nachricht_title.Push(t);
		nachricht_string.Push(s);
		nachricht_bmp.Push(bmp);
		nachrichtTimer=mS_.messageTime;
		mS_.PlaySound("SoundNachricht");
	}

	/// <summary>
	/// Fills the title, text and icon only when the popup goes from inactive to active, so the
	/// content changes only after UpdateNachricht deactivates it.
	/// </summary>
	public virtual void RenderNachricht(){
		if (RenderNachricht_Objects[1]==null) return;
		if (mS_.menuState!=0) RenderNachricht_Objects[3].SetActive(false);//im spiel nicht anzeigen
		else if (invisInterface==true) RenderNachricht_Objects[3].SetActive(false);
		else if (nachricht_title.length<=0) RenderNachricht_Objects[3].SetActive(false);
		else if (nachrichtTimer<=0) RenderNachricht_Objects[3].SetActive(false);
		else {
			if (!RenderNachricht_Objects[3].activeSelf) {
				RenderNachricht_Objects[3].SetActive(true);
				((Animation)RenderNachricht_Objects[3].GetComponent(typeof(Animation))).Play();
				((Text)RenderNachricht_Objects[0].GetComponent(typeof(Text))).text=(string)nachricht_title[0];
				((Text)RenderNachricht_Objects[1].GetComponent(typeof(Text))).text=(string)nachricht_string[0];
				((Image)RenderNachricht_Objects[2].GetComponent(typeof(Image))).sprite=(Sprite)nachricht_bmp[0];
				// Icons narrower than 64 pixels are shown at 0.7 scale; all others at full scale.
				if (((Image)RenderNachricht_Objects[2].GetComponent(typeof(Image))).sprite.texture.width<64) RenderNachricht_Objects[2].transform.localScale=new Vector3(0.7f,0.7f,0.7f);
				else RenderNachricht_Objects[2].transform.localScale=new Vector3(1f,1f,1f);
			}
		}
	}

	/// <summary>
	/// Flips toggle 16. GUI_RenderBars then opens or closes panel 17 to match.
	/// </summary>
	public virtual void ButtonUnlocks(){
		if (interface_Objects[16]==null) return;
		((Toggle)interface_Objects[16].GetComponent(typeof(Toggle))).isOn=!((Toggle)interface_Objects[16].GetComponent(typeof(Toggle))).isOn;
	}

	/// <summary>
	/// Draws the drag rectangle. The first valid call only caches gummiRT and exits. While a menu
	/// is open, the rectangle stays collapsed and the start point follows the mouse.
	/// </summary>
	public virtual IEnumerator Gummiband(){
		if (SceneManager.GetActiveScene().name=="sceneMain") yield break;
		if (mS_==null) yield break;
		if (gummiRT==null) {
			gummiRT=(RectTransform)interface_Objects[75].GetComponent(typeof(RectTransform));
			yield break;
		}
		if (mS_.menuState!=0) {
			gummiRT.sizeDelta=new Vector2(0,0);
			gummiMouseStart=Input.mousePosition;
			yield break;
		}
		if (Input.GetMouseButtonDown(0)) gummiMouseStart=Input.mousePosition;
		if (Input.GetMouseButton(0)) {
			// Converts screen pixels into canvas units. Example: guiSize=0 and Screen.width=2048
			// give 0.5, so a 200-pixel drag becomes 100 units.
			float gummiADD=(1024f+mS_.guiSize)/Screen.width;
			int buf_x=(int)(Input.mousePosition.x-gummiMouseStart.x);
			int buf_y=(int)(Input.mousePosition.y-gummiMouseStart.y);
			// Each quadrant places anchoredPosition at the rectangle's lower-left corner, with a
			// positive sizeDelta. If the drag is exactly 0 on either axis, none of the cases match
			// and the rectangle is not updated.
			if (buf_x>0 && buf_y>0) {
				gummiRT.anchoredPosition=new Vector2(gummiMouseStart.x*gummiADD,gummiMouseStart.y*gummiADD);
				gummiRT.sizeDelta=new Vector2((Input.mousePosition.x-gummiMouseStart.x)*gummiADD,(Input.mousePosition.y-gummiMouseStart.y)*gummiADD);
			}
			if (buf_x<0 && buf_y>0) {
				gummiRT.anchoredPosition=new Vector2(Input.mousePosition.x*gummiADD,gummiMouseStart.y*gummiADD);
				gummiRT.sizeDelta=new Vector2((gummiMouseStart.x-Input.mousePosition.x)*gummiADD,(Input.mousePosition.y-gummiMouseStart.y)*gummiADD);
			}
			// Dragging downward puts the mouse below the start, so the anchor y is shifted down by
			// the height. start.y minus the height equals the mouse y.
			if (buf_x>0 && buf_y<0) {
				gummiRT.anchoredPosition=new Vector2(gummiMouseStart.x*gummiADD,gummiMouseStart.y*gummiADD);
				gummiRT.sizeDelta=new Vector2((Input.mousePosition.x-gummiMouseStart.x)*gummiADD,(gummiMouseStart.y-Input.mousePosition.y)*gummiADD);
				float buf=gummiRT.anchoredPosition.y-gummiRT.sizeDelta.y;//y-achse ist nach unten negativ
				Vector2 buf2=gummiRT.anchoredPosition;
				buf2.y=buf;
				gummiRT.anchoredPosition=buf2;
			}
			// Dragging down and left shifts both axes by the size, which leaves the anchor at the
			// mouse position.
			if (buf_x<0 && buf_y<0) {
				gummiRT.anchoredPosition=new Vector2(gummiMouseStart.x*gummiADD,gummiMouseStart.y*gummiADD);
				gummiRT.sizeDelta=new Vector2((gummiMouseStart.x-Input.mousePosition.x)*gummiADD,(gummiMouseStart.y-Input.mousePosition.y)*gummiADD);
				float buf=gummiRT.anchoredPosition.x-gummiRT.sizeDelta.x;
				Vector2 buf2=gummiRT.anchoredPosition;
				buf2.x=buf;
				gummiRT.anchoredPosition=buf2;
				buf=gummiRT.anchoredPosition.y-gummiRT.sizeDelta.y;//y-achse ist nach unten negativ
				buf2=gummiRT.anchoredPosition;
				buf2.y=buf;
				gummiRT.anchoredPosition=buf2;
			}
		}
		if (Input.GetMouseButtonUp(0)) {
			// Waits one frame before selecting. Selection runs only if the rectangle is wider or
			// taller than 30 units, and then the rectangle is collapsed.
			yield return null;
			if (gummiRT.sizeDelta.x>30 || gummiRT.sizeDelta.y>30) SelectAllEmployeesInGummband();
			gummiRT.sizeDelta=new Vector2(0,0);
		}
	}

	/// <summary>
	/// Grabs every Character-tagged object whose screenPos, scaled like the rectangle, lies
	/// strictly inside it. It then sets mouseOff and clears mbLeftUp.
	/// </summary>
	public virtual void SelectAllEmployeesInGummband(){
		if (mS_==null) return;
		mS_.mouseOff=true;
		mS_.mbLeftUp=false;
		float gummiADD=(1024f+mS_.guiSize)/Screen.width;
		GameObject[] employees=null;
		employees=GameObject.FindGameObjectsWithTag("Character");
		foreach (GameObject employee_ in employees) {
			characterScript cS_=(characterScript)employee_.GetComponent(typeof(characterScript));
			if (gummiRT.anchoredPosition.x>=cS_.screenPos.x*gummiADD) continue;
			if (gummiRT.anchoredPosition.x+gummiRT.sizeDelta.x<=cS_.screenPos.x*gummiADD) continue;
			if (gummiRT.anchoredPosition.y>=cS_.screenPos.y*gummiADD) continue;
			if (gummiRT.anchoredPosition.y+gummiRT.sizeDelta.y<=cS_.screenPos.y*gummiADD) continue;
			cS_.grabbed=true;
			cS_.isOnWork=false;
			// Any hit switches menuState to 23.
			mS_.menuState=23;
			// Releases the character from its room. The workplace and the object's workerID go to
			// -1 and roomID goes to 0 before GetAnzahlWorker is called on the room, and then the
			// room link is dropped.
			if (cS_.roomID>0) {
				if (cS_.rS_) {
					cS_.arbeitsplatzID=-1;
					if (cS_.oS_) {
						cS_.oS_.workerID=-1;
						cS_.oS_=null;
					}
					cS_.roomID=0;
					cS_.rS_.GetAnzahlWorker();
					cS_.rS_=null;
				}
			}
		}
	}

	/// <summary>
	/// Depth-first: sets the layer on obj and then on every descendant through recursion.
	/// </summary>
	public virtual void SetLayerRecursively(GameObject obj, int newLayer){
	    obj.layer = newLayer;    
	    foreach (Transform child in obj.transform) {
	        SetLayerRecursively(child.gameObject, newLayer);
	    }
	}

	public virtual void Main(){
	}
}
