/*
 * Grants the studio's unlocks one at a time. CheckFreischaltung runs only while mS_.menuState is 0
 * and walks a fixed priority list of conditions over mainScript values and logicScript's
 * characters and games. On the first condition met it sets that flag, plays the unlock sound and
 * calls SetEvent, which stores the text and switches menuState to 28. That blocks further checks
 * until GUI_Freischaltung resets the state to 0, so at most one flag changes per call and later
 * unlocks wait for later calls. GetFreischaltungen counts the flags that are set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
[System.Serializable]
public class freischaltungScript : MonoBehaviour
{
	//Main
	
	mainScript   mS_;
	textScript   tS_;
	
	logicScript  lS_;
	
	public GameObject[]		GUI_Freischaltung_Objects;

	//Funktionen
		
	public	void 	Start ()
	{
		// All three components must sit on the same GameObject as this script, and Start must run
		// before CheckFreischaltung uses them.
		mS_		= (mainScript)GetComponent(typeof(mainScript));
		tS_		= (textScript)GetComponent(typeof(textScript));
		
		lS_		= (logicScript)GetComponent(typeof(logicScript));
	}
	//Freischaltungsfunktion
	
	public	void 	CheckFreischaltung (){
		
			if(mS_.menuState != 0)	return;
		
			int i = 0;
			int x = 0;
			
			
			//1. Support
			if(mS_.freischaltungRoomSupport == false && mS_.fans >= 5000){
			
				// Support needs 5000 fans; because this check sits in an if/else with all the
				// rest, nothing else is tested in a call where it fires.
				mS_.freischaltungRoomSupport = true;
				
				SetEvent(tS_.freischaltung_Text[12]);
				mS_.PlaySound("SoundFreischaltung");
				
			}else{
			
				//2. Aufenthalt
				if(mS_.freischaltungRoomAufenthaltsraum == false){
				
					x = 0;
				
					// Only the number of entries in gosChars matters; reaching the third one
					// unlocks the room.
					foreach (GameObject ua in lS_.gosChars){
						x++;
						if(x >= 3){
							mS_.freischaltungRoomAufenthaltsraum = true;
					
							SetEvent(tS_.freischaltung_Text[13]);
							mS_.PlaySound("SoundFreischaltung");
						
							return;
						}

					}
				}
				
				//3. Forschungsraum
				if(mS_.freischaltungRoomForschung == false){
				
					// Any player game with veroeffentlicht set is enough here.
					foreach (gameScript ub in lS_.scriptGames){
						if(ub.playerGame == true && ub.veroeffentlicht == true){
							mS_.freischaltungRoomForschung = true;
						
							SetEvent(tS_.freischaltung_Text[0]);
							mS_.PlaySound("SoundFreischaltung");
						
							return;
						}
					}
				}
				
				//4. Kopierschutz
				if(mS_.freischaltungKopierschutz == false){
				
					foreach (gameScript uc in lS_.scriptGames){
						// Needs a published player game whose verkauftInsgesamt_Show is 10000 or
						// more.
						if(uc.playerGame == true && uc.veroeffentlicht == true && uc.verkauftInsgesamt_Show >= 10000){
							mS_.freischaltungKopierschutz = true;
						
							SetEvent(tS_.freischaltung_Text[4]);
							mS_.PlaySound("SoundFreischaltung");
						
							return;
						}
					}
				}
				
				
				
				//5. Alpha Testing
				if(mS_.freischaltungRoomAlphaTesting == false){
				
					foreach (gameScript ud in lS_.scriptGames){
						// Unlike the checks above, veroeffentlicht is not required: rounded bug
						// points of 50 in an own game with npcID -1 suffice. Sound and grafik
						// below use the same test with 200 points.
						if(ud.playerGame == true && Mathf.RoundToInt(ud.pointsBugs) >= 50 && ud.npcID == -1){
							mS_.freischaltungRoomAlphaTesting = true;
						
							SetEvent(tS_.freischaltung_Text[16]);
							mS_.PlaySound("SoundFreischaltung");
						
							return;
						}
					}
				}
				
				if(mS_.freischaltungRoomSound == false){
				
					foreach (gameScript ue in lS_.scriptGames){
						if(ue.playerGame == true && Mathf.RoundToInt(ue.pointsSound) >= 200 && ue.npcID == -1){
							mS_.freischaltungRoomSound = true;
						
							SetEvent(tS_.freischaltung_Text[17]);
							mS_.PlaySound("SoundFreischaltung");
						
							return;
						}
					}
				}
				
				if(mS_.freischaltungRoomGrafik == false){
				
					foreach (gameScript uf in lS_.scriptGames){
						if(uf.playerGame == true && Mathf.RoundToInt(uf.pointsGrafik) >= 200 && uf.npcID == -1){
							mS_.freischaltungRoomGrafik = true;
						
							SetEvent(tS_.freischaltung_Text[18]);
							mS_.PlaySound("SoundFreischaltung");
						
							return;
						}
					}
				}


				//6. Nachfolger
				if(mS_.freischaltungNachfolger == false){
				
					foreach (gameScript ug in lS_.scriptGames){
						// Needs a published, reviewed own game with wertungGesamt of 70 or more.
						if(ug.playerGame == true && ug.veroeffentlicht == true && ug.review == true && ug.wertungGesamt >= 70 && ug.npcID == -1){
							mS_.freischaltungNachfolger = true;
						
							SetEvent(tS_.freischaltung_Text[2]);
							mS_.PlaySound("SoundFreischaltung");
						
							return;
						}
					}
				}
				
				
				//7. Dev Kits
				if(mS_.freischaltungDevKits == false){
				
					x = 0;
				
					// DevKits and Platform2 share the same test, two published own games, so
					// Platform2 follows on the next call that reaches it.
					foreach (gameScript uh in lS_.scriptGames){
						if(uh.playerGame == true && uh.veroeffentlicht == true  && uh.npcID == -1){
							x++;
							if(x >= 2){
								mS_.freischaltungDevKits = true;
					
								SetEvent(tS_.freischaltung_Text[3]);
								mS_.PlaySound("SoundFreischaltung");
							
								return;
							}
						}

					}
				}

				
				//8. Plattform 2
				if(mS_.freischaltungPlatform2 == false){
						
					x = 0;
							
					foreach (gameScript ui in lS_.scriptGames){
						if(ui.playerGame == true && ui.veroeffentlicht == true  && ui.npcID == -1){
							x++;
							if(x >= 2){
								mS_.freischaltungPlatform2 = true;
										
								SetEvent(tS_.freischaltung_Text[7]);
								mS_.PlaySound("SoundFreischaltung");
										
								return;
							}
						}
						
					}
				}
				
				if(mS_.freischaltungPlatform3 == false){
						
					x = 0;
							
					// Platform3 and Platform4 raise the count to 5 and 10 published own games.
					foreach (gameScript uj in lS_.scriptGames){
						if(uj.playerGame == true && uj.veroeffentlicht == true  && uj.npcID == -1){
							x++;
							if(x >= 5){
								mS_.freischaltungPlatform3 = true;
										
								SetEvent(tS_.freischaltung_Text[8]);
								mS_.PlaySound("SoundFreischaltung");
										
								return;
							}
						}
						
					}
				}
				
				if(mS_.freischaltungPlatform4 == false){
						
					x = 0;
							
					foreach (gameScript uk in lS_.scriptGames){
						if(uk.playerGame == true && uk.veroeffentlicht == true  && uk.npcID == -1){
							x++;
							if(x >= 10){
								mS_.freischaltungPlatform4 = true;									
								SetEvent(tS_.freischaltung_Text[9]);
								mS_.PlaySound("SoundFreischaltung");
								return;
							}
						}
						
					}
				}
				
				//100. Engine
				if(mS_.freischaltungEngine == false){
				
					x = 0;
				
					i = 0;
					for (;i<mS_.anzFeatures;i++){
					
						if(mS_.forschung_Features[i] > 0){
							x++;
							// x > 2 means a third feature with forschung_Features above 0 is
							// needed.
							if(x > 2){
								mS_.freischaltungEngine = true;
					
								SetEvent(tS_.freischaltung_Text[1]);
								mS_.PlaySound("SoundFreischaltung");
							
								return;
							}

						}
					
					}
				}
				
				//9. Untergenres
				if(mS_.freischaltungUntergenre == false){
				
					x = 0;
					
					i = 0;
					
					for (;i<mS_.anzGenres;i++){
					
						if(mS_.forschung_Genre[i] > 0){
							x++;
							// Likewise x > 3 requires four genres with forschung_Genre above 0.
							if(x > 3){
								mS_.freischaltungUntergenre = true;
					
								SetEvent(tS_.freischaltung_Text[5]);
								mS_.PlaySound("SoundFreischaltung");
							
								return;
							}

						}
					
					}
				}
				
				//10.
				if(mS_.freischaltungLizenz == false && mS_.money-mS_.kredit >= 250000){
				
					// Money minus kredit is the measure: 250000 for Lizenz, then 1000000 for
					// Produktion in an else-if, so both cannot fire in one call; the else only
					// runs when neither does.
					mS_.freischaltungLizenz = true;
					
					SetEvent(tS_.freischaltung_Text[6]);
					mS_.PlaySound("SoundFreischaltung");
					
				//11.
				}else if(mS_.freischaltungRoomProduktion == false && mS_.money-mS_.kredit >= 1000000){
				
					mS_.freischaltungRoomProduktion = true;
					
					SetEvent(tS_.freischaltung_Text[10]);
					mS_.PlaySound("SoundFreischaltung");
					
				}else{
				
					// Training needs no progress: it unlocks on the first call that reaches here,
					// in any scene except scene002.
					if(mS_.freischaltungRoomTraining == false && SceneManager.GetActiveScene().name != "scene002"){
							
						mS_.freischaltungRoomTraining = true;
							
						SetEvent(tS_.freischaltung_Text[19]);
						mS_.PlaySound("SoundFreischaltung");
						
						return;
					}

				
					//12.
					if(mS_.freischaltungRoomMarketing == false && ((mS_.jahr == 3 && mS_.woche == 2) || mS_.jahr > 3)){
					
						// Marketing unlocks in week 2 of year 3 or in any week after year 3.
						mS_.freischaltungRoomMarketing = true;
						
						SetEvent(tS_.freischaltung_Text[11]);
						mS_.PlaySound("SoundFreischaltung");
						
						return;
					}

					//13.
					if(mS_.freischaltungRoomServerRaum == false && mS_.forschung_Features[16] != 0){
					
						// ServerRaum keys on feature index 16 and MotionCapturing on genre index
						// 15 being nonzero; with Console they form one else-if chain, so only the
						// first one met fires.
						mS_.freischaltungRoomServerRaum = true;
						
						SetEvent(tS_.freischaltung_Text[15]);
						mS_.PlaySound("SoundFreischaltung");
						

					//14.
					}else if(mS_.freischaltungRoomMotionCapturing == false && mS_.forschung_Genre[15] != 0){
					
						mS_.freischaltungRoomMotionCapturing = true;
						
						SetEvent(tS_.freischaltung_Text[14]);
						mS_.PlaySound("SoundFreischaltung");
						

					}else if(mS_.freischaltungRoomConsole == false && mS_.money-mS_.kredit >= 5000000){
							
						// Console needs money minus kredit of 5000000.
						mS_.freischaltungRoomConsole = true;
							
						SetEvent(tS_.freischaltung_Text[20]);
						mS_.PlaySound("SoundFreischaltung");
								

					}
				}
			}
			
			
			
			
			
	}
	
	
	public	void 	SetEvent (string text){
	
			// An empty text still leaves the flag set by the caller, but shows no message and
			// leaves menuState as it was.
			if(text.Length > 0){
				mS_.freischaltungString = text;
				mS_.menuState = 28;
			}
			
	}
	
	
	public	void 	GUI_Freischaltung (string button){
			// At tutorial step 26 every button acts as JA, so any button closes the message.
			if(mS_.tutS_.step == 26)	button = "JA";
			switch (button){
				case "JA":
					mS_.menuState = 0;
					break;
			}
			
			
			// Runs whatever the button, refreshing the label with the stored unlock text even
			// after the menu is closed.
			GUI_Freischaltung_Objects[0].GetComponent<Text>().text = mS_.freischaltungString ;
	}
	
	
	
	/// <summary>
	/// Counts 21 flags, the same set CheckFreischaltung can unlock; the order of the checks does
	/// not matter.
	/// </summary>
	public	int 	GetFreischaltungen ()
	{
		
		int x = 0;
		
		if(mS_.freischaltungRoomForschung == true)			x ++;
		if(mS_.freischaltungEngine == true)					x ++;
		if(mS_.freischaltungNachfolger == true)				x ++;
		if(mS_.freischaltungDevKits == true)				x ++;
		if(mS_.freischaltungKopierschutz == true)			x ++;
		if(mS_.freischaltungUntergenre == true)				x ++;
		
		if(mS_.freischaltungLizenz == true)					x ++;
		
		if(mS_.freischaltungPlatform2 == true)				x ++;
		if(mS_.freischaltungPlatform3 == true)				x ++;
		if(mS_.freischaltungPlatform4 == true)				x ++;
		if(mS_.freischaltungRoomProduktion == true)			x ++;
		if(mS_.freischaltungRoomMarketing == true)			x ++;
		if(mS_.freischaltungRoomSupport == true)			x ++;
		if(mS_.freischaltungRoomAufenthaltsraum == true)	x ++;
		
		if(mS_.freischaltungRoomMotionCapturing == true)	x ++;
		if(mS_.freischaltungRoomServerRaum == true)			x ++;
		if(mS_.freischaltungRoomAlphaTesting == true)		x ++;
		if(mS_.freischaltungRoomSound == true)				x ++;
		if(mS_.freischaltungRoomGrafik == true)				x ++;
		if(mS_.freischaltungRoomTraining == true)			x ++;
		if(mS_.freischaltungRoomConsole == true)			x ++;
		
		return x;
		
	}
}
