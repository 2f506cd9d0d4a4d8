/*
 * Saves and restores a whole game in numbered slot files named savegame<i>.txt through the ES2
 * reader and writer, and builds the short slot texts shown before loading. SaveBuffer opens one
 * writer and passes it through a fixed series of Save* helpers. LoadBuffer opens one reader and
 * passes it, with the file name, to Load* helpers, which use the name for per-tag existence
 * checks. Each keeps its stream in a shared field and disposes it after its helpers have run.
 * LoadBuffer fills the component references through LoadScripts first, and after reading it
 * rebuilds derived state from the restored objects.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class saveScript : MonoBehaviour
{
	private GameObject main_;
	/// <summary>
	/// Format number this build expects; LoadSlot reports a slot whose stored saveGameVersion
	/// differs from it, or has none, as outdated.
	/// </summary>
	private int saveGameVersion;
	/// <summary>
	/// Sibling components on this same GameObject, all fetched by LoadScripts; a component that is
	/// not attached leaves its field null.
	/// </summary>
	private	mainScript mS_;
	private	trainingScript trainS_;
	private	buildRoomScript brS_;
	private	buildObjectScript boS_;
	private	logicScript lS_;
	private	monatsScript monS_;
	private	neuesPersonalScript npS_;
	private	textScript tS_;
	private	interfaceScript ifS_;
	private	konsolenEntwicklungScript kS_;
	private	loadTextFiles ltS_;

	/// <summary>
	/// The open stream lives in a field and is shared by the whole class; each public method that
	/// creates one disposes it before returning normally.
	/// </summary>
	private ES2Writer writer;
	private ES2Reader reader;
	
	public saveScript()
	{
		// Debug - Einstellungen
		saveGameVersion = 8;
		// Debug - Einstellungen
	}
	
	public virtual void Start()
	{
		LoadScripts();
	}
	
	/// <summary>
	/// Every GetComponent call searches only this GameObject, so each listed script must sit beside
	/// saveScript.
	/// </summary>
	public virtual void LoadScripts()
	{
		main_ = GameObject.Find("Main");
		mS_ = (mainScript)GetComponent(typeof(mainScript));
		trainS_ = (trainingScript)GetComponent(typeof(trainingScript));
		brS_ = (buildRoomScript)GetComponent(typeof(buildRoomScript));
		boS_ = (buildObjectScript)GetComponent(typeof(buildObjectScript));
		lS_ = (logicScript)GetComponent(typeof(logicScript));
		monS_ = (monatsScript)GetComponent(typeof(monatsScript));
		npS_ = (neuesPersonalScript)GetComponent(typeof(neuesPersonalScript));
		tS_ = (textScript)GetComponent(typeof(textScript));
		ifS_ = (interfaceScript)GetComponent(typeof(interfaceScript));
		kS_ = (konsolenEntwicklungScript)GetComponent(typeof(konsolenEntwicklungScript));
		ltS_ = (loadTextFiles)GetComponent(typeof(loadTextFiles));
	}
	
	/// <summary>
	/// The slot index maps straight to the file name, so slot 3 gives savegame3.txt; the Exists
	/// check makes deleting an empty slot do nothing.
	/// </summary>
	public virtual void DeleteSave(int i)
	{
		var filename = "savegame" + i + ".txt";
		if (ES2.Exists(filename)) ES2.Delete(filename);
	}

	/// <summary>
	/// Reads only the stored scene name and switches to it; the reader is closed before the scene
	/// change so no stream stays open across it.
	/// </summary>
	public virtual void LoadScene(int i)
	{
		var filename = "savegame" + i + ".txt";

		reader = ES2Reader.Create(filename);
		var level = reader.Read<string>("scene");
		reader.Dispose();

		UnityEngine.SceneManagement.SceneManager.LoadScene(level);
	}

	/// <summary>
	/// Builds the one-line text for a slot. It returns "---" when the file is missing, "Savegame
	/// outdated" when the version tag is absent or differs, and "Corrupted" when any of the six
	/// header tags is absent; otherwise it returns player, company, date and a label.
	/// </summary>
	public virtual string LoadSlot(int i)
	{
		// Only these two references are needed here; the checks cover calls made before
		// LoadScripts has filled them.
		if (!mS_) mS_ = (mainScript)GetComponent(typeof(mainScript));
		if (!tS_) tS_ = (textScript)GetComponent(typeof(textScript));
		
		string savetext = string.Empty;
		var filename = "savegame" + i + ".txt";

		if (!ES2.Exists(filename))
		{
			savetext = "---";
		}
		else
		{
			string playerName = string.Empty;
			string companyName = string.Empty;
			int jahr = 0;
			int monat = 0;
			int woche = 0;
			int schwierigkeit = 0;

			reader = ES2Reader.Create(filename);

			// Appending "?tag=" to the file name tests a single tag inside the file, so each Read
			// below runs only for a tag that exists; every early return disposes the reader first.
			if (ES2.Exists(filename + "?tag=saveGameVersion"))
			{
				if (saveGameVersion != reader.Read<int>("saveGameVersion"))
				{
					savetext = "Savegame outdated";
					reader.Dispose();
					return savetext;
				}
			}
			else
			{
				savetext = "Savegame outdated";
				reader.Dispose();
				return savetext;
			}

			if (ES2.Exists(filename + "?tag=playerName"))
			{
				playerName = reader.Read<string>("playerName");
			}
			else
			{
				savetext = "Corrupted";
				reader.Dispose();
				return savetext;
			}
			if (ES2.Exists(filename + "?tag=companyName"))
			{
				companyName = reader.Read<string>("companyName");
			}
			else
			{
				savetext = "Corrupted";
				reader.Dispose();
				return savetext;
			}
			if (ES2.Exists(filename + "?tag=jahr"))
			{
				jahr = reader.Read<int>("jahr");
			}
			else
			{
				savetext = "Corrupted";
				reader.Dispose();
				return savetext;
			}
			if (ES2.Exists(filename + "?tag=monat"))
			{
				monat = reader.Read<int>("monat");
			}
			else
			{
				savetext = "Corrupted";
				reader.Dispose();
				return savetext;
			}
			if (ES2.Exists(filename + "?tag=woche"))
			{
				woche = reader.Read<int>("woche");
			}
			else
			{
				savetext = "Corrupted";
				reader.Dispose();
				return savetext;
			}
			if (ES2.Exists(filename + "?tag=schwierigkeit"))
			{
				schwierigkeit = reader.Read<int>("schwierigkeit");
			}
			else
			{
				savetext = "Corrupted";
				reader.Dispose();
				return savetext;
			}
			reader.Dispose();
			
			var lvl = string.Empty;
			// schwierigkeit 0, 1 and 2 use text 155 to 157, while 3 jumps to text 353; any other
			// value leaves lvl empty and the text ends in " | ]".
			switch (schwierigkeit)
			{
			case 0: lvl = tS_.text[155]; break;
			case 1: lvl = tS_.text[156]; break;
			case 2: lvl = tS_.text[157]; break;
			case 3: lvl = tS_.text[353]; break;
			}
			// Example: playerName P, companyName C and schwierigkeit 1 give "P / C [<GetDatum
			// result> | text[156]]".
			savetext = playerName + " / " + companyName + " [" + mS_.GetDatum(jahr,monat,woche)
				+ " | " + lvl + "]";
		}
		return savetext;
	}
	
	/// <summary>
	/// Returns the stored saveDate string unchanged, or "---" when the file or that tag is missing;
	/// unlike LoadSlot it does no version check.
	/// </summary>
	public virtual string LoadSavedate(int i)
	{
		string savetext = string.Empty;
		var filename = "savegame" + i + ".txt";
		
		if (!ES2.Exists(filename))
		{
			savetext = "---";
		}
		else
		{
			string date = string.Empty;
			
			reader = ES2Reader.Create(filename);
			
			if (ES2.Exists(filename + "?tag=saveDate"))
			{
				date = reader.Read<string>("saveDate");
			}
			else
			{
				savetext = "---";
				reader.Dispose();
				return savetext;
			}
			reader.Dispose();
			
			savetext = date;
		}
		return savetext;
	}


	public virtual void SaveBuffer(int i)
	{
		var filename = "savegame" + i + ".txt";
		
		// first you need to delete the file if it exists already
		ES2.Delete(filename);
		
		// After the delete above, the writer starts on a file that holds none of the previous
		// save's tags, including indexed tags beyond the current counts.
		writer = ES2Writer.Create(filename);

		// The write order here differs from LoadBuffer's read order, which loads characters after
		// rooms and objects; each value is read back by its tag name, not by position.
		SaveGlobals(writer);

		SavePublisherArray(writer);

		SaveGames(writer);
		SaveGames_Paket2(writer);

		SaveCharactersArray(writer);

		SavePlatformsArray(writer);
		SavePlatformsInWork(writer);

		SaveEngines(writer);

		SaveAuftraegeArray(writer);
		SaveProduktionsAuftraegeArray(writer);
		SaveAuftragsspieleArray(writer);
		SaveForschung(writer);
		SaveFanaktion(writer);
		SaveTraining(writer);
		SaveMarketing(writer);
		SaveSpielbericht(writer);
		SavePatch(writer);
		SaveLokalisierung(writer);
		SaveAddons(writer);
		SaveAlphatest(writer);
		SaveGameplay(writer);
		SaveSound(writer);
		SaveGrafik(writer);
		SaveMotionCapture(writer);
		SaveRooms(writer);
		SaveObjects(writer);
		SaveNPCs(writer);
		SaveFreePersonal(writer);

		// final step to save the local cache to disk
		writer.Save();
		writer.Dispose();
		
		Debug.Log("Save Complete");
		// The saved notice appears only after the file has been written and the writer closed.
		mS_.Show_SpielGespeichert();
	}

	/// <summary>
	/// Coroutine that restores a whole game from slot i. LoadScripts runs first so the component
	/// fields are filled even if Start has not yet run. Rooms load before objects, and each object
	/// is then placed using its stored roomID.
	/// </summary>
	public virtual IEnumerator LoadBuffer(int i)
    {
		LoadScripts();

		var filename = "savegame" + i + ".txt";
		float fTime;
		
		reader = ES2Reader.Create(filename);
		
		// fTime holds the start time; each log prints start minus now, which is the time spent so
		// far as a negative number.
		fTime = Time.realtimeSinceStartup;
		LoadGlobals(reader, filename);
		Debug.Log("LB-Globals: " + (fTime-Time.realtimeSinceStartup));
		
		LoadPublisher(reader, filename);
		Debug.Log("LB-Publ: " + (fTime-Time.realtimeSinceStartup));
		LoadPublisherArray(reader, filename);
		Debug.Log("LB-PublArray: " + (fTime-Time.realtimeSinceStartup));
		
		LoadPlatforms(reader, filename);
		Debug.Log("LB-Platf: " + (fTime-Time.realtimeSinceStartup));
		LoadPlatformsArray(reader, filename);
		Debug.Log("LB-PlatfArray: " + (fTime-Time.realtimeSinceStartup));
		LoadPlatformsInWork(reader, filename);
		Debug.Log("LB-PlatInWork: " + (fTime-Time.realtimeSinceStartup));
		
		LoadGames(reader, filename);
		Debug.Log("LB-Games: " + (fTime-Time.realtimeSinceStartup));
		LoadGames_Paket2(reader, filename);
		Debug.Log("LB-GamesP2: " + (fTime-Time.realtimeSinceStartup));
		
		LoadEngines(reader, filename);
		Debug.Log("LB-Engines: " + (fTime-Time.realtimeSinceStartup));
		
		LoadAuftraege(reader, filename);
		Debug.Log("LB-Auftraege: " + (fTime-Time.realtimeSinceStartup));
		LoadAuftraegeArray(reader, filename);
		Debug.Log("LB-AuftraegeArray: " + (fTime-Time.realtimeSinceStartup));
		LoadProduktionsAuftraege(reader, filename);
		Debug.Log("LB-ProdAuf: " + (fTime-Time.realtimeSinceStartup));
		LoadProduktionsAuftraegeArray(reader, filename);
		Debug.Log("LB-ProdAufArray: " + (fTime-Time.realtimeSinceStartup));
		LoadAuftragsspiele(reader, filename);
		Debug.Log("LB-AufGames: " + (fTime-Time.realtimeSinceStartup));
		LoadAuftragsspieleArray(reader, filename);
		Debug.Log("LB-AufGamesArray: " + (fTime-Time.realtimeSinceStartup));
		LoadForschung(reader, filename);
		Debug.Log("LB-Forschung: " + (fTime-Time.realtimeSinceStartup));
		LoadFanaktion(reader, filename);
		Debug.Log("LB-Fan: " + (fTime-Time.realtimeSinceStartup));
		LoadTraining(reader, filename);
		Debug.Log("LB-Train: " + (fTime-Time.realtimeSinceStartup));
		LoadMarketing(reader, filename);
		Debug.Log("LB-Marke: " + (fTime-Time.realtimeSinceStartup));
		LoadSpielbericht(reader, filename);
		Debug.Log("LB-Spielber: " + (fTime-Time.realtimeSinceStartup));
		LoadPatch(reader, filename);
		Debug.Log("LB-Patch: " + (fTime-Time.realtimeSinceStartup));
		LoadLokalisierung(reader, filename);
		Debug.Log("LB-Loka: " + (fTime-Time.realtimeSinceStartup));
		LoadAddons(reader, filename);
		Debug.Log("LB-Add: " + (fTime-Time.realtimeSinceStartup));
		LoadAlphatest(reader, filename);
		Debug.Log("LB-Alpha: " + (fTime-Time.realtimeSinceStartup));
		LoadGameplay(reader, filename);
		Debug.Log("LB-Gameplay: " + (fTime-Time.realtimeSinceStartup));
		LoadSound(reader, filename);
		Debug.Log("LB-Sound: " + (fTime-Time.realtimeSinceStartup));
		LoadGrafik(reader, filename);
		Debug.Log("LB-Grafik: " + (fTime-Time.realtimeSinceStartup));
		LoadMotionCapture(reader, filename);
		Debug.Log("LB-Motion: " + (fTime-Time.realtimeSinceStartup));
		
		LoadRooms(reader, filename);
		Debug.Log("LB-Rooms: " + (fTime-Time.realtimeSinceStartup));
		LoadObjects(reader, filename);
		Debug.Log("LB-Objects: " + (fTime-Time.realtimeSinceStartup));
		LoadCharacters(reader, filename);
		Debug.Log("LB-Chars: " + (fTime-Time.realtimeSinceStartup));
		LoadCharactersArray(reader, filename);
		Debug.Log("LB-CharsArray: " + (fTime-Time.realtimeSinceStartup));
		LoadNPCs(reader, filename);
		Debug.Log("LB-NPCs: " + (fTime-Time.realtimeSinceStartup));
		LoadFreePersonal(reader, filename);
		Debug.Log("LB-FreeP: " + (fTime-Time.realtimeSinceStartup));
		
		fTime -= Time.realtimeSinceStartup;
		Debug.Log("LB-Time: " + fTime);
		
		// remember to always close readers
		reader.Dispose();
		
		// Once all data is in place, derived state is rebuilt in this order: CreateArrays, then
		// the market share of each Platform-tagged object, then CalcKonkurrenz, Kreditlimit and
		// CalcAmountAuftraege.
		lS_.CreateArrays();
		
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Platform");
		
		for (int j = 0; j < gos.Length; j++)
		{
			// Every object tagged Platform must carry a platformScript, because the cast result is
			// used with no null check.
			platformScript pS_ = (platformScript)gos[j].GetComponent(typeof(platformScript));
			pS_.GetMarketshare();
		}
		lS_.CalcKonkurrenz();
		monS_.Kreditlimit();
		monS_.CalcAmountAuftraege();
		// Yielding defers ResetMeshCombineForBuildingGround to the next frame, after the frame in
		// which rooms and objects were instantiated.
		yield return null;

		roomScript.ResetMeshCombineForBuildingGround();
	}



	/// <summary>
	/// Stores every object tagged Object: the count under objekt_anzahl, then per object eight ints
	/// and one float holding arbeitsfortschritt. The running index i is only a storage key; the
	/// object's own ID travels in slot 0.
	/// </summary>
	public virtual void SaveObjects(ES2Writer writer)
	{
		/// Objekte ///
		int i = 0;
		int[] intValArr;
		float[] fltValArr;
		
		// Object Array //
		i = 0;
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Object");
		
		// speichert Länge des Arrays
		writer.Write<int>(gos.Length, "objekt_anzahl");
		
		// speichert ganzes Array
		foreach (GameObject go in gos) {
			objectScript oS_ = (objectScript)go.GetComponent(typeof(objectScript));
			
			intValArr = new int[8];
			fltValArr = new float[1];
			
			intValArr[0] = oS_.ID;
			intValArr[1] = oS_.roomID;
			intValArr[2] = oS_.typ;
			intValArr[3] = oS_.posX;
			intValArr[4] = oS_.posZ;
			intValArr[5] = oS_.rot;
			intValArr[6] = oS_.workerID;
			intValArr[7] = oS_.selObj;
			
			fltValArr[0] = oS_.arbeitsfortschritt;
			
			writer.Write<int>(intValArr, "obj_dataI_" + i);
			writer.Write<float>(fltValArr, "obj_dataF_" + i);
			
			i++;
		}
	}

	/// Datum - 31.07.2014 ///
	public virtual void LoadObjects(ES2Reader reader, string filename)
	{
		/// Objekte ///
		int i = 0;
		GameObject go = null;
		
		// Object Array //
		int anzObjekteInSpiel = reader.Read<int>("objekt_anzahl");
		i = 0;
		// Reads indices 0 to objekt_anzahl-1, matching the keys SaveObjects wrote; a count of zero
		// creates nothing but still rescans the graph.
		while (i < anzObjekteInSpiel) {
			int[] intValArr = new int[8];
			float[] fltValArr = new float[1];
			
			intValArr = reader.ReadArray<int>("obj_dataI_" + i);
			fltValArr = reader.ReadArray<float>("obj_dataF_" + i);
			
			// typ is 1-based here, so typ 3 uses prefabObject[2]; typ must lie between 1 and the
			// prefab count or the index is out of range.
			go = (GameObject)Instantiate(boS_.prefabObject[intValArr[2]-1], new Vector3(0,0,0), Quaternion.identity);
			go.name = "OBJECT_" + intValArr[0];
			
			objectScript oS_ = (objectScript)go.GetComponent(typeof(objectScript));
			
			// allgmeine Variablen aktualisieren
			oS_.mS_ = mS_;
			// These shared references come from mS_, so mainScript must be found before loading.
			oS_.tS_ = mS_.tS_;
			oS_.camera_ = mS_.camera_;
			oS_.cameraObject_ = mS_.cameraObject_;
			
			// spezifische Variablen aktualisieren
			oS_.ID = intValArr[0];
			oS_.roomID = intValArr[1];
			oS_.typ = intValArr[2];
			oS_.posX = intValArr[3];
			oS_.posZ = intValArr[4];
			oS_.rot = intValArr[5];
			oS_.selObj = intValArr[7];
			oS_.arbeitsfortschritt = fltValArr[0];
			
			// Snaps stored rotations lying within one degree of a right angle: 359, 0 and 1 become
			// 0, 89 to 91 become 90, and so on, while 45 stays 45. Any value at or above 359 or at
			// or below 1 becomes 0.
			if (oS_.rot >= 359 || oS_.rot <= 1) oS_.rot = 0;
			if (oS_.rot >= 89 && oS_.rot <= 91) oS_.rot = 90;
			if (oS_.rot >= 179 && oS_.rot <= 181) oS_.rot = 180;
			if (oS_.rot >= 269 && oS_.rot <= 271) oS_.rot = 270;
			// Placement uses the snapped rotation and the stored room; selObj and
			// arbeitsfortschritt are already set before it runs.
			oS_.SetObjectAtLoading(oS_.posX, oS_.posZ, oS_.rot, oS_.roomID);
			mS_.boS_.SetLayer_ObjectGFXFalse(go);
			
			i++;
		}

		// Recalculates the pathfinding graphs so they include the newly placed objects; LoadRooms
		// does the same after creating rooms.
		AstarPath.active.Scan();
	}



	/// Raum //
	public virtual void SaveRooms(ES2Writer writer)
	{
		/// Räume ///
		int i = 0;
		GameObject[] gos = null;
		int[] intValArr;
		int[] intValArr2;
		bool[] boolValArr;
		bool[] boolValArr2;
		string[] stringValArr;
		
		i = 0;
		// Per room, five arrays are written under the running index: 31 ints, a second int array,
		// two bool arrays and a string array.
		gos = GameObject.FindGameObjectsWithTag("Room");
		writer.Write<int>(gos.Length, "room_anzahl");
		
		foreach (GameObject go in gos) {
			roomScript rS_ = (roomScript)go.GetComponent(typeof(roomScript));
			
			intValArr = new int[31];
			
			/// RaumDaten 1 (int) ///
			intValArr[0] = rS_.ID;
			intValArr[1] = rS_.workID;
			intValArr[2] = rS_.typ;
			intValArr[3] = rS_.posX;
			intValArr[4] = rS_.posZ;
			intValArr[5] = rS_.sizeX;
			intValArr[6] = rS_.sizeZ;
			intValArr[7] = rS_.doorX;
			intValArr[8] = rS_.doorZ;
			intValArr[9] = rS_.amountWorkers;
			intValArr[10] = rS_.engineID;
			intValArr[11] = rS_.forschenID;
			intValArr[12] = rS_.auftragID;
			intValArr[13] = rS_.produktionID;
			intValArr[14] = rS_.fanaktionID;
			intValArr[15] = rS_.trainingID;
			intValArr[16] = rS_.marketingID;
			intValArr[17] = rS_.produktionsMenge;
			intValArr[18] = rS_.produziert;
			intValArr[19] = rS_.serverVerbraucht;
			intValArr[20] = rS_.addonID;
			intValArr[21] = rS_.alphaID;
			intValArr[22] = rS_.gameplayID;
			intValArr[23] = rS_.produktionsauftragID;
			intValArr[24] = rS_.soundID;
			intValArr[25] = rS_.grafikID;
			intValArr[26] = rS_.spielberichtID;
			intValArr[27] = rS_.patchID;
			intValArr[28] = rS_.lokalisierungID;
			intValArr[29] = rS_.motionID;
			intValArr[30] = rS_.consoleID;

			/// RaumDaten 2 (int) ///
			intValArr2 = new int[10];
			
			// Only slots 0 and 1 of this 10-element array are filled and the rest are written as
			// 0; likewise boolValArr2 holds two values and string slots 1 to 4 are empty.
			intValArr2[0] = rS_.suppDev;
			intValArr2[1] = rS_.koordinieren;
			
			/// RaumDaten (bool) //
			boolValArr = new bool[2];
			
			boolValArr[0] = rS_.serverOffline;
			boolValArr[1] = rS_.nachproduzieren;
			
			boolValArr2 = new bool[10];
			
			boolValArr2[0] = rS_.@lock;
			boolValArr2[1] = rS_.pause;

			stringValArr = new string[5];
			
			stringValArr[0] = rS_.roomName;
			stringValArr[1] = string.Empty;
			stringValArr[2] = string.Empty;
			stringValArr[3] = string.Empty;
			stringValArr[4] = string.Empty;

			// Tag names carry the index, so the third room found gets ro_dataI_2; LoadRooms
			// rebuilds the names from the same prefixes.
			writer.Write<int>(intValArr, "ro_dataI_" + i);
			writer.Write<int>(intValArr2, "ro_dataI2_" + i);
			writer.Write<bool>(boolValArr, "ro_dataB_" + i);
			writer.Write<bool>(boolValArr2, "ro_dataB2_" + i);
			writer.Write<string>(stringValArr, "ro_dataS_" + i);
			
			i++;
		}
	}
	
	/// Datum - 31.07.2014 ///
	public virtual void LoadRooms(ES2Reader reader, string filename)
	{
		/// Räume ///
		int i = 0;
		GameObject go = null;
		
		int anzRaeumeInSpiel = reader.Read<int>("room_anzahl");
		i = 0;
		// ro_dataI and ro_dataB are read without a check, while the three other arrays are read
		// only if their tag exists.
		while (i < anzRaeumeInSpiel) {
			int[] intValArr = new int[31];
			intValArr = reader.ReadArray<int>("ro_dataI_" + i);
			
			int[] intValArr2 = new int[10];			
			// If ro_dataI2 is missing, suppDev and koordinieren load as -1.
			if (ES2.Exists(filename + "?tag=ro_dataI2_" + i)) intValArr2 = reader.ReadArray<int>("ro_dataI2_" + i);
			else { Debug.Log("Savegame: Room -> Missing: ro_dataI2"); intValArr2[0] = -1; intValArr2[1] = -1; }

			bool[] boolValArr = new bool[2];
			boolValArr = reader.ReadArray<bool>("ro_dataB_" + i);
			
			bool[] boolValArr2 = new bool[10];			
			// If ro_dataB2 is missing, lock and pause load as false.
			if (ES2.Exists(filename + "?tag=ro_dataB2_" + i)) boolValArr2 = reader.ReadArray<bool>("ro_dataB2_" + i);
			else { Debug.Log("Savegame: Room -> Missing: ro_dataB2"); boolValArr2[0] = false; boolValArr2[1] = false; }

			string[] stringValArr = new string[5];
			// If ro_dataS is missing, the array stays all null, so the IsNullOrEmpty check below
			// keeps the prefab's roomName.
			if (ES2.Exists(filename + "?tag=ro_dataS_" + i)) stringValArr = reader.ReadArray<string>("ro_dataS_" + i);
			else Debug.Log("Savegame: LoadRoomsString");

			// neuen Raum anlegen, wenn es einen bereits im Spielstand gegeben hat //
			if (intValArr[5] != 0) {
				// A room is created only when sizeX (slot 5) is nonzero; an entry with size 0 is
				// skipped, though i still advances. Unlike objects, prefabRooms is indexed by typ
				// directly, so typ 2 uses prefabRooms[2].
				go = (GameObject)Instantiate(brS_.prefabRooms[intValArr[2]], new Vector3(0,0,0), Quaternion.identity);
				go.name = "ROOM_" + intValArr[0];
				
				// RaumDaten holen //
				roomScript rS_ = (roomScript)go.GetComponent(typeof(roomScript));
				
				/// RaumDaten 1 (int) ///
				rS_.ID = intValArr[0];
				rS_.workID = intValArr[1];
				rS_.typ = intValArr[2];
				rS_.posX = intValArr[3];
				rS_.posZ = intValArr[4];
				rS_.sizeX = intValArr[5];
				rS_.sizeZ = intValArr[6];
				rS_.doorX = intValArr[7];
				rS_.doorZ = intValArr[8];
				rS_.amountWorkers = intValArr[9];
				rS_.engineID = intValArr[10];
				rS_.forschenID = intValArr[11];
				rS_.auftragID = intValArr[12];
				rS_.produktionID = intValArr[13];
				rS_.fanaktionID = intValArr[14];
				rS_.trainingID = intValArr[15];
				rS_.marketingID = intValArr[16];
				rS_.produktionsMenge = intValArr[17];
				rS_.produziert = intValArr[18];
				rS_.serverVerbraucht = intValArr[19];
				rS_.addonID = intValArr[20];
				rS_.alphaID = intValArr[21];
				rS_.gameplayID = intValArr[22];
				rS_.produktionsauftragID = intValArr[23];
				rS_.soundID = intValArr[24];
				rS_.grafikID = intValArr[25];
				rS_.spielberichtID = intValArr[26];
				rS_.patchID = intValArr[27];
				rS_.lokalisierungID = intValArr[28];
				rS_.motionID = intValArr[29];
				rS_.consoleID = intValArr[30];

				rS_.suppDev = intValArr2[0];
				rS_.koordinieren = intValArr2[1];

				/// RaumDaten 2 (bool) ///
				rS_.serverOffline = boolValArr[0];
				rS_.nachproduzieren = boolValArr[1];

				rS_.@lock = boolValArr2[0];
				rS_.pause = boolValArr2[1];
				
				// A null or empty stored name leaves the prefab's roomName in place.
				if (!string.IsNullOrEmpty(stringValArr[0])) rS_.roomName = stringValArr[0];
				
				// Raum jetzt anlegen
				rS_.CreateRoom(false);
			}
			
			i++;
		}
		// Rescans pathfinding once, after all rooms exist.
		AstarPath.active.Scan();
	}
}
