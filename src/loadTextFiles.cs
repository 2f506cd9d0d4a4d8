/*
 * Reads the game's UTF-16 text files from the Text and Platforms folders under
 * Application.dataPath. Their lines go into arrays held by the sibling textScript, mainScript and
 * logicScript components, or into the platform arrays on this class. Every reader takes the whole
 * file and splits it on '\n' without trimming, so with CRLF files each piece keeps its '\r', and a
 * final newline leaves one empty piece at the end. The random pickers return one line with its
 * last character cut off, and the tag helpers test lines for angle-bracket genre tags. Most
 * loaders write into tS_ arrays that must already be long enough, while a few size their targets
 * themselves, and Start or LoadScripts must have cached the sibling components before any of them
 * run.
 */
using UnityEngine;
using System.Text;
using System.IO;

/// <summary>
/// Looks up mainScript, logicScript and textScript with GetComponent on its own GameObject, so
/// those components must sit beside it.
/// </summary>
[System.Serializable]
public class loadTextFiles : MonoBehaviour
{
	#region Variables
	/// <summary>
	/// Cached sibling component; receives counts such as anzThemen, anzGameNames and
	/// anzAuftragsarbeiten and the license kinds in lizenz_art.
	/// </summary>
	private mainScript mS_;
	/// <summary>
	/// Cached sibling component; only its konkurrenz_Themen array is touched here, by LoadThemes.
	/// </summary>
	private logicScript lS_;
	/// <summary>
	/// Cached sibling component that receives nearly all loaded text lines; GetNpcGameName reads
	/// from it without calling LoadScripts first.
	/// </summary>
	private textScript tS_;
	
	// MOD Platforms
	public int[]			modPlatform_ID;
	public string[]			modPlatform_Name;
	public string[]			modPlatform_Manufacturer;
	public int[]			modPlatform_Year;
	public int[]			modPlatform_Month;
	public int[]			modPlatform_EndYear;
	public int[]			modPlatform_EndMonth;
	public int[]			modPlatform_Size;
	public int[]			modPlatform_Costs;
	public int[]			modPlatform_Devkit;
	public int[]			modPlatform_Units;
	/// <summary>
	/// Picture file names relative to the Platforms folder; Pic2 holds the text null when a
	/// platform has no second picture.
	/// </summary>
	public string[]			modPlatform_Pic1;
	public string[]			modPlatform_Pic2;
	public int[]			modPlatform_Pic2Year;
	#endregion
	#region Scripts Laden
	/// <summary>
	/// Runs when Unity starts the component and caches the three siblings; methods called before
	/// that rely on LoadScripts to fill them.
	/// </summary>
	public void Start ()
	{
		mS_		= (mainScript)this.GetComponent(typeof(mainScript));
		lS_		= (logicScript)this.GetComponent(typeof(logicScript));
		tS_ 	= (textScript)this.GetComponent(typeof(textScript));
	} // end: Start()
	
	/// <summary>
	/// Fetches any sibling that is still missing. Unity's overloaded bool test on Object also
	/// treats a destroyed component as missing, so such a reference is fetched again. Nearly every
	/// reader calls this first, so it works even if invoked before Start.
	/// </summary>
	public  void LoadScripts ()
	{
		if(!mS_) mS_ 		= (mainScript)this.GetComponent(typeof(mainScript));
		if(!lS_) lS_ 		= (logicScript)this.GetComponent(typeof(logicScript));
		if(!tS_)tS_ 		= (textScript)this.GetComponent(typeof(textScript));
	} // end: LoadScripts()
	#endregion
	#region Random Fun
	
	// DEVLEGEND GENERATOR
	public string GetRandomDevLegend ()
	{
		LoadScripts ();
		
		string filename = "DevLegends.txt";
		
		// Encoding.Unicode is UTF-16 little-endian; a byte order mark at the start of the file
		// still selects the encoding instead.
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		// Splits only on '\n'. For a file holding 'A\r\nB\r\n' this gives 'A\r', 'B\r' and an
		// empty last entry.
		string[] text = fi.Split ("\n"[0]);
		
		// Random.Range with ints excludes its upper bound. With 4 entries where the last is empty
		// the bound is 3, so indices 0 to 2 are drawn; with no trailing newline all 4 can be
		// drawn.
		string line = text[Random.Range(0, text[text.Length-1].Length == 0 ? text.Length-1 : text.Length)];
		// Drops the trailing '\r'. An empty entry throws here because Substring(0, -1) is out of
		// range, so the empty entry after a final newline is never picked. The same holds for the
		// other random name pickers.
		line = line.Substring(0, line.Length-1); // letztes Zeichen abtrennen
			
		return line;
	} // end: GetRandomDevLegend()
	
