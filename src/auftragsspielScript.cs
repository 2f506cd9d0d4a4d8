/*
 * Creates a commissioned game offer. When ID is not positive, Start picks a publisher, genre,
 * platform, size, rating, type, deadline and pay at random, limited by the game year and the
 * platform's maximum size, then names the game from the NPC name list. An object with a positive
 * ID only gets its name back. Pay starts from mainScript cost tables and is then scaled by size,
 * by fame and by difficulty, in that order.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

[Serializable]
public class auftragsspielScript : MonoBehaviour
{
				private mainScript mS_;		
				private textScript tS_;
				public int ID;
				public int gehalt;
				public int publisher;
				public int genre;
				public int size;
				public int bewertung;
				public int typ;
				public string gameName;
				public int wochen;
				public int platform;

				public auftragsspielScript ()
				{
							gameName = string.Empty;
				}
		
				public virtual void Start ()
				{
							mS_ = (mainScript)GameObject.Find ("Main").GetComponent (typeof(mainScript));
							tS_ = (textScript)GameObject.Find ("Main").GetComponent (typeof(textScript));
							if (ID <= 0) {
										ID = UnityEngine.Random.Range (1, 9999999);
										name = "AUFTRAGSSPIEL_" + ID;
										// publisher ends up between 1 and 28.
										publisher = UnityEngine.Random.Range (1, 29);
										if (publisher > 28)
												publisher = 28;
										genre = UnityEngine.Random.Range (0, mS_.anzGenres);
										// A genre not yet researched is replaced by one of 0 to 2.
										if (mS_.forschung_GenreExist [genre] == false)
												genre = UnityEngine.Random.Range (0, 3);
										platform = GetRandomPlatform ();
					
										// Size 0 to 4 is capped by year: only 0 before year 2, at
										// most 1 before 4, 2 before 6, 3 before 8. For example,
										// year 5 with a roll of 4 gives 2.
										size = UnityEngine.Random.Range (0, 5);
										if (mS_.jahr < 2)
												size = 0;
										if (mS_.jahr < 4) {
												if (size > 1)
														size = 1;
										}
										if (mS_.jahr < 6) {
												if (size > 2)
														size = 2;
										}
										if (mS_.jahr < 8) {
												if (size > 3)
														size = 3;
										}
										if (size > 4)
												size = 4;
					
										GameObject _platform = GameObject.Find ("PLATFORM_" + platform);
										platformScript pS_;
										// If the platform object is missing, only the year cap
										// applies.
										if (_platform != null) {
												pS_ = (platformScript)_platform.GetComponent (typeof(platformScript));
												if (size > pS_.maxSize)
														size = pS_.maxSize;
										} 
					
										// Upper bounds are exclusive, e.g. size 4 rates 80 to 95.
										switch (size) {
										case 0:
												bewertung = UnityEngine.Random.Range (30, 53);
												break;
										case 1:
												bewertung = UnityEngine.Random.Range (40, 63);
												break;
										case 2:
												bewertung = UnityEngine.Random.Range (50, 73);
												break;
										case 3:
												bewertung = UnityEngine.Random.Range (60, 83);
												break;
										case 4:
												bewertung = UnityEngine.Random.Range (80, 96);
												break;
										}
					
										typ = 0;
										// From year 22 on, typ becomes 1 with a 1 in 20 chance.
										if (mS_.jahr > 21) {
												int vpuffer = UnityEngine.Random.Range (0, 20);
												if (vpuffer == 1)
														typ = 1;
										}
					
										// For example, year 10 and size 2 give 10 + 45 + 0 to 14,
										// so 55 to 69 weeks.
										wochen = mS_.jahr;
										wochen += (size + 1) * 15;
										wochen += UnityEngine.Random.Range (0, 15);
					
										gehalt = mS_.devKostenTyp [typ]; //typ
										gehalt += mS_.devKostenSize [size];//groesse
										// For example, rating 60 at size 2 adds 60 × 3000 × 3 =
										// 540000; the random part adds 0 to 45000 in steps of
										// 5000.
										gehalt += bewertung * 3000 * (size + 1);
										gehalt += UnityEngine.Random.Range (0, 10) * 5000;
					
										switch (size) {
										case 0:
												gehalt = (int)(gehalt * 1.0f);
												break;
										case 1:
												gehalt = (int)(gehalt * 1.2f);
												break;
										case 2:
												gehalt = (int)(gehalt * 1.4f);
												break;
										case 3:
												gehalt = (int)(gehalt * 1.6f);
												break;
										case 4:
												gehalt = (int)(gehalt * 1.8f);
												break;
										}
										// Same fame bonus as contracts: fame 50 doubles the pay.
										gehalt = (int)(gehalt + gehalt * (mS_.auftragsFame / 50f));
							
										switch (mS_.schwierigkeit) {
										case 0:
												gehalt = (int)(gehalt * 2.0f);
												break;
										case 1:
												gehalt = (int)(gehalt * 1.7f);
												break;
										case 2:
												gehalt = (int)(gehalt * 1.4f);
												break;
										case 3:
												gehalt = (int)(gehalt * 1.2f);
												break;
										}
					
										// Retries until a non-negative name index comes back.
										// gamesNr counts each name's uses, so a second use gets "
										// 2" appended.
										int _id = -1;
										while (_id <= -1)
												_id = mS_.ltS_.GetRandomNpcGameName (genre);
										tS_.gamesNr [_id]++;
										if (tS_.gamesNr [_id] == 1)
												gameName = mS_.ltS_.GetNpcGameName (_id);
										else
												gameName = mS_.ltS_.GetNpcGameName (_id) + " " + tS_.gamesNr [_id];
							
							} else
										name = "AUFTRAGSSPIEL_" + ID;
				}
		
		
		
		
		
				/// <summary>
				/// Makes up to 100 random picks for a platform that is neither removed nor the
				/// player's; returns 17 if there are no platforms or no pick matches.
				/// </summary>
				public virtual int GetRandomPlatform ()
				{
						GameObject[] platforms = null;
						platforms = GameObject.FindGameObjectsWithTag ("Platform");
						if (platforms.Length > 0) {

							for (int i = 0; i < 100; i++) {

								int randomVal = UnityEngine.Random.Range(0, platforms.Length);
								platformScript pS_ = (platformScript)platforms[randomVal].GetComponent (typeof(platformScript));
								if (pS_.removed == false && pS_.player == false)
										return pS_.ID;


							}
								
						}
						return 17;
	
				}
				
				
				
				
				
				
	
}
