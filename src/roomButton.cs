/*
 * Drives the on-screen overlay for one room. Each frame it follows the room's screen position,
 * reacts to the global mS_.menuState, opens or closes the room's option list, and draws how many
 * desks and workers the room has. Start caches the children of roomOptions, wires the main button
 * to Action and the gui_objects[5] button to DoZuweisen, and permanently destroys the gui_objects
 * that the room's typ does not use. Update picks a branch from mS_.menuState, anchors the panel,
 * calls RoomOptions, and then calls Arbeitsplaetze or DisableArbeitsplaetze. RoomOptions writes
 * labels and actionString values into the roomActionButton components, using ActiveRoomOptions,
 * ActiveRoomOptionsAndDelete, EnableSmallRoomOption and DisableRoomOptions as helpers.
 */
using UnityEngine;

[System.Serializable]
public class roomButton : MonoBehaviour
{
    /// <summary>
    /// FindScripts fills this from the object named Main. Start, Update and nearly every other
    /// method dereference it, so FindScripts must run before any of them.
    /// </summary>
    private mainScript mS_;
    /// <summary>
    /// The room this overlay belongs to. Start reads rS_.typ at once, so this must be assigned
    /// before Start runs. Once it is null or its object is destroyed, Update destroys this overlay.
    /// </summary>
    public roomScript rS_;
    /// <summary>
    /// Public, but FindScripts overwrites it with the forschungScript on Main. RoomOptions uses it
    /// only for typ 2, to append counts to the option labels.
    /// </summary>
    public forschungScript fS_;
    /// <summary>
    /// Slots by index, as this class uses them: 0 room icon image, 1 main button, 2 desk count
    /// text, 3 options background, 4 room title text, 5 assign button, 6 size display, 7 its text,
    /// 8 the object the comments call GUI manager, 9 to 16 per-type objects that Start trims, and
    /// 17 to 22 the small buttons set by EnableSmallRoomOption. Slots that Start destroys read as
    /// null afterwards, which is why later code checks some of them.
    /// </summary>
    public GameObject[] gui_objects;
    /// <summary>
    /// Index 0 is the sprite for a free desk and index 1 the sprite for an occupied one, as
    /// Arbeitsplaetze assigns them.
    /// </summary>
    public Sprite[] sprites;
    /// <summary>
    /// Image components of the first ten arbeitsplaetze, cached in Start so Arbeitsplaetze can swap
    /// sprites without calling GetComponent on each refresh. The size is fixed at ten to match the
    /// loops there.
    /// </summary>
    private UnityEngine.UI.Image[] arbeitsplatzSprites = new UnityEngine.UI.Image[10];
    /// <summary>
    /// Must hold at least ten entries, because Start and Arbeitsplaetze index 0 to 9 with no length
    /// check.
    /// </summary>
    public GameObject[] arbeitsplaetze;
    /// <summary>
    /// Option buttons in display order. Index i pairs with roomOptionsText[i], roomOptionsLock[i]
    /// and roomOptionScript[i]. Entries may be null, or may be destroyed by
    /// ActiveRoomOptionsAndDelete, and the loops over them skip null entries.
    /// </summary>
    public GameObject[] roomOptions;
    /// <summary>
    /// In each of these work arrays only element 0 is used here. Update hides it while
    /// mS_.showRoomOptions is true and in menu states 222 and 289.
    /// </summary>
    public GameObject[] workGame;
    public GameObject[] workStandard;
    public GameObject[] workLager;
    public GameObject[] workContract;
    public GameObject[] workProduction;
    public GameObject[] workServer;
    public GameObject[] workMMOAddon;
    public GameObject[] workKonsole;
    /// <summary>
    /// Start builds these three arrays with the same length as roomOptions. They hold each option's
    /// child named Text, its child named Image_Schloss, and its roomActionButton component.
    /// </summary>
    private GameObject[] roomOptionsText;
    private GameObject[] roomOptionsLock;
    private roomActionButton[] roomOptionScript;
    private UnityEngine.UI.Button button;
    /// <summary>
    /// Arbeitsplaetze adds Time.deltaTime to this, so the desk count is rebuilt at most every 0.2
    /// seconds instead of every frame.
    /// </summary>
    private float timerArbeitsplatz = 0.0f;

    /// <summary>
    /// FindScripts must come first, because the tooltip, tutorial and room icon steps below all
    /// read mS_.
    /// </summary>
    public virtual void  Start (){
        FindScripts();
    // Clicks on the main room button go to Action. Update changes its interactable flag and its
    // tint every frame.
    button = (UnityEngine.UI.Button) gui_objects[1].GetComponent(typeof(UnityEngine.UI.Button));
    button.onClick.AddListener(Action);
        roomOptionsText = new GameObject[UnityScript.Lang.Extensions.get_length(roomOptions)];
        roomOptionsLock = new GameObject[UnityScript.Lang.Extensions.get_length(roomOptions)];
        roomOptionScript = new roomActionButton[UnityScript.Lang.Extensions.get_length(roomOptions)];
        var i = 0;
        // Each non-null option starts hidden, with its lock icon hidden. A null entry leaves all
        // three cache slots at that index null.
        while (i < UnityScript.Lang.Extensions.get_length(roomOptions)) {
    
            if(roomOptions[i] != null) {
                roomOptions[i].SetActive(false);
                roomOptionScript[i] = (roomActionButton) roomOptions[i].GetComponent( typeof(roomActionButton));
                roomOptionsText[i] = roomOptions[i].transform.FindChild("Text").gameObject;
                roomOptionsLock[i] = roomOptions[i].transform.FindChild("Image_Schloss").gameObject;
                roomOptionsLock[i].SetActive(false);
            }
            i++;
        }
        // The assign button at gui_objects[5] calls DoZuweisen. Update decides when that button is
        // visible.
        SetActionToZuweisenButton();
        var htp = (tooltipScript) gui_objects[1].GetComponent( typeof(tooltipScript));
        // The hint is looked up by room type, so mS_.tS_.roomHints needs an entry for every typ
        // that can occur.
        htp.c = mS_.tS_.roomHints[rS_.typ]; //Text im Tooltip
        // When the tutorial is on, the child Tutorial_Target becomes tutorial target 13; this
        // pairs with Action, which advances the tutorial at step 13. When the tutorial is off, the
        // child is destroyed.
        var tempo = gameObject.transform.FindChild("Tutorial_Target").gameObject;
        if(mS_.tutorialDeaktivieren == false) mS_.tutS_.targets[13] = tempo; //Tutorial
        else Destroy(tempo);
    i = 0;
    // Caches exactly ten Image components, so each of the first ten arbeitsplaetze must exist and
    // carry an Image.
    while (i < 10) {
        arbeitsplatzSprites[i] = (UnityEngine.UI.Image) arbeitsplaetze[i].GetComponent( typeof(UnityEngine.UI.Image));
        i++;
    }
        var img = (UnityEngine.UI.Image) gui_objects[0].GetComponent( typeof(UnityEngine.UI.Image));
        img.sprite = mS_.brS_.spriteRooms[rS_.typ]; //Raum Icon für den Raum oben links    
    // Types 3, 6, 7, 9 and 11 lose gui_objects 2 and 8. For this reason Update sends those types
    // to DisableArbeitsplaetze and never to Arbeitsplaetze.
    if (rS_.typ == 6 || rS_.typ == 3 || rS_.typ == 7 || rS_.typ == 9 || rS_.typ == 11) { //Icon des Slots und den Gui Manager ausblenden bei bestimmten Räumen
        Destroy(gui_objects[2]);
        Destroy(gui_objects[8]);
    }
        // The blocks below trim gui_objects 9 to 16 so each type keeps its own subset. Type 0
        // keeps 9, 10, 12 and 15; types 1, 2, 4, 5, 8, 10, 12, 13 and 14 keep 10; types 6 and 7
        // keep none; type 3 keeps 12 and 13; type 9 keeps 14; type 11 keeps 11; type 15 keeps 16.
        // A typ not listed keeps all eight. These objects are destroyed, not hidden, so they
        // cannot be turned back on later.
        if (rS_.typ == 0) {
            Destroy(gui_objects[11]);
            Destroy(gui_objects[13]);
            Destroy(gui_objects[14]);
            Destroy(gui_objects[16]);
        }
        if (rS_.typ == 1) {
            Destroy(gui_objects[9]);
            Destroy(gui_objects[11]);
            Destroy(gui_objects[12]);
            Destroy(gui_objects[13]);
            Destroy(gui_objects[14]);
            Destroy(gui_objects[15]);
            Destroy(gui_objects[16]);
        }
    if (rS_.typ == 6 || rS_.typ == 7) {
        Destroy(gui_objects[9]);
        Destroy(gui_objects[10]);
        Destroy(gui_objects[11]);
        Destroy(gui_objects[12]);
        Destroy(gui_objects[13]);
        Destroy(gui_objects[14]);
        Destroy(gui_objects[15]);
        Destroy(gui_objects[16]);
    }
    if (rS_.typ == 2 || rS_.typ == 4 || rS_.typ == 5 || rS_.typ == 8 || rS_.typ == 10 || rS_.typ == 12 || rS_.typ == 13 || rS_.typ == 14) {
        Destroy(gui_objects[9]);
        Destroy(gui_objects[11]);
        Destroy(gui_objects[12]);
        Destroy(gui_objects[13]);
        Destroy(gui_objects[14]);
        Destroy(gui_objects[15]);
        Destroy(gui_objects[16]);
    }
    if (rS_.typ == 3) {
        Destroy(gui_objects[9]);
        Destroy(gui_objects[10]);
        Destroy(gui_objects[11]);
        Destroy(gui_objects[14]);
        Destroy(gui_objects[15]);
        Destroy(gui_objects[16]);
    }
    if (rS_.typ == 9) {
        Destroy(gui_objects[9]);
        Destroy(gui_objects[10]);
        Destroy(gui_objects[11]);
        Destroy(gui_objects[12]);
        Destroy(gui_objects[13]);
        Destroy(gui_objects[15]);
        Destroy(gui_objects[16]);
    }
    if (rS_.typ == 11) {
        Destroy(gui_objects[9]);
        Destroy(gui_objects[10]);
        Destroy(gui_objects[12]);
        Destroy(gui_objects[13]);
        Destroy(gui_objects[14]);
        Destroy(gui_objects[15]);
        Destroy(gui_objects[16]);
    }
    if (rS_.typ == 15) {
        Destroy(gui_objects[9]);
        Destroy(gui_objects[10]);
        Destroy(gui_objects[11]);
        Destroy(gui_objects[12]);
        Destroy(gui_objects[13]);
        Destroy(gui_objects[14]);
        Destroy(gui_objects[15]);
    }
        // The background starts at scale zero. ActiveRoomOptions grows it from its current scale,
        // so the first opening animates from nothing.
        if(gui_objects[3] != null) gui_objects[3].transform.localScale = new Vector3(0, 0, 0); //Raumoption ausblenden
    }

