/*
 * Central game-logic component that reads mainScript and textScript from its own GameObject in
 * Start and then works through the fields reached via mS_. CreateArrays fills the gos* and script*
 * arrays from scene tags. The competition counts, storage fill, server distribution, platform game
 * counts, fan and weekly routines read those cached arrays, so they see the scene as of the last
 * CreateArrays call. Other helpers search the scene by tag again on each call. WochenUpdate is the
 * weekly driver and NeuesJahr the yearly one. CreateNPCGame builds a competitor game from random
 * draws plus a chosen engine, platforms and publisher.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
[System.Serializable]
public class logicScript : MonoBehaviour
{
	/// <summary>
	/// Set in Start from the same GameObject; CreateNPCGame and CreateNPCs fetch it again if still
	/// unset, so they can run before Start has.
	/// </summary>
	private mainScript mS_;
	/// <summary>
	/// Supplies the text tables (text, gameHinweis) and the gamesNr counters used when naming NPC
	/// games; fetched lazily in CreateNPCGame as well.
	/// </summary>
	private textScript tS_;
	/// <summary>
	/// Per-genre count of finished, released games still on sale, rebuilt by CalcKonkurrenz; any
	/// maingenre index of 16 or more would fall outside this array.
	/// </summary>
	public int[] konkurrenz_Genres = new int[16];
	/// <summary>
	/// Per-theme counterpart of konkurrenz_Genres, sized for theme indexes 0 to 112.
	/// </summary>
	public int[] konkurrenz_Themen = new int[113];
	public AsyncOperation loadingStatus;
	public Material[] wallMaterials;
	[HideInInspector]
	public GameObject[] gosGames = null;
	[HideInInspector]
	public GameObject[] gosRooms = null;
	[HideInInspector]
	public GameObject[] gosChars = null;
	[HideInInspector]
	public GameObject[] gosObjects = null;
	[HideInInspector]
	public GameObject[] gosPlatforms = null;
	[HideInInspector]
	public GameObject[] gosGround = null;
	[HideInInspector]
	public GameObject[] gosDevPoints = null;
	[HideInInspector]
	public Array arrayDevPoints = null;
	[HideInInspector]
	public gameScript[] scriptGames = null;
	[HideInInspector]
	public roomScript[] scriptRooms = null;
	[HideInInspector]
	public characterScript[] scriptChars = null;
	[HideInInspector]
	public objectScript[] scriptObjects = null;
	[HideInInspector]
	public platformScript[] scriptPlatforms = null;
	[HideInInspector]
	public objectScript[] scriptDevPoints = null;
	[HideInInspector]
	public characterScript cS_Entlassen_ = null;
	public virtual void  Start (){
		mS_ = (mainScript)GetComponent(typeof(mainScript));
		tS_ = (textScript)GetComponent(typeof(textScript));
	}
	
	/// <summary>
	/// Picks a rate factor from mS_.schwierigkeit 0 to 3, multiplies it with mS_.kredit and
	/// truncates to int; any other schwierigkeit gives 0. Example: kredit 100000 at schwierigkeit 1
	/// gives about 756, and while bankenkrise is above zero that truncated value is tripled to
	/// about 2268.
	/// </summary>
	public virtual  int  GetZinsen (){
		int zinsen = 0;
		int difficulty = mS_.schwierigkeit;
		if (difficulty == 0) {
			zinsen = (int)(mS_.kredit * 0.0025599999f);
		} else if (difficulty == 1) {
			zinsen = (int)(mS_.kredit * 0.0075599999f);
		} else if (difficulty == 2) {
			zinsen = (int)(mS_.kredit * 0.0155600002f);
		} else if (difficulty == 3) {
			zinsen = (int)(mS_.kredit * 0.0285599995f);
		}
		if (mS_.bankenkrise > 0) {
			zinsen *= 3;
		}
		return zinsen;
	}
	
	/// <summary>
	/// Scans the cached rooms for a typ of 1. Entries that test false, such as destroyed rooms
	/// under Unity's object truth test, are skipped. Returns false for an empty cache.
	/// </summary>
	public virtual  bool  ExistAnChefbuero (){
		roomScript uRoom = null;
		int i = 0;
		roomScript[] tempArray2 = scriptRooms;
		for (int i2 = tempArray2.Length; i < i2; i++)
		{
			if (tempArray2[i] && tempArray2[i].typ == 1)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Only the first anzGenres and anzThemen entries are zeroed before counting. A game counts
	/// once toward its maingenre and once toward its thema, and -1 skips that side. Example: two
	/// qualifying games with maingenre 3 leave konkurrenz_Genres[3] at 2.
	/// </summary>
	public virtual  void  CalcKonkurrenz (){
		int i = 0;
		for (i = 0; i < mS_.anzGenres; i++)
		{
			konkurrenz_Genres[i] = 0;
		}
		for (i = 0; i < mS_.anzThemen; i++)
		{
			konkurrenz_Themen[i] = 0;
		}
		gameScript uGame = null;
		int i2 = 0;
		gameScript[] tempArray3 = scriptGames;
		for (int i3 = tempArray3.Length; i2 < i3; i2++)
		{
			if (tempArray3[i2] && tempArray3[i2].fertig == true && tempArray3[i2].veroeffentlicht == true && !tempArray3[i2].verkaufEnde)
			{
				if (tempArray3[i2].maingenre != -1)
				{
					konkurrenz_Genres[tempArray3[i2].maingenre]++;
				}
				if (tempArray3[i2].thema != -1)
				{
					konkurrenz_Themen[tempArray3[i2].thema]++;
				}
			}
		}
	}
	
	/// <summary>
	/// Moves objects up and down rather than changing material. With show false, it drops to y -1.8
	/// every Wall object whose root is tagged Room, every WallComb object and the first Hide
	/// object. With show true, it puts them back at y 0. X and z are kept.
	/// </summary>
	public virtual  void  SetWallTransparent ( bool show  ){
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Wall");
		int i = 0;
		GameObject[] tempArray = gos;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			// Walls whose topmost parent is not tagged Room are left untouched.
			if (tempArray[i].transform.root.tag == "Room")
			{
				if (!show)
				{
					// Transform.position returns a copy of the Vector3, so y is changed on the
					// copy and the whole vector is assigned back.
					Vector3 tempPos = default(Vector3);
					tempPos = tempArray[i].transform.position;
					float tempFloat = default(float);
					tempPos.y = tempFloat = -1.8f;
					Vector3 tempVector3 = default(Vector3);
					tempArray[i].transform.position = tempVector3 = tempPos;
				}
				else
				{
					float tempFloat2 = default(float);
					Vector3 tempPos2 = default(Vector3);
					tempPos2 = tempArray[i].transform.position;
					float tempFloat3 = default(float);
					tempPos2.y = tempFloat3 = tempFloat2 = 0;
					Vector3 tempVector32 = default(Vector3);
					tempArray[i].transform.position = tempVector32 = tempPos2;
				}
			}
		}
		gos = GameObject.FindGameObjectsWithTag("WallComb");
		int i3 = 0;
		GameObject[] tempArray2 = gos;
		for (int i4 = tempArray2.Length; i3 < i4; i3++)
		{
			if (!show)
			{
				Vector3 tempPos3 = default(Vector3);
				tempPos3 = tempArray2[i3].transform.position;
				float tempFloat4 = default(float);
				tempPos3.y = tempFloat4 = -1.8f;
				Vector3 tempVector33 = default(Vector3);
				tempArray2[i3].transform.position = tempVector33 = tempPos3;
			}
			else
			{
				float tempFloat5 = default(float);
				Vector3 tempPos4 = default(Vector3);
				tempPos4 = tempArray2[i3].transform.position;
				float tempFloat6 = default(float);
				tempPos4.y = tempFloat6 = tempFloat5 = 0;
				Vector3 tempVector34 = default(Vector3);
				tempArray2[i3].transform.position = tempVector34 = tempPos4;
			}
		}
		GameObject uGameObject = null;
		// FindGameObjectWithTag returns one object or null, so only a single Hide object is moved,
		// and none if the scene has no active Hide object.
		uGameObject = GameObject.FindGameObjectWithTag("Hide");
		if (uGameObject)
		{
			if (!show)
			{
				Vector3 tempPos5 = default(Vector3);
				tempPos5 = uGameObject.transform.position;
				float tempFloat7 = default(float);
				tempPos5.y = tempFloat7 = -1.8f;
				Vector3 tempVector35 = default(Vector3);
				uGameObject.transform.position = tempVector35 = tempPos5;
			}
			else
			{
				float tempFloat8 = default(float);
				Vector3 tempPos6 = default(Vector3);
				tempPos6 = uGameObject.transform.position;
				float tempFloat9 = default(float);
				tempPos6.y = tempFloat9 = tempFloat8 = 0;
				Vector3 tempVector36 = default(Vector3);
				uGameObject.transform.position = tempVector36 = tempPos6;
			}
		}
	}
	
	/// <summary>
	/// Stores the slot in PlayerPrefs under "LoadGame" before handing it to mS_.saveS_.LoadScene,
	/// so the value is available after the scene change.
	/// </summary>
	public virtual  void  LoadOldGame ( int i  ){
		mS_.menuState = 57;
		PlayerPrefs.SetInt("LoadGame", i);
		mS_.saveS_.LoadScene(i);
	}
	
	/// <summary>
	/// Searches the live Game-tagged objects rather than the cache. A game using engine i blocks it
	/// unless it is both fertig and verkaufEnde, so unfinished games and games still selling both
	/// return true.
	/// </summary>
	public virtual  bool  CheckIsEngineInUse ( int i  ){
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Game");
		GameObject uGameObject = null;
		int i2 = 0;
		GameObject[] tempArray = gos;
		gameScript gS_ = default(gameScript);
		for (int i3 = tempArray.Length; i2 < i3; i2++)
		{
			gS_ = (gameScript)tempArray[i2].GetComponent(typeof(gameScript));
			if (gS_.engine == i && (!gS_.fertig || !gS_.verkaufEnde))
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Rebuilds every cached array from the current scene tags. Each script array is filled at the
	/// same index as its GameObject array, so scriptRooms[k] belongs to gosRooms[k]. The method
	/// also recomputes mS_.showRoomOptions and mS_.amountArztSchrank as side effects.
	/// </summary>
	public virtual  void  CreateArrays (){
		int i = 0;
		i = 0;
		gosGames = GameObject.FindGameObjectsWithTag("Game");
		scriptGames = new gameScript[gosGames.Length];
		GameObject uGameObject = null;
		int i2 = 0;
		GameObject[] tempArray = gosGames;
		for (int i3 = tempArray.Length; i2 < i3; i2++)
		{
			scriptGames[i] = (gameScript)tempArray[i2].GetComponent(typeof(gameScript));
			i++;
		}
		i = 0;
		mS_.showRoomOptions = false;
		gosRooms = GameObject.FindGameObjectsWithTag("Room");
		scriptRooms = new roomScript[gosRooms.Length];
		int i4 = 0;
		GameObject[] tempArray2 = gosRooms;
		for (int i5 = tempArray2.Length; i4 < i5; i4++)
		{
			scriptRooms[i] = (roomScript)tempArray2[i4].GetComponent(typeof(roomScript));
			// showRoomOptions is reset to false above and turned on if any room has showOptions
			// set.
			if (scriptRooms[i].showOptions == true)
			{
				mS_.showRoomOptions = true;
			}
			i++;
		}
		i = 0;
		gosChars = GameObject.FindGameObjectsWithTag("Character");
		scriptChars = new characterScript[gosChars.Length];
		int i6 = 0;
		GameObject[] tempArray3 = gosChars;
		for (int i7 = tempArray3.Length; i6 < i7; i6++)
		{
			scriptChars[i] = (characterScript)tempArray3[i6].GetComponent(typeof(characterScript));
			i++;
		}
		mS_.amountArztSchrank = 0;
		i = 0;
		gosObjects = GameObject.FindGameObjectsWithTag("Object");
		scriptObjects = new objectScript[gosObjects.Length];
		int i8 = 0;
		GameObject[] tempArray4 = gosObjects;
		for (int i9 = tempArray4.Length; i8 < i9; i8++)
		{
			// An Object-tagged GameObject without an objectScript leaves a null entry here, which
			// the isArzt check guards against.
			scriptObjects[i] = (objectScript)tempArray4[i8].GetComponent(typeof(objectScript));
			if (scriptObjects[i] && scriptObjects[i].isArzt == true)
			{
				mS_.amountArztSchrank++;
			}
			i++;
		}
		i = 0;
		gosPlatforms = GameObject.FindGameObjectsWithTag("Platform");
		scriptPlatforms = new platformScript[gosPlatforms.Length];
		int i10 = 0;
		GameObject[] tempArray5 = gosPlatforms;
		for (int i11 = tempArray5.Length; i10 < i11; i10++)
		{
			scriptPlatforms[i] = (platformScript)tempArray5[i10].GetComponent(typeof(platformScript));
			i++;
		}
		i = 0;
		// Ground objects are only collected; no script array is built for them.
		gosGround = GameObject.FindGameObjectsWithTag("Ground");
		i = 0;
		gosDevPoints = GameObject.FindGameObjectsWithTag("DevPoint_I");
		// The fresh Array is replaced right away by the cast of gosDevPoints.
		arrayDevPoints = new Array();
		arrayDevPoints = (Array)gosDevPoints;
	}
	
	/// <summary>
	/// Walks the cached games and considers only player games that are released, still selling,
	/// have sold at least one copy and are neither budget games nor bundles. For each such game it
	/// rolls 0 to 29. Rolls 0 to 11 select one check, and if that check holds, the hint with the
	/// same number is shown and the loop ends. At most one hint is produced per call, and rolls 12
	/// to 29 pass the game by.
	/// </summary>
	public virtual  void  GameHinweis (){
		mS_.gameHinweisTimer = 0;
		gameScript uGame = null;
		int i = 0;
		i = 0;
		int i2 = 0;
		gameScript[] tempArray = scriptGames;
		for (int i3 = tempArray.Length; i2 < i3; i2++)
		{
			if (tempArray[i2] && tempArray[i2].playerGame == true && tempArray[i2].veroeffentlicht == true && !tempArray[i2].verkaufEnde && tempArray[i2].verkauftInsgesamt > 0 && !tempArray[i2].budgetGame && !tempArray[i2].bundle)
			{
				// The integer Random.Range excludes its upper bound, giving 30 outcomes.
				i = UnityEngine.Random.Range(0,30);
				if (i == 0)
				{
					if (tempArray[i2].verkauftInsgesamt > 50000)
					{
						mS_.ifS_.SetGameHinweis(0, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
				else if (i == 1)
				{
					// Hint 1 needs wertungGesamt above 80; hint 2 below needs it under 50.
					if (!(tempArray[i2].wertungGesamt <= 80))
					{
						mS_.ifS_.SetGameHinweis(1, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
				else if (i == 2)
				{
					if (!(tempArray[i2].wertungGesamt >= 50))
					{
						mS_.ifS_.SetGameHinweis(2, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
				else if (i == 3)
				{
					// Hint 3 fires when GetSprachen reports fewer than 3.
					if (tempArray[i2].GetSprachen() < 3)
					{
						mS_.ifS_.SetGameHinweis(3, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
				else if (i == 4)
				{
					// Hints 4 to 9 compare GetEinstellung for the main genre with a slider, firing
					// on the lower side for the even id and the higher side for the odd id.
					// Example: GetEinstellung 5 and story_spiellaenge 7 fire hint 4 but not 5.
					// Equal values fire neither.
					if (!(tempArray[i2].GetEinstellung(1, tempArray[i2].maingenre) >= tempArray[i2].story_spiellaenge))
					{
						mS_.ifS_.SetGameHinweis(4, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
				else if (i == 5)
				{
					if (!(tempArray[i2].GetEinstellung(1, tempArray[i2].maingenre) <= tempArray[i2].story_spiellaenge))
					{
						mS_.ifS_.SetGameHinweis(5, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
				else if (i == 6)
				{
					if (!(tempArray[i2].GetEinstellung(2, tempArray[i2].maingenre) >= tempArray[i2].atmosphaere_funktionen))
					{
						mS_.ifS_.SetGameHinweis(6, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
				else if (i == 7)
				{
					if (!(tempArray[i2].GetEinstellung(2, tempArray[i2].maingenre) <= tempArray[i2].atmosphaere_funktionen))
					{
						mS_.ifS_.SetGameHinweis(7, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
				else if (i == 8)
				{
					if (!(tempArray[i2].GetEinstellung(3, tempArray[i2].maingenre) >= tempArray[i2].spieltiefe_einsteigerfreundlichkeit))
					{
						mS_.ifS_.SetGameHinweis(8, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
				else if (i == 9)
				{
					if (!(tempArray[i2].GetEinstellung(3, tempArray[i2].maingenre) <= tempArray[i2].spieltiefe_einsteigerfreundlichkeit))
					{
						mS_.ifS_.SetGameHinweis(9, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
				else if (i == 10)
				{
					// For 10 and 11 the sides are swapped: hint 10 fires when GetEinstellung
					// exceeds coregamer_casual, and hint 11 when it is below.
					if (!(tempArray[i2].GetEinstellung(4, tempArray[i2].maingenre) <= tempArray[i2].coregamer_casual))
					{
						mS_.ifS_.SetGameHinweis(10, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
				else if (i == 11)
				{
					if (!(tempArray[i2].GetEinstellung(4, tempArray[i2].maingenre) >= tempArray[i2].coregamer_casual))
					{
						mS_.ifS_.SetGameHinweis(11, tempArray[i2].gameName, tempArray[i2]);
						break;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Resets the timer and returns early unless there are more than 2 rooms and more than 3
	/// characters. With check false, a random case is rolled. With check true, the stored
	/// mitarbeiterBeschwerdeID is re-tested instead. If the object ratio for the case is too low,
	/// the non-check path raises the hint and sets mitarbeiterBeschwerde to 30, while the check
	/// path returns with nothing changed. Otherwise both path values are cleared at the end.
	/// </summary>
	public virtual  void  MitarbeiterBeschwerde ( bool check  ){
		mS_.mitarbeiterBeschwerdeTimer = 0;
		float anzRooms = GetAmountRooms();
		if (!(anzRooms > 2))
		{
			return;
		}
		int anzPersonal = GetAmountPersonal();
		if (anzPersonal <= 3)
		{
			return;
		}
		bool onlineMode = false;
		// In scene002 and scene004 the onlineMode flag excuses cases 1, 4, 5, 6, 7, 9, 10, 11 and
		// 12. Cases 0, 2, 3, 8 and 13 apply in every scene.
		if (SceneManager.GetActiveScene().name == "scene002")
		{
			onlineMode = true;
		}
		if (SceneManager.GetActiveScene().name == "scene004")
		{
			onlineMode = true;
		}
		int zahl = 0;
		if (check == true)
		{
			zahl = mS_.mitarbeiterBeschwerdeID;
		}
		else
		{
			// The range shrinks with difficulty: schwierigkeit 0 rolls 0 to 34 and schwierigkeit 3
			// rolls 0 to 25. Only 0 to 13 test anything, so complaints come up more often on
			// higher difficulty.
			zahl = UnityEngine.Random.Range(0,35 - mS_.schwierigkeit * 3);
		}
		switch(zahl)
		{
			case 0:
				// anzRooms is a float and GetObjectAmountBool returns a float, so this is a real
				// ratio. Example: 2 heaters in 10 rooms give 0.2, which is below 0.3, so case 0
				// complains.
				if (!(GetObjectAmountBool("isHeizung") / anzRooms >= 0.3f))
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(0);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 1:
				if (!(GetObjectAmountBool("isVentilator") / anzRooms >= 0.2f) && !onlineMode)
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(1);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 2:
				if (!(GetObjectAmountBool("isTrash") / anzRooms >= 0.3f))
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(2);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 3:
				if (!(GetObjectAmountBool("isPflanze") / anzRooms >= 0.5f))
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(3);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 4:
				if (!(GetObjectAmountBool("isFeuerloescher") / anzRooms >= 0.2f) && !onlineMode)
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(4);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 5:
				if (!(GetObjectAmountBool("isDrink") / anzRooms >= 0.2f) && !onlineMode)
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(5);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 6:
				if (!(GetObjectAmountTyp(4) / anzRooms >= 0.2f) && !onlineMode)
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(6);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 7:
				if (!(GetObjectAmountBool("isSessel") / anzRooms >= 0.2f) && !onlineMode)
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(7);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 8:
				// High and low cabinets are summed before being compared with 0.5 per room.
				if (!((GetObjectAmountBool("isSchrankHigh") + GetObjectAmountBool("isSchrankLow")) / anzRooms >= 0.5f))
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(8);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 9:
				if (!(GetObjectAmountBool("isArcade") / anzRooms >= 0.1f) && !onlineMode)
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(9);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 10:
				if (!(GetObjectAmountTyp(95) / anzRooms >= 0.1f) && !onlineMode)
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(10);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 11:
				if (!(GetObjectAmountBool("isFreezer") / anzRooms >= 0.1f) && !onlineMode)
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(11);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 12:
				if (!(GetObjectAmountTyp(76) / anzRooms >= 0.2f) && !onlineMode)
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(12);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			case 13:
				if (!(GetObjectAmountBool("isWC") / anzRooms >= 0.2f))
				{
					if (!check)
					{
						mS_.ifS_.SetMitarbeiterHinweis(13);
						mS_.mitarbeiterBeschwerde = 30;
					}
					return;
				}
				break;
			default:
				break;
		}
		// Reached when the tested case is satisfied or the roll is above 13; it clears both the
		// stored id and the complaint value.
		mS_.mitarbeiterBeschwerdeID = 0;
		mS_.mitarbeiterBeschwerde = 0;
	}
	
	/// <summary>
	/// Counts active Room-tagged objects live instead of using gosRooms.
	/// </summary>
	public virtual int GetAmountRooms (){
		GameObject[] gos = null;
		float amount = 0;
		gos = GameObject.FindGameObjectsWithTag("Room");
		return gos.Length;
	}
	
	/// <summary>
	/// Live count of active Character-tagged objects.
	/// </summary>
	public virtual int GetAmountPersonal (){
		GameObject[] gos = null;
		float amount = 0;
		gos = GameObject.FindGameObjectsWithTag("Character");
		return gos.Length;
	}
	
	/// <summary>
	/// Counts live Object-tagged objects whose typ equals t. The count is returned as a float so
	/// callers' divisions stay fractional.
	/// </summary>
	public virtual float GetObjectAmountTyp ( int t  ){
		GameObject[] gos = null;
		objectScript oS_ = null;
		float anzahl = 0;
		gos = GameObject.FindGameObjectsWithTag("Object");
		GameObject uGameObject = null;
		int i = 0;
		GameObject[] tempArray = gos;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			oS_ = (objectScript)tempArray[i].GetComponent(typeof(objectScript));
			if (oS_.typ == t)
			{
				anzahl++;
			}
		}
		return anzahl;
	}
	
	/// <summary>
	/// The string picks which objectScript flag is counted; each name matches at most one branch,
	/// and an unknown name returns 0.
	/// </summary>
	public virtual float GetObjectAmountBool ( string t  ){
		GameObject[] gos = null;
		objectScript oS_ = null;
		float anzahl = 0;
		gos = GameObject.FindGameObjectsWithTag("Object");
		GameObject uGameObject = null;
		int i = 0;
		GameObject[] tempArray = gos;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			oS_ = (objectScript)tempArray[i].GetComponent(typeof(objectScript));
			if (t == "isFeuerloescher" && oS_.isFeuerloescher == true)
			{
				anzahl++;
			}
			if (t == "isHeizung" && oS_.isHeizung == true)
			{
				anzahl++;
			}
			if (t == "isVentilator" && oS_.isVentilator == true)
			{
				anzahl++;
			}
			if (t == "isTrash" && oS_.isTrash == true)
			{
				anzahl++;
			}
			if (t == "isDrink" && oS_.isDrink == true)
			{
				anzahl++;
			}
			if (t == "isSessel" && oS_.isSessel == true)
			{
				anzahl++;
			}
			if (t == "isSchrankHigh" && oS_.isSchrankHigh == true)
			{
				anzahl++;
			}
			if (t == "isSchrankLow" && oS_.isSchrankLow == true)
			{
				anzahl++;
			}
			if (t == "isPflanze" && oS_.isPflanze == true)
			{
				anzahl++;
			}
			if (t == "isArcade" && oS_.isArcade == true)
			{
				anzahl++;
			}
			if (t == "isFreezer" && oS_.isFreezer == true)
			{
				anzahl++;
			}
			if (t == "isWC" && oS_.isWC == true)
			{
				anzahl++;
			}
		}
		return anzahl;
	}
	
	/// <summary>
	/// Only acts while menuState is 0. A balance of exactly -500000 does not trigger it; anything
	/// lower switches to menuState 134.
	/// </summary>
	public virtual  void  CheckBankrott (){
		if (mS_.menuState != 0)
		{
			return;
		}
		if (mS_.money < -500000)
		{
			mS_.menuState = 134;
		}
	}
	
	/// <summary>
	/// Recomputes storage use from scratch. First it zeroes lagerplatzVerbraucht in every cached
	/// typ-11 room. Then it pours each player game's lagerbestand into those rooms in cache order.
	/// Example: rooms with lagerplatz 1000 and 500 and a game holding 1200 fill the first room to
	/// 1000 and put 200 in the second. Stock that does not fit anywhere is dropped without being
	/// recorded.
	/// </summary>
	public virtual  void  SetGamesToLager (){
		roomScript uRoom = null;
		gameScript uGame = null;
		int lager = 0;
		roomScript uRoom2 = null;
		int i = 0;
		roomScript[] tempArray = scriptRooms;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			if (tempArray[i] && tempArray[i].typ == 11)
			{
				tempArray[i].lagerplatzVerbraucht = 0;
			}
		}
		roomScript uRoom3 = null;
		int i3 = 0;
		gameScript[] tempArray2 = scriptGames;
		for (int i4 = tempArray2.Length; i3 < i4; i3++)
		{
			if (tempArray2[i3] && tempArray2[i3].playerGame == true && tempArray2[i3].lagerbestand > 0)
			{
				lager = tempArray2[i3].lagerbestand;
				int i5 = 0;
				roomScript[] tempArray3 = scriptRooms;
				for (int i6 = tempArray3.Length; i5 < i6; i5++)
				{
					if (tempArray3[i5] && tempArray3[i5].typ == 11)
					{
						if (tempArray3[i5].lagerplatz - tempArray3[i5].lagerplatzVerbraucht >= lager)
						{
							tempArray3[i5].lagerplatzVerbraucht += lager;
							lager = 0;
						}
						else
						{
							// Only the room's remaining free space is subtracted before marking
							// the room as full.
							lager -= tempArray3[i5].lagerplatz - tempArray3[i5].lagerplatzVerbraucht;
							tempArray3[i5].lagerplatzVerbraucht = tempArray3[i5].lagerplatz;
						}
						if (lager <= 0)
						{
							break;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Sums lagerplatz minus lagerplatzVerbraucht over cached typ-11 rooms, so it reflects the last
	/// SetGamesToLager run.
	/// </summary>
	public virtual  int  GetRestlicherLagerplatz (){
		GameObject[] gos = null;
		int lager = 0;
		roomScript uRoom = null;
		int i = 0;
		roomScript[] tempArray = scriptRooms;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			if (tempArray[i] && tempArray[i].typ == 11)
			{
				lager += tempArray[i].lagerplatz - tempArray[i].lagerplatzVerbraucht;
			}
		}
		return lager;
	}
	
	/// <summary>
	/// Year-end step. It records the year's two monS_ balance results and their difference, resets
	/// those results, resets each training_projahr entry to 3, recalculates salaries of live
	/// characters, calls EndDemo in a demo from jahr 3 on, and finally calls RemoveLastGenre.
	/// </summary>
	public virtual  void  NeuesJahr (){
		int i = 0;
		long jahresBilanz = mS_.monS_.GetJahresbilanzResult(0);
		long jahresBilanz2 = mS_.monS_.GetJahresbilanzResult(1);
		long jahresBilanz3 = jahresBilanz - jahresBilanz2;
		// The label is mS_.jahr plus 1979, so jahr 1 is written as 1980, followed by result 0,
		// result 1 and their difference separated by spaces.
		AddJahresbilanz((mS_.jahr + 1979).ToString() + " " + jahresBilanz.ToString() + " " + jahresBilanz2.ToString() + " " + jahresBilanz3.ToString());
		// Both results are read above before this reset.
		mS_.monS_.ResetJahresBilanz();
		i = 0;
		for (i = 0; i < mS_.trainS_.training_typ.Length; i++)
		{
			mS_.trainS_.training_projahr[i] = 3;
		}
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Character");
		GameObject uGameObject = null;
		characterScript cS_ = null;
		int i2 = 0;
		GameObject[] tempArray = gos;
		for (int i3 = tempArray.Length; i2 < i3; i2++)
		{
			cS_ = (characterScript)tempArray[i2].GetComponent(typeof(characterScript));
			cS_.CalcGehalt();
		}
		if (mS_.GetDemo() == true && mS_.jahr >= 3)
		{
			EndDemo();
		}
		mS_.RemoveLastGenre();
	}
	
	public virtual  void  EndDemo (){
	}
	
	/// <summary>
	/// Coroutine, so it has to be started with StartCoroutine; calling it directly runs none of its
	/// body. It flags a new game, waits one frame, applies difficulty and unlock flags, buffers a
	/// save in slot 99, then loads the start scene.
	/// </summary>
	public virtual  IEnumerator LoadNewGame ( int i  ){
		PlayerPrefs.SetInt("LoadGame", 99);
		mS_.menuState = 57;
		mS_.newGame = true;
		yield return null;
		int dialogSelect = i;
		// i 0 to 3 sets schwierigkeit to i and multiplies the current mS_.money by 150000, 100000,
		// 50000 or 25000. Example: money 1 with i 2 becomes 50000. Any other i leaves both
		// unchanged.
		switch(dialogSelect)
		{
			case 0:
				mS_.schwierigkeit = 0;
				mS_.money = mS_.money * 150000;
				break;
			case 1:
				mS_.schwierigkeit = 1;
				mS_.money = mS_.money * 100000;
				break;
			case 2:
				mS_.schwierigkeit = 2;
				mS_.money = mS_.money * 50000;
				break;
			case 3:
				mS_.schwierigkeit = 3;
				mS_.money = mS_.money * 25000;
				break;
			default:
				break;
		}
		if (mS_.allesFreischalten == true)
		{
			mS_.freischaltungRoomForschung = true;
			mS_.freischaltungEngine = true;
			mS_.freischaltungNachfolger = true;
			mS_.freischaltungDevKits = true;
			mS_.freischaltungKopierschutz = true;
			mS_.freischaltungUntergenre = true;
			mS_.freischaltungLizenz = true;
			mS_.freischaltungPlatform2 = true;
			mS_.freischaltungPlatform3 = true;
			mS_.freischaltungPlatform4 = true;
			mS_.freischaltungRoomProduktion = true;
			mS_.freischaltungRoomMarketing = true;
			mS_.freischaltungRoomSupport = true;
			mS_.freischaltungRoomAufenthaltsraum = true;
			mS_.freischaltungRoomMotionCapturing = true;
			mS_.freischaltungRoomServerRaum = true;
			mS_.freischaltungRoomAlphaTesting = true;
			mS_.freischaltungRoomSound = true;
			mS_.freischaltungRoomGrafik = true;
			mS_.freischaltungRoomTraining = true;
			mS_.freischaltungRoomConsole = true;
		}
		// The buffer is written before LoadScene, so the values set above are saved before the
		// scene switch.
		mS_.saveS_.SaveBuffer(99);
		if (!mS_.beschleunigterStart)
		{
			SceneManager.LoadScene("scene002");
		}
		else
		{
			SceneManager.LoadScene("scene001");
		}
	}
	
	/// <summary>
	/// Weekly tick, run in a fixed order. Server use is cleared first. Then each cached character,
	/// game and platform updates. An NPC game may be created unless spielstart is set. Fans,
	/// contracts, awards, fairs and trends follow, and competition counts are rebuilt last.
	/// </summary>
	public virtual  void  WochenUpdate ( bool spielstart  ){
		GameObject[] gos = null;
		// serverVerbraucht is zeroed on all live rooms before the game updates below run.
		RemoveAllAbos();
		characterScript cS_ = null;
		gameScript gS_ = null;
		platformScript pS_ = null;
		platformScript pS2_ = null;
		int i = 0;
		characterScript[] tempArray = scriptChars;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			if (tempArray[i])
			{
				tempArray[i].UpdateKrank();
				tempArray[i].UpdateSprechblase();
			}
		}
		gameScript gS2_ = null;
		int i3 = 0;
		gameScript[] tempArray2 = scriptGames;
		for (int i4 = tempArray2.Length; i3 < i4; i3++)
		{
			if (tempArray2[i3])
			{
				tempArray2[i3].RandomEvent();
				tempArray2[i3].UpdateVerkauf();
				tempArray2[i3].UpdateAuftragsspiel();
				PublisherMarketing(tempArray2[i3]);
			}
		}
		platformScript pS3_ = null;
		int i5 = 0;
		platformScript[] tempArray3 = scriptPlatforms;
		for (int i6 = tempArray3.Length; i5 < i6; i5++)
		{
			if (tempArray3[i5])
			{
				tempArray3[i5].UpdateVerkauf(false);
				tempArray3[i5].SetNewPic();
			}
		}
		// Market share is taken in a second pass, after every cached platform has run
		// UpdateVerkauf in the loop above.
		platformScript pS4_ = null;
		int i7 = 0;
		platformScript[] tempArray4 = scriptPlatforms;
		for (int i8 = tempArray4.Length; i7 < i8; i7++)
		{
			if (tempArray4[i7])
			{
				tempArray4[i7].GetMarketshare();
			}
		}
		if (!spielstart)
		{
			CreateNPCGame(-1, -1);
		}
		UpdateFans();
		UpdateLaufendeAuftraege();
		UpdateLaufendeProduktionsAuftraege();
		mS_.awS_.CheckGameAwards();
		mS_.messeS_.CheckMesse();
		mS_.monS_.Trends();
		CalcKonkurrenz();
	}
	
	/// <summary>
	/// Zeroes games on each cached platform, then adds one per platform slot of every released
	/// cached game. Example: platform {17, 3, -1, -1} adds one to ID 17 and one to ID 3.
	/// </summary>
	public virtual  void  UpdateGamesForPlatforms (){
		platformScript pS_ = null;
		gameScript gS_ = null;
		int i = 0;
		platformScript uPlatform = null;
		int i2 = 0;
		platformScript[] tempArray = scriptPlatforms;
		for (int i3 = tempArray.Length; i2 < i3; i2++)
		{
			if (tempArray[i2])
			{
				tempArray[i2].games = 0;
			}
		}
		gameScript uGame = null;
		int i4 = 0;
		gameScript[] tempArray2 = scriptGames;
		for (int i5 = tempArray2.Length; i4 < i5; i4++)
		{
			if (tempArray2[i4] && tempArray2[i4].veroeffentlicht == true)
			{
				i = 0;
				for (i = 0; i < 4; i++)
				{
					if (tempArray2[i4].platform[i] != -1)
					{
						AddGameToPlatform(tempArray2[i4].platform[i]);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Increments only the first cached platform with that ID; an unknown ID changes nothing.
	/// </summary>
	public virtual  void  AddGameToPlatform ( int i  ){
		platformScript uPlatform = null;
		int i2 = 0;
		platformScript[] tempArray = scriptPlatforms;
		for (int i3 = tempArray.Length; i2 < i3; i2++)
		{
			if (tempArray[i2] && tempArray[i2].ID == i)
			{
				tempArray[i2].games++;
				break;
			}
		}
	}
	
	/// <summary>
	/// For released player games with a publisher (publisherID 0 or more) that are still selling,
	/// have no marketing left and sold at least 250 this week, there is a 20 percent chance that
	/// the publisher funds marketing. The random check comes second, so non-player games never
	/// roll.
	/// </summary>
	public virtual  void  PublisherMarketing ( gameScript gS_  ){
		if (!gS_.playerGame)
		{
			return;
		}
		if (UnityEngine.Random.Range(0,100) < 80)
		{
			return;
		}
		if (gS_.publisherID <= -1)
		{
			return;
		}
		if (gS_.verkaufEnde == true || !gS_.veroeffentlicht)
		{
			return;
		}
		if (!(gS_.marketing <= 0))
		{
			return;
		}
		if (gS_.verkauftDieseWoche < 250)
		{
			return;
		}
		// The float draw runs from 500 up to wertungGesamt times 50. Example: wertung 70 gives 500
		// to 3500. If wertungGesamt times 50 is below 500, the floor below leaves 500.
		gS_.marketing = UnityEngine.Random.Range((float)(500), gS_.wertungGesamt * 50);
		if (!(gS_.marketing >= 500))
		{
			gS_.marketing = 500;
		}
		mS_.ifS_.SetHinweisMarketing(13, gS_.gameName);
	}
	
	/// <summary>
	/// Only contracts assigned to a room (roomID not -1) lose a week; the countdown is not clamped
	/// here.
	/// </summary>
	public virtual  void  UpdateLaufendeAuftraege (){
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Auftrag");
		GameObject uGameObject = null;
		auftragScript aS_ = null;
		int i = 0;
		GameObject[] tempArray = gos;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			aS_ = (auftragScript)tempArray[i].GetComponent(typeof(auftragScript));
			if (aS_.roomID != -1)
			{
				aS_.wochen--;
			}
		}
	}
	
	/// <summary>
	/// Same countdown as UpdateLaufendeAuftraege, for live Produktionsauftrag objects.
	/// </summary>
	public virtual  void  UpdateLaufendeProduktionsAuftraege (){
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Produktionsauftrag");
		GameObject uGameObject = null;
		produktionsAuftragScript pS_ = null;
		int i = 0;
		GameObject[] tempArray = gos;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			pS_ = (produktionsAuftragScript)tempArray[i].GetComponent(typeof(produktionsAuftragScript));
			if (pS_.roomID != -1)
			{
				pS_.wochen--;
			}
		}
	}
	
	/// <summary>
	/// Counts cached characters on duty in a room of typ 5. Each fan tier the company reaches needs
	/// one more such character. Every tier missed removes a random amount and marks fans unhappy.
	/// Example: with 60000 fans and none counted, the 25000 and 50000 tiers both apply for a loss
	/// of 2 to 58. With one counted, only the 50000 tier applies (1 to 39). The result is clamped
	/// at 0.
	/// </summary>
	public virtual  void  UpdateFans (){
		int i = 0;
		characterScript uChar = null;
		int i2 = 0;
		characterScript[] tempArray = mS_.lS_.scriptChars;
		for (int i3 = tempArray.Length; i2 < i3; i2++)
		{
			if (tempArray[i2] && tempArray[i2].rS_ && tempArray[i2].rS_.typ == 5 && tempArray[i2].isOnWork == true)
			{
				i++;
			}
		}
		mS_.fansHappy = true;
		if (mS_.fans >= 25000 && i < 1)
		{
			mS_.fans -= UnityEngine.Random.Range(1,20);
			mS_.fansHappy = false;
		}
		if (mS_.fans >= 50000 && i < 2)
		{
			mS_.fans -= UnityEngine.Random.Range(1,40);
			mS_.fansHappy = false;
		}
		if (mS_.fans >= 200000 && i < 3)
		{
			mS_.fans -= UnityEngine.Random.Range(1,60);
			mS_.fansHappy = false;
		}
		if (mS_.fans >= 500000 && i < 4)
		{
			mS_.fans -= UnityEngine.Random.Range(1,80);
			mS_.fansHappy = false;
		}
		if (mS_.fans >= 1000000 && i < 5)
		{
			mS_.fans -= UnityEngine.Random.Range(1,100);
			mS_.fansHappy = false;
		}
		if (mS_.fans >= 2500000 && i < 6)
		{
			mS_.fans -= UnityEngine.Random.Range(1,120);
			mS_.fansHappy = false;
		}
		if (mS_.fans >= 5000000 && i < 7)
		{
			mS_.fans -= UnityEngine.Random.Range(1,190);
			mS_.fansHappy = false;
		}
		if (mS_.fans >= 7500000 && i < 8)
		{
			mS_.fans -= UnityEngine.Random.Range(1,250);
			mS_.fansHappy = false;
		}
		if (mS_.fans >= 10000000 && i < 9)
		{
			mS_.fans -= UnityEngine.Random.Range(1,350);
			mS_.fansHappy = false;
		}
		if (mS_.fans < 0)
		{
			mS_.fans = 0;
		}
	}
	
	public virtual  void  CreateNPCGame ( int entwicklerID , int platformID  ){
		if (!mS_)
		{
			mS_ = (mainScript)GetComponent(typeof(mainScript));
		}
		if (!tS_)
		{
			tS_ = (textScript)GetComponent(typeof(textScript));
		}
		// A random weekly call (entwicklerID -1) goes on only on 30 of 100 rolls; an explicit
		// developer always proceeds.
		if (entwicklerID == -1 && UnityEngine.Random.Range(0,100) < 70)
		{
			return;
		}
		GameObject[] gos = null;
		int r = 0;
		npcScript nS_ = null;
		if (entwicklerID == -1)
		{
			// With -1, a random active NPC object is picked; otherwise the object named "NPC_"
			// plus the ID is looked up.
			gos = GameObject.FindGameObjectsWithTag("NPC");
			r = UnityEngine.Random.Range(0,gos.Length);
			nS_ = (npcScript)gos[r].GetComponent(typeof(npcScript));
		}
		else
		{
			nS_ = (npcScript)GameObject.Find("NPC_" + entwicklerID.ToString()).GetComponent(typeof(npcScript));
		}
		if (nS_.closed == true)
		{
			return;
		}
		int i = 0;
		GameObject gameGo = null;
		// The new game comes from mS_.prefabs[0] at the origin, is set up as finished and released
		// at price 19, and is dated with the current jahr, monat and woche.
		gameGo = (GameObject)Instantiate(mS_.prefabs[0], new Vector3(0, 0, 0), Quaternion.identity);
		gameScript gS_ = (gameScript)gameGo.GetComponent(typeof(gameScript));
		gS_.InitNewGame();
		gS_.fertig = true;
		gS_.veroeffentlicht = true;
		gS_.preis = 19;
		gS_.jahr = mS_.jahr;
		gS_.monat = mS_.monat;
		gS_.woche = mS_.woche;
		gS_.maingenre = -1;
		int count2 = 0;
		// Keeps drawing genre indexes until one has forschung_GenreExist set.
		for (count2 = 0; (gS_.maingenre == -1 || count2 > 10000); count2++)
		{
			i = UnityEngine.Random.Range(0,mS_.anzGenres);
			if (mS_.forschung_GenreExist[i] == true)
			{
				gS_.maingenre = i;
			}
		}
		// An NPC with aktien of 100 or more and a ceo_maingenre replaces the random genre with
		// that one.
		if (nS_.aktien >= 100 && nS_.ceo_maingenre > -1)
		{
			gS_.maingenre = nS_.ceo_maingenre;
		}
		r = -1;
		// Retries until the name table returns an index of 0 or more.
		while (r <= -1)
		{
			r = mS_.ltS_.GetRandomNpcGameName(gS_.maingenre);
		}
		// gamesNr counts how often name r has been used. The first use is plain; later uses get
		// the count appended, so the third use reads as the name plus " 3".
		tS_.gamesNr[r]++;
		if (tS_.gamesNr[r] == 1)
		{
			gS_.gameName = mS_.ltS_.GetNpcGameName(r);
		}
		else
		{
			gS_.gameName = mS_.ltS_.GetNpcGameName(r) + " " + tS_.gamesNr[r].ToString();
		}
		gS_.thema = UnityEngine.Random.Range(0,mS_.anzThemen);
		// Range(0,10) > 5 is true for 6 to 9, a 40 percent chance; the same test gates the
		// subgenre and the improvement flags below.
		if (UnityEngine.Random.Range(0,10) > 5)
		{
			gS_.subthema = UnityEngine.Random.Range(0,mS_.anzThemen);
		}
		if (nS_.aktien >= 100 && nS_.ceo_topic > -1)
		{
			gS_.thema = nS_.ceo_topic;
		}
		// A subthema equal to the thema, which the CEO override can cause, is cleared.
		if (gS_.thema == gS_.subthema)
		{
			gS_.subthema = -1;
		}
		gS_.zielgruppe = UnityEngine.Random.Range(0,4);
		if (gS_.zielgruppe > 3)
		{
			gS_.zielgruppe = 3;
		}
		gS_.subgenre = -1;
		if (UnityEngine.Random.Range(0,10) > 5)
		{
			for (count2 = 0; (gS_.subgenre == -1 || count2 > 10000); count2++)
			{
				i = UnityEngine.Random.Range(0,mS_.anzGenres);
				if (mS_.forschung_GenreExist[i] == true)
				{
					gS_.subgenre = i;
				}
			}
		}
		// Language 0 is always set; each index up to anzSprachen is also set on rolls 8 or 9, a 20
		// percent chance.
		gS_.sprache[0] = true;
		i = 0;
		for (i = 0; i < mS_.anzSprachen; i++)
		{
			if (UnityEngine.Random.Range(0,10) > 7)
			{
				gS_.sprache[i] = true;
			}
		}
		i = 0;
		// Loop lengths come from the price arrays of the matching studio components, so the
		// improvement arrays are filled only up to those sizes.
		for (i = 0; i < mS_.alphaTestS_.preisImpGameplay.Length; i++)
		{
			if (UnityEngine.Random.Range(0,10) > 5)
			{
				gS_.impGameplay[i] = true;
			}
		}
		i = 0;
		for (i = 0; i < mS_.soundstudioS_.preisImpSound.Length; i++)
		{
			if (UnityEngine.Random.Range(0,10) > 5)
			{
				gS_.impSound[i] = true;
			}
		}
		i = 0;
		for (i = 0; i < mS_.grafikstudioS_.preisImpGrafik.Length; i++)
		{
			if (UnityEngine.Random.Range(0,10) > 5)
			{
				gS_.impGrafik[i] = true;
			}
		}
		i = 0;
		for (i = 0; i < mS_.mcS_.preisImpMotionCapture.Length; i++)
		{
			if (UnityEngine.Random.Range(0,10) > 5)
			{
				gS_.impMotionCapture[i] = true;
			}
		}
		// Each slider and weight is drawn from 1 to 9, since the integer upper bound is excluded.
		gS_.gameplay_grafik = UnityEngine.Random.Range(1,10);
		gS_.story_spiellaenge = UnityEngine.Random.Range(1,10);
		gS_.atmosphaere_funktionen = UnityEngine.Random.Range(1,10);
		gS_.spieltiefe_einsteigerfreundlichkeit = UnityEngine.Random.Range(1,10);
		gS_.coregamer_casual = UnityEngine.Random.Range(1,10);
		gS_.gewichtung_grafik = UnityEngine.Random.Range(1,10);
		gS_.gewichtung_sound = UnityEngine.Random.Range(1,10);
		gS_.gewichtung_technik = UnityEngine.Random.Range(1,10);
		gS_.gewichtung_gameplay = UnityEngine.Random.Range(1,10);
		// The four weights are nudged one step at a time on a random weight until they total
		// exactly 20. Example: 9, 9, 6 and 3 total 27, so seven random decrements follow.
		while (gS_.gewichtung_grafik + gS_.gewichtung_sound + gS_.gewichtung_technik + gS_.gewichtung_gameplay > 20)
		{
			r = UnityEngine.Random.Range(0,4);
			if (r == 0)
			{
				gS_.gewichtung_grafik--;
			}
			else if (r == 1)
			{
				gS_.gewichtung_sound--;
			}
			else if (r == 2)
			{
				gS_.gewichtung_technik--;
			}
			else if (r == 3)
			{
				gS_.gewichtung_gameplay--;
			}
		}
		while (gS_.gewichtung_grafik + gS_.gewichtung_sound + gS_.gewichtung_technik + gS_.gewichtung_gameplay < 20)
		{
			r = UnityEngine.Random.Range(0,4);
			if (r == 0)
			{
				gS_.gewichtung_grafik++;
			}
			else if (r == 1)
			{
				gS_.gewichtung_sound++;
			}
			else if (r == 2)
			{
				gS_.gewichtung_technik++;
			}
			else if (r == 3)
			{
				gS_.gewichtung_gameplay++;
			}
		}
		if (gS_.maingenre == gS_.subgenre)
		{
			gS_.subgenre = -1;
		}
		gS_.npcID = nS_.ID;
		nS_.entwickelteSpiele++;
		// Games of NPCs with aktien of 100 or more start unreleased.
		if (nS_.aktien >= 100)
		{
			gS_.veroeffentlicht = false;
		}
		GameObject[] tempArray = null;
		int i2 = 0;
		int length = 0;
		engineScript eS2_ = null;
		string hinweis = null;
		bool check = false;
		GameObject[] tempArray2 = null;
		int i3 = 0;
		int length2 = 0;
		platformScript pS2_ = null;
		bool weiter = false;
		int i5 = 0;
		publisherScript pS_ = null;
		int len = 0;
		int zahl = 0;
		int min = 0;
		int max = 0;
		string tempString = null;
		// For NPCs below 100 aktien, 40 percent of the time the code tries to license a finished
		// engine that is offered for sale. Each engine passes a random gate, a genre gate, a price
		// and royalty draw that tightens with difficulty, and a feature test. The first engine
		// that passes is used. Only if that publisher has not licensed it before does the fee go
		// to AddMoney and a message with the NPC's name appear.
		if (nS_.aktien < 100)
		{
			if (UnityEngine.Random.Range(0,10) > 5)
			{
				tempArray = GameObject.FindGameObjectsWithTag("Engine");
				i2 = 0;
				length = tempArray.Length;
				for (i2 = 0; i2 < length; i2++)
				{
					eS2_ = (engineScript)tempArray[i2].GetComponent(typeof(engineScript));
					if (eS2_ && eS2_.fertig == true && eS2_.engineVerkaufen == true)
					{
						if (UnityEngine.Random.Range(0,10) > 5)
						{
							if (gS_.maingenre == eS2_.genre || UnityEngine.Random.Range(0,10) > 5)
							{
								// Example at schwierigkeit 2: the draw over preis has to be under
								// 80000 and the draw over lizenzabgaben under 10.
								if (UnityEngine.Random.Range(0,eS2_.preis) < 100000 - mS_.schwierigkeit * 10000 && !(UnityEngine.Random.Range((float)(0), eS2_.lizenzabgaben) >= 20 - mS_.schwierigkeit * 5))
								{
									// The engine needs more features than the researched count
									// minus 10. Example: 40 researched features require at least
									// 31.
									if (GetAnzahlFeaturesAktiv() - 10 < eS2_.AmountFeatures())
									{
										gS_.engine = eS2_.ID;
										gS_.engine_lizenzabgabe = (int)(eS2_.lizenzabgaben);
										SetEngineFeaturesToNpcGame(gS_, eS2_);
										if (!mS_.gmS_.HasPublisherMyEngine(gS_.engine, gS_.npcID))
										{
											mS_.AddMoney(2, (long)eS2_.preis);
											eS2_.einnahmen += eS2_.preis;
											eS2_.anzahlLizenz++;
											hinweis = tS_.text[521];
											hinweis = hinweis.Replace("<firma>", nS_.npcName);
											mS_.ifS_.AddNachrichtSize(hinweis, eS2_.engineName + " [" + mS_.GetMoney((long)eS2_.preis).ToString() + "$]", mS_.bmpSprites[19], 64);
										}
										break;
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// In the other 60 percent, a random engine is taken. Its features are applied only
				// if it is not eigenproduktion, and its income counter rises without any AddMoney
				// call.
				tempArray = GameObject.FindGameObjectsWithTag("Engine");
				eS2_ = (engineScript)tempArray[UnityEngine.Random.Range(0,tempArray.Length)].GetComponent(typeof(engineScript));
				if (!eS2_.eigenproduktion)
				{
					SetEngineFeaturesToNpcGame(gS_, eS2_);
					gS_.engine = eS2_.ID;
					if (!mS_.gmS_.HasPublisherMyEngine(gS_.engine, gS_.npcID))
					{
						eS2_.einnahmen += eS2_.preis;
						eS2_.anzahlLizenz++;
					}
					gS_.typ = 0;
					// After jahr 20, a game with feature 16 becomes typ 1 on one roll in ten, and
					// typ 2 at price 9 on another; the second roll overrides the first.
					if (mS_.jahr > 20 && gS_.features[16] == true)
					{
						if (UnityEngine.Random.Range(0,10) == 1)
						{
							gS_.typ = 1;
						}
						if (UnityEngine.Random.Range(0,10) == 1)
						{
							gS_.typ = 2;
							gS_.preis = 9;
						}
					}
				}
				// Rolls 81 to 99 (19 percent), once freischaltungRoomProduktion is set, leave the
				// game unreleased with a publisherAnteil of 25 to 49 and typ 0.
				if (UnityEngine.Random.Range(0,100) > 80 && mS_.freischaltungRoomProduktion == true)
				{
					gS_.publisherAnteil = UnityEngine.Random.Range(25,50);
					gS_.veroeffentlicht = false;
					gS_.typ = 0;
				}
			}
		}
		else
		{
			// NPCs with 100 or more aktien always get a random engine's features; typ 1 here also
			// sets abopreis 5.
			tempArray = GameObject.FindGameObjectsWithTag("Engine");
			eS2_ = (engineScript)tempArray[UnityEngine.Random.Range(0,tempArray.Length)].GetComponent(typeof(engineScript));
			SetEngineFeaturesToNpcGame(gS_, eS2_);
			gS_.typ = 0;
			if (mS_.jahr > 20 && gS_.features[16] == true)
			{
				if (UnityEngine.Random.Range(0,10) == 1)
				{
					gS_.typ = 1;
					gS_.abopreis = 5;
				}
				if (UnityEngine.Random.Range(0,10) == 1)
				{
					gS_.typ = 2;
					gS_.preis = 9;
				}
			}
		}
		// Platform slot 0 defaults to ID 17 unless an explicit platformID was passed.
		gS_.platform[0] = 17;
		if (platformID != -1)
		{
			gS_.platform[0] = platformID;
		}
		check = false;
		if (nS_.aktien >= 100)
		{
			if (mS_.myPlatform != 1)
			{
				gS_.platform[1] = mS_.myPlatform;
			}
			if (mS_.myHandheld != 1)
			{
				gS_.platform[2] = mS_.myHandheld;
			}
			// onlyOwnKonsole first removes one game from platform 17, then rebuilds the slots from
			// myPlatform and myHandheld. It shifts the handheld into slot 0 when there is no
			// console and clears slots 2 and 3. If slot 0 is still empty, the game object is
			// destroyed and nothing else happens. Setting check skips the platform scan below.
			if (nS_.onlyOwnKonsole == true)
			{
				RemoveOneGameFromPC();
				check = true;
				gS_.platform[0] = -1;
				if (mS_.myPlatform != -1)
				{
					gS_.platform[0] = mS_.myPlatform;
				}
				if (mS_.myHandheld != -1)
				{
					gS_.platform[1] = mS_.myHandheld;
				}
				if (gS_.platform[0] == -1)
				{
					gS_.platform[0] = gS_.platform[1];
					gS_.platform[1] = -1;
				}
				gS_.platform[2] = -1;
				gS_.platform[3] = -1;
				if (gS_.platform[0] == -1)
				{
					Destroy(gS_.gameObject);
					return;
				}
			}
		}
		if (!check)
		{
			// Scans live platforms other than 17 that are not removed and are complete. Each is
			// tried with a 40 percent chance, or always while its games count is 0 or less. The
			// scan stops once all four slots are used.
			tempArray2 = GameObject.FindGameObjectsWithTag("Platform");
			i3 = 0;
			length2 = tempArray2.Length;
			for (i3 = 0; i3 < length2; i3++)
			{
				pS2_ = (platformScript)tempArray2[i3].GetComponent(typeof(platformScript));
				if (pS2_.ID != 17 && !pS2_.removed && pS2_.complete == true)
				{
					if (UnityEngine.Random.Range(0,10) > 5 || pS2_.games <= 0)
					{
						weiter = true;
						i5 = FindFreePlatformSlot(gS_);
						if (i5 == -1)
						{
							break;
						}
						if (HatBereitsPlatform(gS_, pS2_.ID) == true)
						{
							weiter = false;
						}
						if (pS2_.player == true && !pS2_.thirdparty)
						{
							weiter = false;
						}
						// Player platforms are skipped unless they allow thirdparty, and also when
						// a draw from 0 to jahr times 30000 plus 50000 falls under devKitPreis.
						// Example: at jahr 10 with devKitPreis 70000, the draw runs 0 to 349999,
						// so about 20 percent are skipped.
						if (pS2_.player == true && UnityEngine.Random.Range(0,mS_.jahr * 30000 + 50000) < pS2_.devKitPreis)
						{
							weiter = false;
						}
						if (weiter == true)
						{
							if (pS2_.player == true)
							{
								// The dev kit price goes to AddMoney, with a message, only the
								// first time this NPC develops for that platform.
								if (!mS_.gmS_.HasEntwicklerMyKonsole(pS2_.ID, nS_.ID))
								{
									mS_.AddMoney(16, (long)pS2_.devKitPreis);
									hinweis = tS_.text[605];
									hinweis = hinweis.Replace("<firma>", nS_.npcName);
									mS_.ifS_.AddNachrichtSize(hinweis, pS2_.platformName + " [" + mS_.GetMoney((long)pS2_.devKitPreis) + "$]", mS_.bmpSprites[5], 64);
								}
							}
							gS_.platform[i5] = pS2_.ID;
						}
					}
				}
			}
		}
		tempArray2 = GameObject.FindGameObjectsWithTag("Publisher");
		len = UnityEngine.Random.Range(0,tempArray2.Length);
		pS_ = (publisherScript)tempArray2[len].GetComponent(typeof(publisherScript));
		gS_.publisherID = pS_.ID;
		// Each points value is drawn from jahr times 10 up to jahr times (100 plus 30 per star),
		// capped at 9000. Example: jahr 5 and 2 stars give 50 to 799.
		zahl = mS_.jahr * 10;
		max = mS_.jahr * (100 + nS_.stars * 30);
		gS_.pointsGrafik = UnityEngine.Random.Range(zahl,max);
		if (!(gS_.pointsGrafik <= 9000))
		{
			gS_.pointsGrafik = 9000;
		}
		gS_.pointsSound = UnityEngine.Random.Range(zahl,max);
		if (!(gS_.pointsSound <= 9000))
		{
			gS_.pointsSound = 9000;
		}
		gS_.pointsTechnik = UnityEngine.Random.Range(zahl,max);
		if (!(gS_.pointsTechnik <= 9000))
		{
			gS_.pointsTechnik = 9000;
		}
		gS_.pointsGameplay = UnityEngine.Random.Range(zahl,max);
		if (!(gS_.pointsGameplay <= 9000))
		{
			gS_.pointsGameplay = 9000;
		}
		// Rolls 8 or 9 give bugs from 0 to 5 times jahr minus 1; otherwise bugs are 0.
		if (UnityEngine.Random.Range(0,10) > 7)
		{
			gS_.pointsBugs = UnityEngine.Random.Range(0,5 * mS_.jahr);
		}
		else
		{
			gS_.pointsBugs = 0;
		}
		gS_.CalculateDevCosts();
		// Adds 10 to 14 plus jahr steps of 2500 on top of the calculated cost. Example: jahr 6
		// adds 25000 to 50000.
		gS_.devKosten += UnityEngine.Random.Range(10,15 + mS_.jahr) * 2500;
		// The hint and the history entry use the same gameHinweis[12] text with name and company
		// filled in; they are only produced for NPCs below 100 aktien while releaseMessages is
		// false.
		if (!mS_.releaseMessages && nS_.aktien < 100)
		{
			mS_.ifS_.SetHinweisNewNpcGame(12, gS_.gameName, nS_.npcName);
			tempString = tS_.gameHinweis[12];
			tempString = tempString.Replace("<name>", gS_.gameName);
			tempString = tempString.Replace("<firma>", nS_.npcName);
			AddHistory(tempString);
		}
		// Platform game counts are recounted from the cached arrays.
		UpdateGamesForPlatforms();
	}
	
	/// <summary>
	/// Returns the first of the four platform slots that holds -1, or -1 when all four are used.
	/// </summary>
	public virtual  int  FindFreePlatformSlot ( gameScript gS_  ){
		int i = 0;
		for (i = 0; i < 4; i++)
		{
			if (gS_.platform[i] == -1)
			{
				return i;
			}
		}
		return -1;
	}
	
	/// <summary>
	/// True if any of the four platform slots already holds id.
	/// </summary>
	public virtual  bool  HatBereitsPlatform ( gameScript gS_ , int id  ){
		int i = 0;
		for (i = 0; i < 4; i++)
		{
			if (gS_.platform[i] == id)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Looks up the object named PLATFORM_17 and lowers its games count by one; nothing happens if
	/// it is not found, and the count is not clamped.
	/// </summary>
	public virtual  void  RemoveOneGameFromPC (){
		GameObject platformGo = null;
		platformGo = GameObject.Find("PLATFORM_17");
		if (platformGo)
		{
			platformScript pS_ = (platformScript)platformGo.GetComponent(typeof(platformScript));
			pS_.games--;
		}
	}
	
	/// <summary>
	/// Both arguments are checked first, so a missing game or engine leaves everything unchanged.
	/// Features 20 and 30 are always set, then every engine feature is copied with SetFeature.
	/// gameSize is raised through the ascending maxFeaturesSize thresholds, and the last one
	/// exceeded wins. Example: thresholds 10, 20, 30 and 40 with 25 features give gameSize 2. Costs
	/// are recalculated last.
	/// </summary>
	public virtual  void  SetEngineFeaturesToNpcGame ( gameScript gS_ , engineScript eS_  ){
		if (!gS_)
		{
			return;
		}
		if (!eS_)
		{
			return;
		}
		int i = 0;
		gS_.features[20] = true;
		gS_.features[30] = true;
		i = 0;
		for (i = 0; i < mS_.anzFeatures; i++)
		{
			if (eS_.features[i] == true)
			{
				gS_.SetFeature(i);
			}
		}
		int anz = gS_.AmountFeatures();
		if (anz > mS_.maxFeaturesSize[0])
		{
			gS_.gameSize = 1;
		}
		if (anz > mS_.maxFeaturesSize[1])
		{
			gS_.gameSize = 2;
		}
		if (anz > mS_.maxFeaturesSize[2])
		{
			gS_.gameSize = 3;
		}
		if (anz > mS_.maxFeaturesSize[3])
		{
			gS_.gameSize = 4;
		}
		gS_.CalculateDevCosts();
	}
	
	public virtual  void  AddHistory ( string s  ){
		// Each entry is prefixed with the current date from GetDatum and ": ".
		mS_.historyArray.Push(mS_.GetDatum(mS_.jahr, mS_.monat, mS_.woche) + ": " + s);
	}
	
	public virtual  void  AddJahresbilanz ( string s  ){
		mS_.bilanzArray.Push(s);
	}
	
	/// <summary>
	/// Counts researched features over the first anzFeatures entries of forschung_FeaturesExist.
	/// </summary>
	public virtual  int  GetAnzahlFeaturesAktiv (){
		int anzahl = 0;
		int i = 0;
		for (i = 0; i < mS_.anzFeatures; i++)
		{
			if (mS_.forschung_FeaturesExist[i] == true)
			{
				anzahl++;
			}
		}
		return anzahl;
	}
	
	/// <summary>
	/// Does nothing in sceneMain. Otherwise it rebuilds roomQualitaet as the sum of cached object
	/// quality, draws each object's GUI, and keeps the arcade and production loops playing only
	/// while at least one such object's RenderGUI returned true; when none did, the loop is paused.
	/// </summary>
	public virtual  void  RenderObjectGUI (){
		if (SceneManager.GetActiveScene().name == "sceneMain")
		{
			return;
		}
		bool tempboo = false;
		bool tempboo2 = false;
		mS_.roomQualitaet = 0;
		objectScript oS_ = null;
		bool ok2 = false;
		int i = 0;
		objectScript[] tempArray = scriptObjects;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			if (tempArray[i])
			{
				mS_.roomQualitaet += tempArray[i].quality;
				ok2 = tempArray[i].RenderGUI();
				if (ok2 == true)
				{
					if (tempArray[i].isArcade == true)
					{
						tempboo2 = true;
					}
					if (tempArray[i].isProduktion == true)
					{
						tempboo = true;
					}
				}
			}
		}
		if (!mS_.soundArcade.isPlaying && tempboo2 == true)
		{
			mS_.soundArcade.Play();
		}
		if (!mS_.soundProduktion.isPlaying && tempboo == true)
		{
			mS_.soundProduktion.Play();
		}
		if (!tempboo2)
		{
			mS_.soundArcade.Pause();
		}
		if (!tempboo)
		{
			mS_.soundProduktion.Pause();
		}
	}
	
	/// <summary>
	/// Runs the grab and selection UI for characters. i counts characters that are grabbed or
	/// showing the grab GUI, and i2 counts only grabbed ones. The single-character panel is hidden
	/// unless exactly one is counted. Ctrl plus F1 to F12 grabs a whole group when nothing is held,
	/// or assigns the held characters to a group. Delete clears the group of held characters. A
	/// list panel shows the held characters when more than one is counted.
	/// </summary>
	public virtual  void  RenderCharacterStatsGUI (){
		if (SceneManager.GetActiveScene().name == "sceneMain")
		{
			return;
		}
		if (!mS_.ifS_.personal_Objects[0])
		{
			return;
		}
		// The list panel is emptied and hidden on each call and rebuilt below only when needed.
		mS_.sS_.RemoveAllChilds(mS_.ifS_.interface_Objects[46]);
		mS_.ifS_.interface_Objects[46].SetActive(false);
		int i = 0;
		int i2 = 0;
		characterScript uChar = null;
		characterScript cS_ = null;
		int i3 = 0;
		foreach (characterScript cS_2 in scriptChars)
		{
			cS_ = cS_2;
			if (cS_.grabbed == true || cS_.showGrabGUI == true)
			{
				i++;
			}
			if (cS_.grabbed == true)
			{
				i2++;
			}
		}
		if (i == 0 || i > 1)
		{
			if (mS_.ifS_.personal_Objects[0].activeSelf == true)
			{
				mS_.ifS_.personal_Objects[0].SetActive(false);
			}
		}
		if (i2 == 0 && mS_.menuState == 0)
		{
			// When several F keys are held, the highest one wins because later checks overwrite
			// i3.
			if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
			{
				i3 = -1;
				if (Input.GetKey(KeyCode.F1))
				{
					i3 = 1;
				}
				if (Input.GetKey(KeyCode.F2))
				{
					i3 = 2;
				}
				if (Input.GetKey(KeyCode.F3))
				{
					i3 = 3;
				}
				if (Input.GetKey(KeyCode.F4))
				{
					i3 = 4;
				}
				if (Input.GetKey(KeyCode.F5))
				{
					i3 = 5;
				}
				if (Input.GetKey(KeyCode.F6))
				{
					i3 = 6;
				}
				if (Input.GetKey(KeyCode.F7))
				{
					i3 = 7;
				}
				if (Input.GetKey(KeyCode.F8))
				{
					i3 = 8;
				}
				if (Input.GetKey(KeyCode.F9))
				{
					i3 = 9;
				}
				if (Input.GetKey(KeyCode.F10))
				{
					i3 = 10;
				}
				if (Input.GetKey(KeyCode.F11))
				{
					i3 = 11;
				}
				if (Input.GetKey(KeyCode.F12))
				{
					i3 = 12;
				}
				if (i3 > -1)
				{
					foreach (characterScript cS_2 in scriptChars)
					{
						cS_ = cS_2;
						if (cS_ && cS_.group == i3)
						{
							// Each character in the group is grabbed, taken off duty and removed
							// from its workplace, and the menu switches to state 23.
							mS_.menuState = 23;
							mS_.sideScale = 0;
							cS_.grabbed = true;
							cS_.isOnWork = false;
							cS_.RemoveFromArbeitsplatz();
							mS_.PlaySound("SoundGrabChar");
						}
					}
				}
			}
		}
		if (i2 > 0)
		{
			if (Input.GetKey(KeyCode.Delete))
			{
				foreach (characterScript cS_2 in scriptChars)
				{
					cS_ = cS_2;
					if (cS_ && cS_.grabbed == true)
					{
						cS_.group = -1;
					}
				}
			}
		}
		if (i2 > 0)
		{
			mS_.ifS_.interface_Objects[74].SetActive(true);
			if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
			{
				i3 = -1;
				if (Input.GetKey(KeyCode.F1))
				{
					i3 = 1;
				}
				if (Input.GetKey(KeyCode.F2))
				{
					i3 = 2;
				}
				if (Input.GetKey(KeyCode.F3))
				{
					i3 = 3;
				}
				if (Input.GetKey(KeyCode.F4))
				{
					i3 = 4;
				}
				if (Input.GetKey(KeyCode.F5))
				{
					i3 = 5;
				}
				if (Input.GetKey(KeyCode.F6))
				{
					i3 = 6;
				}
				if (Input.GetKey(KeyCode.F7))
				{
					i3 = 7;
				}
				if (Input.GetKey(KeyCode.F8))
				{
					i3 = 8;
				}
				if (Input.GetKey(KeyCode.F9))
				{
					i3 = 9;
				}
				if (Input.GetKey(KeyCode.F10))
				{
					i3 = 10;
				}
				if (Input.GetKey(KeyCode.F11))
				{
					i3 = 11;
				}
				if (Input.GetKey(KeyCode.F12))
				{
					i3 = 12;
				}
				if (i3 > -1)
				{
					foreach (characterScript cS_2 in scriptChars)
					{
						cS_ = cS_2;
						if (cS_ && cS_.grabbed == true)
						{
							cS_.group = i3;
						}
					}
				}
			}
		}
		else
		{
			if (mS_.ifS_.interface_Objects[74].activeSelf == true)
			{
				mS_.ifS_.interface_Objects[74].SetActive(false);
			}
		}
		if (i > 1)
		{
			mS_.ifS_.interface_Objects[46].SetActive(true);
			i3 = 0;
			foreach (characterScript cS_2 in scriptChars)
			{
				cS_ = cS_2;
				if (cS_ && cS_.grabbed == true)
				{
					GameObject newObj = null;
					newObj = UnityEngine.Object.Instantiate(mS_.prefabsGUI[62]);
					newObj.transform.SetParent(mS_.ifS_.interface_Objects[46].transform, false);
					if (cS_.group > 0)
					{
						(((Text)((Component)newObj.transform.FindChild("Text")).GetComponent(typeof(Text)))).text = "(" + cS_.group.ToString() + ") " + cS_.characterName;
					}
					else
					{
						(((Text)((Component)newObj.transform.FindChild("Text")).GetComponent(typeof(Text)))).text = cS_.characterName;
					}
					(((Image)((Component)newObj.transform.FindChild("Image_Foto")).GetComponent(typeof(Image)))).sprite = cS_.fotoSprite;
					i3++;
					// After six named entries, the seventh is turned into a "[ +n ]" entry for the
					// rest and the list stops. Example: 10 held characters show six names and "[
					// +4 ]".
					if (i3 > 6)
					{
						(((Text)((Component)newObj.transform.FindChild("Text")).GetComponent(typeof(Text)))).text = "[ +" + (i2 - 6).ToString() + " ]";
						(((Image)((Component)newObj.transform.FindChild("Image_Foto")).GetComponent(typeof(Image)))).sprite = mS_.bmpSprites[9];
						break;
					}
				}
			}
		}
		foreach (characterScript cS_2 in scriptChars)
		{
			cS_ = cS_2;
			if (cS_)
			{
				// Every character receives the combined count i, so each can react to how many are
				// selected.
				cS_.GUI_Grab(i);
			}
		}
	}
	
	/// <summary>
	/// Returns the first live Engine-tagged object with a matching ID, or null.
	/// </summary>
	public virtual engineScript FindEngine ( int id  ){
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Engine");
		engineScript eS_ = null;
		int i = 0;
		GameObject[] tempArray = gos;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			eS_ = (engineScript)tempArray[i].GetComponent(typeof(engineScript));
			if (eS_.ID == id)
			{
				return eS_;
			}
		}
		return null;
	}
	
	public virtual platformScript FindPlatform ( int id  ){
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Platform");
		// Platforms still in work carry a separate tag, so both tag lists are joined and searched
		// together.
		gos = (GameObject[])(Boo.Lang.Runtime.RuntimeServices.AddArrays(typeof(GameObject), gos, GameObject.FindGameObjectsWithTag("Platform_InWork")));
		platformScript pS_ = null;
		int i = 0;
		GameObject[] tempArray = gos;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			pS_ = (platformScript)tempArray[i].GetComponent(typeof(platformScript));
			if (pS_.ID == id)
			{
				return pS_;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Formats money. Above 1000000000 it shows whole millions plus text[108]. Negatives are
	/// negated and a minus sign is prepended. Under 1000 the value is shown plainly. From 1000000
	/// up it shows millions rounded to 2 places. Otherwise it shows thousands with a comma and a
	/// three-digit remainder. Examples: 5007 becomes "5,007" and -2500 becomes "-2,500".
	/// </summary>
	public virtual  string  GetMoney ( long i  ){
		if (i > 1000000000)
		{
			return ((int)(i / 1000000)).ToString() + " " + tS_.text[108];
		}
		bool minus = false;
		if (i < 0)
		{
			// i minus twice i equals minus i, so the rest of the method works on the absolute
			// value.
			i = i - (i * 2);
			minus = true;
		}
		if (i < 1000)
		{
			if (!minus)
			{
				return i.ToString();
			}
			if (minus == true)
			{
				return "-" + i.ToString();
			}
		}
		if (i >= 1000000)
		{
			float f = 0;
			f = i;
			f /= 1000000;
			if (!minus)
			{
				return mS_.Round(f, 2) + " " + tS_.text[108];
			}
			if (minus == true)
			{
				return "-" + mS_.Round(f, 2) + " " + tS_.text[108];
			}
		}
		int num1 = (int)(i / 1000);
		int num2 = (int)(i - num1 * 1000);
		string tmpString = num2.ToString();
		// The padding checks run in order, so a remainder of 7 first becomes "07" and then "007";
		// a remainder of 0 becomes "000".
		if (num2 < 100)
		{
			tmpString = "0" + num2.ToString();
		}
		if (num2 < 10)
		{
			tmpString = "00" + num2.ToString();
		}
		if (num2 < 1)
		{
			tmpString = "000";
		}
		return (!minus) ? (num1.ToString() + "," + tmpString) : ("-" + num1.ToString() + "," + tmpString);
	}
	
	/// <summary>
	/// Finds the first live room whose hgS_ has ID gID and returns its serverkapazitaet plus 5000;
	/// without such a room the result is the base 5000.
	/// </summary>
	public virtual  int  GetServerKapazitaet ( int gID  ){
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Room");
		roomScript rS_ = null;
		int i = 0;
		GameObject[] tempArray = gos;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			rS_ = (roomScript)tempArray[i].GetComponent(typeof(roomScript));
			if (rS_ && rS_.hgS_ && rS_.hgS_.ID == gID)
			{
				return rS_.serverkapazitaet + 5000;
			}
		}
		return 5000;
	}
	
	/// <summary>
	/// Zeroes serverVerbraucht on every live room so VerteileAbos can fill capacity from scratch;
	/// WochenUpdate calls it first.
	/// </summary>
	public virtual  void  RemoveAllAbos (){
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Room");
		GameObject uGameObject = null;
		roomScript rS_ = null;
		int i = 0;
		GameObject[] tempArray = gos;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			rS_ = (roomScript)tempArray[i].GetComponent(typeof(roomScript));
			if (rS_)
			{
				rS_.serverVerbraucht = 0;
			}
		}
	}
	
	/// <summary>
	/// Without any cached room of typ 9, it returns a third of abos. Otherwise it fills online
	/// rooms with capacity in cache order and returns what could not be placed. Example: free space
	/// of 300 and 500 with 1000 abos fills both and returns 200. It returns 0 when everything fits.
	/// </summary>
	public virtual float VerteileAbos ( int abos  ){
		bool serverMiete = false;
		int i = 0;
		roomScript[] tempArray = scriptRooms;
		for (int i2 = tempArray.Length; i < i2; i++)
		{
			if (tempArray[i] && tempArray[i].typ == 9)
			{
				serverMiete = true;
				break;
			}
		}
		if (!serverMiete)
		{
			return abos * 0.33f;
		}
		int verbleibend = 0;
		int i3 = 0;
		roomScript[] tempArray2 = scriptRooms;
		for (int i4 = tempArray2.Length; i3 < i4; i3++)
		{
			if (tempArray2[i3] && tempArray2[i3].serverkapazitaet > 0 && !tempArray2[i3].serverOffline)
			{
				verbleibend = tempArray2[i3].serverkapazitaet - tempArray2[i3].serverVerbraucht;
				if (verbleibend >= abos)
				{
					tempArray2[i3].serverVerbraucht += abos;
					return 0;
				}
				tempArray2[i3].serverVerbraucht = tempArray2[i3].serverkapazitaet;
				abos -= verbleibend;
			}
		}
		return abos;
	}
	
	/// <summary>
	/// Instantiates one copy of each non-null NPC prefab at the origin; empty slots in prefabNPCs
	/// are skipped.
	/// </summary>
	public virtual  void  CreateNPCs (){
		int i = 0;
		if (!mS_)
		{
			mS_ = (mainScript)GetComponent(typeof(mainScript));
		}
		i = 0;
		for (i = 0; i < mS_.prefabNPCs.Length; i++)
		{
			if (mS_.prefabNPCs[i])
			{
				GameObject go = (GameObject)Instantiate(mS_.prefabNPCs[i], new Vector3(0, 0, 0), Quaternion.identity);
			}
		}
	}
	
	/// <summary>
	/// Does nothing without a pending character, and a character with ID 1 is never dismissed here,
	/// so the field stays set. Otherwise it returns to menu 0, or to 30 once when
	/// backToPersonalEinstellen is set. It passes the gehalt to AddMoney with kind 4 and starts the
	/// room and object cleanup coroutine before destroying the character's object and clearing the
	/// field.
	/// </summary>
	public virtual  void  CharacterEntlassen (){
		if (!cS_Entlassen_)
		{
			return;
		}
		if (cS_Entlassen_.ID != 1)
		{
			mS_.menuState = 0;
			if (mS_.npS_.backToPersonalEinstellen == true)
			{
				mS_.menuState = 30;
				mS_.npS_.backToPersonalEinstellen = false;
			}
			mS_.AddMoney(4, (long)cS_Entlassen_.gehalt);
			StartCoroutine(mS_.npS_.RemoveMitarbeiterFromRoomAndObject(cS_Entlassen_.ID));
			Destroy(cS_Entlassen_.myObject);
			cS_Entlassen_ = null;
		}
	}
	
	public virtual  void  Tooltip ( string tooltipString  ){
		mS_.tooltipMain.SetActive(true);
		(((Text)mS_.tooltipText.GetComponent(typeof(Text)))).text = "\n " + tooltipString + " \n";
		// Scales the mouse position to a reference width of 1024 plus guiSize. Example: on a
		// 2048-wide screen with guiSize 0, a mouse x of 1000 becomes 500.
		float ownRatio = (1024f + mS_.guiSize) / Screen.width;
		float x = Input.mousePosition.x * ownRatio;
		float y = Input.mousePosition.y * ownRatio;
		(((RectTransform)mS_.tooltipMain.GetComponent(typeof(RectTransform)))).anchoredPosition = new Vector2(x, y);
		int count = 0;
		float maxX = 9999;
		float minX = 9999;
		Vector3[] pos = default(Vector3[]);
		// Steps the tooltip 2 units left at a time until its right edge is within 30 pixels of the
		// screen edge, then 2 units up until its lowest corner is no longer below 0. Each loop
		// gives up after about 500 steps.
		while (maxX > Screen.width - 30)
		{
			count++;
			x -= 2;
			(((RectTransform)mS_.tooltipMain.GetComponent(typeof(RectTransform)))).anchoredPosition = new Vector2(x, y);
			pos = new Vector3[4];
			(((RectTransform)mS_.tooltipMain.GetComponent(typeof(RectTransform)))).GetWorldCorners(pos);
			maxX = Mathf.Max(pos[0].x, pos[1].x, pos[2].x, pos[3].x);
			minX = Mathf.Min(pos[0].x, pos[1].x, pos[2].x, pos[3].x);
			if (count > 500)
			{
				break;
			}
		}
		count = 0;
		float maxY = 9999;
		float minY = -9999;
		while (minY < 0)
		{
			count++;
			y += 2;
			(((RectTransform)mS_.tooltipMain.GetComponent(typeof(RectTransform)))).anchoredPosition = new Vector2(x, y);
			(((RectTransform)mS_.tooltipMain.GetComponent(typeof(RectTransform)))).GetWorldCorners(pos);
			maxY = Mathf.Max(pos[0].y, pos[1].y, pos[2].y, pos[3].y);
			minY = Mathf.Min(pos[0].y, pos[1].y, pos[2].y, pos[3].y);
			if (count > 500)
			{
				break;
			}
		}
	}
	
	/// <summary>
	/// Adds verkauftInsgesamt of every cached platform that matches one of the game's four slots,
	/// stopping after four matches; a game with no platforms yields 0.
	/// </summary>
	public virtual  long  HowManyConsoles ( gameScript gS_  ){
		int i = 0;
		long anzahl = 0;
		platformScript uPlatform = null;
		int i2 = 0;
		platformScript[] tempArray = scriptPlatforms;
		for (int i3 = tempArray.Length; i2 < i3; i2++)
		{
			if (tempArray[i2] && (gS_.platform[0] == tempArray[i2].ID || gS_.platform[1] == tempArray[i2].ID || gS_.platform[2] == tempArray[i2].ID || gS_.platform[3] == tempArray[i2].ID))
			{
				anzahl += tempArray[i2].verkauftInsgesamt;
				i++;
				if (i >= 4)
				{
					break;
				}
			}
		}
		return anzahl;
	}
	
	public virtual  void  Main (){}
}
