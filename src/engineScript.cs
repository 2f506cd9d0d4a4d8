/*
 * Models one game engine: a feature array, development cost and work points, sale terms, and an
 * optional earlier version it upgrades. The player's engines are set up by InitNewEngine, priced
 * by CalculateDevCosts and sized by StartDevelopment. Repeated Entwicklung calls then advance them
 * until fertig is set. Update afterwards announces completion once and may fold the engine into
 * its old version. Engines and rooms are located by the names "ENGINE_" and "ROOM_" plus their
 * IDs, while engines not built by the player take features from the in-game date.
 */
using UnityEngine;

[System.Serializable]
public class engineScript : MonoBehaviour {
	
	public int ID;
	
	public string engineName = "";
	
	public bool imBesitz = false;
	public bool eigenproduktion = false;
	/// <summary>
	/// Loops walk only the first mS_.anzFeatures entries, while SFFFE writes fixed indices up to
	/// 52.
	/// </summary>
	public bool[] features = new bool[53];
	
	public int roomID = -1;
	public int genre = -1;
	public int devKosten = 0;
	public bool fertig = false;
	public int arbeitspunkteMax = 0;
	public int arbeitspunkte = 0;
	
	public bool showGUI = false;
	private Vector2 scrollXP;
	public int preis;
	public float lizenzabgaben;
	public bool engineVerkaufen;
	public long einnahmen;
	private int buffer_scroll1;
	public int anzahlLizenz = 0;
	public int alteVersionID = -1;
	public bool engineErsetzen;
	
	public int jahr = 0;
	public int monat = 0;
	
	private mainScript mS_;
	private textScript tS_;
	private int menuState = 0;
	
	public void Start () {
		mS_ = GameObject.Find("Main").GetComponent(typeof(mainScript)) as mainScript;
		tS_ = GameObject.Find("Main").GetComponent(typeof(textScript)) as textScript;
		// Embedding the ID in the object name lets other engines find this one with
		// GameObject.Find.
		name = "ENGINE_" + ID.ToString();
		// Engines with IDs below 100 that are not own productions take their name from the text
		// table.
		if(ID < 100)
			if(!eigenproduktion)
				engineName = tS_.engines[ID];
	}
	
	public void InitNewEngine (int roomID_) {
		
		// Start runs here so mS_ and tS_ are set even before Unity calls it; its name and
		// engineName are overwritten below.
		Start();
		
		mS_ = GameObject.Find("Main").GetComponent(typeof(mainScript)) as mainScript;
		
		engineName = mS_.tS_.text[115] + mS_.engineNummer.ToString();
		
		// Integer Random.Range excludes the upper bound, so IDs fall in 100 to 99999998, above the
		// range Start treats as built-in.
		ID = Random.Range(100, 99999999);
		
		name = "ENGINE_" + ID.ToString();
		
		fertig = false;
		
		roomID = roomID_;
		
		arbeitspunkte = 0;
		
		features[20] = true;
		features[30] = true;
		
		// Setting the room's engineID marks it as busy with this engine; Entwicklung clears it on
		// completion.
		GameObject roomGo = GameObject.Find("ROOM_" + roomID.ToString());
		if(roomGo)
		{
			roomScript rS = roomGo.GetComponent(typeof(roomScript)) as roomScript;
			rS.engineID = ID;
		}
		
		CalculateDevCosts();
	}
	
	public void Update () {
		
		if(mS_.menuState > 0)
			return;
		
		// An own engine without a room claims the first typ 0 room that has no engine, and break
		// stops after one claim.
		if(roomID == -1 && eigenproduktion && !fertig)
		{
			foreach (roomScript r in mS_.lS_.scriptRooms) {
				if(r)
				{
					if(r.engineID == -1 && r.typ == 0)
					{
						r.engineID = ID;
						roomID = r.ID;
						break;
					}
				}
			}
		}
		
		// showGUI becomes true below, so this completion block runs only once per engine.
		if(menuState == 0 && !showGUI && eigenproduktion && fertig)
		{
			
			// If the development room is gone, the finished engine is destroyed instead of
			// announced.
			if(IsRoomRemoved())
			{
				Destroy(gameObject);
				return;
			}
			
			if(AmountFeatures() >= mS_.anzFeatures && mS_.schwierigkeit >= 2)
			{
				PlayerPrefs.SetInt("ACH_FULLENGINE", 1);
			}
			
			showGUI = true;
			
			mS_.PlaySound("SoundFanfare");
			
			GameObject icon = (GameObject) Instantiate(mS_.prefabsGUI[63]);
			icon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
			workIcon iconScript;
			iconScript = icon.GetComponent(typeof(workIcon)) as workIcon;
			iconScript.mS_ = mS_;
			iconScript.rS_ = GameObject.Find("ROOM_" + roomID.ToString()).GetComponent(typeof(roomScript)) as roomScript;
			
			string tip = tS_.text[119] + ": " + engineName;
			iconScript.tooltip = tip;
			
			UnityEngine.UI.Image iconImg = (UnityEngine.UI.Image) icon.transform.FindChild("Image_Icon").GetComponent(typeof(UnityEngine.UI.Image));
			iconImg.sprite = mS_.bmpSprites[19];
			
			if(alteVersionID != -1)
			{
				if(engineErsetzen)
				ReplaceOldEngine();
			}
		}
	}
	