    /// <summary>
    /// Passes the call on to the room, and does nothing when rS_ is null.
    /// </summary>
    public virtual void ButtonSpielVeroeffentlichen(){
        if(rS_ != null) rS_.ButtonSpielVeroeffentlichen();
    }

    /// <summary>
    /// Adds one more listener on each call, so a second call would run DoZuweisen twice per click.
    /// Start calls it once.
    /// </summary>
    public virtual void SetActionToZuweisenButton(){
    var buButton = (UnityEngine.UI.Button) gui_objects[5].GetComponent( typeof(UnityEngine.UI.Button));
    buButton.onClick.AddListener(DoZuweisen);
    }

    /// <summary>
    /// Handles the assign button according to the current menuState. In 182 this room is assigned;
    /// in 319, 320 and 331 the room stored earlier in mS_.sS_ is passed to rS_. In every case,
    /// including a state that matches none, menuState is then set to 0, which ends the mode so
    /// Update runs its normal branch next frame.
    /// </summary>
    public virtual void  DoZuweisen (){
      var tempo = mS_.menuState;
      if(tempo == 182) rS_.RoomZuweisen(); //Raum zuweisen
      else if(tempo == 319) rS_.TauscheArbeitMitRoom(mS_.sS_.verschieben_Room); //Arbeit verschieben
      else if(tempo == 320) rS_.SupportDevelopment(mS_.sS_.suppDevelopment_Room); //Entwickler ausleihen
      else if(tempo == 331) rS_.Koordinieren(mS_.sS_.koordinieren_Room);

      mS_.menuState = 0; //Menüstatus auf 0
    }

    /// <summary>
    /// Finds the object named Main by name. If none exists, mS_ and fS_ keep their previous values
    /// and Start fails at its first read of mS_.
    /// </summary>
    public virtual void FindScripts (){
        var obj = GameObject.Find("Main");
        if(obj!=null) {
            mS_ = (mainScript) obj.GetComponent( typeof(mainScript));
            fS_ = (forschungScript) obj.GetComponent( typeof(forschungScript));
        }
    }