	// RANDOM MALE NAME GENERATOR
	public string GetRandomNameMale ()
	{
		LoadScripts ();
		
		// Same pick-and-trim steps as GetRandomDevLegend, but on NamesMale.txt; the file is opened
		// and read again on every call.
		string filename = "NamesMale.txt";
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		string line = text[Random.Range(0, text[text.Length-1].Length == 0 ? text.Length-1 : text.Length)];
		// Cuts one character whatever it is: when a CRLF file has no final newline, its last line
		// has no '\r', so its last letter is removed instead.
		line = line.Substring(0, line.Length-1); // letztes Zeichen abtrennen

		return line;
	} // end: GetRandomNameMale()
	
	// RANDOM FEMALE NAME GENERATOR
	public string GetRandomNameFemale ()
	{
		LoadScripts ();
		
		string filename = "NamesFemale.txt";
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		string line = text[Random.Range(0, text[text.Length-1].Length == 0 ? text.Length-1 : text.Length)];
		line = line.Substring(0, line.Length-1); // letztes Zeichen abtrennen

		return line;
	} // end: GetRandomNameFemale()
	
	// RANDOM SURNAME GENERATOR
	public string GetRandomSurname ()
	{
		LoadScripts ();
		
		string filename = "Surname.txt";
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		string line = text[Random.Range(0, text[text.Length-1].Length == 0 ? text.Length-1 : text.Length)];
		line = line.Substring(0, line.Length-1); // letztes Zeichen abtrennen

		return line;
	} // end: GetRandomSurname()
	
	// RANDOM ENGINENAME GENERATOR
	public string GetRandomEngineName ()
	{
		LoadScripts ();
		
		string filename = "RandomEngines.txt";
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		string line = text[Random.Range(0, text[text.Length-1].Length == 0 ? text.Length-1 : text.Length)];
		line = line.Substring(0, line.Length-1); // letztes Zeichen abtrennen

		return line;
	} // end: GetRandomEngineName()

	// RANDOM CONSOLENAME GENERATOR
	public string GetRandomConsoleName ()
	{
		LoadScripts ();
		
		// Each call draws independently, so two calls can return the same console name.
		string filename = "RandomConsoles.txt";
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		string line = text[Random.Range(0, text[text.Length-1].Length == 0 ? text.Length-1 : text.Length)];
		line = line.Substring(0, line.Length-1); // letztes Zeichen abtrennen

		return line;
	} // end: GetRandomConsoleName()

	// RANDOM GAMENAME GENERATOR
	public string GetRandomGameName ()
	{
		LoadScripts ();
		
		// Games.txt is a different file from the NPCGames.txt used by the NPC helpers below, so
		// this result is plain text with no index into tS_.games.
		string filename = "Games.txt";
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		string line = text[Random.Range(0, text[text.Length-1].Length == 0 ? text.Length-1 : text.Length)];
		line = line.Substring(0, line.Length-1); // letztes Zeichen abtrennen

		return line;
	} // end: GetRandomGameName()
	
	// NPC GAMENAME GENERATOR
	public string GetNpcGameName (int i)
	{
		// Takes entry i of tS_.games, which LoadNPCGames fills from NPCGames.txt, the same file
		// GetRandomNpcGameName draws from, so its index fits here. Its -1 result must be caught
		// before calling, as it is out of range.
		string line = tS_.games[i];
		// Removes the nine tags that GetRandomNpcGameName tests for, leaving the title; any
		// trailing '\r' stays.
		line = line.Replace("<BRAIN>", string.Empty);
		line = line.Replace("<SKILL>", string.Empty);
		line = line.Replace("<FIGHT>", string.Empty);
		line = line.Replace("<STRAT>", string.Empty);
		line = line.Replace("<ACTION>", string.Empty);
		line = line.Replace("<ECO>", string.Empty);
		line = line.Replace("<SIM>", string.Empty);
		line = line.Replace("<SPORT>", string.Empty);
		line = line.Replace("<RPG>", string.Empty);

		return line;
	} // end: GetNpcGameName()
	
