/*
 * Saves and restores in-progress room jobs (graphics, motion capture, addons, localisation,
 * patches, game reports, marketing, training, fan actions) and NPC firm data through ES2 tag-keyed
 * save files. The Save methods find live scene objects by Unity tag, read one component from each,
 * and write its fields under keys built as category prefix plus field name plus running index. The
 * Load methods walk indices from 0, stop at the first index whose ID tag is absent from the file,
 * and for each record instantiate a prefab from mS_.prefabs and copy the values read onto its
 * component. A record therefore only loads when the key spelling on both sides matches exactly and
 * the indices run without gaps from 0.
 */
using UnityEngine;

using UnityEngine.UI; // neu: Unity UI


public partial class saveScript : MonoBehaviour 
{
	/// <summary>
	/// Existence is probed with the ES2 path form filename + "?tag=…", while the values themselves
	/// come from the already opened reader by bare tag. For example, if grafik_ID_0 and grafik_ID_1
	/// exist but grafik_ID_2 does not, two objects are created and the loop ends at i = 2, so a
	/// record stored at index 3 is never reached.
	/// </summary>
	public virtual void LoadGrafik(ES2Reader reader, string filename)
	{	//Grafik
		for (int i = 0; i < 100; i++)
		{
			// The loop stops at the first gap rather than skipping it, which relies on records
			// being stored under consecutive indices starting at 0. At most 100 records are read.
			if (!ES2.Exists(filename + "?tag=grafik_ID_" + i)) break;
			int _ID = reader.Read<int>("grafik_ID_" + i);
			int _roomID = reader.Read<int>("grafik_roomID_" + i);
			int _gameID = reader.Read<int>("grafik_gameID_" + i);
			int _typ = reader.Read<int>("grafik_typ_" + i);
			int _punkteMax = reader.Read<int>("grafik_punkteMax_" + i);
			int _punkte = reader.Read<int>("grafik_punkte_" + i);

			// Prefab 18 is spawned at the origin with no rotation. When the prefab is active,
			// Unity runs the component's Awake inside Instantiate, before the assignments below;
			// Start runs later and sees the loaded values.
			GameObject Objekt = (GameObject)Instantiate(mS_.prefabs[18], new Vector3(0, 0, 0), Quaternion.identity);
			aktiveGrafikScript addonScript_ = Objekt.GetComponent(typeof(aktiveGrafikScript)) as aktiveGrafikScript;
			addonScript_.ID = _ID;
			addonScript_.roomID = _roomID;
			addonScript_.gameID = _gameID;
			addonScript_.typ = _typ;
			addonScript_.punkteMax = _punkteMax;
			addonScript_.punkte = _punkte;
			// The check array is read without an existence test, so every graphics record that has
			// an ID is expected to carry this tag as well.
			addonScript_.check = reader.ReadArray<bool>("grafik_check_"+i);
		}
	}	
	/// <summary>
	/// Uses the same probe-and-stop loop as LoadGrafik, with motion_ keys and prefab 23.
	/// </summary>
	public virtual void LoadMotionCapture(ES2Reader reader, string filename)
	{	//MotionCapture
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(filename + "?tag=motion_ID_" + i)) break;
			int _ID = reader.Read<int>("motion_ID_" + i);
			int _roomID = reader.Read<int>("motion_roomID_" + i);
			int _gameID = reader.Read<int>("motion_gameID_" + i);
			int _typ = reader.Read<int>("motion_typ_" + i);
			int _punkteMax = reader.Read<int>("motion_punkteMax_" + i);
			int _punkte = reader.Read<int>("motion_punkte_" + i);