	public bool IsRoomRemoved()
	{
		GameObject roomGo = GameObject.Find("ROOM_" + roomID.ToString());
		if(!roomGo)
			return true;
		return false;
	}
	
	public void ReplaceOldEngine()
	{
		
		int i = 0;
		// Computer-made games whose sales ended and that used the old engine are switched to
		// engine 0.
		foreach (gameScript g in mS_.lS_.scriptGames) {
			if(g)
			{
				if(!g.playerGame)
				{
					if(g.verkaufEnde)
					{
						if(g.engine == alteVersionID)
							g.engine = 0;
					}
				}
			}
		}
		
		// The old engine keeps its ID and object but takes this one's name, terms and features,
		// and adds its cost; this object is destroyed only if the old one is found.
		GameObject alteEngine = GameObject.Find("ENGINE_" + alteVersionID.ToString());
		if(alteEngine)
		{
			engineScript alteEngineScript = alteEngine.GetComponent(typeof(engineScript)) as engineScript;
			if(alteEngineScript)
			{
				alteEngineScript.engineName = engineName;
				alteEngineScript.devKosten += devKosten;
				alteEngineScript.preis = preis;
				alteEngineScript.lizenzabgaben = lizenzabgaben;
				alteEngineScript.engineVerkaufen = engineVerkaufen;
				alteEngineScript.engineVerkaufen = engineVerkaufen;
				
				for(i = 0; i < mS_.anzFeatures; i++)
				{
					alteEngineScript.features[i] = features[i];
				}
			}
			
			Destroy(gameObject);
		}
	}
	
	public float GetFortschritt()
	{
		// Percent done: with arbeitspunkteMax 160 and arbeitspunkte 40, 100/160*40 gives 25;
		// arbeitspunkteMax must first be set by StartDevelopment.
		return 100.0f/arbeitspunkteMax*arbeitspunkte;
	}
	
	public void CalculateDevCosts()
	{
		devKosten = 0;
		
		GameObject alteEngine = null;
		
		engineScript alteEngineScript = null;
			
		if(alteVersionID != -1)
		{
			alteEngine = GameObject.Find("ENGINE_" + alteVersionID.ToString());
			if(alteEngine)
				alteEngineScript = alteEngine.GetComponent(typeof(engineScript)) as engineScript;
		}
		
		// An upgrade is charged only for features the old version lacks: if the old engine has
		// feature 3 and the new one has 3 and 5, only featuresCosts[5] counts.
		for(int i = 0; i < mS_.anzFeatures; i++)
		{
			if(features[i])
			{
				if(alteVersionID == -1)
					devKosten += mS_.featuresCosts[i];
				else
				{
					if(!alteEngineScript.features[i])
						devKosten += mS_.featuresCosts[i];
				}
			}
		}
	}
	
	public int AmountFeatures()
	{
		int anz = 0;
		for(int i = 0; i < mS_.anzFeatures; i++)
		{
			if(features[i])
				anz ++;
		}
		return anz;
	}
	
	public void StartDevelopment () {
		// Each feature needs 30 points, and each old-version feature saves 20: 12 features over an
		// old engine with 10 give 360 - 200 = 160.
		arbeitspunkteMax = AmountFeatures()*30;
		
		if(alteVersionID != -1)
		{
			GameObject alteEngine = GameObject.Find("ENGINE_" + alteVersionID.ToString());
			if(alteEngine)
			{
				engineScript alteEngineScript = alteEngine.GetComponent(typeof(engineScript)) as engineScript;
				int amountAlteFeatures = alteEngineScript.AmountFeatures();
				
				arbeitspunkteMax = arbeitspunkteMax - amountAlteFeatures*20;
			}
		}
	}
	