	// THEMA PASSEND ZUM GENRE?
	public bool IsThemaPassend (int thema, int genre) // results: genres
	{
		// Reports whether theme number thema, taken as a line of ThemesFit.txt, carries the tag
		// for genre number genre. A genre outside 0 to 15 gives false, and a thema at or past the
		// entry count throws.
		LoadScripts ();
		
		string filename = "ThemesFit.txt";
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();		
		string[] text = fi.Split ("\n"[0]);
		
		// The theme number is used directly as the line index, with no offset.
		string line = text[thema];
		
		// Each genre number maps to its own three-letter tag; the trailing comments name the genre
		// for each case.
		switch(genre)
		{
		case 0:
			// IndexOf > 0 means a tag only counts when something stands before it; a tag at the
			// very start of a line (index 0) is treated as absent.
			if(line.IndexOf("<SKI>") > 0) return true; else return false; // ACTION
			break;
		case 1:
			if(line.IndexOf("<ARC>") > 0) return true; else return false; // ADVENTURE
			break;
		case 2:
			if(line.IndexOf("<BRA>") > 0) return true; else return false; // BRAIN
			break;
		case 3:
			if(line.IndexOf("<JUM>") > 0) return true; else return false; // JUMPNRUN
			break;
			case 4:
			if(line.IndexOf("<RPG>") > 0) return true; else return false; // RPG
			break;
			case 5:
			if(line.IndexOf("<ADV>") > 0) return true; else return false; // ARCADE ADVENTURE
			break;
			case 6:
			if(line.IndexOf("<STR>") > 0) return true; else return false; // STRATEGY
			break;
			case 7:
			if(line.IndexOf("<SPO>") > 0) return true; else return false; // SPORT
			break;
			case 8:
			if(line.IndexOf("<KAM>") > 0) return true; else return false; // FIGHT
			break;
			case 9:
			if(line.IndexOf("<SIM>") > 0) return true; else return false; // SIM
			break;
			case 10:
			if(line.IndexOf("<WIS>") > 0) return true; else return false; // ECO
			break;
			case 11:
			if(line.IndexOf("<BUI>") > 0) return true; else return false; // BUILDING
			break;
			case 12:
			if(line.IndexOf("<RTS>") > 0) return true; else return false; // RTS
			break;
			case 13:
			if(line.IndexOf("<EGO>") > 0) return true; else return false; // EGO
			break;
			case 14:
			if(line.IndexOf("<TPS>") > 0) return true; else return false; // TPS
			break;
			case 15:
			if(line.IndexOf("<MOV>") > 0) return true; else return false; // MOVIE
			break;
		}
		
		return false;
	} // end: IsThemaPassend()
	
	// NPC GAMENAME ZUM GENRE PASSEND?
	public int GetRandomNpcGameName (int genre) // results: genres
	{
		// Draws one line of NPCGames.txt and returns its index when that line carries the tag
		// matching genre, otherwise -1. Only one line is tried per call, so a miss yields -1
		// rather than another draw.
		LoadScripts ();

		string filename = "NPCGames.txt";
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();		
		string[] text = fi.Split ("\n"[0]);
		
		// The upper bound is the full length, so the empty entry after a final newline can be
		// drawn; it holds no tag and ends in -1.
		var whichLine = Random.Range(0, text.Length);
		// Several genres share a tag: 6 and 12 use STRAT, 1, 13 and 14 use ACTION, 10 and 11 use
		// ECO, and 3, 4, 5 and 15 use RPG. Genre 13 with a drawn line containing '<ACTION>' after
		// the title returns that line's index.
		string line = text[whichLine];
		
		// jeweiliges Genre auswählen und Spiel finden
		if(genre == 2 && line.IndexOf("<BRAIN>") > 0)
		{
			return whichLine;
		}
		else if(genre == 0 && line.IndexOf("<SKILL>") > 0)
		{
			return whichLine;
		}
		else if(genre == 8 && line.IndexOf("<FIGHT>") > 0)
		{
			return whichLine;
		}
		else if((genre == 6 || genre == 12) && line.IndexOf("<STRAT>") > 0)
		{
			return whichLine;
		}
		else if((genre == 1 || genre == 13 || genre == 14) && line.IndexOf("<ACTION>") > 0)
		{
			return whichLine;
		}
		else if((genre == 10 || genre == 11) && line.IndexOf("<ECO>") > 0)
		{
			return whichLine;
		}
		else if(genre == 9 && line.IndexOf("<SIM>") > 0)
		{
			return whichLine;
		}
		else if(genre == 7 && line.IndexOf("<SPORT>") > 0)
		{
			return whichLine;
		}
		else if((genre == 3 || genre == 4 || genre == 5 || genre == 15) && line.IndexOf("<RPG>") > 0)
		{
			return whichLine;
		}
		else return -1; // berücksichtigt nur die gängigsten Genres, ansonsten ohne Infotext
	} // end: GetRandomNpcGameName()
	
