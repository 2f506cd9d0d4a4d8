/*
 * Saves and restores staff for hire, NPC companies, research, commissioned games, contracts,
 * production contracts and engines through the ES2 writer and reader, keying every value by a name
 * prefix plus a running index. The save methods collect scene objects by Unity tag and pack each
 * object's fields into typed arrays or single values. The array loaders read a stored count,
 * instantiate a prefab from mS_.prefabs at the origin and copy each slot back into the same field.
 * The per-field loaders read separate keys and stop at the first index whose ID key is missing,
 * after at most 100 entries. LoadNPCs instead updates NPC objects already in the scene.
 */
using UnityEngine;

public partial class saveScript : MonoBehaviour {

/// <summary>
/// Each object tagged "freePersonal" becomes three arrays under keys ending in its position f1 in
/// the FindGameObjectsWithTag result, and the count goes first so LoadFreePersonal knows how many
/// indices to read; for example, the third object found is written as freePersonal_dataI_2,
/// freePersonal_dataF_2 and freePersonal_dataS_2.
/// </summary>
public virtual void SaveFreePersonal(ES2Writer writer ){
	int f1 = 0;
	int i1 = 0;
	int h1 = 0;
	int g1 = 0;
	
	GameObject[] freePersonalChars = GameObject.FindGameObjectsWithTag("freePersonal");
	writer.Write(freePersonalChars.Length, "freePersonal_anzahl");
	f1 = 0;
	foreach (GameObject ua in freePersonalChars) {
		freePersonalScript aFreiS_ = ua.GetComponent<freePersonalScript>();
		// Array positions are the file format: LoadFreePersonal reads each index back into the
		// same field, so adding or reordering a field means changing both methods together.
		int[] aList1 = new int[7];
		float[] aList2 = new float[7];
		string[] aList3 = new string[1];
		
		aList1[0] = aFreiS_.ID;
		aList1[1] = aFreiS_.quality;
		aList1[2] = aFreiS_.slot;
		aList1[3] = aFreiS_.gehalt;
		aList1[4] = aFreiS_.verlangt;
		aList1[5] = aFreiS_.spezialgenre;
		aList1[6] = aFreiS_.spezialfeature;
		aList2[0] = aFreiS_.gamedesign;
		aList2[1] = aFreiS_.programmierung;
		aList2[2] = aFreiS_.grafik;
		aList2[3] = aFreiS_.sound;
		aList2[4] = aFreiS_.office;
		aList2[5] = aFreiS_.speed;
		aList2[6] = aFreiS_.ausdauer;
		aList3[0] = aFreiS_.characterName;
		writer.Write(aList1, "freePersonal_dataI_" + f1);
		writer.Write(aList2, "freePersonal_dataF_" + f1);
		writer.Write(aList3, "freePersonal_dataS_" + f1);
		f1++;
	}
}

/// <summary>
/// Reads the count, then rebuilds one prefabs[19] instance per index from its int, float and string
/// arrays; unlike the contract array loaders, no Exists check guards the count key here.
/// </summary>
public virtual void LoadFreePersonal(ES2Reader reader, string filename ) {
	int f1 = 0;
	
	GameObject aFreiO2 = null;
	
	// These starting arrays are replaced by the ReadArray results, so their sizes limit nothing;
	// the stored int and float arrays must have at least seven entries for indices 0 to 6 to be
	// valid.
	int[] aListFrei1 = new int[7];
	float[] aListFrei2 = new float[7];
	string[] aListFrei3 = new string[1];
	int anzahlFrei = reader.Read<int>("freePersonal_anzahl");
	f1 = 0;
	while (f1 < anzahlFrei) {			
		aListFrei1 = reader.ReadArray<int>("freePersonal_dataI_" + f1);
		aListFrei2 = reader.ReadArray<float>("freePersonal_dataF_" + f1);
		aListFrei3 = reader.ReadArray<string>("freePersonal_dataS_" + f1);
		
		aFreiO2 = Instantiate(mS_.prefabs[19], new Vector3(0,0,0), Quaternion.identity) as GameObject;
		freePersonalScript aFreiS2 = aFreiO2.GetComponent<freePersonalScript>();
		aFreiS2.ID = aListFrei1[0];
		aFreiS2.quality = aListFrei1[1];
		aFreiS2.slot = aListFrei1[2];
		aFreiS2.gehalt = aListFrei1[3];
		aFreiS2.verlangt = aListFrei1[4];
		aFreiS2.spezialgenre = aListFrei1[5];
		aFreiS2.spezialfeature = aListFrei1[6];
		aFreiS2.gamedesign = aListFrei2[0];
		aFreiS2.programmierung = aListFrei2[1];
		aFreiS2.grafik = aListFrei2[2];
		aFreiS2.sound = aListFrei2[3];
		aFreiS2.office = aListFrei2[4];
		aFreiS2.speed = aListFrei2[5];
		aFreiS2.ausdauer = aListFrei2[6];
		aFreiS2.characterName = aListFrei3[0];
		// The photo is not stored but derived from slot, which must already be assigned and must
		// be a valid index into npS_.fotosSprite; slot 4, for example, picks fotosSprite[4].
		aFreiS2.fotoSprite = npS_.fotosSprite[aFreiS2.slot];
		f1++;	
	}
}

/// <summary>
/// Finds no prefab but updates NPC objects that already exist, located by the name "NPC_" plus the
/// saved ID (ID 12 looks up "NPC_12"); every saved ID therefore needs a matching named object in
/// the scene, because the GetComponent call runs on the Find result.
/// </summary>
public virtual void LoadNPCs(ES2Reader reader, string filename) {
	int n1 = 0;
	
	GameObject n2 = null;
	
	int[] nList1 = new int[8];
	string[] nList2 = new string[1];
	bool[] nList3 = new bool[3];
	int anzahl = reader.Read<int>("npc_anzahl");
	n1 = 0;
	while (n1 < anzahl) {			
		nList1 = reader.ReadArray<int>("npc_dataI_" + n1);
		nList2 = reader.ReadArray<string>("npc_dataS_" + n1);
		nList3 = reader.ReadArray<bool>("npc_dataB_" + n1);
		n2 = GameObject.Find("NPC_" + nList1[0]);
		npcScript nS2 = n2.GetComponent<npcScript>();
		// Gives the NPC the same mS_ and tS_ references this saveScript holds.
		nS2.mS_ = mS_;
		nS2.tS_ = tS_;
		nS2.ID = nList1[0];
		nS2.entwickelteSpiele = nList1[1];
		nS2.firmenwert = nList1[2];
		nS2.aktien = nList1[3];
		nS2.stars = nList1[4];
		nS2.bmpLogoID = nList1[5];
		nS2.ceo_topic = nList1[6];
		nS2.ceo_maingenre = nList1[7];
		nS2.npcName = nList2[0];
		nS2.closed = nList3[0];
		nS2.automatic = nList3[1];
		nS2.onlyOwnKonsole = nList3[2];
		// Revenue share is optional: ES2.Exists probes filename plus "?tag=" plus the key, and
		// when the tag is absent the NPC keeps its current umsatzbeteiligung.
		if (ES2.Exists(filename + "?tag=npc_umsatzbeteiligung_" + n1)) nS2.umsatzbeteiligung = reader.ReadArray<int>("npc_umsatzbeteiligung_" + n1);
		
		n1++;	
	}
}

/// <summary>
/// Writes one key per field and no count, so LoadForschung finds the end of the list by probing for
/// the first missing forschung_ID key.
/// </summary>
public virtual void SaveForschung(ES2Writer writer ){
	int f1 = 0;
	int i1 = 0;
		
	GameObject[] forschungList = GameObject.FindGameObjectsWithTag("Forschung");
	f1 = 0;
	foreach (GameObject ua in forschungList) {
		aktiveForschungScript aFS_ = ua.GetComponent<aktiveForschungScript>();
		writer.Write(aFS_.ID, "forschung_ID_" + f1);
		writer.Write(aFS_.roomID, "forschung_roomID_" + f1);
		writer.Write(aFS_.forschungspunkteMax, "forschung_forschungspunkteMax_" + f1);
		writer.Write(aFS_.forschungspunkte, "forschung_forschungspunkte_" + f1);
		writer.Write(aFS_.slot, "forschung_slot_" + f1);
		writer.Write(aFS_.typ, "forschung_typ_" + f1);
		writer.Write(aFS_.automatic, "forschung_automatic_" + f1);
		f1++;
	}
}

/// <summary>
/// Restores at most 100 research entries and stops at the first index without an ID key, so a gap
/// in the numbering ends loading early.
/// </summary>
public virtual void LoadForschung(ES2Reader reader, string filename ) {
	int f1 = 0;
	int i1 = 0;
	
	f1 = 0;
	// Declared outside the loop: when an entry has no automatic key, it inherits the flag from the
	// previous entry, or false for the first entry.
	bool aForschung7 = false;
	while (f1 < 100) {			
		if (!ES2.Exists(filename + "?tag=forschung_ID_" + f1)) {return;}
		int aForschung1 = reader.Read<int>("forschung_ID_" + f1);
		int aForschung2 = reader.Read<int>("forschung_roomID_" + f1);
		int aForschung3 = reader.Read<int>("forschung_forschungspunkteMax_" + f1);
		int aForschung4 = reader.Read<int>("forschung_forschungspunkte_" + f1);
		int aForschung5 = reader.Read<int>("forschung_slot_" + f1);
		int aForschung6 = reader.Read<int>("forschung_typ_" + f1);
		if (ES2.Exists(filename + "?tag=forschung_automatic_" + f1)) aForschung7 = reader.Read<bool>("forschung_automatic_" + f1);
		
		// Research objects come from mS_.forschungS_.prefabAktiveForschung rather than from the
		// shared mS_.prefabs list.
		GameObject aForschungO2 = Instantiate(mS_.forschungS_.prefabAktiveForschung, new Vector3(0,0,0), Quaternion.identity) as GameObject;
		aktiveForschungScript aForschungS2 = aForschungO2.GetComponent<aktiveForschungScript>();
		aForschungS2.ID = aForschung1;
		aForschungS2.roomID = aForschung2;
		aForschungS2.forschungspunkteMax = aForschung3;
		aForschungS2.forschungspunkte = aForschung4;
		aForschungS2.slot = aForschung5;
		aForschungS2.typ = aForschung6;
		aForschungS2.automatic = aForschung7;
		
		f1++;	
	}
}

/// <summary>
/// Only int slots 0 to 8 and string slot 0 are filled; int slots 9 to 12 stay 0 and string slots 1
/// and 2 are written empty, and LoadAuftragsspieleArray reads back just the filled positions.
/// </summary>
public virtual void SaveAuftragsspieleArray(ES2Writer writer ){
	int f1 = 0;
	int i1 = 0;
	int h1 = 0;
	int g1 = 0;
	
	GameObject[] aufgameList = GameObject.FindGameObjectsWithTag("Auftragsspiel");
	writer.Write(aufgameList.Length, "aufgameArray_anzahl");
	f1 = 0;
	foreach (GameObject ua in aufgameList) {
		auftragsspielScript aAufS_ = ua.GetComponent<auftragsspielScript>();
		int[] aAPList1 = new int[13];
		string[] aAPList2 = new string[3];
		
		aAPList1[0] = aAufS_.ID;
		aAPList1[1] = aAufS_.gehalt;
		aAPList1[2] = aAufS_.publisher;
		aAPList1[3] = aAufS_.genre;
		aAPList1[4] = aAufS_.size;
		aAPList1[5] = aAufS_.bewertung;
		aAPList1[6] = aAufS_.typ;
		aAPList1[7] = aAufS_.wochen;
		aAPList1[8] = aAufS_.platform;
		aAPList2[0] = aAufS_.gameName;
		aAPList2[1] = string.Empty;
		aAPList2[2] = string.Empty;
		writer.Write(aAPList1, "aufgame_dataI_" + f1);
		writer.Write(aAPList2, "aufgame_dataS_" + f1);
		f1++;
	}
}

/// <summary>
/// Returns without creating anything when the file has no aufgameArray_anzahl tag; otherwise
/// rebuilds one prefabs[24] instance per stored index.
/// </summary>
public virtual void LoadAuftragsspieleArray(ES2Reader reader, string filename ) {
	int f1 = 0;

	if (!ES2.Exists(filename + "?tag=aufgameArray_anzahl")) {return;}

	int anzahlAufgame = reader.Read<int>("aufgameArray_anzahl");
	f1 = 0;
	while (f1 < anzahlAufgame) {			
		// The arrays read from the file replace these; each stored int array needs at least nine
		// entries for indices 0 to 8.
		int[] aAPList1 = new int[13];
		string[] aAPList2 = new string[3];
		aAPList1 = reader.ReadArray<int>("aufgame_dataI_" + f1);
		aAPList2 = reader.ReadArray<string>("aufgame_dataS_" + f1);
				
		GameObject aAufO2 = Instantiate(mS_.prefabs[24], new Vector3(0,0,0), Quaternion.identity) as GameObject;
		auftragsspielScript aAufS2 = aAufO2.GetComponent<auftragsspielScript>();
		aAufS2.ID = aAPList1[0];
		aAufS2.gehalt = aAPList1[1];
		aAufS2.publisher = aAPList1[2];
		aAufS2.genre = aAPList1[3];
		aAufS2.size = aAPList1[4];
		aAufS2.bewertung = aAPList1[5];
		aAufS2.typ = aAPList1[6];
		aAufS2.gameName = aAPList2[0];
		aAufS2.wochen = aAPList1[7];
		aAufS2.platform = aAPList1[8];
		f1++;	
		
	}
}

/// <summary>
/// Reads the per-field layout with auftragsspiel_ keys into the same prefabs[24] object that
/// LoadAuftragsspieleArray uses, stopping at the first missing ID or after 100 entries.
/// </summary>
public virtual void LoadAuftragsspiele(ES2Reader reader, string filename ) {
	int f1 = 0;
	int i1 = 0;
	
	f1 = 0;
	// Declared outside the loop, so an entry without a platform key reuses the previous entry's
	// platform, or 0 for the first.
	int aAuftragsspiel10 = 0;
	while (f1 < 100) {			
		if (!ES2.Exists(filename + "?tag=auftragsspiel_ID_" + f1)) {return;}
		int aAuftragsspiel1 = reader.Read<int>("auftragsspiel_ID_" + f1);
		int aAuftragsspiel2 = reader.Read<int>("auftragsspiel_gehalt_" + f1);
		int aAuftragsspiel3 = reader.Read<int>("auftragsspiel_publisher_" + f1);
		int aAuftragsspiel4 = reader.Read<int>("auftragsspiel_genre_" + f1);
		int aAuftragsspiel5 = reader.Read<int>("auftragsspiel_size_" + f1);
		int aAuftragsspiel6 = reader.Read<int>("auftragsspiel_bewertung_" + f1);
		int aAuftragsspiel7 = reader.Read<int>("auftragsspiel_typ_" + f1);
		string aAuftragsspiel8 = reader.Read<string>("auftragsspiel_gameName_" + f1);
		int aAuftragsspiel9 = reader.Read<int>("auftragsspiel_wochen_" + f1);
		if (ES2.Exists(filename + "?tag=auftragsspiel_platform_" + f1)) aAuftragsspiel10 = reader.Read<int>("auftragsspiel_platform_" + f1);
		
		GameObject aAufO3 = Instantiate(mS_.prefabs[24], new Vector3(0,0,0), Quaternion.identity) as GameObject;
		auftragsspielScript aAufS3 = aAufO3.GetComponent<auftragsspielScript>();
		aAufS3.ID = aAuftragsspiel1;
		aAufS3.gehalt = aAuftragsspiel2;
		aAufS3.publisher = aAuftragsspiel3;
		aAufS3.genre = aAuftragsspiel4;
		aAufS3.size = aAuftragsspiel5;
		aAufS3.bewertung = aAuftragsspiel6;
		aAufS3.typ = aAuftragsspiel7;
		aAufS3.gameName = aAuftragsspiel8;
		aAufS3.wochen = aAuftragsspiel9;
		aAufS3.platform = aAuftragsspiel10;
		
		f1++;	
	}
}

/// <summary>
/// Each contract becomes an int array using slots 0 to 8, a bool array using slots 0 and 1, and a
/// string array using slot 0, with the unused positions left at default or empty.
/// </summary>
public virtual void SaveAuftraegeArray(ES2Writer writer ){
	int f1 = 0;
	int i1 = 0;
	int h1 = 0;
	int g1 = 0;
	
	GameObject[] aufList = GameObject.FindGameObjectsWithTag("Auftrag");	
	writer.Write(aufList.Length, "aufArray_anzahl");
	f1 = 0;
	foreach (GameObject ua in aufList) {
		auftragScript aAufS_ = ua.GetComponent<auftragScript>();
		int[] aAPList1 = new int[13];
		bool[] aAPList2 = new bool[5];
		string[] aAPList3 = new string[3];
		
		aAPList1[0] = aAufS_.ID;
		aAPList1[1] = aAufS_.roomID;
		aAPList1[2] = aAufS_.auftragspunkteMax;
		aAPList1[3] = aAufS_.auftragspunkte;
		aAPList1[4] = aAufS_.gehalt;
		aAPList1[5] = aAufS_.strafe;
		aAPList1[6] = aAufS_.typ;
		aAPList1[7] = aAufS_.wochen;
		aAPList1[8] = aAufS_.auftraggeberID;
		aAPList2[0] = aAufS_.fertig;
		aAPList2[1] = aAufS_.automatic;
		aAPList3[0] = aAufS_.auftraggeber;
		aAPList3[1] = string.Empty;
		aAPList3[2] = string.Empty;
		writer.Write(aAPList1, "auf_dataI_" + f1);
		writer.Write(aAPList2, "auf_dataB_" + f1);
		writer.Write(aAPList3, "auf_dataS_" + f1);
		f1++;
	}
}

/// <summary>
/// Rebuilds one prefabs[5] contract per stored index, returning at once when the file lacks
/// aufArray_anzahl; indices 0 to 8, 0 to 1 and 0 of the three arrays must be present.
/// </summary>
public virtual void LoadAuftraegeArray(ES2Reader reader, string filename ) {
	int f1 = 0;

	if (!ES2.Exists(filename + "?tag=aufArray_anzahl")) {return;}
	
	int anzahlAuf = reader.Read<int>("aufArray_anzahl");

	f1 = 0;
	while (f1 < anzahlAuf) {			
		int[] aAPList1 = new int[13];
		bool[] aAPList2 = new bool[5];
		string[] aAPList3 = new string[3];
		aAPList1 = reader.ReadArray<int>("auf_dataI_" + f1);
		aAPList2 = reader.ReadArray<bool>("auf_dataB_" + f1);
		aAPList3 = reader.ReadArray<string>("auf_dataS_" + f1);
				
		GameObject aAufO2 = Instantiate(mS_.prefabs[5], new Vector3(0,0,0), Quaternion.identity) as GameObject;
		auftragScript aAufS2 = aAufO2.GetComponent<auftragScript>();
		aAufS2.ID = aAPList1[0];
		aAufS2.roomID = aAPList1[1];
		aAufS2.auftragspunkteMax = aAPList1[2];
		aAufS2.auftragspunkte = aAPList1[3];
		aAufS2.auftraggeber = aAPList3[0];
		aAufS2.gehalt = aAPList1[4];
		aAufS2.strafe = aAPList1[5];
		aAufS2.typ = aAPList1[6];
		aAufS2.fertig = aAPList2[0];
		aAufS2.wochen = aAPList1[7];
		aAufS2.automatic = aAPList2[1];
		aAufS2.auftraggeberID = aAPList1[8];
		f1++;	
		
	}
}

/// <summary>
/// Per-field contract loader with auftrag_ keys, stopping at the first missing ID or after 100
/// entries.
/// </summary>
public virtual void LoadAuftraege(ES2Reader reader, string filename ) {
	int f1 = 0;
	int i1 = 0;
	
	f1 = 0;
	// Kept outside the loop, so a missing automatic key carries over the previous entry's flag.
	bool aAuftrag11 = false;
	while (f1 < 100) {			
		if (!ES2.Exists(filename + "?tag=auftrag_ID_" + f1)) {return;}
		int aAuftrag1 = reader.Read<int>("auftrag_ID_" + f1);
		int aAuftrag2 = reader.Read<int>("auftrag_roomID_" + f1);
		int aAuftrag3 = reader.Read<int>("auftrag_auftragspunkteMax_" + f1);
		int aAuftrag4 = reader.Read<int>("auftrag_auftragspunkte_" + f1);
		string aAuftrag5 = reader.Read<string>("auftrag_auftraggeber_" + f1);
		int aAuftrag6 = reader.Read<int>("auftrag_gehalt_" + f1);
		int aAuftrag7 = reader.Read<int>("auftrag_strafe_" + f1);
		int aAuftrag8 = reader.Read<int>("auftrag_typ_" + f1);
		bool aAuftrag9 = reader.Read<bool>("auftrag_fertig_" + f1);
		int aAuftrag10 = reader.Read<int>("auftrag_wochen_" + f1);
		if (ES2.Exists(filename + "?tag=auftrag_automatic_" + f1)) aAuftrag11 = reader.Read<bool>("auftrag_automatic_" + f1);
		// Declared inside the loop, so the fallback applies to each entry separately: an entry
		// without an auftraggeberID tag gets 1, whatever the previous entry held.
		int aAuftrag12;
		if (ES2.Exists(filename + "?tag=auftrag_auftraggeberID_" + f1)) aAuftrag12 = reader.Read<int>("auftrag_auftraggeberID_" + f1);
		else aAuftrag12 = 1;
		
		GameObject aAufO3 = Instantiate(mS_.prefabs[5], new Vector3(0,0,0), Quaternion.identity) as GameObject;
		auftragScript aAufS3 = aAufO3.GetComponent<auftragScript>();
		aAufS3.ID = aAuftrag1;
		aAufS3.roomID = aAuftrag2;
		aAufS3.auftragspunkteMax = aAuftrag3;
		aAufS3.auftragspunkte = aAuftrag4;
		aAufS3.auftraggeber = aAuftrag5;
		aAufS3.gehalt = aAuftrag6;
		aAufS3.strafe = aAuftrag7;
		aAufS3.typ = aAuftrag8;
		aAufS3.fertig = aAuftrag9;
		aAufS3.wochen = aAuftrag10;
		aAufS3.automatic = aAuftrag11;
		aAufS3.auftraggeberID = aAuftrag12;
		
		f1++;	
	}
}

/// <summary>
/// Same scheme as SaveAuftraegeArray under pauf_ keys, with ints in slots 0 to 6 of a ten-slot
/// array; the string array is written before the bool array, and each is found again by its own
/// key.
/// </summary>
public virtual void SaveProduktionsAuftraegeArray(ES2Writer writer ){
	int f1 = 0;
	int i1 = 0;
	int h1 = 0;
	int g1 = 0;
	
	GameObject[] prodAufList = GameObject.FindGameObjectsWithTag("Produktionsauftrag");	

	writer.Write(prodAufList.Length, "prodAufArray_anzahl");
	f1 = 0;
	foreach (GameObject ua in prodAufList) {
		produktionsAuftragScript aProdAufS_ = ua.GetComponent<produktionsAuftragScript>();
		int[] aAPList1 = new int[10];
		bool[] aAPList2 = new bool[5];
		string[] aAPList3 = new string[3];
		
		aAPList1[0] = aProdAufS_.ID;
		aAPList1[1] = aProdAufS_.roomID;
		aAPList1[2] = aProdAufS_.auftragspunkteMax;
		aAPList1[3] = aProdAufS_.auftragspunkte;
		aAPList1[4] = aProdAufS_.gehalt;
		aAPList1[5] = aProdAufS_.strafe;
		aAPList1[6] = aProdAufS_.wochen;
		aAPList2[0] = aProdAufS_.fertig;
		aAPList2[1] = aProdAufS_.automatic;
		aAPList3[0] = aProdAufS_.auftraggeber;
		aAPList3[1] = string.Empty;
		aAPList3[2] = string.Empty;
		writer.Write(aAPList1, "pauf_dataI_" + f1);
		writer.Write(aAPList3, "pauf_dataS_" + f1);
		writer.Write(aAPList2, "pauf_dataB_" + f1);
		f1++;
	}
}

/// <summary>
/// Rebuilds one prefabs[16] production contract per stored index, returning at once when
/// prodAufArray_anzahl is absent.
/// </summary>
public virtual void LoadProduktionsAuftraegeArray(ES2Reader reader, string filename ) {
	int f1 = 0;

	if (!ES2.Exists(filename + "?tag=prodAufArray_anzahl")) {return;}
	
	int anzahl = reader.Read<int>("prodAufArray_anzahl");
	
	f1 = 0;
	while (f1 < anzahl) {			
		int[] aAPList1 = new int[10];
		bool[] aAPList2 = new bool[5];
		string[] aAPList3 = new string[3];
		
		aAPList1 = reader.ReadArray<int>("pauf_dataI_" + f1);
		aAPList2 = reader.ReadArray<bool>("pauf_dataB_" + f1);
		aAPList3 = reader.ReadArray<string>("pauf_dataS_" + f1);
				
		GameObject aAufO2 = Instantiate(mS_.prefabs[16], new Vector3(0,0,0), Quaternion.identity) as GameObject;
		produktionsAuftragScript aAufS2 = aAufO2.GetComponent<produktionsAuftragScript>();
		aAufS2.ID = aAPList1[0];
		aAufS2.roomID = aAPList1[1];
		aAufS2.auftragspunkteMax = aAPList1[2];
		aAufS2.auftragspunkte = aAPList1[3];
		aAufS2.auftraggeber = aAPList3[0];
		aAufS2.gehalt = aAPList1[4];
		aAufS2.strafe = aAPList1[5];
		aAufS2.fertig = aAPList2[0];
		aAufS2.wochen = aAPList1[6];		
		aAufS2.automatic = aAPList2[1];
		f1++;	
	}
}

/// <summary>
/// Per-field production contract loader with pauftrag_ keys, stopping at the first missing ID or
/// after 100 entries.
/// </summary>
public virtual void LoadProduktionsAuftraege(ES2Reader reader, string filename ) {
	int f1 = 0;
	int i1 = 0;
	
	f1 = 0;
	// Outside the loop, so a missing automatic key reuses the previous entry's value.
	bool aAuftrag10 = false;
	while (f1 < 100) {			
		if (!ES2.Exists(filename + "?tag=pauftrag_ID_" + f1)) {return;}
		int aAuftrag1 = reader.Read<int>("pauftrag_ID_" + f1);
		int aAuftrag2 = reader.Read<int>("pauftrag_roomID_" + f1);
		int aAuftrag3 = reader.Read<int>("pauftrag_auftragspunkteMax_" + f1);
		int aAuftrag4 = reader.Read<int>("pauftrag_auftragspunkte_" + f1);
		string aAuftrag5 = reader.Read<string>("pauftrag_auftraggeber_" + f1);
		int aAuftrag6 = reader.Read<int>("pauftrag_gehalt_" + f1);
		int aAuftrag7 = reader.Read<int>("pauftrag_strafe_" + f1);
		bool aAuftrag8 = reader.Read<bool>("pauftrag_fertig_" + f1);
		int aAuftrag9 = reader.Read<int>("pauftrag_wochen_" + f1);
		if (ES2.Exists(filename + "?tag=pauftrag_automatic_" + f1)) aAuftrag10 = reader.Read<bool>("pauftrag_automatic_" + f1);
		
		GameObject aAufO3 = Instantiate(mS_.prefabs[16], new Vector3(0,0,0), Quaternion.identity) as GameObject;
		produktionsAuftragScript aAufS3 = aAufO3.GetComponent<produktionsAuftragScript>();
		aAufS3.ID = aAuftrag1;
		aAufS3.roomID = aAuftrag2;
		aAufS3.auftragspunkteMax = aAuftrag3;
		aAufS3.auftragspunkte = aAuftrag4;
		aAufS3.auftraggeber = aAuftrag5;
		aAufS3.gehalt = aAuftrag6;
		aAufS3.strafe = aAuftrag7;
		aAufS3.fertig = aAuftrag8;
		aAufS3.wochen = aAuftrag9;
		aAufS3.automatic = aAuftrag10;
		
		f1++;	
	}
}

/// <summary>
/// Each engine tagged "Engine" is split by value type: einnahmen goes into a one-slot long array,
/// lizenzabgaben into a float array, the name into a string array, nine ints and six flags into
/// their own arrays, plus the features field under its own key, six keys in all per index.
/// </summary>
public virtual void SaveEngines(ES2Writer writer ){
	int f1 = 0;
	int i1 = 0;
		
	GameObject[] engineList = GameObject.FindGameObjectsWithTag("Engine");
	writer.Write(engineList.Length, "engine_anzahl");
	f1 = 0;
	foreach (GameObject ua in engineList) {
		engineScript aEHS_ = ua.GetComponent<engineScript>();
		long[] aEList1 = new long[1];
		int[] aEList2 = new int[9];
		float[] aEList3 = new float[1];
		string[] aEList4 = new string[1];
		bool[] aEList5 = new bool[6];
		aEList2[0] = aEHS_.ID;
		aEList2[1] = aEHS_.roomID;
		aEList2[2] = aEHS_.genre;
		aEList2[3] = aEHS_.devKosten;
		aEList2[4] = aEHS_.arbeitspunkteMax;
		aEList2[5] = aEHS_.arbeitspunkte;
		aEList2[6] = aEHS_.preis;
		aEList2[7] = aEHS_.anzahlLizenz;
		aEList2[8] = aEHS_.alteVersionID;
		aEList1[0] = aEHS_.einnahmen;
		aEList5[0] = aEHS_.imBesitz;
		aEList5[1] = aEHS_.eigenproduktion;
		aEList5[2] = aEHS_.fertig;
		aEList5[3] = aEHS_.showGUI;
		aEList5[4] = aEHS_.engineVerkaufen;
		aEList5[5] = aEHS_.engineErsetzen;
		aEList3[0] = aEHS_.lizenzabgaben;
		aEList4[0] = aEHS_.engineName;
		writer.Write(aEList1, "engine_dataL_" + f1);
		writer.Write(aEList2, "engine_dataI_" + f1);
		writer.Write(aEList5, "engine_dataB_" + f1);
		writer.Write(aEList3, "engine_dataF_" + f1);
		// features is written as the field itself, not copied into a fixed-size array, so its
		// stored length follows whatever the engine holds.
		writer.Write(aEHS_.features, "engine_features_" + f1);
		writer.Write(aEList4, "engine_dataS_" + f1);
		f1++;
	}
}
}