    /// <summary>
    /// Runs every frame. It hides the work panels if asked, removes this overlay once the room is
    /// gone, and updates the main button. It then branches on mS_.menuState: the special states
    /// 182, 222, 289, 319, 320 and 331 close the options and usually fall through, while the normal
    /// branch either parks the panel and returns or falls through. Last, it anchors the panel over
    /// the room, calls RoomOptions, and refreshes the desk display.
    /// </summary>
    public virtual void  Update (){
        // SetActive is called only on objects that are active right now, so an object that is
        // already hidden is not touched again each frame.
        if(mS_.showRoomOptions == true) { //Arbeitsplatzoptionen
            if(workGame[0] != null && workGame[0].activeSelf == true) workGame[0].SetActive(false);
            if(workStandard[0] != null && workStandard[0].activeSelf == true) workStandard[0].SetActive(false);
            if(workLager[0] != null && workLager[0].activeSelf == true) workLager[0].SetActive(false);
            if(workContract[0] != null && workContract[0].activeSelf == true) workContract[0].SetActive(false);
            if(workProduction[0] != null && workProduction[0].activeSelf == true) workProduction[0].SetActive(false);
            if(workServer[0] != null && workServer[0].activeSelf == true) workServer[0].SetActive(false);
            if(workMMOAddon[0] != null && workMMOAddon[0].activeSelf == true) workMMOAddon[0].SetActive(false);
            if(workKonsole[0] != null && workKonsole[0].activeSelf == true) workKonsole[0].SetActive(false);
        }



        // The bool test on a UnityEngine.Object is false both for null and for a destroyed object,
        // so deleting the room also removes this overlay.
        if(!rS_) Destroy(gameObject); //Raum existiert nicht mehr
        else { //solange der Raum noch da ist
            if(rS_.showOptions == true) (((Component)this).transform).SetAsLastSibling(); //Wird nur die geöffneten Option bei mehreren Räumen als letztes Element geschoben, damit die Optionen auf dem Räumen liegen und nicht andersrum
            // The assign button stays visible only in the four modes that DoZuweisen handles.
            // Inside those modes, the branches below decide room by room whether to show it.
            if(mS_.menuState != 182 && mS_.menuState != 319 && mS_.menuState != 320 && mS_.menuState != 331 && gui_objects[5].activeSelf == true) gui_objects[5].SetActive(false); //die Assistentbutton deaktivieren, falls der Assistent nicht geöffnet sein sollte
            // In the four assignment modes the main button is not interactable, so clicks do not
            // reach Action. It becomes interactable again in the first frame after the mode ends.
            if(mS_.menuState == 182 || mS_.menuState == 319 || mS_.menuState == 320 || mS_.menuState == 331) button.interactable = false;
            else if(button.interactable == false) button.interactable = true;

            // The size display is hidden every frame. Only the 222 and 289 branches below turn it
            // back on, within the same frame.
            if(gui_objects[6].activeSelf == true) gui_objects[6].SetActive(false); //Arbeitsplatzanzahl deaktivieren
            // The dimmed tint, white at 40 percent alpha, is used only while rS_.pause is true and
            // mS_.timerSec is above 0.5. In any other frame the tint goes back to white, so the
            // result depends on timerSec as well as on the pause flag.
            if(rS_.pause == true && mS_.timerSec > 0.5f) {    //falls der Raum pausiert dann
                var pauseColors = button.colors;
                pauseColors.normalColor = new Color(1,1,1, 0.4f);
                button.colors = pauseColors;
            }
            else {
            var normalColors = button.colors;
            normalColors.normalColor = Color.white;    //Raum nicht pausiert
            button.colors = normalColors;
            }
            var tempo = mS_.menuState;
            if(tempo == 182) { //Wenn sich der Raum im der Arbeitszuweisung befindet, aber nicht ausgewählt ist, dann keine Optionen anzeigen
                // In mode 182 the assign button appears on rooms whose typ is 0, 2, 4, 5, 8, 10,
                // 12, 13, 14 or 15, except the room whose ID is 1. Every other room hides it.
                if(rS_.ID != 1) if(rS_.typ == 0 || rS_.typ == 2 || rS_.typ == 4 || rS_.typ == 5 || rS_.typ == 10 || rS_.typ == 12 || rS_.typ == 13 || rS_.typ == 14 || rS_.typ == 8 || rS_.typ == 15) gui_objects[5].SetActive(true); else gui_objects[5].SetActive(false);
                else gui_objects[5].SetActive(false);
                // Each special mode forces the options closed. RoomOptions then calls
                // DisableRoomOptions later in this same frame.
                rS_.showOptions = false;
            }
            else if(tempo == 222) { //Bauraum
                // While building (222) or moving rooms (289), this hides the work panels, the GUI
                // manager object, the main button and the desk count. The null checks cover slots
                // that Start destroyed.
                if(workGame[0] != null) workGame[0].SetActive(false);
                if(workStandard[0] != null) workStandard[0].SetActive(false);
                if(workLager[0] != null) workLager[0].SetActive(false);
                if(workContract[0] != null) workContract[0].SetActive(false);
                if(workProduction[0] != null) workProduction[0].SetActive(false);
                if(workServer[0] != null) workServer[0].SetActive(false);
                if(workMMOAddon[0] != null) workMMOAddon[0].SetActive(false);
                if(workKonsole[0] != null) workKonsole[0].SetActive(false);
                if(gui_objects[8] != null) gui_objects[8].SetActive(false);
                if(gui_objects[1] != null) gui_objects[1].SetActive(false);
                if(gui_objects[2] != null) gui_objects[2].SetActive(false);
                // Here the size display appears only for a room that is not yet placed. The 289
                // branch shows it for placed rooms too.
                if(rS_.placed == false) gui_objects[6].SetActive(true);
                // Each side is the absolute size plus one. For example, sizeX -3 and sizeZ 2 give
                // 4 and 3, shown as 4x3. A room still at position 0,0 shows 0x0 and hides the
                // display again.
                var x = Mathf.Abs(rS_.sizeX)+1;
                var z = Mathf.Abs(rS_.sizeZ)+1;
                if(rS_.posX == 0 && rS_.posZ == 0) {
                    x = 0;
                    z = 0;
                    gui_objects[6].SetActive(false);
                }
                (((TMPro.TextMeshProUGUI) gui_objects[7].GetComponent(typeof(TMPro.TextMeshProUGUI))).text) = x+"x"+z;  //Anzahle der Größe
                rS_.showOptions = false;        //Optionen auch ausblenden
            }
            else if(tempo == 289) { //Räume verschieben
                if(workGame[0] != null) workGame[0].SetActive(false);
                if(workStandard[0] != null) workStandard[0].SetActive(false);
                if(workLager[0] != null) workLager[0].SetActive(false);
                if(workContract[0] != null) workContract[0].SetActive(false);
                if(workProduction[0] != null) workProduction[0].SetActive(false);
                if(workServer[0] != null) workServer[0].SetActive(false);
                if(workMMOAddon[0] != null) workMMOAddon[0].SetActive(false);
                if(workKonsole[0] != null) workKonsole[0].SetActive(false);
                if(gui_objects[8] != null) gui_objects[8].SetActive(false);
                if(gui_objects[1] != null) gui_objects[1].SetActive(false);
                if(gui_objects[2] != null) gui_objects[2].SetActive(false);
                // Moving shows the size display for every room, placed or not, unless the room
                // sits at 0,0 as checked below.
                gui_objects[6].SetActive(true);
                var x = Mathf.Abs(rS_.sizeX)+1;
                var z = Mathf.Abs(rS_.sizeZ)+1;
                if(rS_.posX == 0 && rS_.posZ == 0) {
                    x = 0;
                    z = 0;
                    gui_objects[6].SetActive(false);
                }
                (((TMPro.TextMeshProUGUI) gui_objects[7].GetComponent(typeof(TMPro.TextMeshProUGUI))).text) = x+"x"+z;  //Anzahle der Größe
                rS_.showOptions = false;        //Optionen auch ausblenden
            }
          else if(tempo == 319) { //Arbeiten verschieben
                // If mS_, its sS_ or the stored room is missing, Update returns here. That frame
                // then skips anchoring, RoomOptions and the desk display.
                if(!mS_) return;
                if(!mS_.sS_) return;
                if(!mS_.sS_.verschieben_Room) return;
                // The button appears only on other rooms of the same typ as the stored room. The
                // stored room itself, which has the same ID, never shows it.
                if(mS_.sS_.verschieben_Room.typ == rS_.typ && mS_.sS_.verschieben_Room.ID != rS_.ID) gui_objects[5].SetActive(true);
                else gui_objects[5].SetActive(false);
                rS_.showOptions = false;
            }
            else if(tempo == 320) { //Spiel ausleihen
                if(!mS_) return;
                if(!mS_.sS_) return;
                if(!mS_.sS_.suppDevelopment_Room) return;
                // Mode 320 adds two more conditions: the target's IsOnWork must return true, and
                // its suppDev must be -1.
                if(mS_.sS_.suppDevelopment_Room.typ == rS_.typ && mS_.sS_.suppDevelopment_Room.ID != rS_.ID && rS_.IsOnWork() == true && rS_.suppDev == -1) gui_objects[5].SetActive(true);
                else gui_objects[5].SetActive(false);
                rS_.showOptions = false;
            }
            else if(tempo == 331) { //Koordinieren
                if(!mS_) return;
                if(!mS_.sS_) return;
                if(!mS_.sS_.koordinieren_Room) return;
               // Mode 331 looks only at this room's typ, not at the stored koordinieren_Room, so
               // every room of the listed types shows the button.
               if(rS_.typ == 0 || rS_.typ == 2 || rS_.typ == 4 || rS_.typ == 5 || rS_.typ == 10 || rS_.typ == 12 || rS_.typ == 13 || rS_.typ == 14 || rS_.typ == 8 || rS_.typ == 15) gui_objects[5].SetActive(true);
                else gui_objects[5].SetActive(false);
                rS_.showOptions = false;
            }

            else { //normal
                // In normal mode the main button and the GUI manager object are turned back on.
                // The activeSelf guards mean SetActive runs only when something changes.
                if(gui_objects[1] != null && gui_objects[1].activeSelf == false) gui_objects[1].SetActive(true);//Raumoptionsbutton anmachen
                if(gui_objects[8] != null && gui_objects[8].activeSelf == false) gui_objects[8].SetActive(true); //GUI Manager an
                // A nonzero menuState here is a mode not handled above. In that mode, or while the
                // room is unplaced, the panel is parked at 99999,99999 and the method returns
                // before the anchoring below can move it back. Otherwise the panel is anchored at
                // rS_.screenPos times (1024 + mS_.guiSize) / Screen.width. For example, with
                // guiSize 0 on a screen 2048 pixels wide the factor is 0.5, so screenPos 800,400
                // anchors the panel at 400,200.
                if(tempo != 0 || rS_.placed == false) {
                    (((RectTransform) GetComponent(typeof(RectTransform)))).anchoredPosition = new Vector2(99999, 99999); //Optionsmenü an bestimmte Pos setzen

                rS_.showOptions = false;    //Optionen auf inaktiv setzen
                    return;                 //und normal behandeln
                }

            }

            //Skalierung für jede Bildschirmgröße
            var standartMultiplicator = (1024f + mS_.guiSize) / Screen.width;
            (((RectTransform) GetComponent(typeof(RectTransform)))).anchoredPosition = new Vector2(rS_.screenPos.x*standartMultiplicator, rS_.screenPos.y*standartMultiplicator); //Optionsmenü an Raum koppeln
                
            //Raumoptionen
            RoomOptions();
            
            //Arbeitsplatzsprites
            if(rS_.typ == 0 || rS_.typ == 2 || rS_.typ == 5 || rS_.typ == 12 || rS_.typ == 4 || rS_.typ == 10 || rS_.typ == 13 || rS_.typ == 14 || rS_.typ == 8 || rS_.typ == 15 || rS_.typ == 1) {
                // Among types 0 to 15, the listed types are exactly those that Start did not strip
                // of gui_objects 2 and 8. Their desk display is hidden in modes 222, 289, 319, 320
                // and 182. Mode 331 is not excluded, so the display keeps updating in that mode.
                if(mS_.menuState != 222 && mS_.menuState != 289 && mS_.menuState != 319 && mS_.menuState != 320 && mS_.menuState != 182)
                    Arbeitsplaetze(); //Sprite zuweisen
                else DisableArbeitsplaetze();
            }
            else DisableArbeitsplaetze();   //arbeitsplätze ausblenden
        }
     }