	// RANDOM COMPANY GENERATOR
	public string GetRandomCompanyName ()
	{
		LoadScripts ();
		
		string filename = "Companies.txt";

		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		string line = text[Random.Range(0, text[text.Length-1].Length == 0 ? text.Length-1 : text.Length)];
		line = line.Substring(0, line.Length-1); // letztes Zeichen abtrennen

		return line;
	} // end: GetRandomCompanyName()
	#endregion
	#region File Loading
	/// <summary>
	/// Sizes tS_.games to the split count and copies every entry, the empty one after a final
	/// newline included. anzGameNames is one less than that count: for 'A\nB\nC\n' (4 entries) it
	/// is 3, leaving out the last entry whether or not it is empty.
	/// </summary>
	public void LoadNPCGames()
	{
		LoadScripts ();
		
		int zaehler = 0;
		
		string filename = "NPCGames.txt";
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		tS_.games = new string[text.Length];
		mS_.anzGameNames = text.Length - 1;
		
		foreach(string line in text)
		{
			tS_.games[zaehler] = line;
			zaehler ++;
		}

	} // end: LoadNPCGames()
		
	/// <summary>
	/// Copies each line of License.txt into tS_.lizenz and records its kind in mS_.lizenz_art:
	/// movie 0, book 1, sport 2, esport 3. Both target arrays must already hold at least as many
	/// slots as the file has entries.
	/// </summary>
	public void LoadLizenzen ()
	{
		LoadScripts ();
		
		int a = 0;
		
		string filename = "License.txt";
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string entry in text)
		{
			string line = entry;
			// The checks run in order and each strips its tag, so a line with several tags ends
			// with the code of the last one found. A line with no tag, or with the tag at index 0,
			// leaves lizenz_art[a] at whatever it held before.
			if(line.IndexOf("<movie>") > 0)
			{
				mS_.lizenz_art[a] = 0;
				line = line.Replace("<movie>", string.Empty);
			}
			if(line.IndexOf("<book>") > 0)
			{
				mS_.lizenz_art[a] = 1;
				line = line.Replace("<book>", string.Empty);
			}
			if(line.IndexOf("<sport>") > 0)
			{
				mS_.lizenz_art[a] = 2;
				line = line.Replace("<sport>", string.Empty);
			}
			if(line.IndexOf("<esport>") > 0)
			{
				mS_.lizenz_art[a] = 3;
				line = line.Replace("<esport>", string.Empty);
			}
			// The stored text has its tag removed but keeps any trailing '\r'.
			tS_.lizenz[a] = line;
			a ++;
		}
	} // end: LoadLizenzen()
	
	// SPIELE THEMEN FILE //
	public void LoadThemes (string filename)
	{
		// Copies lines into tS_.themen, which must already be long enough, then sets anzThemen to
		// the number of entries, the empty one after a final newline included.
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.themen[a] = line;
			a ++;
		}
		mS_.anzThemen = a;
		
		// Each per-theme array is replaced only when its length differs; a new array starts at
		// zero, so research, star and competition values held before are dropped. Loading a themes
		// file with the same entry count keeps them.
		if(mS_.forschung_themen.Length != a)	mS_.forschung_themen = new int [a]; 
		if(mS_.stars_Themen.Length != a)		mS_.stars_Themen = new int [a];
		if(lS_.konkurrenz_Themen.Length != a)	lS_.konkurrenz_Themen = new int [a];
	} // end: LoadThemes()
	
	// SPIELFEATURES FILE //
	public void LoadFeatures (string filename)
	{
		// tS_.features is not resized: a file with more entries than slots throws
		// IndexOutOfRangeException partway through, after earlier slots were already overwritten,
		// and a shorter file leaves later slots with their old text.
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.features[a] = line;
			a ++;
		}
	} // end: LoadFeatures()
	
	// RESEARCH KONSOLE
	public void LoadResKonsole(string filename)
	{
		// The file name comes from the caller, so the same slots can be refilled from another
		// file; entries past the new file's count keep the earlier text.
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.resKonsole[a] = line;
			a ++;
		}
	} // end: LoadResKonsole()
	
	// TOOLTIPS
	public void LoadFeaturesTooltip (string filename)
	{
		// Fills tS_.hints_features by position only; nothing here checks its count against
		// tS_.features.
		LoadScripts ();

		int a = 0;

		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.hints_features[a] = line;
			a ++;
		}
	} // end: LoadFeaturesTooltip()

	public void LoadOthersTooltip (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.hints_others[a] = line;
			a ++;
		}
	} // end: LoadOthersTooltip()
	
	public void LoadObjects (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.objects[a] = line;
			a ++;
		}
	} // end: LoadObjects()
	
	public void LoadObjectsTooltip (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.objectHints[a] = line;
			a ++;
		}
	} // end: LoadObjectsTooltip()
	
	// TEXTE
	public void LoadTexts (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.text[a] = line;
			a ++;
		}
	} // end: LoadTexts()
	
	public void LoadEvents (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			// @event escapes the C# keyword, so this writes the textScript field named event.
			tS_.@event[a] = line;
			a ++;
		}
	} // end: LoadEvents()
	
	public void LoadGenres (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.genres[a] = line;
			a ++;
		}
	} // end: LoadGenres()
	
	public void LoadF2P (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.f2p[a] = line;
			a ++;
		}
	} // end: LoadF2P()
	
	public void LoadImpGameplay (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.impGameplay[a] = line;
			a ++;
		}
	} // end: LoadImpGameplay()
	
	public void LoadImpSound (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.impSound[a] = line;
			a ++;
		}
	} // end: LoadImpSound()

	public void LoadImpGrafik (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.impGrafik[a] = line;
			a ++;
		}
	} // end: LoadImpGrafik()

	public void LoadImpMotion (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.impMotion[a] = line;
			a ++;
		}
	} // end: LoadImpMotion()
	
	public void LoadTutorial (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.tutorial[a] = line;
			a ++;
		}
	} // end: LoadTutorial()
	
	public void LoadGameEvents (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.gameEvents[a] = line;
			a ++;
		}
	} // end: LoadGameEvents()
	
	public void LoadAddons (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.addons[a] = line;
			a ++;
		}
	} // end: LoadAddons()

	public void LoadMMOAddons (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.addonsMMO[a] = line;
			a ++;
		}
	} // end: LoadMMOAddons()

	public void LoadGenresTooltip (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.hints_genres[a] = line;
			a ++;
		}
	} // end: LoadGenresTooltip()

	public void LoadTooltips (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.hints[a] = line;
			a ++;
		}
	} // end: LoadTooltips()
	
	public void LoadUnlockTitle(string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.freischaltung_Title[a] = line;
			a ++;
		}
	} // end: LoadUnlockTitle()

	public void LoadUnlockShort(string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.freischaltung_Short[a] = line;
			a ++;
		}
	} // end: LoadUnlockShort()

	public void LoadUnlockText(string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.freischaltung_Text[a] = line;
			a ++;
		}
	} // end: LoadUnlockText()

	public void LoadRooms (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.rooms[a] = line;
			a ++;
		}
	} // end: LoadRooms()
	
	public void LoadRoomsTooltip (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.roomHints[a] = line;
			a ++;
		}
	} // end: LoadRoomsTooltip()
	
	public void LoadTraining (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.training[a] = line;
			a ++;
		}
	} // end: LoadTraining()

	public void LoadCountrys (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.land[a] = line;
			a ++;
		}
	} // end: LoadCountrys()
	
	public void LoadLanguages (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.sprache[a] = line;
			a ++;
		}
	} // end: LoadLanguages()

	public void LoadProperty (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.immobilie[a] = line;
			a ++;
		}
	} // end: LoadProperty()
	
	public void LoadContractWork (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.auftragsarbeit[a] = line;
			a ++;
		}
		// anzAuftragsarbeiten counts every entry, an empty one after a final newline included,
		// unlike anzGameNames in LoadNPCGames, which subtracts one.
		mS_.anzAuftragsarbeiten = a;
	} // end: LoadContractWork()
	
	public void LoadMarketing (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.marketing[a] = line;
			a ++;
		}
	} // end: LoadMarketing()

	public void LoadStaffNote (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.mitarbeiterHinweis[a] = line;
			a ++;
		}
	} // end: LoadStaffNote()

	public void LoadWidgets (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.widgets[a] = line;
			a ++;
		}
	} // end: LoadWidgets()

	public void LoadGameTyp (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.gameTyp[a] = line;
			a ++;
		}
	} // end: LoadGameTyp()

	public void LoadGameNotes (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.gameHinweis[a] = line;
			a ++;
		}
	} // end: LoadGameNotes()

	public void LoadFanCampaign (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.fanAktion[a] = line;
			a ++;
		}
	} // end: LoadFanCampaign()

	public void LoadGameSize (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.gameSize[a] = line;
			a ++;
		}
	} // end: LoadGameSize()

	/// <summary>
	/// Like the other loaders, elements keep their raw line, trailing '\r' included where present,
	/// since no trimming is done.
	/// </summary>
	public void LoadEngines (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.engines[a] = line;
			a ++;
		}
	} // end: LoadEngines()

	public void LoadPublisher (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.publisher[a] = line;
			a ++;
		}
	} // end: LoadPublisher()
	
	public void LoadQuotes (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		// Unlike most loaders this one sizes tS_.quotes to the file, so any entry count fits and
		// quotes from an earlier load are discarded.
		tS_.quotes = new string[text.Length];
		
		foreach(string line in text)
		{
			tS_.quotes[a] = line;
			a ++;
		}
	} // end: LoadQuotes()
	
	public void LoadNpcStudios (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.npcStudios[a] = line;
			a ++;
		}
	} // end: LoadNpcStudios()
	
	public void LoadCopyProtect (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.kopierschutz[a] = line;
			a ++;
		}
	} // end: LoadCopyProtect()

	public void LoadMitarbeiter (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.mitarbeiter[a] = line;
			a ++;
		}
	} // end: LoadMitarbeiter()

	public void LoadUps (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.ups[a] = line;
			a ++;
		}
	} // end: LoadUps()
	
	public void LoadReviewTotal (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			// Each review loader fills one tS_.bewertung_ array by line position and does nothing
			// else.
			tS_.bewertung_Gesamt[a] = line;
			a ++;
		}
	} // end: LoadReviewTotal()
	
	public void LoadReviewTotalMMOAddon (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.bewertung_GesamtMMOAddon[a] = line;
			a ++;
		}
	} // end: LoadReviewTotalMMOAddon()

	public void LoadReviewTotalF2P (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.bewertung_GesamtF2P[a] = line;
			a ++;
		}
	} // end: LoadReviewTotalF2P()

	public void LoadReviewGameplay (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.bewertung_Gameplay[a] = line;
			a ++;
		}
	} // end: LoadReviewGameplay()
	
	public void LoadReviewGraphic (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.bewertung_Grafik[a] = line;
			a ++;
		}
	} // end: LoadReviewGraphic()

	public void LoadReviewSound (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.bewertung_Sound[a] = line;
			a ++;
		}
	} // end: LoadReviewSound()
	
	public void LoadReviewControls (string filename)
	{
		LoadScripts ();

		int a = 0;
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		
		foreach(string line in text)
		{
			tS_.bewertung_Steuerung[a] = line;
			a ++;
		}
	} // end: LoadReviewControls()
	
	public void LoadCredits ()
	{
		LoadScripts ();
		
		int a = 0;
		
		string filename = "Credits.txt";
		
		StreamReader sr = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
		string fi = sr.ReadToEnd();
		sr.Close();
		
		string[] text = fi.Split ("\n"[0]);
		// Fixed file name and a target sized to the file, as in LoadQuotes.
		tS_.credits = new string[text.Length];
		
		foreach(string line in text)
		{
			tS_.credits[a] = line;
			a ++;
		}
	} // end: LoadCredits()
	#endregion
	#region Datendateien laden
	/// <summary>
	/// Parses Platforms.txt from the Platforms folder into the modPlatform arrays in two passes.
	/// The first pass counts ID lines to size every array, and the second walks the blocks and
	/// fills the slot of the current block. When the file is absent nothing happens, and the arrays
	/// keep their previous contents.
	/// </summary>
	public void LoadMOD_Platforms ()
	{
		LoadScripts ();
		
		string filename = string.Empty;	
		
		int z = 0;
		
		filename = "Platforms.txt";
		
		if(File.Exists(Application.dataPath + "/Platforms/" + filename))
		{
			StreamReader sr = new StreamReader(Application.dataPath + "/Platforms/" + filename, Encoding.Unicode);
			string fi = sr.ReadToEnd();
			sr.Close();
			
			string[] text = fi.Split ("\n"[0]);
			// Searching 'ID>' without the '<' lets IndexOf > 0 match a tag at the start of a line,
			// since the match then lands at index 1; every tag below is searched the same way. The
			// count assumes one ID line per block.
			foreach(string line in text) { if(line.IndexOf("ID>") > 0) z ++; }
			
			modPlatform_ID			= new int[z];
			modPlatform_Name		= new string[z];
			modPlatform_Manufacturer= new string[z];
			modPlatform_Year		= new int[z];
			modPlatform_Month		= new int[z];
			modPlatform_EndYear		= new int[z];
			modPlatform_EndMonth	= new int[z];
			modPlatform_Size		= new int[z];
			modPlatform_Costs		= new int[z];
			modPlatform_Devkit		= new int[z];
			modPlatform_Units		= new int[z];
			modPlatform_Pic1		= new string[z];
			modPlatform_Pic2		= new string[z];
			modPlatform_Pic2Year	= new int[z];
		}
		
		// The block index starts at -1 so that the first (CREATEPLATFORM) line moves it to 0; a
		// field line before any such line would index -1 and throw.
		z = -1; // TEXTSPLIT
		if(File.Exists(Application.dataPath + "/Platforms/" + filename))
		{
			StreamReader sr = new StreamReader(Application.dataPath + "/Platforms/" + filename, Encoding.Unicode);
			string fi = sr.ReadToEnd();
			sr.Close();
			
			string[] text = fi.Split ("\n"[0]);
			
			foreach(string entry in text)
			{
				string line = entry;
				// Neues Plattformpack gefunden?
				if(line.IndexOf("CREATEPLATFORM)") > 0) z ++;
				
				// More CREATEPLATFORM blocks than ID lines would push z past the array length and
				// throw. The tags are tested as substrings, and none of them contains another, so
				// the order of these tests does not decide which branch a line takes.
				if(line.IndexOf("ID>")>0)
				{
					line = line.Replace("<ID>", string.Empty);
					// int.Parse accepts surrounding whitespace, so the trailing '\r' of a CRLF
					// line does not stop the parse; any other text after the number throws
					// FormatException.
					modPlatform_ID[z] = int.Parse(line);
				} // END: ID
				
				if(line.IndexOf("NAME>")>0)
				{
					line = line.Replace("<NAME>", string.Empty);
					// Name and manufacturer keep any trailing '\r', unlike the picture names
					// below, which strip it.
					modPlatform_Name[z] = line;
				} // END: Name
				
				if(line.IndexOf("MANUFACTURER>")>0)
				{
					line = line.Replace("<MANUFACTURER>", string.Empty);
					modPlatform_Manufacturer[z] = line;
				} // END: Manufacturer
				
				if(line.IndexOf("RELEASEYEAR>")>0)
				{
					line = line.Replace("<RELEASEYEAR>", string.Empty);
					modPlatform_Year[z] = int.Parse(line);
				} // END: Year
				
				if(line.IndexOf("RELEASEMONTH>")>0)
				{
					line = line.Replace("<RELEASEMONTH>", string.Empty);
					modPlatform_Month[z] = int.Parse(line);
				} // END: Month
				
				if(line.IndexOf("ENDYEAR>")>0)
				{
					line = line.Replace("<ENDYEAR>", string.Empty);
					modPlatform_EndYear[z] = int.Parse(line);
				} // END: EndYear
				
				if(line.IndexOf("ENDMONTH>")>0)
				{
					line = line.Replace("<ENDMONTH>", string.Empty);
					modPlatform_EndMonth[z] = int.Parse(line);
				} // END: EndMonth
				
				if(line.IndexOf("SIZE>")>0)
				{
					line = line.Replace("<SIZE>", string.Empty);
					modPlatform_Size[z] = int.Parse(line);
				} // END: Size
			
				if(line.IndexOf("COSTS>")>0)
				{
					line = line.Replace("<COSTS>", string.Empty);
					modPlatform_Costs[z] = int.Parse(line);
				} // END: Costs
				
				if(line.IndexOf("DEVKIT>")>0)
				{
					line = line.Replace("<DEVKIT>", string.Empty);
					modPlatform_Devkit[z] = int.Parse(line);
				} // END: DevKit
				
				if(line.IndexOf("UNITS>")>0)
				{
					line = line.Replace("<UNITS>", string.Empty);
					modPlatform_Units[z] = int.Parse(line);
				} // END: Units
				
				if(line.IndexOf("PIC1>")>0)
				{
					line = line.Replace("<PIC1>", string.Empty);
					// Spaces, CR and LF are removed so the name can be joined to the folder path.
					// The existence check only logs, and the name is stored even when the file is
					// missing.
					line = line.Replace(" ", string.Empty);
					line = line.Replace("\n", string.Empty);
					line = line.Replace("\r", string.Empty);
					line.Trim();
					modPlatform_Pic1[z] = line;
					if(!File.Exists(Application.dataPath + "/Platforms/" + line))
					Debug.Log("PLATFORM SPRITE DOES NOT EXIST: " + line);
				} // END: Pic1
				
				if(line.IndexOf("PIC2>")>0)
				{
					line = line.Replace("<PIC2>", string.Empty);
					line = line.Replace(" ", string.Empty);
					line = line.Replace("\n", string.Empty);
					line = line.Replace("\r", string.Empty);
					line.Trim();
					modPlatform_Pic2[z] = line;
					// The literal text null marks a platform with no second picture and skips the
					// file check.
					if(line != "null")
					{
					if(!File.Exists(Application.dataPath + "/Platforms/" + line))
					Debug.Log("PLATFORM SPRITE DOES NOT EXIST: " + line);
					}
				} // END: Pic2

				if(line.IndexOf("PIC2YEAR>")>0)
				{
					line = line.Replace("<PIC2YEAR>", string.Empty);
					modPlatform_Pic2Year[z] = int.Parse(line);
				} // END: Pic2Year
			} // ENDE als FOREACH sonst Dumping
		} // end: if...
		
	} // end: LoadMOD_Platforms()
	#endregion
	#region NICHT FERTIGER SCHAPPES
	/// <summary>
	/// Writes dataPlatform.txt in the Platforms folder with one block per platform prefab in
	/// mS_.prefabsPlatforms, in the tag layout LoadMOD_Platforms parses. File.CreateText replaces
	/// any existing file of that name. It does not call LoadScripts, so mS_ must already be cached
	/// by Start.
	/// </summary>
	public void WritePlatform ()
	{
		string filename = "dataPlatform.txt";
		
		StreamWriter sr;
		sr = File.CreateText(Application.dataPath + "/Platforms/" + filename);
		
		for(int i=0; i<mS_.prefabsPlatforms.Length ; i++)
		{
			// GetComponent returns null for a prefab without a platformScript, and the next field
			// access then throws.
			platformScript pS = (platformScript)	mS_.prefabsPlatforms[i].GetComponent(typeof(platformScript));
			
			// The parenthesised marker opens a block; LoadMOD_Platforms advances its block index
			// when it meets it.
			sr.WriteLine("(CREATEPLATFORM)");
			sr.WriteLine("<ID>" + pS.ID); // PLATFORM ID
			sr.WriteLine("<NAME>" + pS.platformName);
			// The manufacturer, release and end date tags are written with no value after them.
			sr.WriteLine("<MANUFACTURER>");
			sr.WriteLine("<RELEASEYEAR>");
			sr.WriteLine("<RELEASEMONTH>");
			sr.WriteLine("<ENDYEAR>");
			sr.WriteLine("<ENDMONTH>");
			sr.WriteLine("<SIZE>" + pS.maxSize);
			sr.WriteLine("<COSTS>" + pS.devKosten);
			sr.WriteLine("<DEVKIT>" + pS.devKitPreis);
			sr.WriteLine("<UNITS>" + pS.verkaufteEinheitenOriginal);
			// The picture fields get fixed values: PIC1 just '.png', PIC2 the text null that the
			// loader treats as no second picture, and PIC2YEAR 0.
			sr.WriteLine("<PIC1>" + ".png");
			sr.WriteLine("<PIC2>" + "null");
			sr.WriteLine("<PIC2YEAR>" + 0);
			// The blank line separates blocks; the loader passes over it because it holds no tag.
			sr.WriteLine("");
		}
		
		// Closing flushes the buffered writer to disk.
		sr.Close();
	}
	#endregion
}
