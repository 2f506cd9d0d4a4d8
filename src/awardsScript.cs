/*
 * Runs the yearly game awards. CheckGameAwards fires at month 12 week 2: it sets menuState 87,
 * calls FindBestGames to choose this year's best sound, graphics, overall game, studio and worst
 * game, and resets the reveal counter nr. While menuState is 87, Update raises nr by one every two
 * seconds up to 5, and GUI_GameAwards shows each category once nr passes its index. Pressing "JA"
 * early jumps nr to 5; a press after the full reveal applies fan rewards and closes the menu. With
 * madGamesAwards set, GUI_GameAwards applies the rewards at once and closes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

[Serializable]
public class awardsScript : MonoBehaviour
{
		
		
				private mainScript mS_;		
				private textScript tS_;		

				private float timer;
				private int bestSound;
				private int bestGrafik;
				private int bestGame;
				private int bestStudio;
				private int badGame;
				private int nr;
				public GameObject[] GUI_GameAwards_Objects;
				
				private string randomName;
				private float randomTimer;

				public awardsScript ()
				{
							randomName = string.Empty;
				}
		
		
				public virtual void Start ()
				{
						// Both scripts come from this same object rather than from "Main".
						mS_ = (mainScript)GetComponent (typeof(mainScript));
						tS_ = (textScript)GetComponent (typeof(textScript));
				}
		
		
				public virtual void Update ()
				{
			if(mS_.menuState!=87)
				return;
			
						timer += Time.deltaTime;
			// timer resets only when nr advances, so after nr reaches 5 it keeps growing without
			// effect.
			if(timer>2)
				if(nr<5){
					timer = 0;
					nr += 1;
					mS_.PlaySound("SoundXP");
				}
		}
	
	
	
	public virtual void GUI_GameAwards (string button)
	{
				GameObject go = null;
				gameScript gs_ = null;
				gameScript gsg_ = null;
				gameScript gsgame_ = null;
				npcScript ns_ = null;
				gameScript gsb_ = null;
				// An ID of -1 means no winner, and that reference stays null.
				if(bestSound!=-1){
						  go = GameObject.Find("GAME_"+bestSound);
							if(go)
									gs_ = (gameScript)go.GetComponent(typeof(gameScript));
						 }
				if(bestGrafik!=-1){
						go = GameObject.Find("GAME_"+bestGrafik);
							if(go)
									gsg_ = (gameScript)go.GetComponent(typeof(gameScript));
						}
				if(bestGame!=-1){
						go = GameObject.Find("GAME_"+bestGame);
						if(go)
								gsgame_ = (gameScript)go.GetComponent(typeof(gameScript));
					}
				// The studio reward is granted whenever ns_ is null; FindBestGames sets bestStudio
				// to -1 when the player's game leads on points.
				go = GameObject.Find("NPC_"+bestStudio);
				if(go)
							ns_ = (npcScript)go.GetComponent(typeof(npcScript));
				if(badGame!=-1){
						  go = GameObject.Find("GAME_"+badGame);
							if(go)
									gsb_ = (gameScript)go.GetComponent(typeof(gameScript));
						}
				
				
				//keine vorstellung
				if(mS_.madGamesAwards == true){
						if(gs_ && gs_.playerGame == true)
								mS_.fans = mS_.fans+1000;
						if(gsg_ && gsg_.playerGame == true)
								mS_.fans = mS_.fans+1500;
						if(!ns_){
										mS_.fans = mS_.fans+3500;
					 		PlayerPrefs.SetInt("ACH_STUDIO",1);
					 }
					 if(gsgame_ && gsgame_.playerGame == true){
										mS_.fans = mS_.fans+5000;
				 				PlayerPrefs.SetInt("ACH_GAME",1);
					 }
					 if(gsb_ && gsb_.playerGame == true){
										mS_.fans = mS_.fans-2500;
					 		PlayerPrefs.SetInt("ACH_WORST",1);
					 }
				
						mS_.menuState=0;
						return;
				}
				
				
				if(button=="JA"){
						mS_.ifS_.key_esc=false;
						// The first press before all five are revealed only skips to the end;
						// rewards need a press with nr at 5.
						if(nr>=5){
								mS_.menuState = 0;
														
								if(gs_ && gs_.playerGame == true)
										mS_.fans = mS_.fans+1000;
								if(gsg_ && gsg_.playerGame == true)
										mS_.fans = mS_.fans+1500;
								if(!ns_){
												mS_.fans = mS_.fans+3500;
							 		PlayerPrefs.SetInt("ACH_STUDIO",1);
							 }
							 if(gsgame_ && gsgame_.playerGame == true){
												mS_.fans = mS_.fans+5000;
					 				PlayerPrefs.SetInt("ACH_GAME",1);

							 }
							 if(gsb_){
													if(gsb_.playerGame == true){
															mS_.fans = mS_.fans-2500;
						 									PlayerPrefs.SetInt("ACH_WORST",1);
							 						
							 						}
														// Fans are floored at 0 only inside this worst-game
														// branch.
														if(mS_.fans<0)
																			mS_.fans=0;
									}
								}
						else
								nr = 5;
				}
								
								
				((Text)GUI_GameAwards_Objects[1].GetComponent(typeof(Text))).text = string.Empty;
				// Name and fan-text slots pair up as 0/1, 2/3, 4/5, 6/7 and 9/10. Category k shows
				// once nr exceeds k, "???" before that, and "---" when there is no winner.
				if(gs_ && nr>0){
						((Text)GUI_GameAwards_Objects[0].GetComponent(typeof(Text))).text = gs_.gameName;
						if(gs_.playerGame==true)
								((Text)GUI_GameAwards_Objects[1].GetComponent(typeof(Text))).text = "+1000 "+tS_.text[37];
				   	}
				else if(nr<=0)
						((Text)GUI_GameAwards_Objects[0].GetComponent(typeof(Text))).text = "???";
					else
						((Text)GUI_GameAwards_Objects[0].GetComponent(typeof(Text))).text = "---";
						
				((Text)GUI_GameAwards_Objects[3].GetComponent(typeof(Text))).text = string.Empty;
				if(gsg_ && nr>1){
						((Text)GUI_GameAwards_Objects[2].GetComponent(typeof(Text))).text = gsg_.gameName;
						if(gsg_.playerGame==true)
								((Text)GUI_GameAwards_Objects[3].GetComponent(typeof(Text))).text = "+1500 "+tS_.text[37];
				   	}
				else if(nr<=1)
						((Text)GUI_GameAwards_Objects[2].GetComponent(typeof(Text))).text = "???";
					else
						((Text)GUI_GameAwards_Objects[2].GetComponent(typeof(Text))).text = "---";
						
						
				((Text)GUI_GameAwards_Objects[5].GetComponent(typeof(Text))).text = string.Empty;
				// bestStudio -1 shows the player's companyName and +3500; otherwise it shows the
				// NPC name, or "---" if none was found.
				if(nr>2){
						if(bestStudio!=-1)
								((Text)GUI_GameAwards_Objects[4].GetComponent(typeof(Text))).text = 				ns_ ? ns_.npcName : "---";
							else
									((Text)GUI_GameAwards_Objects[4].GetComponent(typeof(Text))).text = mS_.companyName;	
								
						if(bestStudio==-1)
								((Text)GUI_GameAwards_Objects[5].GetComponent(typeof(Text))).text = "+3500 "+tS_.text[37];
			   		}
				else if(nr<=2)
						((Text)GUI_GameAwards_Objects[4].GetComponent(typeof(Text))).text = "???";
					else
						((Text)GUI_GameAwards_Objects[4].GetComponent(typeof(Text))).text = "---";
						
						
						
				((Text)GUI_GameAwards_Objects[7].GetComponent(typeof(Text))).text = string.Empty;
				if(gsgame_ && nr>3){
						((Text)GUI_GameAwards_Objects[6].GetComponent(typeof(Text))).text = gsgame_.gameName;
						if(gsgame_.playerGame==true)
								((Text)GUI_GameAwards_Objects[7].GetComponent(typeof(Text))).text = "+5000 "+tS_.text[37];
			   		}
				else if(nr<=3)
						((Text)GUI_GameAwards_Objects[6].GetComponent(typeof(Text))).text = "???";
					else	
						((Text)GUI_GameAwards_Objects[6].GetComponent(typeof(Text))).text = "---";
						
						
					
						
				((Text)GUI_GameAwards_Objects[10].GetComponent(typeof(Text))).text = string.Empty;
				if(gsb_ && nr>4){
						((Text)GUI_GameAwards_Objects[9].GetComponent(typeof(Text))).text = gsb_.gameName;
				   		if(gsb_.playerGame==true)
								((Text)GUI_GameAwards_Objects[10].GetComponent(typeof(Text))).text = "-2500 "+tS_.text[37];
			   		}
				else if(nr<=4)
						((Text)GUI_GameAwards_Objects[9].GetComponent(typeof(Text))).text = "???";
					else
						((Text)GUI_GameAwards_Objects[9].GetComponent(typeof(Text))).text = "---";
		}
	
	
	
	/// <summary>
	/// Weeks until month 12 week 2, at 4 weeks per month, e.g. month 3 week 1 gives 9 × 4 + 1 = 37.
	/// From month 12 week 2 on, it counts to next year, e.g. week 3 gives 46 + 1 = 47.
	/// </summary>
	public virtual int WochenBisAward ()
	{
				int vpuffer = 0;
		
				if(mS_.monat>=12 && mS_.woche>=2){
						vpuffer = 46;
						vpuffer = vpuffer+((12-mS_.monat)*4);
						vpuffer = vpuffer+(4-mS_.woche);
						return vpuffer;
				}
		
				vpuffer = (12-mS_.monat)*4;
				vpuffer = vpuffer+(2-mS_.woche);
				return vpuffer;
	}
	
	
	
	
	
	public virtual void CheckGameAwards ()
	{
				if(!mS_)
							return;
		
				if(mS_.monat==12 && mS_.woche==2){
						mS_.menuState=87;
						FindBestGames();
						timer = 0;
						nr = 0;
						if(mS_.madGamesAwards == true)
							mS_.PlaySound("SoundFanfare");
				}
	}
	
	
	
	
	
	/// <summary>
	/// Only published games from the current year count, excluding bundles and budget games, and
	/// only with wertungGesamt above 0. Strict comparisons keep the first game found on ties. The
	/// studio score sums the four points fields.
	/// </summary>
	public virtual void FindBestGames ()
	{
				bestStudio = -1;
				bestSound = -1;
				bestGrafik = -1;
				bestGame = -1;
				badGame = -1;
				int _bestSound = 0;
				int _bestGrafik = 0;
				int _bestGame = 0;
				int _bestStudio = 0;
				// Starting at 9999 lets any rated game become the first worst candidate.
				int _badGame = 9999;
		
				GameObject[] games = null;
				games = GameObject.FindGameObjectsWithTag ("Game");
		
				foreach (GameObject go in games) {
						gameScript gS_ = (gameScript)go.GetComponent (typeof(gameScript));
						if (gS_.jahr == mS_.jahr && gS_.veroeffentlicht == true) {
								if (!gS_.bundle && !gS_.budgetGame && gS_.wertungGesamt > 0) {
										if (gS_.wertungSound > _bestSound) {
												_bestSound = (int)gS_.wertungSound;
												bestSound = gS_.ID;
										}
										if (gS_.wertungGrafik > _bestGrafik) {
												_bestGrafik = (int)gS_.wertungGrafik;
												bestGrafik = gS_.ID;
										}
										if (gS_.wertungGesamt > _bestGame) {
												_bestGame = (int)gS_.wertungGesamt;
												bestGame = gS_.ID;
										}
						 
										int studioPoints = (int)(gS_.pointsGrafik + gS_.pointsSound + gS_.pointsTechnik + gS_.pointsGameplay);
										if (studioPoints > _bestStudio) {
												_bestStudio = studioPoints;
												bestStudio = gS_.npcID;
												if(gS_.playerGame)
													bestStudio = -1; 		
										}
						 
										if (gS_.wertungGesamt < _badGame) {
												_badGame = (int)gS_.wertungGesamt;
												badGame = gS_.ID;
										}
								}
						}
				}
				// With a single eligible game it would win both best and worst, so the worst award
				// is dropped.
				if (badGame == bestGame)
						badGame = -1;		
	}
	
	
	
	
	
	
	/// <summary>
	/// Runs at most every 0.1 s; each current-year game has a 1 in 10 chance to replace randomName,
	/// so the last hit wins or the name stays unchanged.
	/// </summary>
	public virtual void GetRandomGameName ()
	{
		randomTimer += Time.deltaTime;
				if(randomTimer < 0.1f)
						return;

				randomTimer = 0;
				GameObject[] games = null;
				games = GameObject.FindGameObjectsWithTag ("Game");

				foreach (GameObject go in games) {
						gameScript gS_ = (gameScript)go.GetComponent (typeof(gameScript));
						if (gS_.jahr == mS_.jahr)
						{	
								if(UnityEngine.Random.Range(0,10)==1)
									randomName = gS_.gameName;
						}
						
				}
		}
	

}
