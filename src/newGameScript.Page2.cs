/*
 * Drives two platform-selection panels for a game in progress, plus two helpers that fill the
 * later setup pages' sliders from an earlier game. GUI_Change_Platform and GUI_NewGame_Seite2 each
 * take a button string, act on it mostly by setting mS_.menuState, and redraw four platform slots
 * from gS_.platform, where -1 marks an empty slot. GUI_Change_Platform compares gS_.platform with
 * platform_buf to find changed slots, and prices and marks those slots. The P1 to P4 buttons store
 * a zero-based slot index in newGamePlatformBuffer before calling GUI_NewGame_Platform_Init, so
 * the picker knows which slot to edit. CopyKonzept and CopySpielbericht write to the same
 * page-three and page-four sliders and differ only in where the page-four values come from.
 */
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine.UI;

public partial class newGameScript : MonoBehaviour {
    /// <summary>
    /// Handles one press on the change-platform panel, then redraws it; an unrecognised or empty
    /// button string skips the switch and only refreshes the panel. The cost is summed before the
    /// switch, so "JA" charges exactly the total that the cost label shows.
    /// </summary>
    public virtual void  GUI_Change_Platform ( string button  ) {
        // Sums devKosten over slots whose current platform differs from platform_buf and is not
        // -1. Example: platform_buf {3,-1,-1,-1} and gS_.platform {3,7,-1,-1} count only slot 1,
        // giving the devKosten of the object named PLATFORM_7. A slot cleared to -1 adds nothing.
        long devKosten = 0;
        if (platform_buf[0] != gS_.platform[0] && gS_.platform[0] != -1) {
            // The platform is found by scene object name, "PLATFORM_" plus its id, so an object
            // with that name and a platformScript component must exist; GameObject.Find returns
            // null otherwise and the GetComponent call then throws.
            devKosten += ((platformScript)GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", gS_.platform[0].ToString())).GetComponent(typeof(platformScript))).devKosten;
        }
        if (platform_buf[1] != gS_.platform[1] && gS_.platform[1] != -1) {
            devKosten += ((platformScript)GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", gS_.platform[1].ToString())).GetComponent(typeof(platformScript))).devKosten;
        }
        if (platform_buf[2] != gS_.platform[2] && gS_.platform[2] != -1) {
            devKosten += ((platformScript)GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", gS_.platform[2].ToString())).GetComponent(typeof(platformScript))).devKosten;
        }
        if (platform_buf[3] != gS_.platform[3] && gS_.platform[3] != -1) {
            devKosten += ((platformScript)GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", gS_.platform[3].ToString())).GetComponent(typeof(platformScript))).devKosten;
        }
        var buttonSwitchString_ = button;
        // Confirmation needs slot 0 to hold a value above zero; otherwise menuState becomes 301
        // and nothing is charged or stored.
        if (buttonSwitchString_ == "JA") {
            if (gS_.platform[0] > 0) {
                mS_.menuState = 0;
                // The summed cost is passed to AddMoney with the constant 6 and also added to
                // gS_.devKosten, which is an int, hence the cast of the long sum.
                mS_.AddMoney(6, devKosten);
                gS_.devKosten = (int) (gS_.devKosten + devKosten);
            } else mS_.menuState = 301;
        }
        else if (buttonSwitchString_ == "P1") {
            // Each P button opens the platform picker with menuState 300 and records its slot, 0
            // to 3. The buffer is set before the Init call so the picker starts on the right slot.
            mS_.menuState = 300;
            newGamePlatformBuffer = 0;
            GUI_NewGame_Platform_Init();
        }
        else if (buttonSwitchString_ == "P2") {
            mS_.menuState = 300;
            newGamePlatformBuffer = 1;
            GUI_NewGame_Platform_Init();
        }
        else if (buttonSwitchString_ == "P3") {
            mS_.menuState = 300;
            newGamePlatformBuffer = 2;
            GUI_NewGame_Platform_Init();
        }
        else if (buttonSwitchString_ == "P4") {
            mS_.menuState = 300;
            newGamePlatformBuffer = 3;
            GUI_NewGame_Platform_Init();
        }     
        else if(buttonSwitchString_ == "BUY") {
            // BUY does nothing unless freischaltungDevKits is set. With it set, the outcome
            // depends on ExistAnChefbuero: true opens state 336 and initialises the dev-kit
            // purchase, false only sets state 335.
            if (mS_.freischaltungDevKits == true) {
                if (mS_.lS_.ExistAnChefbuero() == true) {
                    mS_.menuState = 336;
                    mS_.bueroS_.GUI_DevKit_erwerben_Init();
                } else {
                    mS_.menuState = 335;
                }
            }            
        }             
        ((Text)GUI_Change_Platform_Objects[17].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("$ ", mS_.GetMoney(devKosten));	
        // Each filled slot shows its platform's sprite and name from FindPlatform. An empty slot
        // shows bmpSprites[32] and "[n] " plus tS_.text[10]. Only slot 0 has an Animation, stopped
        // when filled and played when empty.
        if (gS_.platform[0] != -1) {
            ((Image)GUI_Change_Platform_Objects[1].GetComponent(typeof(Image))).sprite = mS_.lS_.FindPlatform(gS_.platform[0]).pic_sprite;		
            ((Text)GUI_Change_Platform_Objects[5].GetComponent(typeof(Text))).text = mS_.lS_.FindPlatform(gS_.platform[0]).platformName;
            ((Animation)GUI_Change_Platform_Objects[15].GetComponent(typeof(Animation))).Stop();
        } else {
            ((Image)GUI_Change_Platform_Objects[1].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[32];		
            ((Text)GUI_Change_Platform_Objects[5].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("[1] ", tS_.text[10]);
            ((Animation)GUI_Change_Platform_Objects[15].GetComponent(typeof(Animation))).Play();
        }
        if (gS_.platform[1] != -1) {
            ((Image)GUI_Change_Platform_Objects[2].GetComponent(typeof(Image))).sprite = mS_.lS_.FindPlatform(gS_.platform[1]).pic_sprite;
            ((Text)GUI_Change_Platform_Objects[6].GetComponent(typeof(Text))).text = mS_.lS_.FindPlatform(gS_.platform[1]).platformName;
        } else {
            ((Image)GUI_Change_Platform_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[32];
            ((Text)GUI_Change_Platform_Objects[6].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("[2] ", tS_.text[10]);
        }
        if (gS_.platform[2] != -1) {
            ((Image)GUI_Change_Platform_Objects[3].GetComponent(typeof(Image))).sprite = mS_.lS_.FindPlatform(gS_.platform[2]).pic_sprite;	
            ((Text)GUI_Change_Platform_Objects[7].GetComponent(typeof(Text))).text = mS_.lS_.FindPlatform(gS_.platform[2]).platformName;
        } else {
            ((Image)GUI_Change_Platform_Objects[3].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[32];		
            ((Text)GUI_Change_Platform_Objects[7].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("[3] ", tS_.text[10]);
        }
        if (gS_.platform[3] != -1) {
            ((Image)GUI_Change_Platform_Objects[4].GetComponent(typeof(Image))).sprite = mS_.lS_.FindPlatform(gS_.platform[3]).pic_sprite;
            ((Text)GUI_Change_Platform_Objects[8].GetComponent(typeof(Text))).text = mS_.lS_.FindPlatform(gS_.platform[3]).platformName;
        } else {
            ((Image)GUI_Change_Platform_Objects[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[32];
            ((Text)GUI_Change_Platform_Objects[8].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("[4] ", tS_.text[10]);	
        }	
        // With gS_.auftrag false, buttons 9 to 11 (slots 2 to 4) and dev-kit button 22 follow
        // their freischaltung flags. Overlays 12 to 14 and 23 are shown exactly when the matching
        // button is locked.
        if (!gS_.auftrag) {
            if (mS_.freischaltungPlatform2 == true) { 
                ((Button)GUI_Change_Platform_Objects[9].GetComponent(typeof(Button))).interactable = true;
                GUI_Change_Platform_Objects[12].SetActive(false);           
            } else {           
                ((Button)GUI_Change_Platform_Objects[9].GetComponent(typeof(Button))).interactable = false;          
                GUI_Change_Platform_Objects[12].SetActive(true); 
            }
            if (mS_.freischaltungPlatform3 == true) { 
                ((Button)GUI_Change_Platform_Objects[10].GetComponent(typeof(Button))).interactable = true;
                GUI_Change_Platform_Objects[13].SetActive(false);           
            } else {           
                ((Button)GUI_Change_Platform_Objects[10].GetComponent(typeof(Button))).interactable = false;          
                GUI_Change_Platform_Objects[13].SetActive(true); 
            }    
            if (mS_.freischaltungPlatform4 == true) { 
                ((Button)GUI_Change_Platform_Objects[11].GetComponent(typeof(Button))).interactable = true;
                GUI_Change_Platform_Objects[14].SetActive(false);           
            } else {           
                ((Button)GUI_Change_Platform_Objects[11].GetComponent(typeof(Button))).interactable = false;          
                GUI_Change_Platform_Objects[14].SetActive(true); 
            }    
            if (mS_.freischaltungDevKits == true) { 
                ((Button)GUI_Change_Platform_Objects[22].GetComponent(typeof(Button))).interactable = true;
                GUI_Change_Platform_Objects[23].SetActive(false);           
            } else {           
                ((Button)GUI_Change_Platform_Objects[22].GetComponent(typeof(Button))).interactable = false;          
                GUI_Change_Platform_Objects[23].SetActive(true); 
            }                                            
        }
        // With gS_.auftrag true, the flag block above is skipped, so overlays 12 to 14 and 23 and
        // button 22 keep whatever state they had. All four slot buttons are disabled here.
        if (gS_.auftrag == true) {
            ((Button)GUI_Change_Platform_Objects[16].GetComponent(typeof(Button))).interactable = false;
            ((Button)GUI_Change_Platform_Objects[9].GetComponent(typeof(Button))).interactable = false;
            ((Button)GUI_Change_Platform_Objects[10].GetComponent(typeof(Button))).interactable = false;
            ((Button)GUI_Change_Platform_Objects[11].GetComponent(typeof(Button))).interactable = false;                       
        } else {          
            ((Button)GUI_Change_Platform_Objects[16].GetComponent(typeof(Button))).interactable = true;
        }
        // Markers 18 to 21 are hidden first and then shown again only for changed slots. This uses
        // the same test as the cost sum, so a marker is visible exactly for each slot that adds to
        // the price.
        GUI_Change_Platform_Objects[18].SetActive(false);
        GUI_Change_Platform_Objects[19].SetActive(false);
        GUI_Change_Platform_Objects[20].SetActive(false);
        GUI_Change_Platform_Objects[21].SetActive(false);
        if (platform_buf[0] != gS_.platform[0] && gS_.platform[0] != -1) {
            GUI_Change_Platform_Objects[18].SetActive(true);
        }
        if (platform_buf[1] != gS_.platform[1] && gS_.platform[1] != -1) {
            GUI_Change_Platform_Objects[19].SetActive(true);
        }
        if (platform_buf[2] != gS_.platform[2] && gS_.platform[2] != -1) {
            GUI_Change_Platform_Objects[20].SetActive(true);
        }
        if (platform_buf[3] != gS_.platform[3] && gS_.platform[3] != -1) {
            GUI_Change_Platform_Objects[21].SetActive(true);
        }   
        // technische Einschränkung ausgleich
        platformScript platformS_;	
        // Runs last so it overrides any enabling above. A slot whose platform_buf entry is set,
        // and whose platform is not flagged removed, gets its button disabled (slot 0 is button
        // 16, slots 1 to 3 are buttons 9 to 11). Only slots that were empty, or held a removed
        // platform, stay clickable.
        if (platform_buf[0] != -1) {
            platformS_ = ((platformScript)GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", platform_buf[0].ToString())).GetComponent(typeof(platformScript)));
            if (platformS_.removed != true) {
                ((Button)GUI_Change_Platform_Objects[16].GetComponent(typeof(Button))).interactable = false;	
            } // removed
        } // -1 
        if (platform_buf[1] != -1) {
            platformS_ = ((platformScript)GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", platform_buf[1].ToString())).GetComponent(typeof(platformScript)));
            if (platformS_.removed != true) {            
                ((Button)GUI_Change_Platform_Objects[9].GetComponent(typeof(Button))).interactable = false;		
            } // removed
        } // -1 
        if (platform_buf[2] != -1) {
            platformS_ = ((platformScript)GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", platform_buf[2].ToString())).GetComponent(typeof(platformScript)));
            if (platformS_.removed != true) {             
                ((Button)GUI_Change_Platform_Objects[10].GetComponent(typeof(Button))).interactable = false;		
            } // removed
        } // -1 
        if (platform_buf[3] != -1) {
            platformS_ = ((platformScript)GameObject.Find(RuntimeServices.op_Addition("PLATFORM_", platform_buf[3].ToString())).GetComponent(typeof(platformScript)));
            if (platformS_.removed != true) {            
                ((Button)GUI_Change_Platform_Objects[11].GetComponent(typeof(Button))).interactable = false;		
            } // removed
        } // -1 
    } // function
    /// <summary>
    /// Validates the setup in a fixed order; the first failing check sets its menuState and the
    /// method ends without redrawing or handling the button. Only when all checks pass does it
    /// redraw the page and then act on the button.
    /// </summary>
    public virtual void  GUI_NewGame_Seite2 ( string button   ) {

        // Types 1 and 2 both require IsEngineReadyForMMO on gS_.engine but lead to different
        // states, 93 and 308.
        if (gS_.typ == 1 && IsEngineReadyForMMO(gS_.engine) == false) {
            mS_.menuState = 93;
        } else if (gS_.typ == 2 && IsEngineReadyForMMO(gS_.engine) == false) {
            mS_.menuState = 308;
        } else if (gS_.maingenre == -1) { 
            mS_.menuState = 94;
        } else if (gS_.thema == -1) {
            mS_.menuState = 95;
        } else if (gS_.zielgruppe == -1) {
            mS_.menuState = 284;
        } else {
            if (!gS_) {
                return;
            }
            ((Text)GUI_NewGame_Seite2_Objects[0].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(tS_.text[30], " $"), mS_.GetMoney(gS_.devKosten));	
            // Slot rendering matches GUI_Change_Platform but writes to GUI_NewGame_Seite2_Objects,
            // with the same placeholder sprite, "[n] " labels and slot-0 animation.
            if (gS_.platform[0] != -1) {
                ((Image)GUI_NewGame_Seite2_Objects[1].GetComponent(typeof(Image))).sprite = mS_.lS_.FindPlatform(gS_.platform[0]).pic_sprite;
                ((Text)GUI_NewGame_Seite2_Objects[5].GetComponent(typeof(Text))).text = mS_.lS_.FindPlatform(gS_.platform[0]).platformName;
                ((Animation)GUI_NewGame_Seite2_Objects[15].GetComponent(typeof(Animation))).Stop();
            } else {
                ((Image)GUI_NewGame_Seite2_Objects[1].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[32];
                ((Text)GUI_NewGame_Seite2_Objects[5].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("[1] ", tS_.text[10]);	
                ((Animation)GUI_NewGame_Seite2_Objects[15].GetComponent(typeof(Animation))).Play();
            }
            if (gS_.platform[1] != -1) {
                ((Image)GUI_NewGame_Seite2_Objects[2].GetComponent(typeof(Image))).sprite = mS_.lS_.FindPlatform(gS_.platform[1]).pic_sprite;
                ((Text)GUI_NewGame_Seite2_Objects[6].GetComponent(typeof(Text))).text = mS_.lS_.FindPlatform(gS_.platform[1]).platformName;
            } else {
                ((Image)GUI_NewGame_Seite2_Objects[2].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[32];
                ((Text)GUI_NewGame_Seite2_Objects[6].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("[2] ", tS_.text[10]);
            }
            if (gS_.platform[2] != -1) {
                ((Image)GUI_NewGame_Seite2_Objects[3].GetComponent(typeof(Image))).sprite = mS_.lS_.FindPlatform(gS_.platform[2]).pic_sprite;	
                ((Text)GUI_NewGame_Seite2_Objects[7].GetComponent(typeof(Text))).text = mS_.lS_.FindPlatform(gS_.platform[2]).platformName;
            } else {
                ((Image)GUI_NewGame_Seite2_Objects[3].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[32];	
                ((Text)GUI_NewGame_Seite2_Objects[7].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("[3] ", tS_.text[10]);
            }
            if (gS_.platform[3] != -1) {
                ((Image)GUI_NewGame_Seite2_Objects[4].GetComponent(typeof(Image))).sprite = mS_.lS_.FindPlatform(gS_.platform[3]).pic_sprite;
                ((Text)GUI_NewGame_Seite2_Objects[8].GetComponent(typeof(Text))).text = mS_.lS_.FindPlatform(gS_.platform[3]).platformName;
            } else {
                ((Image)GUI_NewGame_Seite2_Objects[4].GetComponent(typeof(Image))).sprite = mS_.bmpSprites[32];
                ((Text)GUI_NewGame_Seite2_Objects[8].GetComponent(typeof(Text))).text = RuntimeServices.op_Addition("[4] ", tS_.text[10]);	
            }			
            // Same lock logic as the change panel, but here the dev-kit button is index 18 and its
            // overlay is index 17.
            if (!gS_.auftrag) {
                if (mS_.freischaltungPlatform2 == true) { 
                    ((Button)GUI_NewGame_Seite2_Objects[9].GetComponent(typeof(Button))).interactable = true;
                    GUI_NewGame_Seite2_Objects[12].SetActive(false);           
                } else {           
                    ((Button)GUI_NewGame_Seite2_Objects[9].GetComponent(typeof(Button))).interactable = false;          
                    GUI_NewGame_Seite2_Objects[12].SetActive(true); 
                }
                if (mS_.freischaltungPlatform3 == true) { 
                    ((Button)GUI_NewGame_Seite2_Objects[10].GetComponent(typeof(Button))).interactable = true;
                    GUI_NewGame_Seite2_Objects[13].SetActive(false);           
                } else {           
                    ((Button)GUI_NewGame_Seite2_Objects[10].GetComponent(typeof(Button))).interactable = false;          
                    GUI_NewGame_Seite2_Objects[13].SetActive(true); 
                }    
                if (mS_.freischaltungPlatform4 == true) { 
                    ((Button)GUI_NewGame_Seite2_Objects[11].GetComponent(typeof(Button))).interactable = true;
                    GUI_NewGame_Seite2_Objects[14].SetActive(false);           
                } else {           
                    ((Button)GUI_NewGame_Seite2_Objects[11].GetComponent(typeof(Button))).interactable = false;          
                    GUI_NewGame_Seite2_Objects[14].SetActive(true); 
                }                      
                if (mS_.freischaltungDevKits == true) { 
                    ((Button)GUI_NewGame_Seite2_Objects[18].GetComponent(typeof(Button))).interactable = true;
                    GUI_NewGame_Seite2_Objects[17].SetActive(false);           
                } else {           
                    ((Button)GUI_NewGame_Seite2_Objects[18].GetComponent(typeof(Button))).interactable = false;          
                    GUI_NewGame_Seite2_Objects[17].SetActive(true); 
                }                                      
            }     
            // Unlike the change panel, this page has no platform_buf or removed check, so every
            // unlocked slot stays editable when auftrag is false.
            if (gS_.auftrag == true) {
                ((Button)GUI_NewGame_Seite2_Objects[16].GetComponent(typeof(Button))).interactable = false;
                ((Button)GUI_NewGame_Seite2_Objects[9].GetComponent(typeof(Button))).interactable = false;
                ((Button)GUI_NewGame_Seite2_Objects[10].GetComponent(typeof(Button))).interactable = false;
                ((Button)GUI_NewGame_Seite2_Objects[11].GetComponent(typeof(Button))).interactable = false;                       
            } else {          
                ((Button)GUI_NewGame_Seite2_Objects[16].GetComponent(typeof(Button))).interactable = true;
            }
            // The button is handled after the redraw, so the widgets show the state from before
            // this press.
            var buttonSwitchString_ = button;
            if (buttonSwitchString_ == "CANCEL") {
                // Unity destroys the game object at the end of the current frame. menuState 0 then
                // leaves the page.
                Destroy(game);
                mS_.menuState = 0;
            } 
            else if (buttonSwitchString_ == "BACK") {
                // BACK and JA both check tutorial step 16, moving the tutorial back or forward
                // along with the page so the two stay in step.
                mS_.menuState = 3;
                if (mS_.tutS_.step == 16) {
                    mS_.tutS_.PrevStep();
                }
            } 
            else if (buttonSwitchString_ == "JA") {
                mS_.menuState = 10;
                if (mS_.tutS_.step == 16) {
                    mS_.tutS_.NextStep();
                }
            } 
            else if (buttonSwitchString_ == "P1") {
                // Same slot buffering as the change panel, but the picker is entered with
                // menuState 9 instead of 300.
                mS_.menuState = 9;
                newGamePlatformBuffer = 0;
                GUI_NewGame_Platform_Init();
            } 
            else if (buttonSwitchString_ == "P2") {
                mS_.menuState = 9;
                newGamePlatformBuffer = 1;
                GUI_NewGame_Platform_Init();
            } 
            else if (buttonSwitchString_ == "P3") {
                mS_.menuState = 9;
                newGamePlatformBuffer = 2;
                GUI_NewGame_Platform_Init();
            } 
            else if (buttonSwitchString_ == "P4") {
                mS_.menuState = 9;
                newGamePlatformBuffer = 3;
                GUI_NewGame_Platform_Init();
            } 
            else if (buttonSwitchString_ == "BUY") {
                // Same dev-kit gate as the change panel, leading to states 126 or 128 instead of
                // 336 or 335.
                if (mS_.freischaltungDevKits == true) {
                    if (mS_.lS_.ExistAnChefbuero() == true) {
                        mS_.menuState = 126;
                        mS_.bueroS_.GUI_DevKit_erwerben_Init();
                    } else {
                        mS_.menuState = 128;
                    }
                }
            }                                                                        
        }
    } // function
    /// <summary>
    /// Copies five values from gameKonzept into page-three sliders 4 to 8, and its four gewichtung
    /// values unchanged into page-four sliders 1 to 4. Unity's Slider clamps each assigned value to
    /// its own min and max, so out-of-range values are not kept.
    /// </summary>
    public virtual void  CopyKonzept ( gameScript gameKonzept ) {
        ((Slider)GUI_NewGame_Seite3_Object[4].GetComponent(typeof(Slider))).value = gameKonzept.gameplay_grafik;	
        ((Slider)GUI_NewGame_Seite3_Object[5].GetComponent(typeof(Slider))).value = gameKonzept.story_spiellaenge;
        ((Slider)GUI_NewGame_Seite3_Object[6].GetComponent(typeof(Slider))).value = gameKonzept.atmosphaere_funktionen;
        ((Slider)GUI_NewGame_Seite3_Object[7].GetComponent(typeof(Slider))).value = gameKonzept.spieltiefe_einsteigerfreundlichkeit;
        ((Slider)GUI_NewGame_Seite3_Object[8].GetComponent(typeof(Slider))).value = gameKonzept.coregamer_casual;

        ((Slider)GUI_NewGame_Seite4_Objects[1].GetComponent(typeof(Slider))).value = gameKonzept.gewichtung_grafik;
        ((Slider)GUI_NewGame_Seite4_Objects[2].GetComponent(typeof(Slider))).value = gameKonzept.gewichtung_sound;
        ((Slider)GUI_NewGame_Seite4_Objects[3].GetComponent(typeof(Slider))).value = gameKonzept.gewichtung_technik;
        ((Slider)GUI_NewGame_Seite4_Objects[4].GetComponent(typeof(Slider))).value = gameKonzept.gewichtung_gameplay;
    } // function
    /// <summary>
    /// Page three is filled from oldGS_ as in CopyKonzept. The four page-four sliders take v.y,
    /// v.z, v.w and v.x in that order, each multiplied by 100, rounded to an int and
    /// integer-divided by 5. Example: v.y = 0.37 gives RoundToInt(37) = 37, and 37 / 5 = 7 with the
    /// remainder dropped; 0.40 gives 8, and 1.0 gives 20.
    /// </summary>
    public virtual void  CopySpielbericht ( gameScript oldGS_ , Vector4 v  ) {
        ((Slider)GUI_NewGame_Seite3_Object[4].GetComponent(typeof(Slider))).value = oldGS_.gameplay_grafik;
        ((Slider)GUI_NewGame_Seite3_Object[5].GetComponent(typeof(Slider))).value = oldGS_.story_spiellaenge;
        ((Slider)GUI_NewGame_Seite3_Object[6].GetComponent(typeof(Slider))).value = oldGS_.atmosphaere_funktionen;
        ((Slider)GUI_NewGame_Seite3_Object[7].GetComponent(typeof(Slider))).value = oldGS_.spieltiefe_einsteigerfreundlichkeit;
        ((Slider)GUI_NewGame_Seite3_Object[8].GetComponent(typeof(Slider))).value = oldGS_.coregamer_casual;
        
        ((Slider)GUI_NewGame_Seite4_Objects[1].GetComponent(typeof(Slider))).value = UnityEngine.Mathf.RoundToInt(v.y * 100) / 5;
        ((Slider)GUI_NewGame_Seite4_Objects[2].GetComponent(typeof(Slider))).value = UnityEngine.Mathf.RoundToInt(v.z * 100) / 5;
        ((Slider)GUI_NewGame_Seite4_Objects[3].GetComponent(typeof(Slider))).value = UnityEngine.Mathf.RoundToInt(v.w * 100) / 5;
        ((Slider)GUI_NewGame_Seite4_Objects[4].GetComponent(typeof(Slider))).value = UnityEngine.Mathf.RoundToInt(v.x * 100) / 5;
    } // function
}