			GameObject Objekt = (GameObject)Instantiate(mS_.prefabs[23], new Vector3(0, 0, 0), Quaternion.identity);
			aktiveMotionCapture addonScript_ = Objekt.GetComponent(typeof(aktiveMotionCapture)) as aktiveMotionCapture;
			addonScript_.ID = _ID;
			addonScript_.roomID = _roomID;
			addonScript_.gameID = _gameID;
			addonScript_.typ = _typ;
			addonScript_.punkteMax = _punkteMax;
			addonScript_.punkte = _punkte;
			// Unlike the graphics loader, check is assigned only when its tag exists; otherwise
			// the component keeps whatever value the prefab gives it.
			if (ES2.Exists(filename + "?tag=motion_check_"+i)) addonScript_.check = reader.ReadArray<bool>("motion_check_"+i);
		}
	}	
	/// <summary>
	/// FindGameObjectsWithTag returns only active objects, so inactive addons are not written. The
	/// array order decides each record's index j. No count is stored; the loader finds the end by
	/// probing addon_ID_ indices, and it reads back at most 100 records.
	/// </summary>
	public virtual void SaveAddons(ES2Writer writer)
	{	//Addons
		GameObject[] Addons = GameObject.FindGameObjectsWithTag("Addon");
		int j = 0;
		for (j = 0; j < Addons.Length; j++)
		{
			// The as cast yields null if an Addon-tagged object lacks addonScript, and the field
			// reads below assume the component is present.
			addonScript addonScript_ = Addons[j].GetComponent(typeof(addonScript)) as addonScript;
			writer.Write<int>(addonScript_.ID, "addon_" + "ID_"+j);
			writer.Write<int>(addonScript_.roomID, "addon_" + "roomID_"+j);
			writer.Write<int>(addonScript_.addonpunkteMax, "addon_" + "addonpunkteMax_"+j);
			writer.Write<int>(addonScript_.addonpunkte, "addon_" + "addonpunkte_"+j);
			writer.Write<int>(addonScript_.gameID, "addon_" + "gameID_"+j);
			writer.Write<int>(addonScript_.umfang, "addon_" + "umfang_"+j);
			// inhalt is a bool array (LoadAddons assigns it from ReadArray<bool>), so this call
			// writes the whole array under one key.
			writer.Write<bool>(addonScript_.inhalt, "addon_" + "inhalt_"+j);
			writer.Write<string>(addonScript_.gameName, "addon_" + "gameName_"+j);
		}

	}	
	/// <summary>
	/// Reads every field written by SaveAddons under the same key names and spawns prefab 11 for
	/// each record.
	/// </summary>
	public virtual void LoadAddons(ES2Reader reader, string filename)
	{	//Addons
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(filename + "?tag=addon_ID_" + i)) break;
			int _ID = reader.Read<int>("addon_ID_" + i);
			int _roomID = reader.Read<int>("addon_roomID_" + i);
			int _addonpunkteMax = reader.Read<int>("addon_addonpunkteMax_" + i);
			int _addonpunkte = reader.Read<int>("addon_addonpunkte_" + i);
			int _gameID = reader.Read<int>("addon_gameID_" + i);
			int _umfang = reader.Read<int>("addon_umfang_" + i);
			string _gameName = reader.Read<string>("addon_gameName_" + i);
			// Read as an array to match the array written for addon_inhalt_ in SaveAddons.
			bool[] _inhalt = reader.ReadArray<bool>("addon_inhalt_"+i);

			GameObject Objekt = (GameObject)Instantiate(mS_.prefabs[11], new Vector3(0, 0, 0), Quaternion.identity);
			addonScript addonScript_ = Objekt.GetComponent(typeof(addonScript)) as addonScript;
			addonScript_.ID = _ID;
			addonScript_.roomID = _roomID;
			addonScript_.addonpunkteMax = _addonpunkteMax;
			addonScript_.addonpunkte = _addonpunkte;
			addonScript_.gameID = _gameID;
			addonScript_.umfang = _umfang;
			addonScript_.gameName = _gameName;
			addonScript_.inhalt = _inhalt;
		}
	}	
	/// <summary>
	/// Writes one record per active Lokalisierung-tagged object, indexed by its position in the
	/// found array, for LoadLokalisierung to read back.
	/// </summary>
	public virtual void SaveLokalisierung(ES2Writer writer)
	{	//Lokalisierung
		GameObject[] Lokalisierungen = GameObject.FindGameObjectsWithTag("Lokalisierung");
		int j = 0;
		for (j = 0; j < Lokalisierungen.Length; j++)
		{
			aktiveLokalisierungScript lokalisierungScript_ = Lokalisierungen[j].GetComponent(typeof(aktiveLokalisierungScript)) as aktiveLokalisierungScript;
			writer.Write<int>(lokalisierungScript_.ID, "lokalisierung_" + "ID_"+j);
			writer.Write<int>(lokalisierungScript_.roomID, "lokalisierung_" + "roomID_"+j);
			writer.Write<int>(lokalisierungScript_.punkteMax, "lokalisierung_" + "punkteMax_"+j);
			writer.Write<int>(lokalisierungScript_.punkte, "lokalisierung_" + "punkte_"+j);
			writer.Write<int>(lokalisierungScript_.gameID, "lokalisierung_" + "gameID_"+j);
			// sprache is written as a whole bool array, matching the ReadArray<bool> call in
			// LoadLokalisierung.
			writer.Write<bool>(lokalisierungScript_.sprache, "lokalisierung_" + "sprache_"+j);
		}

	}	
	/// <summary>
	/// Restores localisation jobs using prefab 22. Every tag is read unconditionally once the ID
	/// exists, so all six keys must be present for each index.
	/// </summary>
	public virtual void LoadLokalisierung(ES2Reader reader, string filename)
	{	//Lokalisierung
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(filename + "?tag=lokalisierung_ID_" + i)) break;
			int _ID = reader.Read<int>("lokalisierung_ID_" + i);
			int _roomID = reader.Read<int>("lokalisierung_roomID_" + i);
			int _punkteMax = reader.Read<int>("lokalisierung_punkteMax_" + i);
			int _punkte = reader.Read<int>("lokalisierung_punkte_" + i);
			int _gameID = reader.Read<int>("lokalisierung_gameID_" + i);
			bool[] _sprache = reader.ReadArray<bool>("lokalisierung_sprache_"+i);

			GameObject Objekt = (GameObject)Instantiate(mS_.prefabs[22], new Vector3(0, 0, 0), Quaternion.identity);
			aktiveLokalisierungScript lokalisierungScript_ = Objekt.GetComponent(typeof(aktiveLokalisierungScript)) as aktiveLokalisierungScript;
			lokalisierungScript_.ID = _ID;
			lokalisierungScript_.roomID = _roomID;
			lokalisierungScript_.punkteMax = _punkteMax;
			lokalisierungScript_.punkte = _punkte;
			lokalisierungScript_.gameID = _gameID;
			lokalisierungScript_.sprache = _sprache;
		}
	}	
	/// <summary>
	/// Writes patch records under patch_ keys in the order the active tagged objects are returned.
	/// patchProzente is stored as a plain int alongside the points.
	/// </summary>
	public virtual void SavePatch(ES2Writer writer)
	{	//Patch
		GameObject[] Patchs = GameObject.FindGameObjectsWithTag("Patch");
		int j = 0;
		for (j = 0; j < Patchs.Length; j++)
		{
			aktivePatchScript aktivPatchScript_ = Patchs[j].GetComponent(typeof(aktivePatchScript)) as aktivePatchScript;
			writer.Write<int>(aktivPatchScript_.ID, "patch_" + "ID_"+j);
			writer.Write<int>(aktivPatchScript_.roomID, "patch_" + "roomID_"+j);
			writer.Write<int>(aktivPatchScript_.punkteMax, "patch_" + "punkteMax_"+j);
			writer.Write<int>(aktivPatchScript_.punkte, "patch_" + "punkte_"+j);
			writer.Write<int>(aktivPatchScript_.gameID, "patch_" + "gameID_"+j);
			writer.Write<int>(aktivPatchScript_.patchProzente, "patch_" + "patchProzente_"+j);
		}

	}	
	/// <summary>
	/// Restores patch jobs using prefab 21, reading the same six keys SavePatch writes.
	/// </summary>
	public virtual void LoadPatch(ES2Reader reader, string filename)
	{	//Patch
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(filename + "?tag=patch_ID_" + i)) break;
			int _ID = reader.Read<int>("patch_ID_" + i);
			int _roomID = reader.Read<int>("patch_roomID_" + i);
			int _punkteMax = reader.Read<int>("patch_punkteMax_" + i);
			int _punkte = reader.Read<int>("patch_punkte_" + i);
			int _gameID = reader.Read<int>("patch_gameID_" + i);
			int _patchProzente = reader.Read<int>("patch_patchProzente_" + i);

			GameObject Objekt = (GameObject)Instantiate(mS_.prefabs[21], new Vector3(0, 0, 0), Quaternion.identity);
			aktivePatchScript patchScript_ = Objekt.GetComponent(typeof(aktivePatchScript)) as aktivePatchScript;
			patchScript_.ID = _ID;
			patchScript_.roomID = _roomID;
			patchScript_.punkteMax = _punkteMax;
			patchScript_.punkte = _punkte;
			patchScript_.gameID = _gameID;
			patchScript_.patchProzente = _patchProzente;
		}
	}	
	/// <summary>
	/// Writes the game-report records, including the automatic flag that LoadSpielbericht treats as
	/// optional.
	/// </summary>
	public virtual void SaveSpielbericht(ES2Writer writer)
	{	//Spielbericht
		GameObject[] Spielberichte = GameObject.FindGameObjectsWithTag("Spielbericht");
		int j = 0;
		for (j = 0; j < Spielberichte.Length; j++)
		{
			aktiveSpielberichtScript spielberichtScript_ = Spielberichte[j].GetComponent(typeof(aktiveSpielberichtScript)) as aktiveSpielberichtScript;
			writer.Write<int>(spielberichtScript_.ID, "spielbericht_" + "ID_"+j);
			writer.Write<int>(spielberichtScript_.roomID, "spielbericht_" + "roomID_"+j);
			writer.Write<int>(spielberichtScript_.punkteMax, "spielbericht_" + "punkteMax_"+j);
			writer.Write<int>(spielberichtScript_.punkte, "spielbericht_" + "punkte_"+j);
			writer.Write<int>(spielberichtScript_.gameID, "spielbericht_" + "gameID_"+j);
			writer.Write<bool>(spielberichtScript_.automatic, "spielbericht_" + "automatic_"+j);
		}

	}	
	/// <summary>
	/// Restores game reports using prefab 20.
	/// </summary>
	public virtual void LoadSpielbericht(ES2Reader reader, string filename)
	{	//Spielbericht
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(filename + "?tag=spielbericht_ID_" + i)) break;
			int _ID = reader.Read<int>("spielbericht_ID_" + i);
			int _roomID = reader.Read<int>("spielbericht_roomID_" + i);
			int _punkteMax = reader.Read<int>("spielbericht_punkteMax_" + i);
			int _punkte = reader.Read<int>("spielbericht_punkte_" + i);
			int _gameID = reader.Read<int>("spielbericht_gameID_" + i);
			// automatic defaults to false, so a file that has no spielbericht_automatic_ tag for
			// an index still loads, with the flag off.
			bool _automatic = false;
			if (ES2.Exists(filename + "?tag=spielbericht_automatic_"+i)) _automatic = reader.Read<bool>("spielbericht_automatic_" + i);

			GameObject Objekt = (GameObject)Instantiate(mS_.prefabs[20], new Vector3(0, 0, 0), Quaternion.identity);
			aktiveSpielberichtScript spielberichtScript_ = Objekt.GetComponent(typeof(aktiveSpielberichtScript)) as aktiveSpielberichtScript;
			spielberichtScript_.ID = _ID;
			spielberichtScript_.roomID = _roomID;
			spielberichtScript_.punkteMax = _punkteMax;
			spielberichtScript_.punkte = _punkte;
			spielberichtScript_.gameID = _gameID;
			spielberichtScript_.automatic = _automatic;
		}
	}	
	/// <summary>
	/// Writes nine fields per active Marketing-tagged object, including the console ID and the hype
	/// flag read back by LoadMarketing.
	/// </summary>
	public virtual void SaveMarketing(ES2Writer writer)
	{	//Marketing
		GameObject[] Marketings = GameObject.FindGameObjectsWithTag("Marketing");
		int j = 0;
		for (j = 0; j < Marketings.Length; j++)
		{
			aktivMarketingScript aktivMarketingScript_ = Marketings[j].GetComponent(typeof(aktivMarketingScript)) as aktivMarketingScript;
			writer.Write<int>(aktivMarketingScript_.ID, "marketing_" + "ID_"+j);
			writer.Write<int>(aktivMarketingScript_.roomID, "marketing_" + "roomID_"+j);
			writer.Write<int>(aktivMarketingScript_.marketingpunkteMax, "marketing_" + "marketingpunkteMax_"+j);
			writer.Write<int>(aktivMarketingScript_.marketingpunkte, "marketing_" + "marketingpunkte_"+j);
			writer.Write<int>(aktivMarketingScript_.gameID, "marketing_" + "gameID_"+j);
			writer.Write<int>(aktivMarketingScript_.typ, "marketing_" + "typ_"+j);
			// The key is spelled autorepeat_ in lower case, and LoadMarketing reads the same
			// spelling. Fan actions use autoRepeat_ instead, and ES2 tags are matched exactly as
			// written.
			writer.Write<bool>(aktivMarketingScript_.autoRepeat, "marketing_" + "autorepeat_"+j);
			writer.Write<bool>(aktivMarketingScript_.maxHype, "marketing_" + "maxHype_"+j);
			writer.Write<int>(aktivMarketingScript_.konsoleID, "marketing_" + "konsoleID_"+j);
		}

	}	
	/// <summary>
	/// Restores marketing jobs using prefab 9. Only maxHype is optional; autorepeat and konsoleID
	/// are read without a probe.
	/// </summary>
	public virtual void LoadMarketing(ES2Reader reader, string filename)
	{	//Marketing/Werbung
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(filename + "?tag=marketing_ID_" + i)) break;
			int _ID = reader.Read<int>("marketing_ID_" + i);
			int _roomID = reader.Read<int>("marketing_roomID_" + i);
			int _marketingpunkteMax = reader.Read<int>("marketing_marketingpunkteMax_" + i);
			int _marketingpunkte = reader.Read<int>("marketing_marketingpunkte_" + i);
			int _gameID = reader.Read<int>("marketing_gameID_" + i);
			int _typ = reader.Read<int>("marketing_typ_" + i);
			bool _autoRepeat = reader.Read<bool>("marketing_autorepeat_" + i);
			// maxHype falls back to false when the file has no such tag for this index, so those
			// records load without it.
			bool _maxHype = false;
			if (ES2.Exists(filename + "?tag=marketing_maxHype_"+i)) _maxHype = reader.Read<bool>("marketing_maxHype_" + i);
			int _konsoleID = reader.Read<int>("marketing_konsoleID_" + i);

			GameObject Objekt = (GameObject)Instantiate(mS_.prefabs[9], new Vector3(0, 0, 0), Quaternion.identity);
			aktivMarketingScript marketingScript_ = Objekt.GetComponent(typeof(aktivMarketingScript)) as aktivMarketingScript;
			marketingScript_.ID = _ID;
			marketingScript_.roomID = _roomID;
			marketingScript_.marketingpunkteMax = _marketingpunkteMax;
			marketingScript_.marketingpunkte = _marketingpunkte;
			marketingScript_.gameID = _gameID;
			marketingScript_.typ = _typ;
			marketingScript_.autoRepeat = _autoRepeat;
			marketingScript_.maxHype = _maxHype;
			marketingScript_.konsoleID = _konsoleID;
		}
	}	
	/// <summary>
	/// Writes training records, including the slot number and the automatic flag, for LoadTraining
	/// to read back under the same keys.
	/// </summary>
	public virtual void SaveTraining(ES2Writer writer)
	{	//Training
		GameObject[] Trainings = GameObject.FindGameObjectsWithTag("Training");
		int j = 0;
		for (j = 0; j < Trainings.Length; j++)
		{
			aktivTrainingScript aktivTrainingScript_ = Trainings[j].GetComponent(typeof(aktivTrainingScript)) as aktivTrainingScript;
			writer.Write<int>(aktivTrainingScript_.ID, "training_" + "ID_"+j);
			writer.Write<int>(aktivTrainingScript_.roomID, "training_" + "roomID_"+j);
			writer.Write<int>(aktivTrainingScript_.trainingpunkteMax, "training_" + "trainingpunkteMax_"+j);
			writer.Write<int>(aktivTrainingScript_.trainingpunkte, "training_" + "trainingpunkte_"+j);
			writer.Write<int>(aktivTrainingScript_.typ, "training_" + "typ_"+j);
			writer.Write<int>(aktivTrainingScript_.slot, "training_" + "slot_"+j);
			writer.Write<bool>(aktivTrainingScript_.automatic, "training_" + "automatic_"+j);
		}

	}	
	/// <summary>
	/// Restores training jobs using prefab 8; every field except automatic is read unconditionally.
	/// </summary>
	public virtual void LoadTraining(ES2Reader reader, string filename)
	{	//Training
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(filename + "?tag=training_ID_" + i)) break;
			int _ID = reader.Read<int>("training_ID_" + i);
			int _roomID = reader.Read<int>("training_roomID_" + i);
			int _trainingpunkteMax = reader.Read<int>("training_trainingpunkteMax_" + i);
			int _trainingpunkte = reader.Read<int>("training_trainingpunkte_" + i);
			int _typ = reader.Read<int>("training_typ_" + i);
			int _slot = reader.Read<int>("training_slot_" + i);
			// Like the game-report flag, automatic defaults to false when its tag is absent.
			bool _automatic = false;
			if (ES2.Exists(filename + "?tag=training_automatic_"+i)) _automatic = reader.Read<bool>("training_automatic_" + i);

			GameObject Objekt = (GameObject)Instantiate(mS_.prefabs[8], new Vector3(0, 0, 0), Quaternion.identity);
			aktivTrainingScript trainingScript_ = Objekt.GetComponent(typeof(aktivTrainingScript)) as aktivTrainingScript;
			trainingScript_.ID = _ID;
			trainingScript_.roomID = _roomID;
			trainingScript_.trainingpunkteMax = _trainingpunkteMax;
			trainingScript_.trainingpunkte = _trainingpunkte;
			trainingScript_.typ = _typ;
			trainingScript_.slot = _slot;
			trainingScript_.automatic = _automatic;
		}
	}	
	/// <summary>
	/// Writes fan-action records; note the camel-case autoRepeat_ key, which LoadFanaktion reads
	/// back with the same spelling.
	/// </summary>
	public virtual void SaveFanaktion(ES2Writer writer)
	{	//Fanaktion
		GameObject[] Fanaktionen = GameObject.FindGameObjectsWithTag("Fanaktion");
		int j = 0;
		for (j = 0; j < Fanaktionen.Length; j++)
		{
			fanaktionScript fanaktionScript_ = Fanaktionen[j].GetComponent(typeof(fanaktionScript)) as fanaktionScript;
			writer.Write<int>(fanaktionScript_.ID, "fanaktion_" + "ID_"+j);
			writer.Write<int>(fanaktionScript_.roomID, "fanaktion_" + "roomID_"+j);
			writer.Write<int>(fanaktionScript_.fanaktionspunkteMax, "fanaktion_" + "fanaktionspunkteMax_"+j);
			writer.Write<int>(fanaktionScript_.fanaktionspunkte, "fanaktion_" + "fanaktionspunkte_"+j);
			writer.Write<int>(fanaktionScript_.typ, "fanaktion_" + "typ_"+j);
			writer.Write<bool>(fanaktionScript_.autoRepeat, "fanaktion_" + "autoRepeat_"+j);
		}

	}	
	/// <summary>
	/// Restores fan actions using prefab 6. All six tags are required once the ID exists.
	/// </summary>
	public virtual void LoadFanaktion(ES2Reader reader, string filename)
	{	//Fanaktion
		for (int i = 0; i < 100; i++)
		{
			if (!ES2.Exists(filename + "?tag=fanaktion_ID_" + i)) break;
			int _ID = reader.Read<int>("fanaktion_ID_" + i);
			int _roomID = reader.Read<int>("fanaktion_roomID_" + i);
			int _fanaktionspunkteMax = reader.Read<int>("fanaktion_fanaktionspunkteMax_" + i);
			int _fanaktionspunkte = reader.Read<int>("fanaktion_fanaktionspunkte_" + i);
			int _typ = reader.Read<int>("fanaktion_typ_" + i);
			bool _autoRepeat = reader.Read<bool>("fanaktion_autoRepeat_" + i);

			GameObject Objekt = (GameObject)Instantiate(mS_.prefabs[6], new Vector3(0, 0, 0), Quaternion.identity);
			fanaktionScript fanaktionScript_ = Objekt.GetComponent(typeof(fanaktionScript)) as fanaktionScript;
			fanaktionScript_.ID = _ID;
			fanaktionScript_.roomID = _roomID;
			fanaktionScript_.fanaktionspunkteMax = _fanaktionspunkteMax;
			fanaktionScript_.fanaktionspunkte = _fanaktionspunkte;
			fanaktionScript_.typ = _typ;
			fanaktionScript_.autoRepeat = _autoRepeat;
		}
	}	
	/// <summary>
	/// Unlike the other Save methods, this one stores an explicit count and packs each NPC into
	/// positional arrays instead of one key per field. The variables i and j advance together, and
	/// i supplies the key suffix. For example, two NPCs give npc_anzahl = 2 and keys npc_dataI_0
	/// and npc_dataI_1.
	/// </summary>
	public virtual void SaveNPCs(ES2Writer writer)
	{	//NPCs
		int i = 0;
		int j = 0;
		i = 0;
		GameObject[] o_ = GameObject.FindGameObjectsWithTag("NPC");
		// The stored count lets a reader know how many NPC records follow without probing tags.
		writer.Write<int>(o_.Length, "npc_anzahl");
		for (j = 0; j < o_.Length; j++)
		{
			npcScript npcScript_ = o_[j].GetComponent(typeof(npcScript)) as npcScript;
			// The element positions are the format: 0 ID, 1 entwickelteSpiele, 2 firmenwert, 3
			// aktien, 4 stars, 5 bmpLogoID, 6 ceo_topic, 7 ceo_maingenre. A reader must unpack
			// them in this order, and inserting a value anywhere but the end shifts every later
			// index.
			int[] intArray_params = new int[] { npcScript_.ID, npcScript_.entwickelteSpiele, npcScript_.firmenwert, npcScript_.aktien, npcScript_.stars, npcScript_.bmpLogoID, npcScript_.ceo_topic, npcScript_.ceo_maingenre };
			string[] stringArray_params = new string[] { npcScript_.npcName };
			// Bool positions are 0 closed, 1 automatic, 2 onlyOwnKonsole; the string array holds
			// only npcName at position 0.
			bool[] boolArray_params = new bool[] { npcScript_.closed, npcScript_.automatic, npcScript_.onlyOwnKonsole };
			writer.Write<int>(intArray_params, "npc_dataI_" + i);
			writer.Write<string>(stringArray_params, "npc_dataS_" + i);
			writer.Write<bool>(boolArray_params, "npc_dataB_" + i);
			// umsatzbeteiligung is written under its own key instead of being packed into the
			// arrays, so it is read by name rather than by position.
			writer.Write<int>(npcScript_.umsatzbeteiligung, "npc_umsatzbeteiligung_" + i);
			i++;
		}

	}	
}
