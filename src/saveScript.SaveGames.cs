using UnityEngine;
using UnityEngine.UI;
using Vectrosity;

public partial class saveScript : MonoBehaviour {

	/// <summary>
	/// Writes one save block per object tagged "Game". Each game gets a fixed-size slice of every
	/// typed array: for game number a with a block size of N, that is indices a*N to a*N+N-1. The
	/// loader reads back by the same sizes and offsets, so any change to a size or an index must be
	/// made there too.
	/// </summary>
	public virtual void SaveGames (ES2Writer writer) {
		int a = 0;

		GameObject[] newGame = GameObject.FindGameObjectsWithTag ("Game");

		// The game count is written before the arrays so the loader knows how many blocks each
		// array holds. With no games it is 0, and all five arrays are written empty.
		writer.Write (newGame.Length, "games_anzahl");


		int laenge = newGame.Length; 
		// The per-game sizes 6, 62, 21, 1 and 134 are the block lengths. Every index used in the
		// loop must stay below its block length.
		long[] dataL_0 = new long[6 * laenge];
		int[] dataI_0 = new int[62 * laenge];
		float[] dataF_0 = new float[21 * laenge];
		string[] dataS_0 = new string[1 * laenge];
		bool[] dataB_0 = new bool[134 * laenge];
		/* 
		long [] 		= 	6
		int [] 			=   62
		float [] 		=	21
		string[] 		=   1  
		bool [] 		=	134		

		by changing the lengths, make sure to change it in the loadScript aswell
		*/ 	


		a = 0; // des is a counter, who is responsable where the game is saved: [i] [i+1] [i+2]...
		gameScript s; // des is the script of the game
		int new_pos; 


		// hier werde die games gesavt
		foreach (GameObject game2Load in newGame) {
			// Every object tagged "Game" must carry a gameScript; otherwise s is null and the
			// first field read throws.
			s = game2Load.GetComponent<gameScript> ();
			// With a = 2, this game's ints fill dataI_0[124..185]. The multiplier 62 must equal
			// the size used for dataI_0 above.
			new_pos = a * 62; // this one is to make sure, that all games gets saved not on the same place in dataI array! have to match the lenghts of dataI!
			dataI_0[ 0  + new_pos] = s.ID;
			dataI_0[ 1  + new_pos] = s.roomID;
			dataI_0[ 2  + new_pos] = s.thema;
			dataI_0[ 3  + new_pos] = s.maingenre;
			dataI_0[ 4  + new_pos] = s.subgenre;
			dataI_0[ 5  + new_pos] = s.lizenz;
			dataI_0[ 6  + new_pos] = s.engine;
			dataI_0[ 7  + new_pos] = s.kopierschutz;
			dataI_0[ 8  + new_pos] = s.devKosten;
			dataI_0[ 9  + new_pos] = s.guteGenreKombie;
			dataI_0[ 10 + new_pos] = s.aktFeature;
			dataI_0[ 11 + new_pos] = s.preis;
			dataI_0[ 12 + new_pos] = s.publisherID;
			dataI_0[ 13 + new_pos] = s.subthema;
			dataI_0[ 14 + new_pos] = s.nachfolgerID;
			dataI_0[ 15 + new_pos] = s.warteliste;
			dataI_0[ 16 + new_pos] = s.lagerbestand;
			dataI_0[ 17 + new_pos] = s.ausgaben_produktion;
			dataI_0[ 18 + new_pos] = s.produktionskosten;
			dataI_0[ 19 + new_pos] = s.fertigeFeatures;
			dataI_0[ 20 + new_pos] = s.wochenImVerkauf;
			dataI_0[ 21 + new_pos] = s.verkauftDieseWoche;
			dataI_0[ 22 + new_pos] = s.aktivePlayer;
			dataI_0[ 23 + new_pos] = s.gewichtung_grafik;
			dataI_0[ 24 + new_pos] = s.gewichtung_sound;
			dataI_0[ 25 + new_pos] = s.gewichtung_technik;
			dataI_0[ 26 + new_pos] = s.gewichtung_gameplay;
			dataI_0[ 27 + new_pos] = s.jahr;
			dataI_0[ 28 + new_pos] = s.monat;
			dataI_0[ 29 + new_pos] = s.woche;
			// platform is read at indices 0 to 3, so it must have at least 4 entries. The same
			// rule applies to the other fixed index runs: bundleGames needs 5, sprache 10, the imp
			// arrays 6 each, gameNotes 20, features 53 and f2pFeatures 6.
			dataI_0[ 30 + new_pos] = s.platform[0];
			dataI_0[ 31 + new_pos] = s.platform[1];
			dataI_0[ 32 + new_pos] = s.platform[2];
			dataI_0[ 33 + new_pos] = s.platform[3];
			dataI_0[ 34 + new_pos] = s.wochen_bis_veroeffentlicht;
			dataI_0[ 35 + new_pos] = s.engineabgabe;
			dataI_0[ 36 + new_pos] = s.typ;
			dataI_0[ 37 + new_pos] = s.abopreis;
			dataI_0[ 38 + new_pos] = s.abos;
			dataI_0[ 39 + new_pos] = s.inappkaeufe;
			dataI_0[ 40 + new_pos] = s.teil;
			dataI_0[ 41 + new_pos] = s.npcID;
			dataI_0[ 42 + new_pos] = s.addons;
			dataI_0[ 43 + new_pos] = s.addonValue;
			dataI_0[ 44 + new_pos] = s.publisherAnteil;
			dataI_0[ 45 + new_pos] = s.wochenSeitVeroeffentlichung;
			dataI_0[ 46 + new_pos] = s.bundleSperre;
			
			dataI_0[ 47 + new_pos] = s.bundleGames[0];			
			dataI_0[ 48 + new_pos] = s.bundleGames[1];
			dataI_0[ 49 + new_pos] = s.bundleGames[2];
			dataI_0[ 50 + new_pos] = s.bundleGames[3];
			dataI_0[ 51 + new_pos] = s.bundleGames[4];
			dataI_0[ 52 + new_pos] = s.engine_lizenzabgabe;
			dataI_0[ 53 + new_pos] = s.mmoID;
			dataI_0[ 54 + new_pos] = s.gameSize;
			dataI_0[ 55 + new_pos] = s.zielgruppe;
			dataI_0[ 56 + new_pos] = s.pin;

			dataI_0[ 57 + new_pos] = s.pin_bericht;
			dataI_0[ 58 + new_pos] = s.auftrag_gehalt;
			dataI_0[ 59 + new_pos] = s.auftrag_publisher;
			dataI_0[ 60 + new_pos] = s.auftrag_bewertung;
			dataI_0[ 61 + new_pos] = s.auftrag_wochen;

			// With a = 2, the long values go to dataL_0[12..17].
			int pos =  a * 6; // this one is to make sure, that all games gets saved not on the same place in dataL array! have to match the lenghts of dataL!
			dataL_0[ 0 + pos] = s.income;
			dataL_0[ 1 + pos] = s.income_abos;
			dataL_0[ 2 + pos] = s.verkauftInsgesamt;
			dataL_0[ 3 + pos] = s.publishingAbgaben; 
			dataL_0[ 4 + pos] = s.tochterfirmaAnteil; 
			dataL_0[ 5 + pos] = s.ausgaben_marketing;


			// With a = 2, the floats go to dataF_0[42..62].
			int apos =  a * 21; // this one is to make sure, that all games gets saved not on the same place in dataF array! have to match the lenghts of dataF!
			dataF_0[ 0 + apos] = s.gameplay_grafik;
			dataF_0[ 1 + apos] = s.story_spiellaenge;
			dataF_0[ 2 + apos] = s.atmosphaere_funktionen;
			dataF_0[ 3 + apos] = s.spieltiefe_einsteigerfreundlichkeit;
			dataF_0[ 4 + apos] = s.coregamer_casual;
			dataF_0[ 5 + apos] = s.aktFortschritt;
			dataF_0[ 6 + apos] = s.needPoints;
			dataF_0[ 7 + apos] = s.marketing;
			dataF_0[ 8 + apos] = s.verkauftDieseWoche_Show;
			dataF_0[ 9 + apos] = s.verkauftInsgesamt_Show;
			dataF_0[ 10 + apos] = s.wertungGesamt;
			dataF_0[ 11 + apos] = s.wertungGrafik;
			dataF_0[ 12 + apos] = s.wertungSound;
			dataF_0[ 13 + apos] = s.wertungSteuerung;
			dataF_0[ 14 + apos] = s.pointsGrafik;
			dataF_0[ 15 + apos] = s.pointsSound;
			dataF_0[ 16 + apos] = s.pointsGameplay;
			dataF_0[ 17 + apos] = s.pointsTechnik;
			dataF_0[ 18 + apos] = s.pointsBugs;
			dataF_0[ 19 + apos] = s.messe;
			dataF_0[ 20 + apos] = s.genreAbzug;


			// One string per game, so the name of game a sits at dataS_0[a].
			int bpos =  a * 1; // this one is to make sure, that all games gets saved not on the same place in dataS array! have to match the lenghts of dataS!
			dataS_0[ 0 + bpos] = s.gameName;


			// With a = 2, the flags go to dataB_0[268..401].
			int xpos =  a * 134; // this one is to make sure, that all games gets saved not on the same place in dataB array! have to match the lenghts of dataB!
			dataB_0[ 0 + xpos] = s.playerGame;
			dataB_0[ 1 + xpos] = s.fertig;
			dataB_0[ 2 + xpos] = s.review;
			dataB_0[ 3 + xpos] = s.verkaufEnde;
			dataB_0[ 4 + xpos] = s.veroeffentlicht;
			
			dataB_0[ 5 + xpos] = s.anleitung_sw;
			dataB_0[ 6 + xpos] = s.anleitung_bunt;
			dataB_0[ 7 + xpos] = s.tshirt;
			dataB_0[ 8 + xpos] = s.poster;
			dataB_0[ 9 + xpos] = s.aufkleber;
			dataB_0[ 10 + xpos] = s.ballon;
			dataB_0[ 11 + xpos] = s.karten;
			dataB_0[ 12 + xpos] = s.kugelschreiber;

			dataB_0[ 13  + xpos] = s.startDevelopment;
			dataB_0[ 14 + xpos] = s.warteAufAbschluss;
			
			dataB_0[ 15 + xpos] = s.sprache[0];
			dataB_0[ 16 + xpos] = s.sprache[1];
			dataB_0[ 17 + xpos] = s.sprache[2];
			dataB_0[ 18 + xpos] = s.sprache[3];
			dataB_0[ 19 + xpos] = s.sprache[4];
			dataB_0[ 20 + xpos] = s.sprache[5];
			dataB_0[ 21 + xpos] = s.sprache[6];
			dataB_0[ 22 + xpos] = s.sprache[7];
			dataB_0[ 23 + xpos] = s.sprache[8];
			dataB_0[ 24 + xpos] = s.sprache[9];
			dataB_0[ 25 + xpos] = s.impGameplay[0];
			dataB_0[ 26 + xpos] = s.impGameplay[1];
			dataB_0[ 27 + xpos] = s.impGameplay[2];
			dataB_0[ 28 + xpos] = s.impGameplay[3];
			dataB_0[ 29 + xpos] = s.impGameplay[4];
			dataB_0[ 30 + xpos] = s.impGameplay[5];
			dataB_0[ 31 + xpos] = s.impGrafik[0];
			dataB_0[ 32 + xpos] = s.impGrafik[1];
			dataB_0[ 33 + xpos] = s.impGrafik[2];
			dataB_0[ 34 + xpos] = s.impGrafik[3];
			dataB_0[ 35 + xpos] = s.impGrafik[4];
			dataB_0[ 36 + xpos] = s.impGrafik[5];
			dataB_0[ 37 + xpos] = s.impSound[0];
			dataB_0[ 38 + xpos] = s.impSound[1];
			dataB_0[ 39 + xpos] = s.impSound[2];
			dataB_0[ 40 + xpos] = s.impSound[3];
			dataB_0[ 41 + xpos] = s.impSound[4];
			dataB_0[ 42 + xpos] = s.impSound[5];
			
			dataB_0[ 43 + xpos] = s.gameNotes[0];
			dataB_0[ 44 + xpos] = s.gameNotes[1];
			dataB_0[ 45 + xpos] = s.gameNotes[2];
			dataB_0[ 46 + xpos] = s.gameNotes[3];
			dataB_0[ 47 + xpos] = s.gameNotes[4];
			dataB_0[ 48 + xpos] = s.gameNotes[5];
			dataB_0[ 49 + xpos] = s.gameNotes[6];
			dataB_0[ 50 + xpos] = s.gameNotes[7];
			dataB_0[ 51 + xpos] = s.gameNotes[8];
			dataB_0[ 52 + xpos] = s.gameNotes[9];
			dataB_0[ 53 + xpos] = s.gameNotes[10];
			dataB_0[ 54 + xpos] = s.gameNotes[11];
			dataB_0[ 55 + xpos] = s.gameNotes[12];
			dataB_0[ 56 + xpos] = s.gameNotes[13];
			dataB_0[ 57 + xpos] = s.gameNotes[14];
			dataB_0[ 58 + xpos] = s.gameNotes[15];
			dataB_0[ 59 + xpos] = s.gameNotes[16];
			dataB_0[ 60 + xpos] = s.gameNotes[17];
			dataB_0[ 61 + xpos] = s.gameNotes[18];
			dataB_0[ 62 + xpos] = s.gameNotes[19];
			// features[0] to features[40] occupy slots 63 to 103. features[41] to features[47]
			// come later, at slots 126 to 132, so the feature indices are not contiguous within
			// the block.
			dataB_0[ 63 + xpos] = s.features[0];
			dataB_0[ 64 + xpos] = s.features[1];
			dataB_0[ 65 + xpos] = s.features[2];
			dataB_0[ 66 + xpos] = s.features[3];
			dataB_0[ 67 + xpos] = s.features[4];
			dataB_0[ 68 + xpos] = s.features[5];
			dataB_0[ 69 + xpos] = s.features[6];
			dataB_0[ 70 + xpos] = s.features[7];
			dataB_0[ 71 + xpos] = s.features[8];
			dataB_0[ 72 + xpos] = s.features[9];
			dataB_0[ 73 + xpos] = s.features[10];
			dataB_0[ 74 + xpos] = s.features[11];
			dataB_0[ 75 + xpos] = s.features[12];
			dataB_0[ 76 + xpos] = s.features[13];
			dataB_0[ 77 + xpos] = s.features[14];
			dataB_0[ 78 + xpos] = s.features[15];
			dataB_0[ 79 + xpos] = s.features[16];
			dataB_0[ 80 + xpos] = s.features[17];
			dataB_0[ 81 + xpos] = s.features[18];
			dataB_0[ 82 + xpos] = s.features[19];
			dataB_0[ 83 + xpos] = s.features[20];
			dataB_0[ 84 + xpos] = s.features[21];
			dataB_0[ 85 + xpos] = s.features[22];
			dataB_0[ 86 + xpos] = s.features[23];
			dataB_0[ 87 + xpos] = s.features[24];
			dataB_0[ 88 + xpos] = s.features[25];
			dataB_0[ 89 + xpos] = s.features[26];	
			dataB_0[ 90 + xpos] = s.features[27];
			dataB_0[ 91 + xpos] = s.features[28];
			dataB_0[ 92 + xpos] = s.features[29];
			dataB_0[ 93 + xpos] = s.features[30];
			dataB_0[ 94 + xpos] = s.features[31];
			dataB_0[ 95 + xpos] = s.features[32];	
			dataB_0[ 96 + xpos] = s.features[33];
			dataB_0[ 97 + xpos] = s.features[34];
			dataB_0[ 98 + xpos] = s.features[35];
			dataB_0[ 99 + xpos] = s.features[36];
			dataB_0[ 100 + xpos] = s.features[37];
			dataB_0[ 101 + xpos] = s.features[38];	
			dataB_0[ 102 + xpos] = s.features[39];
			dataB_0[ 103 + xpos] = s.features[40];	
			dataB_0[ 104 + xpos] = s.setNewTrend;
			dataB_0[ 105 + xpos] = s.newTrend;
			dataB_0[ 106 + xpos] = s.budgetGame;
			dataB_0[ 107 + xpos] = s.budgetGameExist;
			dataB_0[ 108 + xpos] = s.bundle;
			dataB_0[ 109 + xpos] = s.bugReview;
			dataB_0[ 110 + xpos] = s.hasNachfolger;
			dataB_0[ 111 + xpos] = s.hasSpielbericht;
			dataB_0[ 112 + xpos] = s.mmoAddon;
			dataB_0[ 113 + xpos] = s.impMMOAddon[0];
			dataB_0[ 114 + xpos] = s.impMMOAddon[1];
			dataB_0[ 115 + xpos] = s.impMMOAddon[2];
			dataB_0[ 116 + xpos] = s.impMMOAddon[3];
			dataB_0[ 117 + xpos] = s.impMMOAddon[4];
			dataB_0[ 118 + xpos] = s.impMMOAddon[5];
			dataB_0[ 119 + xpos] = s.impMotionCapture[0];
			dataB_0[ 120 + xpos] = s.impMotionCapture[1];
			dataB_0[ 121 + xpos] = s.impMotionCapture[2];
			dataB_0[ 122 + xpos] = s.impMotionCapture[3];
			dataB_0[ 123 + xpos] = s.impMotionCapture[4];
			dataB_0[ 124 + xpos] = s.impMotionCapture[5];	
			dataB_0[ 125 + xpos] = s.fansSauer;	
			// These slots continue features after index 40. The loader expects them here, not
			// after slot 103.
			dataB_0[ 126 + xpos] = s.features[41];	
			dataB_0[ 127 + xpos] = s.features[42];	
			dataB_0[ 128 + xpos] = s.features[43];	
			dataB_0[ 129 + xpos] = s.features[44];	
			dataB_0[ 130 + xpos] = s.features[45];	
			dataB_0[ 131 + xpos] = s.features[46];	
			dataB_0[ 132 + xpos] = s.features[47];	
			dataB_0[ 133 + xpos] = s.auftrag;	
								

			// a advances once per game, so the blocks are packed back to back with no gaps.
			a++;
		}

		// These keys must match the loader's. The write order matters only if the reader consumes
		// the values in sequence.
		writer.Write (dataL_0, "dataL_0");
		writer.Write (dataI_0, "dataI_0");
		writer.Write (dataF_0, "dataF_0");
		writer.Write (dataS_0, "dataS_0");
		writer.Write (dataB_0, "dataB_0");

	}		
	public virtual void SaveGames_Paket2 (ES2Writer writer) {
		int a = 0;

		// This is a separate tag search from the one in SaveGames, and package 2 is laid out by
		// its own loop position. The game ID is stored at dataI_2 slot 0 of each block so a block
		// can be tied back to its game.
		GameObject[] newGame = GameObject.FindGameObjectsWithTag ("Game");

		
		int laenge = newGame.Length; 
		// Package 2 sizes are 20, 20, 20, 5 and 30 per game. Most slots are unused, and they stay
		// at their defaults of 0, false or the "-" set below.
		long[] dataL_0 = new long[20 * laenge];
		int[] dataI_0 = new int[20 * laenge];
		float[] dataF_0 = new float[20 * laenge];
		string[] dataS_0 = new string[5 * laenge];
		bool[] dataB_0 = new bool[30 * laenge];


		/* 
		long [] 		= 	20
		int [] 			=   20
		float [] 		=	20
		string[] 		=   5 
		bool [] 		=	30		

		by changing the lengths, make sure to change it in the loadScript aswell
		*/


		a = 0; // des is a counter, who is responsable where the game is saved: [i] [i+1] [i+2]...
		gameScript s; // des is the script of the game
		int new_pos; 


		// hier werde die games gesavt
		foreach (GameObject game2Load in newGame) {
			s = game2Load.GetComponent<gameScript> ();
			new_pos = a * 20; // this one is to make sure, that all games gets saved not on the same place in dataI array! have to match the lenghts of dataI!
			// Only slot 0 of the 20-int block is used; slots 1 to 19 stay 0.
			dataI_0[ 0  + new_pos] = s.ID;


			// With a = 3, this game's long block spans dataL_2[60..79]: two money values, then up
			// to 18 weekly sales figures.
			int pos =  a * 20; // this one is to make sure, that all games gets saved not on the same place in dataL array! have to match the lenghts of dataL!
			dataL_0[ 0 + pos] = s.income_inApp;
			dataL_0[ 1 + pos] = s.ausgaben_server;
			
			
			// For games whose sales have ended, the history is not written, so slots 2 to 19 stay
			// 0.
			if (!s.verkaufEnde) {
				
				// Sales history goes into dataL slots 2 to 19 of this game's 20-slot block.
				// verkauftArray must therefore hold at most 18 entries. A longer array writes into
				// the next game's block, or past the end of the array for the last game.
				for (int u = 0; u < s.verkauftArray.length; u++) {
					// Elements of verkauftArray are converted with Convert.ToInt64 before being
					// stored in the long array.
					dataL_0[ 2 + u + pos] = System.Convert.ToInt64 (s.verkauftArray[u]);
				}
			}

			int apos =  a * 20; // this one is to make sure, that all games gets saved not on the same place in dataF array! have to match the lenghts of dataF!
			// Only slots 0 and 1 of the 20-float block are filled; the rest stay 0.
			dataF_0[ 0 + apos] = s.wochenImGewinnProzentAbzug;
			dataF_0[ 1 + apos] = s.wertungGameplay;


			int bpos =  a * 5; // this one is to make sure, that all games gets saved not on the same place in dataS array! have to match the lenghts of dataS!
			// All five string slots are filled with "-" so that no entry in dataS_2 is null.
			dataS_0[ 0 + bpos] = "-";
			dataS_0[ 1 + bpos] = "-";
			dataS_0[ 2 + bpos] = "-";
			dataS_0[ 3 + bpos] = "-";
			dataS_0[ 4 + bpos] = "-";

			// Only slots 0 to 12 of the 30-bool block are set; slots 13 to 29 stay false.
			int newB =  a * 30; // this one is to make sure, that all games gets saved not on the same place in dataB array! have to match the lenghts of dataB!
			dataB_0[ 0 + newB] = s.f2pFeatures[0];
			dataB_0[ 1 + newB] = s.f2pFeatures[1];
			dataB_0[ 2 + newB] = s.f2pFeatures[2];
			dataB_0[ 3 + newB] = s.f2pFeatures[3];
			dataB_0[ 4 + newB] = s.f2pFeatures[4];
			dataB_0[ 5 + newB] = s.f2pFeatures[5];
			// features[48] to features[52] are stored only in package 2, continuing after
			// features[47] from package 1.
			dataB_0[ 6 + newB] = s.features[48];	
			dataB_0[ 7 + newB] = s.features[49];	
			dataB_0[ 8 + newB] = s.features[50];	
			dataB_0[ 9 + newB] = s.features[51];	
			dataB_0[ 10 + newB] = s.features[52];
			dataB_0[ 11 + newB] = s.autoPreis;
			dataB_0[ 12 + newB] = s.remaster;			

			a++;
		}

		// The "_2" keys must match the ones the loader reads; package 1 uses "_0".
		writer.Write (dataL_0, "dataL_2");
		writer.Write (dataI_0, "dataI_2");
		writer.Write (dataF_0, "dataF_2");
		writer.Write (dataS_0, "dataS_2");
		writer.Write (dataB_0, "dataB_2");

	}		
}