    /// <summary>
    /// Hides only gui_objects[8], and only when it still exists and is active. The desk icons are
    /// left as they are.
    /// </summary>
    public virtual void DisableArbeitsplaetze(){
        if(gui_objects[8] != null && gui_objects[8].activeSelf == true) gui_objects[8].SetActive(false); //GUI Manager aus bei manchen Räumen
    }

    /// <summary>
    /// Handles clicks on the main room button. It plays the click sound, lets the room react, and
    /// moves the tutorial on when it is waiting at step 13, the step whose target Start registered.
    /// </summary>
    public virtual void  Action (){
        mS_.SoundKlick();
        rS_.KlickOnMainButton();
        if(mS_.tutS_.step == 13) mS_.tutS_.NextStep();
    }

    /// <summary>
    /// Rebuilds the desk display every 0.2 seconds. Desks are the entries of rS_.objectScripts
    /// whose isDesk is true, and the count is written back to rS_.numArbeitsplaetze. With ten desks
    /// or fewer it draws that many icons; with more than ten it draws one icon and a workers /
    /// desks text.
    /// </summary>
    public virtual void  Arbeitsplaetze (){
        var numObjects = rS_.numArbeitsplaetze;
        var warnungMini = 0;

        // Between refreshes nothing changes, so the icons keep their last state. The timer is
        // reset to zero rather than reduced by 0.2, so refreshes fall on the first frame after
        // each 0.2 seconds.
        timerArbeitsplatz += Time.deltaTime;
        if(timerArbeitsplatz > 0.2f) {
        numObjects = 0;
        timerArbeitsplatz = 0;
    
        // Null entries are skipped, and only objects with isDesk set are counted.
        foreach (objectScript i in rS_.objectScripts) { //wenn objectScript auf geht gesetzt ist, dann +1 im Arbeitsplatz
            if(i != null) if(i.isDesk == true) numObjects += 1; 
        }
        rS_.numArbeitsplaetze = numObjects; //anfängliche Speicherung
    
        // Example with 4 desks and 6 workers: all ten icons first get the free sprite, then icons
        // 0 to 5 get the occupied sprite, and then only icons 0 to 3 stay active, so four occupied
        // icons show. With 6 desks and 2 workers, icons 0 and 1 show as occupied and icons 2 to 5
        // as free.
        if(numObjects <= 10 ) { //bis zu 10 Arbeitsplätzen, dann angezeigt auch wenn mehr frei sind
            gui_objects[2].SetActive(false); //Anzahl aus
            warnungMini = 0;
            while (warnungMini < 10) {
    
                 arbeitsplatzSprites[warnungMini].sprite = sprites[0];
                 warnungMini += 1;
            }
            warnungMini = 0;
            while (warnungMini < rS_.amountWorkers) { //Sprite Belegt setzen
                // The index guard keeps a room with more than ten workers from running past the
                // ten cached images.
                if(warnungMini < 10) arbeitsplatzSprites[warnungMini].sprite = sprites[1];
    
                 warnungMini += 1;
            }
            warnungMini = 0;
            while (warnungMini < 10) { //Sprite deaktivieren auf 10
                 if(numObjects > warnungMini) arbeitsplaetze[warnungMini].SetActive(true);
                 else arbeitsplaetze[warnungMini].SetActive(false);
    
                 warnungMini += 1;
            }
        }
        else {
            // Above ten desks, the row of icons gives way to one occupied icon plus a count text.
            // For example, 15 workers on 12 desks reads 15 / 12.
            gui_objects[2].SetActive(true); //anzahl an
            arbeitsplaetze[0].SetActive(true); //Text Kästchen an
            (((UnityEngine.UI.Image)  (arbeitsplaetze[0].GetComponent(typeof(UnityEngine.UI.Image))))).sprite = sprites[1];
            warnungMini = 1; //Nur 1 Arbeitsplatzbild (wird nachher überschrieben)
            while (warnungMini < 10) { //Andere Arbeitsplätze können nur durch Leute belegt werden, deshalb aus
                 arbeitsplaetze[warnungMini].SetActive(false);
    
                 warnungMini += 1;
            }
            (((TMPro.TextMeshProUGUI) gui_objects[2].GetComponent(typeof(TMPro.TextMeshProUGUI))).text) = rS_.amountWorkers + " / " +numObjects; //Anzahl einsetzen
            // The text turns red only when workers outnumber desks. Equal counts, such as 12 / 12,
            // stay white.
            var tempo = (TMPro.TextMeshProUGUI)  gui_objects[2].GetComponent(typeof(TMPro.TextMeshProUGUI));
            if(rS_.amountWorkers > numObjects) tempo.color = Color.red; //falls zu viele Arbeiter, rot
            else tempo.color = Color.white;
        }
        }
    }

    /// <summary>
    /// Sets the tooltip text on a lock icon. A lock object with no tooltipScript is left as it is.
    /// </summary>
    public virtual void SetLockTooltip(GameObject goLock, string c){
        var op = (tooltipScript) goLock.GetComponent(typeof(tooltipScript));
        if(op) op.c = c; //Tooltip für die Lock Option setzen
    }