	public void Entwicklung(float speed) {
		// The sum is truncated, so 10 points plus speed 0.7 stays at 10.
		arbeitspunkte = (int) (arbeitspunkte + speed);
		
		if(arbeitspunkte >= arbeitspunkteMax)
		{
			fertig = true;
			PlayerPrefs.SetInt("ACH_ENGINE", 1);
			
			// Completion frees the room by clearing its engine link.
			GameObject roomGo = GameObject.Find("ROOM_" + roomID.ToString());
			if(roomGo)
			{
				roomScript room = (roomScript) roomGo.GetComponent(typeof(roomScript));
				room.engineID = -1;
				room.engine = null;
				room.eS_ = null;
			}
			
		}
	}

	public void SetzeFeaturesFuerFremdEngine ()
	{
		
		int i = 0;
		if(!mS_)
			mS_ = GameObject.Find("Main").GetComponent(typeof(mainScript)) as mainScript;
		
		// All features are cleared first, so SFFFE sets only those reached by the current date.
		for(i = 0; i < mS_.anzFeatures; i++)
			features[i] = false;
		
		SFFFE();
	}
	
	public void SFFFE ()
	{
		if(CheckYear(1, 8)) features[0] = true;
		if(CheckYear(2, 7)) features[1] = true;
		if(CheckYear(2, 2)) features[2] = true;
		if(CheckYear(2, 8)) features[3] = true;
		if(CheckYear(3, 1)) features[4] = true;
		if(CheckYear(4, 2)) features[5] = true;
		if(CheckYear(5, 7)) features[6] = true;
		if(CheckYear(6, 6)) features[7] = true;
		if(CheckYear(7, 8)) features[8] = true;
		if(CheckYear(8, 4)) features[9] = true;
		if(CheckYear(10, 5)) features[10] = true;
		if(CheckYear(11, 4)) features[11] = true;
		if(CheckYear(12, 6)) features[12] = true;
		if(CheckYear(13, 4)) features[13] = true;
		if(CheckYear(15, 2)) features[14] = true;
		if(CheckYear(18, 7)) features[15] = true;
		if(CheckYear(20, 2)) features[16] = true;
		if(CheckYear(22, 5)) features[17] = true;
		if(CheckYear(27, 9)) features[18] = true;
		if(CheckYear(30, 1)) features[19] = true;
		if(CheckYear(31, 2)) features[41] = true;
		if(CheckYear(36, 3)) features[42] = true;
		if(CheckYear(32, 4)) features[43] = true;
		if(CheckYear(33, 5)) features[44] = true;
		if(CheckYear(30, 5)) features[45] = true;
		if(CheckYear(29, 6)) features[46] = true;
		if(CheckYear(38, 7)) features[47] = true;
		if(CheckYear(26, 7)) features[48] = true;
		if(CheckYear(21, 7)) features[49] = true;
		if(CheckYear(28, 7)) features[50] = true;
		if(CheckYear(25, 7)) features[51] = true;
		if(CheckYear(40, 7)) features[52] = true;
		
		// Features 20 and 30 are granted regardless of date.
		features[20] = true;
		if(CheckYear(1, 3)) features[21] = true;
		if(CheckYear(4, 3)) features[22] = true;
		if(CheckYear(6, 6)) features[23] = true;
		if(CheckYear(10, 4)) features[24] = true;
		if(CheckYear(15, 2)) features[25] = true;
		if(CheckYear(17, 8)) features[26] = true;
		if(CheckYear(19, 4)) features[27] = true;
		if(CheckYear(21, 2)) features[28] = true;
		if(CheckYear(26, 6)) features[29] = true;
		
		features[30] = true;
		if(CheckYear(1, 10)) features[31] = true;
		if(CheckYear(7, 3)) features[32] = true;
		if(CheckYear(8, 7)) features[33] = true;
		if(CheckYear(10, 9)) features[34] = true;
		if(CheckYear(10, 10)) features[35] = true;
		if(CheckYear(13, 3)) features[36] = true;
		if(CheckYear(15, 9)) features[37] = true;
		if(CheckYear(20, 5)) features[38] = true;
		if(CheckYear(25, 10)) features[39] = true;
		if(CheckYear(27, 11)) features[40] = true;
	}
	
	public bool CheckYear(int j, int m)
	{
		// Returns true when (jahr, monat) is at or after (j, m); with jahr 10 and monat 5,
		// CheckYear(10, 4) and CheckYear(8, 7) hold but CheckYear(10, 9) does not.
		if(jahr == j && monat == m)
			return true;
		if(jahr == j && monat > m)
			return true;
		if(jahr > j)
			return true;
		
		return false;
	}
}