    /// <summary>
    /// Update calls this in frames that reach the anchoring step. A closed room tears its options
    /// down through DisableRoomOptions. An open room rewrites the title, the option labels from
    /// mS_.tS_.text, and each option's actionString, based on rS_.typ and the room's current job
    /// ids, where -1 means no job. All of this is rewritten every frame, so if the room's state
    /// changes while the panel is open, the option set switches at once.
    /// </summary>
    public virtual void  RoomOptions (){
        if(rS_.showOptions == false) { //optioen disablen
            // Passes the full length of roomOptions, so every option and its lock icon is hidden.
            DisableRoomOptions(UnityScript.Lang.Extensions.get_length(roomOptions));
        }
        else if(rS_.typ == 0){ //Büroraum Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            // For typ 0 the four checks are separate ifs, not else-ifs. When more than one holds
            // in a frame, the later block's labels and actions win; for example, any suppDev other
            // than -1 ends on the last block.
            if(rS_.workID == -1 && rS_.engineID == -1 && rS_.auftragID == -1 && rS_.addonID == -1 && rS_.patchID == -1 && rS_.lokalisierungID == -1) { //Noch keine Arbeit vorhanden
                // An idle room shows six options. ActiveRoomOptionsAndDelete permanently removes
                // the option objects from index 6 upward, one per frame.
                ActiveRoomOptionsAndDelete(6);
                EnableSmallRoomOption(true, true, true, true, true);

                    (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[0]; //Sprachtext "Game entwickeln"
                roomOptionScript[0].actionString = "Game";                  

                    (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[1]; //Sprachtext "Engine entwickeln" 
                 roomOptionScript[1].actionString = "Engine";

                    (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[2]; //Sprachtext "Auftrag annehmen"
                roomOptionScript[2].actionString = "Auftragsarbeit";

                    (((UnityEngine.UI.Text) roomOptionsText[3].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[729]; //Sprachtext "Nachfolger entwickeln"
                roomOptionScript[3].actionString = "Nachfolger";

                    (((UnityEngine.UI.Text) roomOptionsText[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[506]; //Sprachtext "Game Updaten"
                roomOptionScript[4].actionString = "GameUpdate";

                        (((UnityEngine.UI.Text) roomOptionsText[5].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[703]; //Sprachtext "Spiel ausleihen"
                roomOptionScript[5].actionString = "SuppDevelopment";


                // A lock icon shows on an option whose feature is not unlocked yet, with the
                // matching short text as its tooltip. The option stays active either way.
                if(mS_.freischaltungEngine == false) {
                roomOptionsLock[1].SetActive(true);
                    SetLockTooltip(roomOptionsLock[1], mS_.tS_.freischaltung_Short[1]);
                }
                else roomOptionsLock[1].SetActive(false);

                if(mS_.freischaltungNachfolger == false) {
                roomOptionsLock[3].SetActive(true);
                    SetLockTooltip(roomOptionsLock[3], mS_.tS_.freischaltung_Short[2]);
                }
                else roomOptionsLock[3].SetActive(false);

            }
            // While a game is in progress there are four options. Passing false for abreissen
            // disables that small button, and EnableSmallRoomOption also changes its tooltip.
            if(rS_.workID != -1 && rS_.suppDev == -1) { //Game gerade in der Entwicklung aber kein Inhaltsupdate
                ActiveRoomOptions(4);
                EnableSmallRoomOption(true, false, true, true, true);
                    (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[52]; //Sprachtext "Projekt abbrechen"
                roomOptionScript[0].actionString = "ProjektAbbrechen";

                    (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[53]; //Sprachtext "ProjektPlattform"
                roomOptionScript[1].actionString = "Infos";

                (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[633]; //Sprachtext "Zielplattformen"
                roomOptionScript[2].actionString = "Platform";

                    (((UnityEngine.UI.Text) roomOptionsText[3].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[3].actionString = "Verschieben";
            }
            // Any of engineID, addonID, patchID or lokalisierungID in use, with suppDev at -1,
            // leads to the same two options.
            if((rS_.engineID != -1 || rS_.addonID != -1 || rS_.patchID != -1 || rS_.lokalisierungID != -1) && rS_.suppDev == -1) { //Engine ist in Arbeit aber kein Supporting
                ActiveRoomOptions(2);
                EnableSmallRoomOption(true, false, true, true, true);
                    (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[52]; //Sprachtext "Projekt abbrechen"
                roomOptionScript[0].actionString = "ProjektAbbrechen";

                    (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";
            }
            if(rS_.auftragID != -1 && rS_.suppDev == -1) { //Auftragsarbeit wird gerade entwickelt, aber kein Inhaltsupport
                ActiveRoomOptions(2);
                EnableSmallRoomOption(true, false, true, true, true);
                    (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[52]; //Sprachtext "Projekt abbrechen"
                roomOptionScript[0].actionString = "AuftragAbbrechen";

                    (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";

                // In automatic mode a third option is added. ActiveRoomOptions(3) runs after
                // ActiveRoomOptions(2) in the same frame, so option 2 joins the options already
                // active.
                if(rS_.aS_ != null && rS_.aS_.automatic == true) {
                    ActiveRoomOptions(3);
                    (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[723]; //Sprachtext "Echtzeitmodus beenden"
                                roomOptionScript[2].actionString = "EndAuto";
                }
            }
            // This check comes last, so any suppDev other than -1 replaces whatever option set was
            // written above.
            if(rS_.suppDev != -1) { //Wird aktuell ausgeliehen und supportet
                ActiveRoomOptions(2);
                EnableSmallRoomOption(true, false, true, true, true);
                    (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[704]; //Sprachtext "Supporting beenden"
                roomOptionScript[0].actionString = "SuppAbbrechen";

                    (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";
            }
        }
        else if(rS_.typ == 1){ //Verkaufsraum Option
            // typ 1 keeps seven options. Option 6 switches between starting and ending
            // coordination, depending on whether rS_.koordinieren is -1.
            ActiveRoomOptionsAndDelete(7);
            EnableSmallRoomOption(true, true, true, true, false);
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[50]; //Sprachtext "Lizenz"
            roomOptionScript[0].actionString = "Lizenz";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[51]; //Sprachtext "DevKit"
            roomOptionScript[1].actionString = "DevKit";

                (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[57]; //Sprachtext "Kopierschutz"
            roomOptionScript[2].actionString = "Kopierschutz";

                (((UnityEngine.UI.Text) roomOptionsText[3].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[69];
            roomOptionScript[3].actionString = "Engine";

                (((UnityEngine.UI.Text) roomOptionsText[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[484];
            roomOptionScript[4].actionString = "Publishing";

                (((UnityEngine.UI.Text) roomOptionsText[5].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[241]; //Vom Markt nehmen
                    roomOptionScript[5].actionString = "VomMarktNehmen";

            if(rS_.koordinieren == -1) { //Wenn nicht in Koordination
                (((UnityEngine.UI.Text) roomOptionsText[6].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[721]; //Sprachtext "Koordinieren"
                roomOptionScript[6].actionString = "Koordinieren";
            }
            else {
                (((UnityEngine.UI.Text) roomOptionsText[6].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[722]; //Sprachtext "Koordination beenden"
                roomOptionScript[6].actionString = "Abbrechen";
            }

            // Each unlock flag controls one lock icon with its own short text. Option 3, Engine,
            // and option 5 get no lock here.
            if(mS_.freischaltungLizenz == false) {
                roomOptionsLock[0].SetActive(true);
                SetLockTooltip(roomOptionsLock[0], mS_.tS_.freischaltung_Short[6]);
            }
            else roomOptionsLock[0].SetActive(false);

            if(mS_.freischaltungDevKits == false) {
                roomOptionsLock[1].SetActive(true);
                SetLockTooltip(roomOptionsLock[1], mS_.tS_.freischaltung_Short[3]);
            }
            else roomOptionsLock[1].SetActive(false);

            if(mS_.freischaltungKopierschutz == false) {
                roomOptionsLock[2].SetActive(true);
                SetLockTooltip(roomOptionsLock[2], mS_.tS_.freischaltung_Short[4]);
            }
            else roomOptionsLock[2].SetActive(false);

            if(mS_.freischaltungRoomProduktion == false) {
                roomOptionsLock[4].SetActive(true);
                SetLockTooltip(roomOptionsLock[4], mS_.tS_.freischaltung_Short[10]);
            }
            else roomOptionsLock[4].SetActive(false);

            // The room with ID 1 gets option 6 locked. The second EnableSmallRoomOption call below
            // runs later in the same frame and overrides the one above, leaving only the rename
            // button enabled.
            if(rS_.ID == 1) {
                roomOptionsLock[6].SetActive(true);
                SetLockTooltip(roomOptionsLock[6], mS_.tS_.text[736]);
            }
            else roomOptionsLock[6].SetActive(false);

            if(rS_.ID == 1) EnableSmallRoomOption(true, false, false, false, false);

        }
        else if(rS_.typ == 6){ //Cafe Raum Option
            // Types 6 and 7 keep one option with an empty actionString, which
            // ActiveRoomOptionsAndDelete scales to zero. The panel therefore shows only the title
            // and the small buttons.
            ActiveRoomOptionsAndDelete(1);
            EnableSmallRoomOption(true, true, true, false, false);
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = "";
            roomOptionScript[0].actionString = "";
        }
        else if(rS_.typ == 7){ //Management Raum Option
            ActiveRoomOptionsAndDelete(1);
            EnableSmallRoomOption(true, true, true, false, false);
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = "";
            roomOptionScript[0].actionString = "";
        }
        else if(rS_.typ == 2){ //Forschungsraum Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            // While no research runs, the five labels with counts from fS_ are written only if
            // option 0 does not already hold Genre. DisableRoomOptions clears that value on close,
            // so the counts are fetched once per opening, not every frame. In that first frame,
            // ActiveRoomOptions sees the cleared actionString and scales option 0 to zero; it
            // starts growing in the next frame.
            if(rS_.forschenID == -1) { //Noch keine Forschung aktiv
                ActiveRoomOptions(5);
                EnableSmallRoomOption(true, true, true, true, true);

                if(roomOptionScript[0].actionString != "Genre") {
                        (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = (mS_.tS_.text[76] +" ["+fS_.GetNumForschungGenres() +"]"); //Sprachtext "Genre forschen"
                        roomOptionScript[0].actionString = "Genre";
                        (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = (mS_.tS_.text[77]+" ["+fS_.GetNumForschungFeatures() +"]"); //Sprachtext "Feature forschen
                        roomOptionScript[1].actionString = "Feature";
                    (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = (mS_.tS_.text[78] +" ["+fS_.GetNumForschungThemen() +"]"); //Sprachtext "Thema forschen
                        roomOptionScript[2].actionString = "Thema";
                    (((UnityEngine.UI.Text) roomOptionsText[3].GetComponent(typeof(UnityEngine.UI.Text))).text) = (mS_.tS_.text[349] +" ["+fS_.GetNumForschungSonstiges() +"]"); //Sprachtext "Sonstiges forschen
                        roomOptionScript[3].actionString = "Sonstiges";
                    (((UnityEngine.UI.Text) roomOptionsText[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = (mS_.tS_.text[567] +" ["+fS_.GetNumForschungKonsole() +"]"); //Sprachtext "Konsole forschen"
                        roomOptionScript[4].actionString = "Konsole";
                }

            }
            else {
                ActiveRoomOptions(2);
                EnableSmallRoomOption(true, false, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[153]; //Sprachtext "Forschung abbrechen"
                roomOptionScript[0].actionString = "Abbrechen";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";

                // Only when the job runs in automatic mode is a third option added, to end that
                // mode.
                if(rS_.afS_ != null && rS_.afS_.automatic == true) {
                    ActiveRoomOptions(3);
                    (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[723]; //Sprachtext "Echtzeitmodus beenden"
                    roomOptionScript[2].actionString = "EndAuto";
                }
            }
        }
        else if(rS_.typ == 5){ //Werbeagentur Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            // With fanaktionID at -1 there is one option to start. Otherwise there are options to
            // cancel and move, plus a third when faS_ repeats automatically.
            if(rS_.fanaktionID == -1) {
                ActiveRoomOptions(1);
                EnableSmallRoomOption(true, true, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[171]; //Sprachtext "Supporten"
                roomOptionScript[0].actionString = "Support";
            }
            else {
                ActiveRoomOptions(2);
                EnableSmallRoomOption(true, false, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[175]; //Sprachtext "Supporten abbrechen"
                roomOptionScript[0].actionString = "Abbrechen";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";

                if(rS_.faS_ != null && rS_.faS_.autoRepeat == true) {
                    ActiveRoomOptions(3);
                    (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[723]; //Sprachtext "Echtzeitmodus beenden"
                    roomOptionScript[2].actionString = "EndAuto";
                }
            }

        }
        else if(rS_.typ == 15){ //Konsolenraum Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            // With no console in progress there are three options. With one in progress there are
            // four, and ActiveRoomOptionsAndDelete(4) removes options from index 4 upward for
            // good; the idle set uses only three, so it is not affected.
            if(rS_.consoleID == -1) {
                ActiveRoomOptions(3);
                EnableSmallRoomOption(true, true, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[568]; //Sprachtext "Neue Konsole"
                roomOptionScript[0].actionString = "NeueKonsole";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[575]; //Sprachtext "Preis"
                roomOptionScript[1].actionString = "Preis";

                (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[681]; //Sprachtext "Vom Markt nehmen"
                roomOptionScript[2].actionString = "VomMarktNehmen";
            }
            else {
                ActiveRoomOptionsAndDelete(4);
                EnableSmallRoomOption(true, false, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[52]; //Sprachtext "Abbrechen"
                roomOptionScript[0].actionString = "Abbrechen";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";

                (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[575]; //Sprachtext "Preis"
                roomOptionScript[2].actionString = "Preis";

                (((UnityEngine.UI.Text) roomOptionsText[3].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[681]; //Sprachtext "Vom Markt nehmen"
                roomOptionScript[3].actionString = "VomMarktNehmen";
            }

        }
        else if(rS_.typ == 4){ //Marketingraum Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            // With marketingID at -1 there is one option to start. Otherwise there are options to
            // cancel and move, plus a third when amS_ repeats automatically.
            if(rS_.marketingID == -1) {
                ActiveRoomOptions(1);
                EnableSmallRoomOption(true, true, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[202]; //Sprachtext "Spiel bewerben"
                roomOptionScript[0].actionString = "Marketing";
            }
            else {
                ActiveRoomOptions(2);
                EnableSmallRoomOption(true, false, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[204]; //Sprachtext "Werbung beenden"
                roomOptionScript[0].actionString = "Abbrechen";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";

                if(rS_.amS_ != null && rS_.amS_.autoRepeat == true) {
                    ActiveRoomOptions(3);
                    (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[723]; //Sprachtext "Echtzeitmodus beenden"
                    roomOptionScript[2].actionString = "EndAuto";
                }
            }

        }
        else if(rS_.typ == 8){ //Motionraum Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            // A running job calls ActiveRoomOptionsAndDelete(2), which removes options from index
            // 2 upward. The idle set needs only option 0, so it still works afterwards.
            if(rS_.motionID == -1) {
                ActiveRoomOptions(1);
                EnableSmallRoomOption(true, true, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[554]; //Sprachtext "Capture Motion"
                roomOptionScript[0].actionString = "Motion";
            }
            else {
                ActiveRoomOptionsAndDelete(2);
                EnableSmallRoomOption(true, false, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[47]; //Sprachtext "Abbrechen"
                roomOptionScript[0].actionString = "Abbrechen";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";
            }

        }
        else if(rS_.typ == 12){ //Trainingsraum Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            if(rS_.trainingID == -1) {
                ActiveRoomOptions(1);
                EnableSmallRoomOption(true, true, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[191]; //Sprachtext "Training"
                roomOptionScript[0].actionString = "Training";
            }
            else {
                ActiveRoomOptions(2);
                EnableSmallRoomOption(true, false, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[193]; //Sprachtext "Training beenden"
                roomOptionScript[0].actionString = "Abbrechen";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";

                if(rS_.atS_ != null && rS_.atS_.automatic == true) {
                    ActiveRoomOptions(3);
                    (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[723]; //Sprachtext "Echtzeitmodus beenden"
                    roomOptionScript[2].actionString = "EndAuto";
                }
            }
        }
        else if(rS_.typ == 11){ //Ausverkaufraum Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
                // A single option that is always visible. The options from index 1 upward are
                // removed one per frame.
                ActiveRoomOptionsAndDelete(1);
                EnableSmallRoomOption(true, true, true, false, false);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[224]; //Sprachtext "Restverkauf"
                roomOptionScript[0].actionString = "RestVerkauf";
        }
        else if(rS_.typ == 9){ //Server Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
                // The server room always shows four options. Option 1 keeps the actionString
                // Runterfahren in both server states; only its label follows rS_.serverOffline.
                ActiveRoomOptionsAndDelete(4);
                EnableSmallRoomOption(true, true, true, false, false);
                    (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[274]; //Sprachtext "Abo-Preis"
                roomOptionScript[0].actionString = "AboPreis";

                if(rS_.serverOffline == false) (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = (mS_.tS_.text[293]); //Sprachtext "Anfahren"
                else (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[292]; //Sprachtext "Runterfahren"
                roomOptionScript[1].actionString = "Runterfahren";

                (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[666]; //Sprachtext "F2P"
                roomOptionScript[2].actionString = "F2P";

                (((UnityEngine.UI.Text) roomOptionsText[3].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[707]; //Sprachtext "F2G MMO"
                roomOptionScript[3].actionString = "F2P_To_MMO";
        }
        else if(rS_.typ == 10){ //Fehlerraum Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            // The room counts as idle only when alphaID, gameplayID and spielberichtID are all -1.
            // Any running job switches it to the cancel and move options.
            if(rS_.alphaID == -1 && rS_.gameplayID == -1 && rS_.spielberichtID == -1) {
                ActiveRoomOptionsAndDelete(3);
                EnableSmallRoomOption(true, true, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[356]; //Sprachtext "AlphaTest"
                roomOptionScript[0].actionString = "Bugs";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[362]; //Sprachtext "Spielbericht"
                roomOptionScript[1].actionString = "Spielbericht";


                (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[363]; //Sprachtext "Gameplay"
                roomOptionScript[2].actionString = "Gameplay";

            }
            else {
                ActiveRoomOptions(2);
                EnableSmallRoomOption(true, false, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[47]; //Sprachtext "Abbrechen"
                roomOptionScript[0].actionString = "Abbrechen";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";

                // The option to end automatic mode appears only while a spielbericht job runs, not
                // for alpha or gameplay work.
                if(rS_.asS_ != null && rS_.spielberichtID != -1 && rS_.asS_.automatic == true) {
                    ActiveRoomOptions(3);
                    (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[723]; //Sprachtext "Echtzeitmodus beenden"
                    roomOptionScript[2].actionString = "EndAuto";
                }
            }

        }

        else if(rS_.typ == 14){ //Gfxraum Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            // This follows the same two-state pattern as typ 8: one start option when idle, and
            // otherwise cancel and move with the options from index 2 removed.
            if(rS_.grafikID == -1) {
                ActiveRoomOptions(1);
                EnableSmallRoomOption(true, true, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[468]; //Sprachtext "Grafik"
                roomOptionScript[0].actionString = "Grafik";
            }
            else {
                ActiveRoomOptionsAndDelete(2);
                EnableSmallRoomOption(true, false, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[47]; //Sprachtext "Abbrechen"
                roomOptionScript[0].actionString = "Abbrechen";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";
            }

        }

        else if(rS_.typ == 13){ //SoundRaum Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            // Same two-state pattern as typ 8 and typ 14, keyed on soundID.
            if(rS_.soundID == -1) {
                ActiveRoomOptions(1);
                EnableSmallRoomOption(true, true, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[409]; //Sprachtext "Sound"
                roomOptionScript[0].actionString = "Sound";
            }
            else {
                ActiveRoomOptionsAndDelete(2);
                EnableSmallRoomOption(true, false, true, true, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[47]; //Sprachtext "Abbrechen"
                roomOptionScript[0].actionString = "Abbrechen";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";
            }

        }
        else if(rS_.typ == 3){ //Produktionsraum Option
            (((UnityEngine.UI.Text) gui_objects[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.rooms[rS_.typ];
            // For typ 3 the three checks are separate ifs, and produktionsauftragID is checked
            // last, so its labels win if both ids are set. Option 3 is Budget in every state, and
            // personal is passed as false each time.
            if(rS_.produktionID == -1 && rS_.produktionsauftragID == -1) {
                ActiveRoomOptions(4);
                EnableSmallRoomOption(true, true, true, false, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[159]; //Sprachtext "Produzieren"
                roomOptionScript[0].actionString = "Produce";

                (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[170]; //Sprachtext "Preis"
                roomOptionScript[1].actionString = "Preis";

                (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[392]; //Sprachtext "Annehmen"
                roomOptionScript[2].actionString = "Auftrag";

                    (((UnityEngine.UI.Text) roomOptionsText[3].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[422]; //Produktionsbudget
                roomOptionScript[3].actionString = "Budget";
            }
            if(rS_.produktionID != -1) {
                ActiveRoomOptions(4);
                EnableSmallRoomOption(true, false, true, false, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text)))).text = mS_.tS_.text[162]; //Sprachtext "Produktion abbrechen"
                roomOptionScript[0].actionString = "ProduktionAbbrechen";

                    (((UnityEngine.UI.Text) roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";

                    (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[170]; //Sprachtext "Preis"
                roomOptionScript[2].actionString = "Preis";
            
                    (((UnityEngine.UI.Text) roomOptionsText[3].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[422]; //Produktionsbudget
                roomOptionScript[3].actionString = "Budget";
            }
            if(rS_.produktionsauftragID != -1) {
                ActiveRoomOptions(4);
                EnableSmallRoomOption(true, false, true, false, true);
                (((UnityEngine.UI.Text) roomOptionsText[0].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[394]; //Sprachtext "Produktionsauftrag abbrechen"
                roomOptionScript[0].actionString = "AuftragAbbrechen";

                    (((UnityEngine.UI.Text)roomOptionsText[1].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[700]; //Sprachtext "Verschieben"
                roomOptionScript[1].actionString = "Verschieben";


                    (((UnityEngine.UI.Text) roomOptionsText[2].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[170]; //Sprachtext "Preis"
                roomOptionScript[2].actionString = "Preis";

                    (((UnityEngine.UI.Text) roomOptionsText[3].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[422]; //Produktionsbudget
                roomOptionScript[3].actionString = "Budget";

                // Automatic mode adds a fifth option, at index 4.
                if(rS_.paS_ != null && rS_.paS_.automatic == true) {
                    ActiveRoomOptions(5);
                    (((UnityEngine.UI.Text) roomOptionsText[4].GetComponent(typeof(UnityEngine.UI.Text))).text) = mS_.tS_.text[723]; //Sprachtext "Echtzeitmodus beenden"
                                roomOptionScript[4].actionString = "EndAuto";
                }
            }

        }
    }

    /// <summary>
    /// Sets the interactable flag of buttons 17 to 22 from the five flags; personal controls both
    /// 20 and 21. Buttons 21 and 22 are then tinted solid white when rS_.@lock or rS_.pause is
    /// true, and 40 percent transparent otherwise, for the normal, highlighted and pressed states
    /// alike. Last, the tooltips of buttons 18 and 20 switch texts according to abreissen and
    /// personal.
    /// </summary>
    public virtual void  EnableSmallRoomOption (bool rename, bool abreissen, bool resize, bool personal, bool pause){
        (((UnityEngine.UI.Button) gui_objects[17].GetComponent(typeof(UnityEngine.UI.Button))).interactable) = rename;//Rename button Interactable
        (((UnityEngine.UI.Button) gui_objects[18].GetComponent(typeof(UnityEngine.UI.Button))).interactable) = abreissen; //Abreissen button Interactable
        (((UnityEngine.UI.Button) gui_objects[19].GetComponent(typeof(UnityEngine.UI.Button))).interactable) = resize; //Resize button Interactable
        (((UnityEngine.UI.Button) gui_objects[20].GetComponent(typeof(UnityEngine.UI.Button))).interactable) = personal; //personal button Interactable
        (((UnityEngine.UI.Button) gui_objects[21].GetComponent(typeof(UnityEngine.UI.Button))).interactable) = personal;
        (((UnityEngine.UI.Button) gui_objects[22].GetComponent(typeof(UnityEngine.UI.Button))).interactable) = pause;

        // Button.colors returns a ColorBlock struct, which is a copy, so the edits take effect
        // only when it is assigned back below.
        var lockButton = (UnityEngine.UI.Button) gui_objects[21].GetComponent(typeof(UnityEngine.UI.Button));
        var lockColors = lockButton.colors;
        if(rS_.@lock == true) {
            lockColors.normalColor = Color.white;
            lockColors.highlightedColor = Color.white;
            lockColors.pressedColor = Color.white;
        }
        else {
            lockColors.normalColor = new Color(1,1,1, 0.4f);
            lockColors.highlightedColor = new Color(1,1,1, 0.4f);
            lockColors.pressedColor = new Color(1,1,1, 0.4f);
        }
        lockButton.colors = lockColors;

        var pauseButton = (UnityEngine.UI.Button) gui_objects[22].GetComponent(typeof(UnityEngine.UI.Button));
        var pauseColors = pauseButton.colors;
        if(rS_.pause == true) {
            pauseColors.normalColor = Color.white;
            pauseColors.highlightedColor = Color.white;
            pauseColors.pressedColor = Color.white;
        }
        else {
            pauseColors.normalColor = new Color(1,1,1, 0.4f);
            pauseColors.highlightedColor = new Color(1,1,1, 0.4f);
            pauseColors.pressedColor = new Color(1,1,1, 0.4f);
        }
        pauseButton.colors = pauseColors;

        // The tints above are applied even when mS_ or its tS_ is missing; only the tooltip
        // updates are skipped.
        if(!mS_) return;
        if(!mS_.tS_) return;
        if(!abreissen) ((tooltipScript) gui_objects[18].GetComponent(typeof(tooltipScript))).c = mS_.tS_.text[701]; //Tooltip anpassen
        else ((tooltipScript) gui_objects[18].GetComponent(typeof(tooltipScript))).c = mS_.tS_.text[68]; //Abreissen

        if(!personal) ((tooltipScript) gui_objects[20].GetComponent(typeof(tooltipScript))).c = mS_.tS_.text[702]; //Tooltip anpassen
        else ((tooltipScript) gui_objects[20].GetComponent(typeof(tooltipScript))).c = mS_.tS_.text[232]; //Personal
    }

    /// <summary>
    /// Activates options 0 to anz-1, the background and buttons 17 to 22, all at one shared scale.
    /// That scale is the background's current scale plus ten times the frame time, capped at 1.
    /// Starting from 0 at 60 frames per second, each frame adds about 0.17, so full size comes
    /// after six frames. Options at index anz and above are not turned off, so a second call in the
    /// same frame with a larger anz just adds options.
    /// </summary>
    public virtual void  ActiveRoomOptions (int anz){
        var addieren = gui_objects[3].transform.localScale.x + Time.deltaTime * 10;
        if(addieren > 1) addieren = 1;
        var i = 0;
        while(i < anz) { //die gewünschte Anzahld er Optionen skalieren
            if(roomOptions[i] != null){
            roomOptions[i].SetActive(true);
            roomOptions[i].transform.localScale = new Vector3(addieren,addieren,addieren);
            }
            i++;
        }
        // If option 0 has an empty actionString, it stays active but is invisible at scale zero.
        if(UnityScript.Lang.Extensions.get_length(roomOptionScript[0].actionString) <= 0)roomOptions[0].transform.localScale = new Vector3(0,0,0); //erste Option = Tutorial nur unsichtbar machen, falls keine String drin steht
        // The background's first child must carry a Text component. It receives rS_.roomName every
        // frame, so a rename shows at once.
        gui_objects[3].SetActive(true); //Hintergrundoptionen
        gui_objects[3].transform.localScale = new Vector3(addieren,addieren,addieren);
        (((UnityEngine.UI.Text) gui_objects[3].transform.GetChild(0).GetComponent(typeof(UnityEngine.UI.Text))).text) = rS_.roomName;

        i = 17;
        while(i <= 22) { //Oberen Optionen
            if(gui_objects[i] != null) {
                gui_objects[i].SetActive(true);
                gui_objects[i].transform.localScale = new Vector3(addieren,addieren,addieren);
            }
            i++;
        }
    }

    /// <summary>
    /// Works like ActiveRoomOptions, but also destroys spare option objects starting at index anz.
    /// The loop stops at the first non-null entry, and Destroy takes effect only at the end of the
    /// frame, after which the entry compares equal to null. So each frame removes one more option
    /// until indices anz to 7 are all gone. The removal is permanent for this overlay: later calls
    /// with a larger anz find those slots null and skip them.
    /// </summary>
    public virtual void  ActiveRoomOptionsAndDelete (int anz){
        var addieren = gui_objects[3].transform.localScale.x + Time.deltaTime * 10;
        if(addieren > 1) addieren = 1;
        var i = 0;
        while(i < anz) { //die gewünschte Anzahld er Optionen skalieren
            if(roomOptions[i] != null){
            roomOptions[i].SetActive(true);
            roomOptions[i].transform.localScale = new Vector3(addieren,addieren,addieren);
            }
            i++;
        }

        // The scan runs up to index 7 whatever the length of roomOptions.
        i = anz;
        while(i < 8) { //Die obere values löschen, falls nicht gebraucht werden
            if(roomOptions[i] != null) {
                Destroy(roomOptions[i]);
                break;
            }
            i++;
        }

        if(UnityScript.Lang.Extensions.get_length(roomOptionScript[0].actionString) <= 0)roomOptions[0].transform.localScale = new Vector3(0,0,0); //erste Option = Tutorial nur unsichtbar machen, falls keine String drin steht
        gui_objects[3].SetActive(true); //Hintergrundoptionen
        gui_objects[3].transform.localScale = new Vector3(addieren,addieren,addieren);
        (((UnityEngine.UI.Text) gui_objects[3].transform.GetChild(0).GetComponent(typeof(UnityEngine.UI.Text))).text) = rS_.roomName;

        i = 17;
        while(i <= 22) {
            if(gui_objects[i] != null) {
                gui_objects[i].SetActive(true);
                gui_objects[i].transform.localScale = new Vector3(addieren,addieren,addieren);
            }
            i++;
        }
    }

    /// <summary>
    /// Tears the panel down once per closing. It returns at once while option 0 is already
    /// inactive, so the later per-frame calls from RoomOptions do nothing. It hides the background,
    /// buttons 17 to 22, and the first anz options with their lock icons, and sets them all to
    /// scale zero, so the next opening animates from zero again.
    /// </summary>
    public virtual void  DisableRoomOptions (int anz){
        if(roomOptions[0].activeSelf == false) return;

        // Clearing the first actionString of a typ 2 room makes RoomOptions rebuild its labels,
        // with fresh counts, the next time the options open.
        if(rS_.typ == 2) roomOptionScript[0].actionString = ""; // Bei Forschungsraum wird die erste Option neu definiert

        gui_objects[3].SetActive(false); //Hintergrundoptionen
        gui_objects[3].transform.localScale = new Vector3(0,0,0);

        var i = 17;
        while(i <= 22) { //Obere optionen
            if(gui_objects[i] != null) {
                gui_objects[i].SetActive(false);
                gui_objects[i].transform.localScale = new Vector3(0,0,0);
            }
            i++;
        }

        i = 0;
        while(i < anz) { //Weitere Optionen
            if(roomOptions[i] != null){
                roomOptions[i].SetActive(false);
                roomOptionsLock[i].SetActive(false);
                roomOptions[i].transform.localScale = new Vector3(0,0,0);
            }
            i += 1;
        }
    }
}
