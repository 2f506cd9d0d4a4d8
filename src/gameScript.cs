/*
 * Holds one game title's whole state as a Unity component and carries it from concept through
 * development, review and weekly sales. Entwicklung adds progress to the current feature; when a
 * feature is done it grants quality points, and SetNextFeature picks the next enabled feature or
 * calls GameFertigStellen. Update runs every frame: it keeps references current, assigns a free
 * room and opens menus through mS_.menuState when the game finishes, gets reviewed or leaves the
 * market. CalcReview turns the accumulated points into scores once. Each UpdateVerkauf call counts
 * as one week and turns scores, settings and market data into units, stock, subscribers and money.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class gameScript : MonoBehaviour {
	/// <summary>
	/// InitNewGame sets this randomly. Other objects find the game through its GameObject name
	/// GAME_&lt;ID&gt;, and Update stores it as workID in the room it claims.
	/// </summary>
	public int ID = 0;
	public bool playerGame = false;
	public int roomID = -1;
	public bool startDevelopment = false;
	public string gameName = "";
	/// <summary>
	/// typ 1 adds subscriber handling and typ 2 adds in-app revenue in UpdateVerkauf.
	/// CalculateDevCosts also uses typ as an index into mS_.devKostenTyp, so it must stay within
	/// that array.
	/// </summary>
	public int typ = 0; //direkt 0, mmo 1, f2p 2
	/// <summary>
	/// Genre index constants that GetGenreKombination compares with its sub argument. They follow
	/// the maingenre numbering used elsewhere, which is why the achievement checks in CalcReview
	/// use 13 and 15 for the genres commented there.
	/// </summary>
	[HideInInspector] public int geschick = 0;
	[HideInInspector] public int arcade = 1;
	[HideInInspector] public int denkspiel = 2;
	[HideInInspector] public int jump_n_run = 3;
	[HideInInspector] public int rpg = 4;
	[HideInInspector] public int adventure = 5;
	[HideInInspector] public int strategie = 6;
	[HideInInspector] public int sport = 7;
	[HideInInspector] public int kampf = 8;
	[HideInInspector] public int sim = 9;
	[HideInInspector] public int wisim = 10;
	[HideInInspector] public int aufbau = 11;
	[HideInInspector] public int rts = 12;
	[HideInInspector] public int ego = 13;
	[HideInInspector] public int third = 14;
	[HideInInspector] public int movie = 15;
	/// <summary>
	/// -1 means unset. CalcReview and UpdateVerkauf index arrays with maingenre and thema directly,
	/// so both must be valid before the game is reviewed or sold.
	/// </summary>
	public int thema = -1;
	public int maingenre = -1;
	/// <summary>
	/// -1 means no sub-genre. StartDevelopment only evaluates the genre pair when one is set, and
	/// CreatePanelItem leaves it out of the tooltip.
	/// </summary>
	public int subgenre = -1;
	/// <summary>
	/// StartDevelopment uses up one of mS_.lizenz[lizenz] for games that are not addons. Each sales
	/// week adds mS_.lizenz_beliebtheit[lizenz] times 40 to base demand.
	/// </summary>
	public int lizenz = -1; //eigene Lizenz
	public int engine = -1; //eigene Engine
	public int kopierschutz = -1; //Kopierschutz
	/// <summary>
	/// CalculateDevCosts rebuilds this from zero after every concept change. StartDevelopment
	/// charges it once, and GetGewinn subtracts it again when profit is computed.
	/// </summary>
	public int devKosten = 0;
	/// <summary>
	/// Four platform IDs, and InitNewGame sets all four to -1 for an empty slot. Sales, market
	/// share and platform feedback only count entries above 0, while CalculateDevCosts and
	/// GameFertigStellen accept any entry other than -1.
	/// </summary>
	public int[] platform = new int[4];
	/// <summary>
	/// Five concept sliders that start at 5. CalcReview subtracts each slider's absolute distance
	/// from the genre target returned by GetEinstellung, so every point of mismatch costs one point
	/// of overall and of gameplay score.
	/// </summary>
	public float gameplay_grafik = 5;
	public float story_spiellaenge = 5;
	public float atmosphaere_funktionen = 5;
	public float spieltiefe_einsteigerfreundlichkeit = 5;
	public float coregamer_casual = 5;
	/// <summary>
	/// One flag per feature index, and only the first mS_.anzFeatures entries are read. SetFeature
	/// keeps each exclusive group down to one member, and SetNextFeature works through the true
	/// entries in ascending index order.
	/// </summary>
	public bool[] features = new bool[41];
	/// <summary>
	/// Set to 1 in StartDevelopment when GetGenreKombination accepts the main and sub pair. It
	/// gives +5 to overall and gameplay score, 1000 extra base units per sales week and an ACH_
	/// flag.
	/// </summary>
	public int guteGenreKombie = 0;
	/// <summary>
	/// GameFertigStellen sets this once all enabled features are done. Update then opens the
	/// completion menu unless warteAufAbschluss holds it back.
	/// </summary>
	public bool fertig = false;
	/// <summary>
	/// This class reads the flag but never assigns it. The review, the sales weeks, the panel entry
	/// and the market-removal check all wait until it is true.
	/// </summary>
	public bool veroeffentlicht = false;
	public int publisherID = -1;
	/// <summary>
	/// Update sets this just before it calls CalcReview, so the review pass runs once per game.
	/// CalcReview itself also keeps existing scores when wertungGesamt is already above 0.
	/// </summary>
	public bool review = false;
	/// <summary>
	/// Once true, UpdateVerkauf stops right after counting wochenSeitVeroeffentlichung, so no
	/// further units, subscribers or money accrue.
	/// </summary>
	public bool verkaufEnde = false;
	/// <summary>
	/// Language flags, and InitNewGame turns index 0 on. Each enabled language adds fixed base
	/// units per sales week and costs 5000 unless it matches the company location. Each disabled
	/// one among the first mS_.anzSprachen costs 0.2 gameplay points at review.
	/// </summary>
	public bool[] sprache = new bool[10];
	/// <summary>
	/// ID of another game, looked up as GAME_&lt;id&gt;. That game's overall score shifts this
	/// game's review and weekly demand, and CalcReview sets hasNachfolger on it.
	/// </summary>
	public int nachfolgerID = -1;
	/// <summary>
	/// Running gross totals. GetGewinn adds income, income_abos and income_inApp, then subtracts
	/// devKosten and every expense field to get the profit.
	/// </summary>
	public long income = 0;
	public int engineabgabe = 0;
	public int ausgaben_produktion = 0;
	public long ausgaben_marketing = 0;
	public long ausgaben_server = 0;
	/// <summary>
	/// Stock and backlog for self-published games that are not F2P. Weekly demand is served from
	/// lagerbestand, and a shortfall is carried into warteliste, which joins the next week's
	/// demand.
	/// </summary>
	public int lagerbestand = 0;
	public int warteliste = 0;
	
	/// <summary>
	/// Counts completed features. Entwicklung increments it and GetFortschritt uses it for the
	/// finished part of the percentage.
	/// </summary>
	public int fertigeFeatures = 0;
	/// <summary>
	/// Progress needed for aktFeature, which is half of mS_.forschungsPoints_Features at that
	/// index. A value of 200 there gives 100.
	/// </summary>
	public float needPoints = 0;
	/// <summary>
	/// Marketing pool. Every Entwicklung call takes 0 to 4 off it, and it gives a demand multiplier
	/// of up to +2.0. Each sales week reduces it by 100 plus 100 for each threshold it still
	/// exceeds.
	/// </summary>
	public float marketing = 0;
	/// <summary>
	/// While this is above 0, an UpdateVerkauf call only counts it down and sells nothing that
	/// week.
	/// </summary>
	public int wochen_bis_veroeffentlicht = 0;
	
	//AbobasedGame
	public int abopreis = 0;
	/// <summary>
	/// Subscriber count, recomputed only in weeks where mS_.woche is 5. abopreis, from 0 to 15,
	/// chooses the gain factor, raises churn by 5 per step and sets the monthly income per
	/// subscriber.
	/// </summary>
	public int abos = 0;
	public float abos_Show = 0;
	public long income_abos = 0;
	
	public int teil = 1;
	/// <summary>
	/// -1 when no NPC_&lt;npcID&gt; object owns the game. When set, the owner is looked up, room
	/// assignment, random events and achievements are skipped, and F2P factors are fixed.
	/// </summary>
	public int npcID = -1;
	public int addons = 0;
	/// <summary>
	/// GetWIV subtracts this from wochenImVerkauf, which lowers the effective age behind the weekly
	/// decline and subscriber churn.
	/// </summary>
	public int addonValue = 0;
	
	/// <summary>
	/// While positive, it is added directly to the demand multiplier abzugModi in each sales week.
	/// </summary>
	public float messe = 0;
	
	/// <summary>
	/// Index into mS_.devKostenSize for the size component of development cost.
	/// </summary>
	public int gameSize = 0;
	
	/// <summary>
	/// While true, Update holds back the completion menu for a finished, unreleased game.
	/// </summary>
	public bool warteAufAbschluss = false;
	
	/// <summary>
	/// AmountFanbriefe counts the true entries.
	/// </summary>
	public bool[] gameNotes = new bool[20];
	
	/// <summary>
	/// For self-published games, a positive value means only this percentage of revenue net of the
	/// licence fee is paid out, and the rest is booked into publishingAbgaben. It also adds
	/// produktionskosten to the automatic price and keeps the non-player completion menu closed.
	/// </summary>
	public int publisherAnteil = 0;
	public long publishingAbgaben = 0;
	
	/// <summary>
	/// Budget games keep 10 percent of weekly units, cap the automatic price at 19 and take the
	/// weekly age cut three times from week 10.
	/// </summary>
	public bool budgetGame = false;
	/// <summary>
	/// Unlike wochenImVerkauf, this counts every call after release, including countdown weeks and
	/// weeks after verkaufEnde.
	/// </summary>
	public int wochenSeitVeroeffentlichung = 0;
	public bool budgetGameExist = false; //falls Budgetspiel beworben wird
	
	/// <summary>
	/// Bundles skip trends, target group and competition. They get 60 percent of units and the
	/// triple age cut, and Start names them with tS_.text[424].
	/// </summary>
	public bool bundle = false;
	/// <summary>
	/// Counts down by one per UpdateVerkauf call for player games, even before release.
	/// </summary>
	public int bundleSperre = 0;
	
	/// <summary>
	/// Total money passed to the player from a fully owned NPC owner's sales of this game.
	/// </summary>
	public long tochterfirmaAnteil = 0;
	
	/// <summary>
	/// CalcReview sets this when pointsBugs exceed 50, and GetBewertungstext case 4 then returns
	/// tS_.text[479].
	/// </summary>
	public bool bugReview = false;
	
	/// <summary>
	/// Set on the game that another game references through nachfolgerID when that other game is
	/// reviewed.
	/// </summary>
	public bool hasNachfolger = false;
	public bool hasSpielbericht = false;
	
	/// <summary>
	/// Addons point to their base game GAME_&lt;mmoID&gt;. Update caches that game in myMMO and
	/// ends or cancels the addon once the base game's sales have ended.
	/// </summary>
	public bool mmoAddon = false;
	public int mmoID = -1;
	private gameScript myMMO;
	
	/// <summary>
	/// Multiplies weekly units for player games without an NPC owner. The default of 1 leaves them
	/// unchanged.
	/// </summary>
	public float genreAbzug = 1;
	
	/// <summary>
	/// Update clears this and sets mS_.menuState to 282 for a reviewed player game while no menu is
	/// open.
	/// </summary>
	public bool fansSauer = false;
	
	/// <summary>
	/// In UpdateVerkauf, two groups per main genre cut units by 30 percent. Group 4 or a bundle
	/// takes a flat 10 percent cut instead, and -1 matches no case, so it leaves units unchanged.
	/// </summary>
	public int zielgruppe = -1; //zielgruppe 0 = core, 1 = casual, 2 = seniors, 3 = kids, 4 = alle
	
	/// <summary>
	/// When true, UpdateVerkauf recomputes preis every sales week from wochenImVerkauf.
	/// </summary>
	public bool autoPreis = false;
	
	/// <summary>
	/// Remasters get double development speed and half the size cost.
	/// </summary>
	public bool remaster = false;
	
	/// <summary>
	/// Multiplier that starts at 1 and falls every week in which the game is in profit. It is
	/// floored at 0.1 for typ 0 and 0.5 for typ 1 and 2.
	/// </summary>
	public float wochenImGewinnProzentAbzug = 1; //nur interessant bei playerGames
	
	public bool[] f2pFeatures = new bool[6];
	/// <summary>
	/// Typ 2 figures: weekly in-app purchases, accumulated in-app revenue and active players. Each
	/// _Show twin is the eased display value that Update updates.
	/// </summary>
	public int inappkaeufe = 0;
	public float inappkaeufe_Show = 0;
	public long income_inApp = 0;
	public int aktivePlayer = 0;
	public float aktivePlayer_Show = 0;
	
	/// <summary>
	/// -1 means none. A player game without a sub-theme loses 1 overall and 2 gameplay at review,
	/// and an unfitting one loses 2 and 3.
	/// </summary>
	public int subthema = -1;
	public int pin = 0;
	public int pin_bericht = 0;
	
	/// <summary>
	/// Games with this flag are excluded from the NPC engine menu at market removal, and
	/// UpdateAuftragsspiel counts down auftrag_wochen for them.
	/// </summary>
	public bool auftrag = false;
	public int auftrag_gehalt = 0;
	public int auftrag_publisher = 0;
	public int auftrag_bewertung = 0;
	public int auftrag_wochen = 0;
	
	public int engine_lizenzabgabe = 0;
	
	public int[] bundleGames = new int[5];
	
	/// <summary>
	/// Six flags per area. From game year 2, each false flag lowers scores at review, and some
	/// sound, graphics and motion-capture flags only count from later years.
	/// </summary>
	public bool[] impGameplay = new bool[6];
	
	public bool[] impGrafik = new bool[6];
	
	public bool[] impSound = new bool[6];
	
	/// <summary>
	/// For addons, fewer true flags mean faster development in Entwicklung. Each true flag adds
	/// mS_.ngS_.mmoAddonDevCosts[i], and each false one lowers the overall score.
	/// </summary>
	public bool[] impMMOAddon = new bool[6];
	
	public bool[] impMotionCapture = new bool[6];
	
	/// <summary>
	/// Price per unit for self-published, non-F2P income. Only whole values from 9 to 49 select a
	/// demand factor, and any other value leaves units unscaled. StartDevelopment sets 9 for F2P.
	/// </summary>
	public int preis = 19;
	/// <summary>
	/// Added to the automatic price when publisherAnteil is positive, before the ceiling of 49
	/// applies.
	/// </summary>
	public int produktionskosten = 0;
	
	/// <summary>
	/// Box extras, each adding fixed base units per sales week: 800 for tshirt, 400 for
	/// anleitung_bunt and 200 for each of the others.
	/// </summary>
	public bool anleitung_sw = false;
	public bool anleitung_bunt = false;
	public bool tshirt = false;
	public bool poster = false;
	public bool aufkleber = false;
	public bool ballon = false;
	public bool karten = false;
	public bool kugelschreiber = false;
	
	public int gewichtung_grafik = 0;
	public int gewichtung_sound = 0;
	public int gewichtung_technik = 0;
	public int gewichtung_gameplay = 0;
	
	/// <summary>
	/// GameFertigStellen copies the current date from mS_ on every call, even when the game is
	/// already finished.
	/// </summary>
	public int jahr = 0;
	public int monat = 0;
	public int woche = 0;
	
	/// <summary>
	/// CalcReview can set setNewTrend for a player game scoring above 90. Update opens the trend
	/// menu once and then sets newTrend so it does not open again.
	/// </summary>
	public bool setNewTrend = false;
	public bool newTrend = false;
	
	/// <summary>
	/// Weeks actually on sale. It only increments after wochen_bis_veroeffentlicht reaches 0, and
	/// it drives the automatic price, removal and age factors.
	/// </summary>
	public int wochenImVerkauf = 0;
	/// <summary>
	/// Units of the latest sales week, used for removal, the automatic price floor and
	/// GetMMOAddonVerkauf on the base game.
	/// </summary>
	public int verkauftDieseWoche = 0;
	public float verkauftDieseWoche_Show = 0;
	public long verkauftInsgesamt = 0;
	public float verkauftInsgesamt_Show = 0;
	/// <summary>
	/// Rolling history of at most 16 entries. Each sales week pushes 0, and Update writes the eased
	/// weekly figure into the last slot.
	/// </summary>
	public UnityScript.Lang.Array verkauftArray = new UnityScript.Lang.Array();
	
	/// <summary>
	/// Index of the feature being developed and progress toward needPoints. SetNextFeature resets
	/// both.
	/// </summary>
	public int aktFeature = 0;
	public float aktFortschritt = 0;
	/// <summary>
	/// Scores that CalcReview computes once and clamps to 1–100. GetBewertungstext maps them to
	/// text, and UpdateVerkauf uses them in demand.
	/// </summary>
	public float wertungGameplay = 0;
	public float wertungGesamt = 0;
	public float wertungGrafik = 0;
	public float wertungSound = 0;
	public float wertungSteuerung = 0;
	
	/// <summary>
	/// Quality points from completed features and random events. CalcReview divides them by a year
	/// and difficulty factor, and UpdateVerkauf adds them directly to base units.
	/// </summary>
	public float pointsBugs = 0;
	public float pointsGrafik = 0;
	public float pointsSound = 0;
	public float pointsTechnik = 0;
	public float pointsGameplay = 0;
	
	
	/// <summary>
	/// Start fills these from the object named Main if they are not already assigned.
	/// </summary>
	[HideInInspector] public mainScript mS_;
	[HideInInspector] public textScript tS_;
	[HideInInspector] public logicScript lS_;
	/// <summary>
	/// Update finds this by name as ENGINE_&lt;engine&gt;, and ActivateAllFeatures sets it from
	/// mS_.lS_.FindEngine.
	/// </summary>
	public engineScript myES_;
	/// <summary>
	/// Update finds this as NPC_&lt;npcID&gt; when npcID is set. Market removal reads its aktien.
	/// </summary>
	public npcScript myNpcS_;
	
	[HideInInspector] public bool showGame = false;
	[HideInInspector] public float showGameY = 0;
	/// <summary>
	/// Guards CreatePanelItem so it instantiates the list entry only once. Start resets it to
	/// false.
	/// </summary>
	[HideInInspector] public bool panelItemCreated = false;
	
	[HideInInspector] public GameObject goMain;
	[HideInInspector] public GameObject myPanel_;
	
	/// <summary>
	/// CheckXP sets an entry to 1 for each platform, genre or theme whose star level it raised.
	/// </summary>
	[HideInInspector] public int[] xp_platform = new int[4];
	[HideInInspector] public int xp_maingenre = -1;
	[HideInInspector] public int xp_subgenre = -1;
	[HideInInspector] public int xp_thema = -1;
	[HideInInspector] public int xp_subthema = -1;
	
	/// <summary>
	/// Record which RandomEvent case fired and by how much, before mS_.menuState is set to 235.
	/// </summary>
	[HideInInspector] public int randomTyp = 0;
	[HideInInspector] public int randomAmount = 0;
	
	/// <summary>
	/// Resolves the shared references from Main when they are missing. An unnamed game gets
	/// mS_.tS_.text[3] followed by mS_.gameNummer, and a bundle gets tS_.text[424] instead.
	/// </summary>
	public void Start () {
		if(!goMain)
			goMain = GameObject.Find("Main");
		if(!mS_)
			mS_ = goMain.GetComponent<mainScript>();
		if(!tS_)
			tS_ = goMain.GetComponent<textScript>();
		if(!lS_)
			lS_ = goMain.GetComponent<logicScript>();
			
		if(gameName.Length <= 0) {
			gameName = mS_.tS_.text[3] + mS_.gameNummer;
			if(bundle == true)
				gameName = tS_.text[424];
		}
		panelItemCreated = false;
	}
	
	/// <summary>
	/// Update calls this every frame. It only builds the entry for a released player game still on
	/// sale while no menu is open, and panelItemCreated makes every later call return at once.
	/// </summary>
	public void CreatePanelItem() {
		if (panelItemCreated == true)
			return;
			
		if (veroeffentlicht == true && !verkaufEnde && playerGame == true && mS_.menuState == 0) {
			panelItemCreated = true;
			GameObject goGame = null;
			goGame = Instantiate(mS_.prefabsGUI[4]);
            goGame.transform.SetParent(mS_.ifS_.interface_Objects[38].transform,false);
            gameItem goGame_GS = goGame.GetComponent<gameItem>();
            goGame_GS.gameID = ID;
            goGame_GS.game_ = gameObject;
            goGame_GS.gS_ = this;
            myPanel_ = goGame;
            // The tooltip shows the main genre, then ' / ' and the sub-genre if one is set, then
            // the theme in brackets. maingenre and thema must be valid indices here.
            if(subgenre == -1)
            	goGame.GetComponent<tooltipScript>().c = tS_.genres[maingenre] + " [" + tS_.themen[thema] + "]";
            else
            	goGame.GetComponent<tooltipScript>().c = tS_.genres[maingenre] + " / " + tS_.genres[subgenre] + " [" + tS_.themen[thema] + "]";
		}
	}
	/// <summary>
	/// Destroys the entry without resetting panelItemCreated, so CreatePanelItem does not build it
	/// again for this object.
	/// </summary>
	public void DestroyMyPanelItem() {
		if(myPanel_)
			Destroy(myPanel_);
	}
	
	/// <summary>
	/// Run once after the concept is fixed. It uses up a licence, evaluates the genre pair, selects
	/// the first enabled feature and charges devKosten through mS_.AddMoney. If no feature is
	/// enabled, SetNextFeature finishes the game straight away.
	/// </summary>
	public void StartDevelopment() {
		startDevelopment = true;
		if(typ == 2) //falls Free2Play
			preis = 9;
		// Addons do not use up a licence, even if lizenz is set.
		if(lizenz > -1 && !mmoAddon)
			mS_.lizenz[lizenz] = mS_.lizenz[lizenz] - 1;
		if(subgenre > -1)
			guteGenreKombie = GetGenreKombination(maingenre, subgenre);
		SetNextFeature();
		
		mS_.AddMoney(6, devKosten);
	}
	
	/// <summary>
	/// Prepares a new concept: random ID with a matching object name, empty platform slots, sliders
	/// at 5, features taken from the engine and the first language enabled. The final
	/// CalculateDevCosts depends on all of these.
	/// </summary>
	public void InitNewGame() {
		mS_ = GameObject.Find("Main").GetComponent<mainScript>();
		gameName = mS_.tS_.text[3] + mS_.gameNummer;
		ID = Random.Range(1,99999999);
		name = "GAME_" + ID;
		platform[0] = -1;
		platform[1] = -1;
		platform[2] = -1;
		platform[3] = -1;
		gameplay_grafik = 5;
		story_spiellaenge = 5;
		atmosphaere_funktionen = 5;
		spieltiefe_einsteigerfreundlichkeit = 5;
		coregamer_casual = 5;
		// engine must already be set, because ActivateAllFeatures looks that engine up and reads
		// its feature flags.
		ActivateAllFeatures();
		sprache[0] = true;
		CalculateDevCosts();
	}
	
	/// <summary>
	/// Scans upward from aktFeature for the next enabled feature, resets progress and sets
	/// needPoints to half of that feature's research points. If none is left, it calls
	/// GameFertigStellen and returns 0.
	/// </summary>
	public int SetNextFeature() {
		// The scan starts at aktFeature rather than 0, so Entwicklung advances aktFeature first.
		// Otherwise the finished feature would be found again.
		for (int i = aktFeature; i < mS_.anzFeatures; i++) {
			if(features[i] == true) {
				aktFortschritt = 0;
				aktFeature = i;
				needPoints = mS_.forschungsPoints_Features[i] * 0.5f;
				return aktFeature;
			}
		}
		GameFertigStellen();
		
		return 0;
	}
	
	/// <summary>
	/// Called every frame. It refreshes references first, then leaves out every trigger while a
	/// menu is open, so only one menu is raised at a time.
	/// </summary>
	public void Update () {
		CreatePanelItem();
		
		// Keeps searching for NPC_<npcID> each frame until the owner object is found.
		if(npcID != -1 && !myNpcS_) {
			GameObject tmpo = GameObject.Find("NPC_" + npcID);
			if(tmpo)
				myNpcS_ = tmpo.GetComponent<npcScript>();
		}
		
		// Unless the game is both finished and off the market, it keeps looking up ENGINE_<engine>
		// by name each frame until found.
		if(!fertig || !verkaufEnde) if(!myES_) {
			GameObject to = GameObject.Find("ENGINE_" + engine);
			if(to)
				myES_ = to.GetComponent<engineScript>();
		}
		
		// With a menu open, nothing below runs. Pending triggers therefore fire one after another
		// as each menu closes.
		if(mS_.menuState > 0)
			return;
		
		//Spiel dem Raum zuweisen
		if(playerGame == true && roomID == -1 && !veroeffentlicht && npcID == -1) {
			// Claims the first free room of typ 0 and links both sides: the room's workID gets
			// this game's ID, and roomID gets the room's ID. Only unreleased player games without
			// an NPC owner and without a room look for one.
			foreach(roomScript tmpRoom in mS_.lS_.scriptRooms) {
				if(tmpRoom && tmpRoom.workID == -1 && tmpRoom.typ == 0) {
					tmpRoom.workID = ID;
					roomID = tmpRoom.ID;
					break;
				}
			}
		}
		
		//Menüs auslösen
		//gesamtes Spiel fertig
		if( !veroeffentlicht && fertig == true && mS_.menuState == 0 && !warteAufAbschluss) {
			// A finished, unreleased player game plays a fanfare and sets mS_.menuState to 236. A
			// non-player game opens 234 only when publisherAnteil is not positive.
			if(playerGame == true) {
				mS_.PlaySound("SoundFanfare");
				mS_.gmS_.selGameS_ = this;
				mS_.menuState = 236;
			}
			else if(publisherAnteil <= 0) {
				mS_.gmS_.selGameS_ = this;
				mS_.gmS_.GUI_GameVonTochterfirmerFertig_Init();
				mS_.menuState = 234;
			}
		}
		
		//Wertungsbildschirm
		if(veroeffentlicht == true && review == false && mS_.menuState == 0) {
			// review is set before CalcReview so this block runs once. Every released game gets
			// its scores here, but only player games open the review screen.
			review = true;
			CalcReview();
			if(playerGame == true) {
				mS_.gmS_.reviewMenuState = 0;
				mS_.menuState = 241;
				mS_.gmS_.selGameS_ = this;
			}
		}
		
		//neue Spieletrends
		if( playerGame == true && review == true) {
			// Requires total sales above 100000 times mS_.jahr. In year 5, for example, the game
			// needs more than 500000 units. newTrend then blocks a repeat.
			if(setNewTrend == true && !newTrend && mS_.menuState == 0 && veroeffentlicht == true && verkauftInsgesamt > 100000*mS_.jahr && playerGame == true) {
				newTrend = true;
				mS_.gmS_.selGameS_ = this;
				mS_.menuState = 243;
				PlayerPrefs.SetInt("ACH_TREND", 1);
			}
			
			// Runs only for reviewed player games. Clearing the flag before switching the menu
			// stops it from firing again.
			if(fansSauer == true && mS_.menuState == 0) {
				fansSauer = false;
				mS_.menuState = 282;
			}
		}
		
		//Bei MMOAddons Verknüpfung zu Hauptspiel
		if(playerGame == true && mmoAddon == true) {
			// The base game is looked up by name once and then kept in myMMO.
			if(!myMMO)
				myMMO = GameObject.Find("GAME_"+mmoID).GetComponent<gameScript>();
			// A released addon ends its sales together with its base game and opens the same
			// removal menu and history entry as an ordinary game.
			if(veroeffentlicht == true && !verkaufEnde && myMMO && myMMO.verkaufEnde == true) {
				//Neuigkeiten hinzufügen wenn Hauptspiel vom Markt geht
				verkaufEnde = true;
				mS_.gmS_.selGameS_ = this;
				mS_.menuState = 232;
				mS_.PlaySound("SoundGameRemove");
				mS_.lS_.AddHistory(tS_.text[127] + ": " + gameName);
			}
			// An addon still in development whose base game has left the market gets its room
			// project cancelled. A work-done icon with tS_.text[607] and the addon's name is
			// shown.
			if(!veroeffentlicht && myMMO && myMMO.verkaufEnde == true) {
				//Addon-Produktion stoppen
				GameObject room = GameObject.Find("ROOM_" + roomID);
				if(room) {
					roomScript rS = room.GetComponent<roomScript>();
					string tBuild = tS_.text[607];
					tBuild = tBuild.Replace("<name>", gameName);
					mS_.AddWorkDoneIcon(roomID, tBuild, mS_.bmpSprites[6]);
					rS.ChancelProject();
				}
			}
		}
		
		//Spiel vom Markt genommen
		if(!verkaufEnde && !mmoAddon) {
			// Only non-addon games still on sale are checked here. Addons end through their base
			// game above.
			bool dontRemoveYet = false;
			//falls Autoremove und eigenes Spiel
			if(playerGame == true && publisherID == -1 && mS_.autoRemove == true) {
				// With mS_.autoRemove on, a self-published player game is not removed by this
				// check.
				dontRemoveYet = true;
			}
			
			// Removal needs more than 3 weeks on sale and no backlog, no units this week and no
			// subscribers. A game still selling is never removed here.
			if(!dontRemoveYet && veroeffentlicht == true && wochenImVerkauf > 3 && warteliste <= 0 && verkauftDieseWoche <= 0 && abos <= 0) {
				verkaufEnde = true;
				if(playerGame == true) {
					mS_.gmS_.selGameS_ = this;
					mS_.menuState = 232;
					mS_.PlaySound("SoundGameRemove");
					mS_.lS_.AddHistory(tS_.text[127] + ": " + gameName);
				}
				// For a non-commissioned NPC game whose owner holds fewer than 100 aktien, menu
				// 233 opens when the game's engine is self-made and flagged for sale.
				if(!playerGame && !auftrag && myNpcS_ && myNpcS_.aktien < 100) {
					//Engine wieder zu haben wenn NPC
					GameObject go2 = GameObject.Find("ENGINE_" + engine);
					if(go2) {
						engineScript es = go2.GetComponent<engineScript>();
						if(es && es.eigenproduktion == true && es.engineVerkaufen == true) {
							mS_.gmS_.selGameS_ = this;
							mS_.menuState = 233;
						}
					}
				}
			}
		}
		
		//UpdateShowWochenImVerkauf
		if(playerGame == true && veroeffentlicht == true && !verkaufEnde) {
			// Eases each display value 5 percent toward the real figure per frame. Going from 0 to
			// 1000 shows 50, then 97.5, and so on, approaching the real value over many frames.
			verkauftDieseWoche_Show	= Mathf.Lerp(verkauftDieseWoche_Show, verkauftDieseWoche, 0.05f);
			verkauftInsgesamt_Show	= Mathf.Lerp(verkauftInsgesamt_Show, verkauftInsgesamt, 0.05f);
			if(typ == 1)
				abos_Show			= Mathf.Lerp(abos_Show, abos, 0.05f);
			if(typ == 2) {
				inappkaeufe_Show	= Mathf.Lerp(inappkaeufe_Show, inappkaeufe, 0.05f);
				aktivePlayer_Show		= Mathf.Lerp(aktivePlayer_Show, aktivePlayer, 0.05f);
			}
			// The newest history slot always shows the eased weekly figure, so the chart fills in
			// as the value eases upward.
			if(verkauftArray.length > 0)
				verkauftArray[verkauftArray.length-1] = verkauftDieseWoche_Show;
		}
	}
	
	/// <summary>
	/// True when an object tagged AlphaTest carries this game's ID and bug points remain. It scans
	/// every such object on each call.
	/// </summary>
	public bool CheckBugfixing() {
		GameObject[] gos = GameObject.FindGameObjectsWithTag("AlphaTest");
		foreach (GameObject go in gos) {
			aktiveAlphaTestScript aliveS = go.GetComponent<aktiveAlphaTestScript>();
			if(aliveS.gameID == ID && pointsBugs > 0) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Computes the five scores only while wertungGesamt is 0 or below, then always rechecks the
	/// ACH_ flags for player games. The order is: scale the points, add the referenced-game bonus,
	/// add the genre-weighted sum, cap, deduct bugs, stretch early years, apply the deductions and
	/// bonuses, round high scores by lottery, penalise weak categories and finally clamp to 1–100.
	/// </summary>
	public void CalcReview() {
		if(wertungGesamt > 0){
		}
		else{
			wertungGameplay = 0;
			wertungGrafik = 0;
			wertungSound = 0;
			wertungSteuerung = 0;
			wertungGesamt = 0;
			
			float tmpWertPoints = 0;
			
			// tempJahr grows by 1/12 per month and is capped at 80. In year 3, month 6, it is 3.5,
			// so on difficulty 1 the divisor is 3.5 × 0.55 = 1.925 and 385 gameplay points give a
			// raw 200.
			float tempJahr = mS_.jahr + (mS_.monat / 12f);
			if(tempJahr > 80)
				tempJahr = 80;
			// A difficulty outside 0–3 leaves all four raw values at 0.
			int schwierigkeit = mS_.schwierigkeit;
			if(schwierigkeit == 0) {
				tmpWertPoints	= pointsGameplay / (tempJahr * 0.35f);
				wertungGrafik	= pointsGrafik / (tempJahr * 0.35f);
				wertungSound	= pointsSound / (tempJahr * 0.35f);
				wertungSteuerung	= pointsTechnik / (tempJahr * 0.35f);
			}
			else if(schwierigkeit == 1) {
				tmpWertPoints	= pointsGameplay / (tempJahr * 0.55f);
				wertungGrafik	= pointsGrafik / (tempJahr * 0.55f);
				wertungSound	= pointsSound / (tempJahr * 0.55f);
				wertungSteuerung	= pointsTechnik / (tempJahr * 0.55f);
			}
			else if(schwierigkeit == 2) {
				tmpWertPoints	= pointsGameplay / (tempJahr * 0.65f);
				wertungGrafik	= pointsGrafik / (tempJahr * 0.65f);
				wertungSound	= pointsSound / (tempJahr * 0.65f);
				wertungSteuerung	= pointsTechnik / (tempJahr * 0.65f);
			}
			else if (schwierigkeit == 3) {
				tmpWertPoints	= pointsGameplay / (tempJahr * 0.7f);
				wertungGrafik	= pointsGrafik / (tempJahr * 0.7f);
				wertungSound	= pointsSound / (tempJahr * 0.7f);
				wertungSteuerung	= pointsTechnik / (tempJahr * 0.7f);
			}
			
			wertungGameplay	= tmpWertPoints;
			
			// wertungGesamt is still 0 here, so the referenced game's score seeds it. A score
			// above 80 adds 2 (both thresholds), above 70 adds 1, and each of below 40, 30 and 20
			// costs 1 overall and 2 gameplay. A 25 costs 2 and 4.
			if(nachfolgerID != -1) {
				GameObject goNachfolger = GameObject.Find("GAME_" + nachfolgerID);
				if(goNachfolger) {
					gameScript nS = goNachfolger.GetComponent<gameScript>();
					nS.hasNachfolger = true;
					if(nS.wertungGesamt > 80) {
						wertungGesamt += 1;
						wertungGameplay += 1;
					}
					if(nS.wertungGesamt > 70) {
						wertungGesamt += 1;
						wertungGameplay += 1;
					}
					if(nS.wertungGesamt < 40) {
						wertungGesamt -= 1;
						wertungGameplay -= 2;
					}
					if(nS.wertungGesamt < 30) {
						wertungGesamt -= 1;
						wertungGameplay -= 2;
					}
					if(nS.wertungGesamt < 20) {
						wertungGesamt -= 1;
						wertungGameplay -= 2;
					}
				}
			}
			
			// For every genre the four weights add up to 1, so the sum is a weighted average of
			// the raw values. Genre 0 with raw 60, 40, 30 and 50 adds 30 + 4 + 3 + 15 = 52. A
			// maingenre outside 0–15 adds nothing.
			Vector4 prios = GetPrioritaet(maingenre);
			
			switch(maingenre) {
				case 0:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 1:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 2:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 3:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 4:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 5:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 6:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 7:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 8:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 9:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 10:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 11:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 12:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 13:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 14:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
				case 15:
					wertungGesamt += tmpWertPoints * prios.x + wertungGrafik * prios.y + wertungSound * prios.z + wertungSteuerung * prios.w;
					break;
			}
			//Deckel für Gameplay
			if(wertungGameplay > 80)
				wertungGameplay = 80;
			//Deckel für Gesamt
			if(wertungGesamt > 88)
				wertungGesamt = 88;
			
			//Deckel für Grafik
			if(tmpWertPoints > 100)
				tmpWertPoints = 100;
			// Caps on the intermediate values. Gameplay stops at 80 and overall at 88 before the
			// bug deduction, and the three category scores stop at 100.
			if(wertungGrafik > 100)
				wertungGrafik = 100;
			if(wertungSound > 100)
				wertungSound = 100;
			if(wertungSteuerung > 100)
				wertungSteuerung = 100;
			
			// The bug divisor is 50 minus 10 per difficulty level, and the result is capped at 90.
			// Overall loses it once and gameplay twice. 120 bug points on difficulty 2 give 120 /
			// 30 = 4, so overall loses 4 and gameplay 8.
			float bugpoints = 50f - (mS_.schwierigkeit*10f);
			float wertungbug = (pointsBugs / bugpoints);
			if(wertungbug > 90)
				wertungbug = 90;
			if(pointsBugs > 50)
				bugReview = true;
			wertungGesamt = wertungGesamt - wertungbug;
			wertungGameplay = wertungGameplay - (wertungbug*2);
			// The negated tests also catch NaN. Any score below 1 becomes a random 1–6, because
			// the integer Random.Range excludes its upper bound.
			if(!(wertungGesamt >= 1))
				wertungGesamt = 1+Random.Range(0,6);
			if(!(wertungGrafik >= 1))
				wertungGrafik = 1+Random.Range(0,6);
			if(!(wertungSound >= 1))
				wertungSound = 1+Random.Range(0,6);
			if(!(wertungSteuerung >= 1))
				wertungSteuerung = 1+Random.Range(0,6);
			if(!(wertungGameplay >= 1))
				wertungGameplay = 1+Random.Range(0,6);
			
			// Game years 1 to 4 stretch the scores upward, from 10 + 2x in year 1 to 2 + 1.1x in
			// year 4. A 30 in year 1 becomes 70. Year 0 and later years are left as they are.
			int evoJahr = mS_.jahr;
			if(evoJahr == 1) {
				wertungGameplay = 10 + wertungGameplay * 2.0f;
				wertungGesamt = 10 + wertungGesamt * 2.0f;
				wertungGrafik = 10 + wertungGrafik * 2.0f;
				wertungSound = 10 + wertungSound * 2.0f;
				wertungSteuerung = 10 + wertungSteuerung * 2.0f;
			}
			else if(evoJahr == 2) {
				wertungGameplay = 7 + wertungGameplay * 1.5f;
				wertungGesamt = 7 + wertungGesamt * 1.5f;
				wertungGrafik = 7 + wertungGrafik * 1.5f;
				wertungSound = 7 + wertungSound * 1.5f;
				wertungSteuerung = 7 + wertungSteuerung * 1.5f;
			}
			else if(evoJahr == 3) {
				wertungGameplay = 4 + wertungGameplay * 1.3f;
				wertungGesamt = 4 + wertungGesamt * 1.3f;
				wertungGrafik = 4 + wertungGrafik * 1.3f;
				wertungSound = 4 + wertungSound * 1.3f;
				wertungSteuerung = 4 + wertungSteuerung * 1.3f;
			}
			else if(evoJahr == 4) {
				wertungGameplay = 2 + wertungGameplay * 1.1f;
				wertungGesamt = 2 + wertungGesamt * 1.1f;
				wertungGrafik = 2 + wertungGrafik * 1.1f;
				wertungSound = 2 + wertungSound * 1.1f;
				wertungSteuerung = 2 + wertungSteuerung * 1.1f;
			}
			// The stretch can push overall past the earlier cap, so 88 is enforced again.
			if(wertungGesamt > 88)
				wertungGesamt = 88;
			
			//Impress abzug
			float impAbzug = 0;
			// From year 2, impAbzug is 0.3 plus 0.3 per difficulty level, so 0.9 on difficulty 2.
			// Each missing gameplay item costs impAbzug on overall and gameplay, and items 2 and 3
			// also on Steuerung. Missing sound, graphics and motion-capture items cost impAbzug on
			// their own score but a flat 0.3 on overall and gameplay.
			if(mS_.jahr > 1) {
				impAbzug = 0.3f + mS_.schwierigkeit * 0.3f;
				if(!impGameplay[0]) {
					wertungGesamt -= impAbzug;
					wertungGameplay -= impAbzug;
				}
				if(!impGameplay[1]) {
					wertungGesamt -= impAbzug;
					wertungGameplay -= impAbzug;
				}
				if(!impGameplay[2]) {
					wertungGesamt -= impAbzug;
					wertungSteuerung -= impAbzug;
					wertungGameplay -= impAbzug;
				}
				if(!impGameplay[3]) {
					wertungGesamt -= impAbzug;
					wertungSteuerung -= impAbzug;
					wertungGameplay -= impAbzug;
				}
				if(!impGameplay[4]) {
					wertungGesamt -= impAbzug;
					wertungGameplay -= impAbzug;
				}
				if(!impGameplay[5]) {
					wertungGesamt -= impAbzug;
					wertungGameplay -= impAbzug;
				}
				
				if(!impSound[0]) {
					wertungSound -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				if(!impSound[1]) {
					wertungSound -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				if(!impSound[2]) {
					wertungSound -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				if(mS_.jahr > 1 && !impSound[3]) {
					wertungSound -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				// Within this block, sound item 4 counts from year 3 and item 5 from year 14.
				// Items 0 to 3 count from year 2.
				if(mS_.jahr > 2 && !impSound[4]) {
					wertungSound -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				if(mS_.jahr > 13 && !impSound[5]) {
					wertungSound -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				
				if(!impGrafik[0]) {
					wertungGrafik -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				// Graphics items 0 and 1 count from year 2, item 2 from year 3, items 4 and 5 from
				// year 5 and item 3 from year 22.
				if(mS_.jahr > 1 && !impGrafik[1]) {
					wertungGrafik -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				if(mS_.jahr > 2 && !impGrafik[2]) {
					wertungGrafik -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				if(mS_.jahr > 21 && !impGrafik[3]) {
					wertungGrafik -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				if(mS_.jahr > 4 && !impGrafik[4]) {
					wertungGrafik -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				if(mS_.jahr > 4 && !impGrafik[5]) {
					wertungGrafik -= impAbzug;
					wertungGesamt -= 0.3f;
					wertungGameplay -= 0.3f;
				}
				
				// Motion-capture items count in pairs: 0 and 1 from year 13, 2 and 3 from year 14,
				// and 4 and 5 from year 15.
				if(mS_.jahr > 12) {
					if(!impMotionCapture[0]) {
						wertungGrafik -= impAbzug;
						wertungGesamt -= 0.3f;
						wertungGameplay -= 0.3f;
					}
					if(!impMotionCapture[1]) {
						wertungGrafik -= impAbzug;
						wertungGesamt -= 0.3f;
						wertungGameplay -= 0.3f;
					}
				}
				if(mS_.jahr > 13) {
					if(!impMotionCapture[2]) {
						wertungGrafik -= impAbzug;
						wertungGesamt -= 0.3f;
						wertungGameplay -= 0.3f;
					}
					if(!impMotionCapture[3]) {
						wertungGrafik -= impAbzug;
						wertungGesamt -= 0.3f;
						wertungGameplay -= 0.3f;
					}
				}
				if(mS_.jahr > 14) {
					if(!impMotionCapture[4]) {
						wertungGrafik -= impAbzug;
						wertungGesamt -= 0.3f;
						wertungGameplay -= 0.3f;
					}
					if(!impMotionCapture[5]) {
						wertungGrafik -= impAbzug;
						wertungGesamt -= 0.3f;
						wertungGameplay -= 0.3f;
					}
				}
				
				// Missing addon items weigh more the higher the index, from 1 to 3.5 times
				// impAbzug on overall, plus 0.5 gameplay each. With all six missing on difficulty
				// 1 (impAbzug 0.6), overall loses 0.6 × 13.5 = 8.1.
				if(mmoAddon == true) {
					if(!impMMOAddon[0]) {
						wertungGesamt -= impAbzug;
						wertungGameplay -= 0.5f;
					}
					if(!impMMOAddon[1]) {
						wertungGesamt -= impAbzug*1.5f;
						wertungGameplay -= 0.5f;
					}
					if(!impMMOAddon[2]) {
						wertungGesamt -= impAbzug*2;
						wertungGameplay -= 0.5f;
					}
					if(!impMMOAddon[3]) {
						wertungGesamt -= impAbzug*2.5f;
						wertungGameplay -= 0.5f;
					}
					if(!impMMOAddon[4]) {
						wertungGesamt -= impAbzug*3;
						wertungGameplay -= 0.5f;
					}
					if(!impMMOAddon[5]) {
						wertungGesamt -= impAbzug*3.5f;
						wertungGameplay -= 0.5f;
					}
				}
			}
			
			// A good genre pair adds 5 after the caps, so it can lift overall past 88.
			if(guteGenreKombie > 0) {
				wertungGesamt += 5;
				wertungGameplay += 5;
			}
			
			// Star levels for genre and theme add directly to overall and gameplay. CheckXP raises
			// each by one per game while it is below 3.
			wertungGesamt += mS_.stars_Genre[maingenre];
			wertungGameplay += mS_.stars_Genre[maingenre];
			wertungGesamt += mS_.stars_Themen[thema];
			wertungGameplay += mS_.stars_Themen[thema];

			// Each slider loses its distance from the genre target. For genre 0 the
			// gameplay_grafik target is 1, so the default 5 costs 4 points of overall and
			// gameplay.
			float constant = GetEinstellung(0, maingenre);
			float abzuggameplay_grafik =  Mathf.Abs(gameplay_grafik - constant);
			wertungGesamt -= (abzuggameplay_grafik * 1.0f);
			wertungGameplay -= (abzuggameplay_grafik * 1.0f);
			constant = GetEinstellung(1, maingenre);
			float abzugstory_spiellaenge =  Mathf.Abs(story_spiellaenge - constant);
			wertungGesamt -= (abzugstory_spiellaenge * 1.0f);
			wertungGameplay -= (abzugstory_spiellaenge * 1.0f);
			constant = GetEinstellung(2, maingenre);
			float abzugatmosphaere_funktionen =   Mathf.Abs(atmosphaere_funktionen - constant);
			wertungGesamt -= (abzugatmosphaere_funktionen * 1.0f);
			wertungGameplay -= (abzugatmosphaere_funktionen * 1.0f);
			constant = GetEinstellung(3, maingenre);
			float abzugspieltiefe_einsteigerfreundlichkeit =   Mathf.Abs(spieltiefe_einsteigerfreundlichkeit - constant);
			wertungGesamt -= (abzugspieltiefe_einsteigerfreundlichkeit * 1.0f);
			wertungGameplay -= (abzugspieltiefe_einsteigerfreundlichkeit * 1.0f);
			constant = GetEinstellung(4, maingenre);
			float abzugcoregamer_casual =   Mathf.Abs(coregamer_casual - constant);
			wertungGesamt -= (abzugcoregamer_casual * 1.0f);
			wertungGameplay -= (abzugcoregamer_casual * 1.0f);
			
			// Each language left off among the first mS_.anzSprachen costs 0.2 gameplay only, with
			// overall unchanged.
			for (int k=0; k<mS_.anzSprachen; k++) {
				if(sprache[k] == false)
					wertungGameplay -= 0.2f;
			}
			
			//bei Thema unpassend -5
			if(playerGame == true) {
				// Only player games are checked. A main theme that does not fit costs difficulty
				// plus 2 on both scores, and a missing or unfitting sub-theme costs a fixed
				// amount, as above.
				if(!mS_.ltS_.IsThemaPassend(thema, maingenre)) {
					wertungGesamt -= mS_.schwierigkeit + 2;
					wertungGameplay -= mS_.schwierigkeit + 2;
				}
				if(subthema != -1) {
					if(!mS_.ltS_.IsThemaPassend(subthema, maingenre)) {
						wertungGesamt -= 2;
						wertungGameplay -= 3;
					}
				}
				else {
					wertungGesamt -= 1;
					wertungGameplay -= 2;
				}
			}
			
			//NPC Bonus
			if(!playerGame) {
				// Non-player games get a random 0–19 on both overall and gameplay.
				wertungGesamt += Random.Range(0,20);
				wertungGameplay += Random.Range(0,20);
			}
			
			//Testwertung 90er Lotterie
			if(!(wertungGrafik < 90)) {
				// Category scores of 90 or more are re-rolled to 86–93. Two later coin flips can
				// move them again: to 90–94 if still 90 or more, then to 90–99 if 93 or more.
				wertungGrafik = 90 + Random.Range(-4,4);
			}
			if(!(wertungSound < 90)) {
				wertungSound = 90 + Random.Range(-4,4);
			}
			if(!(wertungSteuerung < 90)) {
				wertungSteuerung = 90 + Random.Range(-4,4);
			}
			if(!(wertungGameplay < 90)) {
				wertungGameplay = 90 + Random.Range(-4,4);
			}
			// Random.Range(0,10) > 4 is true for 5 to 9, a 50 percent chance.
			if(Random.Range(0,10) > 4) {
				if(!(wertungGrafik < 90)) {
					wertungGrafik = 90 + Random.Range(0,5);
				}
				if(!(wertungSound < 90)) {
					wertungSound = 90 + Random.Range(0,5);
				}
				if(!(wertungSteuerung < 90)) {
					wertungSteuerung = 90 + Random.Range(0,5);
				}
				if(!(wertungGameplay < 90)) {
					wertungGameplay = 90 + Random.Range(0,5);
				}
			}
			if(Random.Range(0,10) > 4) {
				if(!(wertungGrafik < 93)) {
					wertungGrafik = 90 + Random.Range(0,10);
				}
				if(!(wertungSound < 93)) {
					wertungSound = 90 + Random.Range(0,10);
				}
				if(!(wertungSteuerung < 93)) {
					wertungSteuerung = 90 + Random.Range(0,10);
				}
				if(!(wertungGameplay < 93)) {
					wertungGameplay = 90 + Random.Range(0,10);
				}
			}
			
			//Schlechte Wertungen machen alles schlechter
			if(!(wertungGesamt <= 80)) {
				// Applies only while overall is above 80. A weak sound score lowers it: below 10
				// costs 30, up to 20 costs 28, up to 30 costs 25, up to 40 costs 20, 50–60 costs
				// 10, 60–70 costs 5 plus 3 gameplay, 70–80 costs 2 and 2, and 80–89 costs 1 and 2.
				if(!(wertungSound >= 10))
					wertungGesamt -= 30;
				if(!(wertungSound <= 10) && !(wertungSound > 20))
					wertungGesamt -= 28;
				if(!(wertungSound <= 20) && !(wertungSound > 30))
					wertungGesamt -= 25;
				if(!(wertungSound <= 30) && !(wertungSound > 40))
					wertungGesamt -= 20;
				if(!(wertungSound <= 50) && !(wertungSound > 60))
					wertungGesamt -= 10;
				if(!(wertungSound <= 60) && !(wertungSound > 70)) {
					wertungGesamt -= 5;
					wertungGameplay -= 3;
				}
				if(!(wertungSound <= 70) && !(wertungSound > 80)) {
					wertungGesamt -= 2;
					wertungGameplay -= 2;
				}
				if(!(wertungSound <= 80) && !(wertungSound > 89)) {
					wertungGesamt -= 1;
					wertungGameplay -= 2;
				}
			}
			if(!(wertungGesamt <= 80)) {
				// The same banding for graphics. Overall is rechecked first, so if the sound
				// penalty already dropped it to 80 or below, graphics and Steuerung do not count.
				if(!(wertungGrafik >= 10))
					wertungGesamt -= 30;
				if(!(wertungGrafik <= 10) && !(wertungGrafik > 20))
					wertungGesamt -= 28;
				if(!(wertungGrafik <= 20) && !(wertungGrafik > 30))
					wertungGesamt -= 25;
				if(!(wertungGrafik <= 30) && !(wertungGrafik > 40))
					wertungGesamt -= 20;
				if(!(wertungGrafik <= 50) && !(wertungGrafik > 60))
					wertungGesamt -= 10;
				if(!(wertungGrafik <= 60) && !(wertungGrafik > 70)) {
					wertungGesamt -= 5;
					wertungGameplay -= 3;
				}
				if(!(wertungGrafik <= 70) && !(wertungGrafik > 80)) {
					wertungGesamt -= 2;
					wertungGameplay -= 2;
				}
				if(!(wertungGrafik <= 80) && !(wertungGrafik > 89)) {
					wertungGesamt -= 1;
					wertungGameplay -= 2;
				}
			}
			if(!(wertungGesamt <= 80)) {
				// The same banding for Steuerung, skipped once the earlier penalties have brought
				// overall down to 80 or below.
				if(!(wertungSteuerung >= 10))
					wertungGesamt -= 30;
				if(!(wertungSteuerung <= 10) && !(wertungSteuerung > 20))
					wertungGesamt -= 28;
				if(!(wertungSteuerung <= 20) && !(wertungSteuerung > 30))
					wertungGesamt -= 25;
				if(!(wertungSteuerung <= 30) && !(wertungSteuerung > 40))
					wertungGesamt -= 20;
				if(!(wertungSteuerung <= 50) && !(wertungSteuerung > 60))
					wertungGesamt -= 10;
				if(!(wertungSteuerung <= 60) && !(wertungSteuerung > 70)) {
					wertungGesamt -= 5;
					wertungGameplay -= 3;
				}
				if(!(wertungSteuerung <= 70) && !(wertungSteuerung > 80)) {
					wertungGesamt -= 2;
					wertungGameplay -= 2;
				}
				if(!(wertungSteuerung <= 80) && !(wertungSteuerung > 89)) {
					wertungGesamt -= 1;
					wertungGameplay -= 2;
				}
			}
			
			// An overall score of 96 or more becomes 96–99. From 98, one roll in ten (a 1 out of
			// 0–9) sets exactly 100.
			if(!(wertungGesamt < 96))
				wertungGesamt = 96 + Random.Range(0,4);
			//1 zu 10 chance bei 100% zu landen
			if(!(wertungGesamt < 98)) {
				if(Random.Range(0,10) == 1)
					wertungGesamt = 100;
			}
			
			// Final clamp of all five scores to 1–100. The negated tests also replace NaN with 1.
			if(!(wertungGesamt >= 1))
				wertungGesamt = 1;
			if(!(wertungGrafik >= 1))
				wertungGrafik = 1;
			if(!(wertungSound >= 1))
				wertungSound = 1;
			if(!(wertungSteuerung >= 1))
				wertungSteuerung = 1;
			if(!(wertungGameplay >= 1))
				wertungGameplay = 1;

			if(!(wertungGesamt <= 100))
				wertungGesamt = 100;
			if(!(wertungGrafik <= 100))
				wertungGrafik = 100;
			if(!(wertungSound <= 100))
				wertungSound = 100;
			if(!(wertungSteuerung <= 100))
				wertungSteuerung = 100;
			if(!(wertungGameplay <= 100))
				wertungGameplay = 100;
				
			// Only a player game above 90, with a 19 percent roll (81–99 out of 0–99), can start a
			// trend. Its genre must be neither the trend nor the anti-trend genre, and its theme
			// must not be the anti-trend theme.
			if(playerGame == true && !(wertungGesamt <= 90) && Random.Range(0,100) > 80 && maingenre != mS_.trendGenre && maingenre != mS_.trendGenreAnti && thema != mS_.trendThemaAnti)
				setNewTrend = true;
		}
		
		// Runs on every call, even when the scores were kept, so the ACH_ flags are rechecked. The
		// PlayerPrefs keys are only ever set to 1 here.
		if(playerGame == true && npcID == -1 && review == true) {
			if(!(wertungGesamt < 100))
				PlayerPrefs.SetInt("ACH_100", 1);
			if(!(wertungGesamt < 95))
				PlayerPrefs.SetInt("ACH_95", 1);
				
			if(!(wertungGrafik < 90))
				PlayerPrefs.SetInt("ACH_GRAFIK", 1);
			if(!(wertungSound < 90))
				PlayerPrefs.SetInt("ACH_SOUND", 1);
			if(!(wertungSteuerung < 90))
				PlayerPrefs.SetInt("ACH_CONTROLS", 1);
			if(guteGenreKombie > 0)
				PlayerPrefs.SetInt("ACH_GENRE", 1);
				
			if(maingenre == 13) //Ego
				PlayerPrefs.SetInt("ACH_EGO", 1);
			if(maingenre == 15) //Movie
				PlayerPrefs.SetInt("ACH_MOVIE", 1);
			if(maingenre == 7) //Sports
				PlayerPrefs.SetInt("ACH_SPORT", 1);
			if(maingenre == 1) //Arcade
				PlayerPrefs.SetInt("ACH_ARCADE", 1);
			if(maingenre == 4) //RPG
				PlayerPrefs.SetInt("ACH_RPG", 1);
			if(maingenre == 6) //Strategy
				PlayerPrefs.SetInt("ACH_STRATEGY", 1);
			if(maingenre == 2 && mS_.schwierigkeit >= 2) //Puzzle
				PlayerPrefs.SetInt("ACH_PUZZLE", 1);
			if(typ == 1) //MMO
				PlayerPrefs.SetInt("ACH_MMO", 1);
			// Requires all four platform slots to hold positive IDs.
			if(platform[0] > 0 && platform[1] > 0 && platform[2] > 0 && platform[3] > 0)
				PlayerPrefs.SetInt("ACH_PLATFORM", 1);
			if(maingenre == mS_.trendGenre && mS_.schwierigkeit >= 2)
				PlayerPrefs.SetInt("ACH_FOLLOWTREND", 1);
		}
	}
	
	/// <summary>
	/// Effective weeks on sale: wochenImVerkauf minus addonValue, never below 0. A negative
	/// addonValue is reset to 0 first. 12 weeks with addonValue 5 give 7.
	/// </summary>
	public int GetWIV() {
		if(addonValue < 0)
			addonValue = 0;
		int value = 0;
		value = wochenImVerkauf-addonValue;
		if(value < 0)
			value = 0;
		return value;
	}
	
	/// <summary>
	/// Counts down the remaining weeks of a commissioned game by one per call.
	/// </summary>
	public void UpdateAuftragsspiel() {
		if(!auftrag)
			return;
		auftrag_wochen--;
	}
	
	/// <summary>
	/// One call is one week. It builds this week's units (einnahmen) from base demand terms,
	/// applies a long chain of multipliers and caps, then books units, stock, subscribers, in-app
	/// revenue, money, fans and platform effects. Each multiplier truncates to int, so the order of
	/// the steps changes the result.
	/// </summary>
	public void UpdateVerkauf() {
		if(playerGame == true) {
			if(bundleSperre > 0)
				bundleSperre--;
		}
		// bundleSperre counts down before this check, so it also runs for unreleased games.
		if(!veroeffentlicht) {
			return;
		}
		else {
			// Counted even after the market exit, because the verkaufEnde return comes after this
			// line.
			wochenSeitVeroeffentlichung++;
			
			//Bereich Verkaufsende
			if(verkaufEnde == true)
				return;
				
			//Bereich Autopreis
			if(autoPreis == true) {
				// The price falls with weeks on sale, from 49 in weeks 0–9 down to 16 from week
				// 50. Week 37, for example, gives 19.
				preis = 29;
				if(wochenImVerkauf >= 0 && wochenImVerkauf < 10)
					preis = 49;
				if(wochenImVerkauf >= 10 && wochenImVerkauf < 15)
					preis = 45;
				if(wochenImVerkauf >= 15 && wochenImVerkauf < 20)
					preis = 39;
				if(wochenImVerkauf >= 20 && wochenImVerkauf < 25)
					preis = 35;
				if(wochenImVerkauf >= 25 && wochenImVerkauf < 30)
					preis = 29;
				if(wochenImVerkauf >= 30 && wochenImVerkauf < 35)
					preis = 25;
				if(wochenImVerkauf >= 35 && wochenImVerkauf < 40)
					preis = 19;
				if(wochenImVerkauf >= 40 && wochenImVerkauf < 45)
					preis = 18;
				if(wochenImVerkauf >= 45 && wochenImVerkauf < 50)
					preis = 17;
				if(wochenImVerkauf >= 50)
					preis = 16;
				// A game that sold over 10000 units last week is held at 19, so week 42 gives 19
				// instead of 18. The publisher markup comes next, then the ceiling of 49 and
				// finally the budget ceiling of 19.
				if(preis < 19 && verkauftDieseWoche > 10000)
					preis = 19;
				if(publisherAnteil > 0)
					preis += produktionskosten;
				if(preis > 49)
					preis = 49;
				if(budgetGame == true && preis > 19)
					preis = 19;
			}
			
			int einnahmen = 0;
			GameObject gos;
			engineScript tmpEng = null;
			// While the countdown is running, this week ends here with no units and no money.
			if(wochen_bis_veroeffentlicht > 0)
				wochen_bis_veroeffentlicht--;
			else {
				wochenImVerkauf++;
				
				//hohe Wertung zieht mehr Leute an
				einnahmen = 0;
				gos = null;
				// Falls back to ENGINE_0 when the game's engine object is gone. The licence-fee
				// step later reads tmpEng.
				gos = GameObject.Find("ENGINE_" + engine);
				if(gos)
					tmpEng = gos.GetComponent<engineScript>();
				else {
					gos = GameObject.Find("ENGINE_0");
					if(gos)
						tmpEng = gos.GetComponent<engineScript>();
				}
				
				// Base demand starts at a random 1–19 plus 1000, 900, 800 or 700 per game year, by
				// difficulty. It then adds the four point totals and ten times the graphics, sound
				// and Steuerung scores.
				einnahmen = Random.Range(1,20);
				//Abschwächung
				if(mS_.schwierigkeit == 0)
					einnahmen += mS_.jahr*1000;
				if(mS_.schwierigkeit == 1)
					einnahmen += mS_.jahr*900;
				if(mS_.schwierigkeit == 2)
					einnahmen += mS_.jahr*800;
				if(mS_.schwierigkeit == 3)
					einnahmen += mS_.jahr*700;
				
				einnahmen = (int)(einnahmen + pointsGrafik);
				einnahmen = (int)(einnahmen + pointsSound);
				einnahmen = (int)(einnahmen + pointsTechnik);
				einnahmen = (int)(einnahmen + pointsGameplay);
				einnahmen = (int)(einnahmen + wertungGrafik * 10);
				einnahmen = (int)(einnahmen + wertungSound * 10);
				einnahmen = (int)(einnahmen + wertungSteuerung * 10);
				
				// Each box extra adds a fixed number of base units every sales week.
				if(anleitung_sw == true)
					einnahmen += 200;
				if(anleitung_bunt == true)
					einnahmen += 400;
				if(tshirt == true)
					einnahmen += 800;
				if(poster == true)
					einnahmen += 200;
				if(aufkleber == true)
					einnahmen += 200;
				if(ballon == true)
					einnahmen += 200;
				if(karten == true)
					einnahmen += 200;
				if(kugelschreiber == true)
					einnahmen += 200;
				// An owned licence adds 40 base units per point of mS_.lizenz_beliebtheit.
				if(lizenz != -1)
					einnahmen += mS_.lizenz_beliebtheit[lizenz] * 40;
				
				einnahmen = (int)(einnahmen + marketing);
				if(kopierschutz != -1)
					einnahmen += mS_.kopierschutz_leistung[kopierschutz] * 20;
				
				// Base units per enabled language, from 500 for index 0 down to 100 for indices 8
				// and 9.
				if(sprache[0] == true)
					einnahmen += 500;
				if(sprache[1] == true)
					einnahmen += 200;
				if(sprache[2] == true)
					einnahmen += 190;
				if(sprache[3] == true)
					einnahmen += 120;
				if(sprache[4] == true)
					einnahmen += 120;
				if(sprache[5] == true)
					einnahmen += 200;
				if(sprache[6] == true)
					einnahmen += 300;
				if(sprache[7] == true)
					einnahmen += 200;
				if(sprache[8] == true)
					einnahmen += 100;
				if(sprache[9] == true)
					einnahmen += 100;
				
				if(guteGenreKombie > 0)
					einnahmen += 1000;
					
				// Fans add 1 percent of mS_.fans, counting at most 10 million fans, so this term
				// adds at most 100000 units.
				int fansEinnahmen = mS_.fans;
				if(fansEinnahmen > 10000000)
					fansEinnahmen = 10000000;
				einnahmen = (int)(einnahmen + fansEinnahmen * 0.01f);
				
				// The overall score adds its cube over 50: a score of 80 adds 10240 and a score of
				// 50 adds 2500.
				einnahmen = (int)(einnahmen + (wertungGesamt * wertungGesamt * wertungGesamt / 50));
				
				//Bereich Zielgruppe
				if(zielgruppe != 4 && !bundle) {
					// A maingenre outside 0–15 matches no case and so gets no cut.
					switch(maingenre) {
						case 0:
							if(zielgruppe == 1 || zielgruppe == 3)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 1:
							if(zielgruppe == 0 || zielgruppe == 3)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 2:
							if(zielgruppe == 0 || zielgruppe == 1)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 3:
							if(zielgruppe == 2 || zielgruppe == 3)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 4:
							if(zielgruppe == 0 || zielgruppe == 1)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 5:
							if(zielgruppe == 0 || zielgruppe == 1)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 6:
							if(zielgruppe == 0 || zielgruppe == 1)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 7:
							if(zielgruppe == 0 || zielgruppe == 3)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 8:
							if(zielgruppe == 0 || zielgruppe == 3)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 9:
							if(zielgruppe == 0 || zielgruppe == 1)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 10:
							if(zielgruppe == 0 || zielgruppe == 1)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 11:
							if(zielgruppe == 0 || zielgruppe == 1)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 12:
							if(zielgruppe == 0 || zielgruppe == 1)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 13:
							if(zielgruppe == 0 || zielgruppe == 3)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 14:
							if(zielgruppe == 0 || zielgruppe == 3)
								einnahmen = (int)(einnahmen*0.7f);
							break;
						case 15:
							if(zielgruppe == 0 || zielgruppe == 1)
								einnahmen = (int)(einnahmen*0.7f);
							break;
					}
				}
				else{
					// Target group 4 and bundles take a flat 10 percent cut instead of the genre
					// check.
					einnahmen = (int)(einnahmen * 0.9f);
				}
				
				//Bereich Wertung bestimmt Verkauf
				if(wertungGesamt >= 0 && wertungGesamt < 5)
					einnahmen = (int)(einnahmen * 0.01f);
				// Score bands scale demand from 1 percent below 5 up to 2.5 times at 97 and above.
				// A score of 70–79 leaves it unchanged.
				if(wertungGesamt >= 5 && wertungGesamt < 10)
					einnahmen = (int)(einnahmen * 0.05f);
				if(wertungGesamt >= 10 && wertungGesamt < 20)
					einnahmen = (int)(einnahmen * 0.1f);
				if(wertungGesamt >= 20 && wertungGesamt < 30)
					einnahmen = (int)(einnahmen * 0.2f);
				if(wertungGesamt >= 30 && wertungGesamt < 40)
					einnahmen = (int)(einnahmen * 0.3f);
				if(wertungGesamt >= 40 && wertungGesamt < 50)
					einnahmen = (int)(einnahmen * 0.4f);
				if(wertungGesamt >= 50 && wertungGesamt < 70)
					einnahmen = (int)(einnahmen * 0.5f);
				if(wertungGesamt >= 70 && wertungGesamt < 80)
					einnahmen = (int)(einnahmen * 1f);
				if(wertungGesamt >= 80 && wertungGesamt < 90)
					einnahmen = (int)(einnahmen * 1.3f);
				if(wertungGesamt >= 90 && wertungGesamt < 95)
					einnahmen = (int)(einnahmen * 1.6f);
				if(wertungGesamt >= 95 && wertungGesamt < 97)
					einnahmen = (int)(einnahmen * 2f);
				if(wertungGesamt >= 97)
					einnahmen = (int)(einnahmen * 2.5f);
				
				//Bugpoints machen Wertung kaputt
				float bugs = pointsBugs / 25 / 100;
				// Bugs remove pointsBugs / 2500 of demand, at most 90 percent. 500 bug points
				// remove 20 percent.
				if(bugs > 0.9f)
					bugs = 0.9f;
				einnahmen = (int)(einnahmen - (einnahmen * bugs));
				
				//Verkaufsbonus
				if(playerGame == true && !bundle) {
					// The location bonus mS_.verkaufsbonus[mS_.firmenStandort] gives 5 percent
					// when it matches the main genre and 1 percent when it matches the sub-genre.
					if(mS_.verkaufsbonus[mS_.firmenStandort] == maingenre)
						einnahmen = (int)(einnahmen * 1.05f);
					if(mS_.verkaufsbonus[mS_.firmenStandort] == subgenre)
						einnahmen = (int)(einnahmen * 1.01f);
				}
				
				//Verkaufssenkung im Lauf der Jahre
				float faktor = 0.3f;
				// The year factor rises from 0.40 in year 0 to 1.02 from year 24, and difficulty
				// then caps it at 0.87, 0.75 or 0.6. Year 20 on difficulty 2 uses 0.75 instead of
				// 0.90.
				int evoJahr = mS_.jahr;
				if(evoJahr == 0)
					faktor = 0.4f;
				else if(evoJahr == 1)
					faktor = 0.41f;
				else if(evoJahr == 2)
					faktor = 0.42f;
				else if(evoJahr == 3)
					faktor = 0.43f;
				else if(evoJahr == 4)
					faktor = 0.44f;
				else if(evoJahr == 5)
					faktor = 0.45f;
				else if(evoJahr == 6)
					faktor = 0.48f;
				else if(evoJahr == 7)
					faktor = 0.51f;
				else if(evoJahr == 8)
					faktor = 0.54f;
				else if(evoJahr == 9)
					faktor = 0.57f;
				else if(evoJahr == 10)
					faktor = 0.60f;
				else if(evoJahr == 11)
					faktor = 0.63f;
				else if(evoJahr == 12)
					faktor = 0.66f;
				else if(evoJahr == 13)
					faktor = 0.69f;
				else if(evoJahr == 14)
					faktor = 0.72f;
				else if(evoJahr == 15)
					faktor = 0.75f;
				else if(evoJahr == 16)
					faktor = 0.78f;
				else if(evoJahr == 17)
					faktor = 0.81f;
				else if(evoJahr == 18)
					faktor = 0.84f;
				else if(evoJahr == 19)
					faktor = 0.87f;
				else if(evoJahr == 20)
					faktor = 0.90f;
				else if(evoJahr == 21)
					faktor = 0.93f;
				else if(evoJahr == 22)
					faktor = 0.96f;
				else if(evoJahr == 23)
					faktor = 0.99f;
				else if(evoJahr == 24)
					faktor = 1.02f;
				else
					faktor = 1.02f;
					
				int schwierigkeit = mS_.schwierigkeit;
				if(schwierigkeit == 0) {
				}
				else if(schwierigkeit == 1) {
					if(faktor > 0.87f)
						faktor = 0.87f;
				}
				else if(schwierigkeit == 2) {
					if(faktor > 0.75f)
						faktor = 0.75f;
				}
				else if(schwierigkeit == 3) {
					if(faktor > 0.6f)
						faktor = 0.6f;
				}			
				einnahmen = (int)(einnahmen * faktor);
				
				//Bereich Marktanteil bestimmt Erfolg
				GameObject gos3 = null;
				// Adds up the marketshare of each listed platform whose object exists.
				platformScript tmpPla = null;
				float sharePla = 0;
				int plaIndex = 0;
				for(plaIndex=0; plaIndex<4; plaIndex++) {
					if(platform[plaIndex] > 0) {
						gos3 = GameObject.Find("PLATFORM_" + platform[plaIndex]);
						if(gos3) {
							tmpPla = gos3.GetComponent<platformScript>();
							sharePla += tmpPla.marketshare;
						}
					}
				}
				// Multiplies by (share + 5) / 100. Platforms at 20 and 15 give 0.40, and a game
				// whose platforms are all gone keeps 5 percent.
				einnahmen = (int)(einnahmen * ((sharePla + 5f)/100f));
				
				//Bereich Preis bestimmt Erfolg
				int tmpPreis = preis;
				// Only whole prices from 9 to 49 scale demand. 9 doubles it, each step up to 19
				// takes 0.1 off, the factor then falls to 0.4 at 29 and by 0.01 per step to 0.2 at
				// 49.
				if(tmpPreis == 9) {
					einnahmen = einnahmen * 2;
				}
				if(tmpPreis == 10) {
					einnahmen = (int)(einnahmen * 1.9f);
				}
				if(tmpPreis == 11) {
					einnahmen = (int)(einnahmen * 1.8f);
				}
				if(tmpPreis == 12) {
					einnahmen = (int)(einnahmen * 1.7f);
				}
				if(tmpPreis == 13) {
					einnahmen = (int)(einnahmen * 1.6f);
				}
				if(tmpPreis == 14) {
					einnahmen = (int)(einnahmen * 1.5f);
				}
				if(tmpPreis == 15) {
					einnahmen = (int)(einnahmen * 1.4f);
				}
				if(tmpPreis == 16) {
					einnahmen = (int)(einnahmen * 1.3f);
				}
				if(tmpPreis == 17) {
					einnahmen = (int)(einnahmen * 1.2f);
				}
				if(tmpPreis == 18) {
					einnahmen = (int)(einnahmen * 1.1f);
				}
				if(tmpPreis == 19) {
					einnahmen = einnahmen * 1;
				}
				if(tmpPreis == 20) {
					einnahmen = (int)(einnahmen * 0.9f);
				}
				if(tmpPreis == 21) {
					einnahmen = (int)(einnahmen * 0.85f);
				}
				if(tmpPreis == 22) {
					einnahmen = (int)(einnahmen * 0.8f);
				}
				if(tmpPreis == 23) {
					einnahmen = (int)(einnahmen * 0.75f);
				}
				if(tmpPreis == 24) {
					einnahmen = (int)(einnahmen * 0.7f);
				}
				if(tmpPreis == 25) {
					einnahmen = (int)(einnahmen * 0.65f);
				}
				if(tmpPreis == 26) {
					einnahmen = (int)(einnahmen * 0.6f);
				}
				if(tmpPreis == 27) {
					einnahmen = (int)(einnahmen * 0.55f);
				}
				if(tmpPreis == 28) {
					einnahmen = (int)(einnahmen * 0.45f);
				}
				if(tmpPreis == 29) {
					einnahmen = (int)(einnahmen * 0.4f);
				}
				if(tmpPreis == 30) {
					einnahmen = (int)(einnahmen * 0.39f);
				}
				if(tmpPreis == 31) {
					einnahmen = (int)(einnahmen * 0.38f);
				}
				if(tmpPreis == 32) {
					einnahmen = (int)(einnahmen * 0.37f);
				}
				if(tmpPreis == 33) {
					einnahmen = (int)(einnahmen * 0.36f);
				}
				if(tmpPreis == 34) {
					einnahmen = (int)(einnahmen * 0.35f);
				}
				if(tmpPreis == 35) {
					einnahmen = (int)(einnahmen * 0.34f);
				}
				if(tmpPreis == 36) {
					einnahmen = (int)(einnahmen * 0.33f);
				}
				if(tmpPreis == 37) {
					einnahmen = (int)(einnahmen * 0.32f);
				}
				if(tmpPreis == 38) {
					einnahmen = (int)(einnahmen * 0.31f);
				}
				if(tmpPreis == 39) {
					einnahmen = (int)(einnahmen * 0.3f);
				}
				if(tmpPreis == 40) {
					einnahmen = (int)(einnahmen * 0.29f);
				}
				if(tmpPreis == 41) {
					einnahmen = (int)(einnahmen * 0.28f);
				}
				if(tmpPreis == 42) {
					einnahmen = (int)(einnahmen * 0.27f);
				}
				if(tmpPreis == 43) {
					einnahmen = (int)(einnahmen * 0.26f);
				}
				if(tmpPreis == 44) {
					einnahmen = (int)(einnahmen * 0.25f);
				}
				if(tmpPreis == 45) {
					einnahmen = (int)(einnahmen * 0.24f);
				}
				if(tmpPreis == 46) {
					einnahmen = (int)(einnahmen * 0.23f);
				}
				if(tmpPreis == 47) {
					einnahmen = (int)(einnahmen * 0.22f);
				}
				if(tmpPreis == 48) {
					einnahmen = (int)(einnahmen * 0.21f);
				}
				if(tmpPreis == 49) {
					einnahmen = (int)(einnahmen * 0.20f);
				}
				
				//Indiebonus
				if(playerGame == true && npcID <= -1)
					einnahmen = (int)(einnahmen * genreAbzug);
				
				//bei Thema trend +20%
				//bei Genre trend +10%
				float abzugModi = 1;
				// abzugModi starts at 1 and collects additive terms. Trend matches add 0.2 for
				// theme or main genre and 0.1 for sub-genre, and anti-trend matches subtract the
				// same.
				if(!bundle) {
					if(thema == mS_.trendThema)
						abzugModi += 0.20f;
					if(maingenre == mS_.trendGenre)
						abzugModi += 0.20f;
					if(subgenre == mS_.trendGenre)
						abzugModi += 0.10f;
						
					if(thema == mS_.trendThemaAnti)
						abzugModi -= 0.20f;
					if(maingenre == mS_.trendGenreAnti)
						abzugModi -= 0.20f;
					if(subgenre == mS_.trendGenreAnti)
						abzugModi -= 0.10f;
				}

				
				//Nachfolger
				if(nachfolgerID != -1) {
					// The referenced game adds 0.1 at each of 70, 80 and 90 or more, and costs 0.1
					// below each of 40, 30 and 20.
					GameObject nachfolgergo = GameObject.Find("GAME_" + nachfolgerID);
					if(nachfolgergo) {
						gameScript nachfolgerS = nachfolgergo.GetComponent<gameScript>();
						if(nachfolgerS.wertungGesamt < 40)
							abzugModi -= 0.10f;
						if(nachfolgerS.wertungGesamt < 30)
							abzugModi -= 0.10f;
						if(nachfolgerS.wertungGesamt < 20)
							abzugModi -= 0.10f;
						if(nachfolgerS.wertungGesamt >= 70)
							abzugModi += 0.10f;
						if(nachfolgerS.wertungGesamt >= 80)
							abzugModi += 0.10f;
						if(nachfolgerS.wertungGesamt >= 90)
							abzugModi += 0.10f;
					}
				}
				
				
				publisherScript publi = null;
				//Bereich Publisher
				if(publisherID != -1) {
					// A publisher adds 0.1 per point of marktDominanz, plus 0.15 or 0.05 when its
					// genre matches the main or sub-genre. publi is kept for the income step
					// further down.
					GameObject go4 = GameObject.Find("PUBLISHER_" + publisherID);
					if(go4) {
						publi = go4.GetComponent<publisherScript>();
						if(publi) {
							abzugModi += publi.marktDominanz * 0.1f;
							if(maingenre == publi.genre)
								abzugModi += 0.15f;
							if(subgenre == publi.genre)
								abzugModi += 0.05f;
						}
					}
				}
				
				//Bereich Marketing
				if(marketing > 0) {
					// publiBoost is marketing / 20000, capped at 2. A pool of 30000 gives +1.5 and
					// then loses 400, because each threshold check follows the previous
					// subtraction.
					float publiBoost = marketing / 20000;
					if(publiBoost > 2.0f)
						publiBoost = 2.0f;
					abzugModi += publiBoost;
					
					marketing -= 100;
					if(marketing > 5000)
						marketing -= 100;
					if(marketing > 15000)
						marketing -= 100;
					if(marketing > 25000)
						marketing -= 100;
					if(marketing > 50000)
						marketing -= 100;
				}
				
				//Bereich Messe und Messehilfe
				if(messe > 0)
					abzugModi += messe;
				
				//Bereich Monat
				if(mS_.monat == 11) //Nov
					abzugModi += 0.3f;
				// Month bonuses on the multiplier: +0.3 in month 11, +1.0 in month 12 and +0.5 in
				// month 1.
				if(mS_.monat == 12) //Dez
					abzugModi += 1.0f;
				if(mS_.monat == 1) //Jan
					abzugModi += 0.5f;
				
				//Bereich NPC-Spiele an erster Stelle im Schwierigkeitsgrad
				int schwierigkeit2 = mS_.schwierigkeit;
				// Lower difficulty adds more to the multiplier: 1.5, 0.9, 0.4 or 0.
				if(schwierigkeit2 == 0)
					abzugModi += 1.5f;
				else if(schwierigkeit2 == 1)
					abzugModi += 0.9f;
				else if(schwierigkeit2 == 2)
					abzugModi += 0.4f;
				else if(schwierigkeit2 == 3)
					abzugModi += 0;
				
				//Bereich weitere Verkaufssenkung je mehr Konkurrenten im Marktsegment
				if(!bundle) {
					// Each competitor beyond the first in the same genre or theme costs 0.03, with
					// the total capped at 0.4. Six genre and four theme competitors cost 0.15 +
					// 0.09 = 0.24.
					float konkGenre = (mS_.lS_.konkurrenz_Genres[maingenre]-1) * 0.03f;
					float konkThema = (mS_.lS_.konkurrenz_Themen[thema]-1) * 0.03f;
					float konkurrenzGesamt = konkGenre + konkThema;
					if(konkurrenzGesamt > 0.4f)
						konkurrenzGesamt = 0.4f;
					abzugModi -= konkurrenzGesamt;
				}
				// The multiplier does not go below 0.1, and the negated test also turns NaN into
				// 0.1.
				if(!(abzugModi >= 0.1f))
					abzugModi = 0.1f;
				einnahmen = (int)(einnahmen * abzugModi);
				
				//Bereich WochenImVerkauf
				int tmpWIV = GetWIV();
				// Effective weeks 1 to 6 scale demand by 1.0, 1.1, 1.2, 1.1, 1.15 and 1.07.
				if(tmpWIV == 1) {
					einnahmen = (int)(einnahmen * 1.0f);
				}
				if(tmpWIV == 2) {
					einnahmen = (int)(einnahmen * 1.1f);
				}
				if(tmpWIV == 3) {
					einnahmen = (int)(einnahmen * 1.2f);
				}
				if(tmpWIV == 4) {
					einnahmen = (int)(einnahmen * 1.1f);
				}
				if(tmpWIV == 5) {
					einnahmen = (int)(einnahmen * 1.15f);
				}
				if(tmpWIV == 6) {
					einnahmen = (int)(einnahmen * 1.07f);
				}
				// After week 6, demand is multiplied by 6 / (1.2 × weeks) and a flat amount is
				// taken off that grows with both effective and real weeks. At 10 weeks on
				// difficulty 1 the factor is 0.5, then 4 × (75 + 80) = 620 units are removed.
				if(GetWIV() > 6) {
					einnahmen = (int)(einnahmen * (6.0f/(GetWIV()*1.2f)));
					if(mS_.schwierigkeit == 0)
						einnahmen -= (GetWIV()-6)*(50+(wochenImVerkauf*5));
					if(mS_.schwierigkeit == 1)
						einnahmen -= (GetWIV()-6)*(75+(wochenImVerkauf*8));
					if(mS_.schwierigkeit == 2)
						einnahmen -= (GetWIV()-6)*(100+(wochenImVerkauf*15));
					if(mS_.schwierigkeit == 3)
						einnahmen -= (GetWIV()-6)*(150+(wochenImVerkauf*25));
				}
				
				
				// Only player games use the decaying weekly multiplier. Its value is kept between
				// calls.
				if(playerGame == true) {
					//Bereich pro Woche immer weniger als gestern
					//Sicherung damit nichts ins Negative gerät
					long gewinn = GetGewinn();
					
					
					// Once profit is positive, the multiplier loses 0.01 to 0.04 per week by
					// difficulty, plus 0.003 for each score threshold not reached. Difficulty 1
					// with a score of 75 loses 0.02 + 4 × 0.003 = 0.032 each week.
					if(gewinn > 0) {
						if(mS_.schwierigkeit == 0)
							wochenImGewinnProzentAbzug -= 0.01f;
						if(mS_.schwierigkeit == 1)
							wochenImGewinnProzentAbzug -= 0.02f;
						if(mS_.schwierigkeit == 2)
							wochenImGewinnProzentAbzug -= 0.03f;
						if(mS_.schwierigkeit == 3)
							wochenImGewinnProzentAbzug -= 0.04f;
						if(wertungGesamt < 5)
							wochenImGewinnProzentAbzug -= 0.003f;
						if(wertungGesamt < 10)
							wochenImGewinnProzentAbzug -= 0.003f;
						if(wertungGesamt < 20)
							wochenImGewinnProzentAbzug -= 0.003f;
						if(wertungGesamt < 30)
							wochenImGewinnProzentAbzug -= 0.003f;
						if(wertungGesamt < 40)
							wochenImGewinnProzentAbzug -= 0.003f;
						if(wertungGesamt < 50)
							wochenImGewinnProzentAbzug -= 0.003f;
						if(wertungGesamt < 70)
							wochenImGewinnProzentAbzug -= 0.003f;
						if(wertungGesamt < 80)
							wochenImGewinnProzentAbzug -= 0.003f;
						if(wertungGesamt < 90)
							wochenImGewinnProzentAbzug -= 0.003f;
						if(wertungGesamt < 95)
							wochenImGewinnProzentAbzug -= 0.003f;
						if(wertungGesamt < 97)
							wochenImGewinnProzentAbzug -= 0.003f;
							
						// The floor depends on typ: 0.1 for typ 0 and 0.5 for typ 1 and 2. Other
						// typ values have no floor.
						switch(typ) {
							case 0:
								if(wochenImGewinnProzentAbzug < 0.1f)
									wochenImGewinnProzentAbzug = 0.1f;
								break;
							case 1:
								if(wochenImGewinnProzentAbzug < 0.5f)
									wochenImGewinnProzentAbzug = 0.5f;
								break;
							case 2:
								if(wochenImGewinnProzentAbzug < 0.5f)
									wochenImGewinnProzentAbzug = 0.5f;
								break;
						}
					}
					einnahmen = (int)(einnahmen * wochenImGewinnProzentAbzug);
				}
				// From here on units are at least 0 until the following multipliers and caps
				// apply.
				if(einnahmen < 0)
					einnahmen = 0;
				
				// Non-player games are multiplied up by difficulty: 1.2, 1.5, 2.5 or 3.5 times.
				if(!playerGame) {
					int schwierigkeit3 = mS_.schwierigkeit;
					if(schwierigkeit3 == 0)
						einnahmen = (int)(einnahmen * 1.2f);
					if(schwierigkeit3 == 1)
						einnahmen = (int)(einnahmen * 1.5f);
					if(schwierigkeit3 == 2)
						einnahmen = (int)(einnahmen * 2.5f);
					if(schwierigkeit3 == 3)
						einnahmen = (int)(einnahmen * 3.5f);
				}
				
				// An addon sells nothing once its own total plus this week plus 5000 would reach
				// the base game's total. Otherwise a week below 300 units becomes a random 0–99.
				if(mmoAddon == true) {
					GameObject mmoGo = GameObject.Find("GAME_" + mmoID);
					if(mmoGo) {
						gameScript mmoS = mmoGo.GetComponent<gameScript>();
						if(mmoS.verkauftInsgesamt < (verkauftInsgesamt + einnahmen + 5000))
							einnahmen = 0;
						else if (einnahmen < 300)
							einnahmen = Random.Range(0, 100);
					}
				}
				
				// Budget games keep 10 percent and bundles 60 percent. The modifiers below stack
				// multiplicatively in this order.
				if(budgetGame == true) {
					einnahmen = (int)(einnahmen * 0.1f);
					if(einnahmen < 0)
						einnahmen = 0;
				}
				
				if(bundle == true)
					einnahmen = (int)(einnahmen * 0.6f);
				
				// A positive mS_.gameCrash halves demand and a positive mS_.gameBoom raises it by
				// half. If both are active the net factor is 0.75.
				if(mS_.gameCrash > 0)
					einnahmen = (int)(einnahmen * 0.5f);
				if(mS_.gameBoom > 0)
					einnahmen = (int)(einnahmen * 1.5f);
				
				// MMOs keep 30 percent of the unit figure, F2P games get 35 percent more, and
				// addons are halved again.
				if(typ == 1) {
					einnahmen = (int)(einnahmen * 0.3f);
				}
				if(typ == 2) {
					einnahmen = (int)(einnahmen * 1.35f);
				}
				if(mmoAddon == true)
					einnahmen = (int)(einnahmen * 0.5f);
				
				// Retail, budget and bundle games lose 1 percent per week on sale from week 10.
				if(typ == 0 || budgetGame == true || bundle == true) {
					if(wochenImVerkauf > 9) {
						//1% Senkung je Verkaufswoche
						float absenkung = wochenImVerkauf * 0.01f;
						einnahmen = (int)(einnahmen - (einnahmen * absenkung));
						
						// Budget games and bundles take the same cut twice more. At week 20 a
						// retail game keeps 80 percent, but a bundle keeps 0.8³, which is 51.2
						// percent.
						if(budgetGame == true || bundle == true) {
							einnahmen = (int)(einnahmen - einnahmen * absenkung);
							einnahmen = (int)(einnahmen - einnahmen * absenkung);
						}
						if(einnahmen < 0)
							einnahmen = 0;
					}
				}
				
				//Bereich MMO
				int addonverkauf = 0;
				// MMOs add a random 1–10 percent of this week's addon units from
				// GetMMOAddonVerkauf. Games with a publisher and no subscribers get none.
				if(typ == 1) {
					//aufstocken durch Addons
					addonverkauf = GetMMOAddonVerkauf(ID);
					if(publisherID != -1 && abos <= 0)
						addonverkauf = 0;
					einnahmen = (int)(einnahmen + Random.Range(addonverkauf*0.01f, addonverkauf*0.1f));
				}
				
				//Verkaufsbegrenzung
				if(einnahmen > 0) {
					// Total sales may not exceed lS_.HowManyConsoles for this game. When the total
					// is already at the cap, a random 1–9 units still sell.
					long consoles = lS_.HowManyConsoles(this);
					if(einnahmen + verkauftInsgesamt > consoles) {
						einnahmen = (int)(consoles - verkauftInsgesamt);
						if(einnahmen <= 0)
							einnahmen = Random.Range(1,10);
					}
				}
				
				//Lagerbestand
				if(publisherID == -1 && typ != 2) {
					// The backlog joins this week's demand. If stock falls short, only the stock
					// sells, and 90 percent of the shortfall minus 10 per effective week waits.
					// Demand 5000 plus backlog 1000 with 4000 in stock sells 4000 and leaves a
					// backlog of 1800 minus 10 × weeks.
					einnahmen += warteliste;
					warteliste = 0;
					if(einnahmen <= lagerbestand)
						lagerbestand -= einnahmen;
					else {
						warteliste = einnahmen - lagerbestand;
						warteliste = (int)(warteliste * 0.9f - (GetWIV() * 10));
						if(warteliste < 0)
							warteliste = 0;
						einnahmen = lagerbestand;
						lagerbestand = 0;
					}
				}
				
				//Abos
				if(typ == 1 && mS_.woche == 5) {
					// On weeks where mS_.woche is 5, subscribers first lose 20 plus effective
					// weeks times a churn figure, then gain a random amount between einnahmenAbos
					// and a multiple of it that depends on price. Marketing 20000, abopreis 10 and
					// difficulty 1 give a churn figure of (30 + 50 + 50) × 2 = 260.
					int einnahmenAbos = (addonverkauf * 2) + einnahmen;
					
					float marketingAbos = (marketing / 40000) * 100;
					if(marketingAbos > 100)
						marketingAbos = 100;
					if(marketingAbos < 0)
						marketingAbos = 0;
					marketingAbos = 100 - marketingAbos;
					float fehlerkontoAbos = (30 + marketingAbos + (abopreis * 5)) * (mS_.schwierigkeit+1);
					abos = (int)(abos - (20 + GetWIV() * fehlerkontoAbos));
					
					if(abopreis == 0)
						abos = (int)(abos + Random.Range(einnahmenAbos * 4.0f, (float)einnahmenAbos));
					else if(abopreis ==  1)
						abos = (int)(abos + Random.Range(einnahmenAbos * 3.5f, (float)einnahmenAbos));
					else if(abopreis ==  2)
						abos = (int)(abos + Random.Range(einnahmenAbos * 3.4f, (float)einnahmenAbos));
					else if(abopreis ==  3)
						abos = (int)(abos + Random.Range(einnahmenAbos * 3.3f, (float)einnahmenAbos));
					else if(abopreis ==  4)
						abos = (int)(abos + Random.Range(einnahmenAbos * 3.2f, (float)einnahmenAbos));
					else if(abopreis ==  5)
						abos = (int)(abos + Random.Range(einnahmenAbos * 2.8f, (float)einnahmenAbos));
					else if(abopreis ==  6)
						abos = (int)(abos + Random.Range(einnahmenAbos * 2.5f, (float)einnahmenAbos));
					else if(abopreis ==  7)
						abos = (int)(abos + Random.Range(einnahmenAbos * 2.0f, (float)einnahmenAbos));
					else if(abopreis ==  8)
						abos = (int)(abos + Random.Range(einnahmenAbos * 1.8f, (float)einnahmenAbos));
					else if(abopreis ==  9)
						abos = (int)(abos + Random.Range(einnahmenAbos * 1.7f, (float)einnahmenAbos));
					else if(abopreis ==  10)
						abos = (int)(abos + Random.Range(einnahmenAbos * 1.6f, (float)einnahmenAbos));
					else if(abopreis ==  11)
						abos = (int)(abos + Random.Range(einnahmenAbos * 1.5f, (float)einnahmenAbos));
					else if(abopreis ==  12)
						abos = (int)(abos + Random.Range(einnahmenAbos * 1.4f, (float)einnahmenAbos));
					else if(abopreis ==  13)
						abos = (int)(abos + Random.Range(einnahmenAbos * 1.3f, (float)einnahmenAbos));
					else if(abopreis ==  14)
						abos = (int)(abos + Random.Range(einnahmenAbos * 1.2f, (float)einnahmenAbos));
					else if(abopreis ==  15)
						abos = (int)(abos + Random.Range(einnahmenAbos * 1.1f, (float)einnahmenAbos));
						
					// Subscribers are kept between 0 and total units sold, and server costs are
					// booked afterwards.
					if(abos < 0)
						abos = 0;
					if(abos > verkauftInsgesamt)
						abos = (int)verkauftInsgesamt;
					
					// Server cost is 1 per subscriber, or 2 while mS_.strom is positive.
					if(mS_.strom > 0)
						ausgaben_server += abos*2;
					else
						ausgaben_server += abos;
				}
				
				// Only player games pass their subscribers to mS_.lS_.VerteileAbos and lose what
				// it returns.
				if(typ == 1) {
					if(playerGame == true) { //NPC Spiele ziehen keine anderen Spieler ab
						//scheiß Abos wegmachen
						float aboRemove = mS_.lS_.VerteileAbos(abos);
						abos = (int)(abos - aboRemove);
						if(abos < 0)
							abos = 0;
					}
				}
				
				long inAppRevenue = 0;
				if(typ == 2) {
					// wenigerPC comes from mS_.f2pS_.GetUnbeliebt and is fixed at 3 for NPC-owned
					// games. It cuts demand by up to 50 percent at 12, and values above 12 match
					// no case. It also lowers the fallback range for player games with no units.
					int wenigerPC = mS_.f2pS_.GetUnbeliebt(this);
					if(npcID != -1)
						wenigerPC = 3;
					if(einnahmen <= 0 && playerGame == true)
						einnahmen = Random.Range(2000-(wenigerPC*100), 3000-(wenigerPC*100));
					switch(wenigerPC) {
						case 0:
							break;
						case 1:
							einnahmen = (int)(einnahmen * 0.98f);
							break;
						case 2:
							einnahmen = (int)(einnahmen * 0.96f);
							break;
						case 3:
							einnahmen = (int)(einnahmen * 0.93f);
							break;
						case 4:
							einnahmen = (int)(einnahmen * 0.9f);
							break;
						case 5:
							einnahmen = (int)(einnahmen * 0.85f);
							break;
						case 6:
							einnahmen = (int)(einnahmen * 0.8f);
							break;
						case 7:
							einnahmen = (int)(einnahmen * 0.75f);
							break;
						case 8:
							einnahmen = (int)(einnahmen * 0.7f);
							break;
						case 9:
							einnahmen = (int)(einnahmen * 0.65f);
							break;
						case 10:
							einnahmen = (int)(einnahmen * 0.6f);
							break;
						case 11:
							einnahmen = (int)(einnahmen * 0.55f);
							break;
						case 12:
							einnahmen = (int)(einnahmen * 0.5f);
							break;
					}
					// Active players become the old count plus 20–40 percent of units, minus a
					// loss of 100 plus effective weeks times (100 + 25 × wenigerPC), all times
					// difficulty + 1. Three weeks with wenigerPC 2 on difficulty 1 lose 1100.
					int aktivePlayerNew = (int)(aktivePlayer + (einnahmen*0.2f));
					aktivePlayerNew = (int)(aktivePlayerNew + Random.Range(0.0f, einnahmen*0.2f));
					
					int playerLost = 0;
					playerLost += 100;
					playerLost += GetWIV() * (100 + wenigerPC*25);
					playerLost *= (mS_.schwierigkeit+1);
					
					aktivePlayerNew -= playerLost;
					
					// A count of 0 or less is replaced by a random 200–299 minus 10 per wenigerPC
					// step, so an F2P game keeps a small base.
					if(aktivePlayerNew <= 0)
						aktivePlayerNew = Random.Range(200-(wenigerPC*10), 300-(wenigerPC*10));
					
					if(playerGame == true) {
						//scheiß Abos wegmachen
						int aboRemove2 = (int)mS_.lS_.VerteileAbos(aktivePlayerNew);
						aktivePlayer = (aktivePlayerNew-aboRemove2);
					}
					else {
						aktivePlayer = aktivePlayerNew;
					}
						
					if(aktivePlayer < 0)
						aktivePlayer = 0;
						
					if(mS_.woche == 5) {
						if(mS_.strom > 0)
							ausgaben_server += aktivePlayer*2;
						else
							ausgaben_server += aktivePlayer;
					}
					
					// player2Percent from mS_.f2pS_.GetUmsatz is fixed at 8 for NPC-owned games.
					// Purchases are 10–25 percent of active players when it is positive, and 0
					// otherwise.
					float player2Percent = mS_.f2pS_.GetUmsatz(this);
					if(npcID != -1)
						player2Percent = 8;
					
					int inApp = 0;
					if(player2Percent > 0) {
						inApp = (int)(inApp + (aktivePlayer * 0.1f));
						inApp = (int)(inApp + Random.Range(0.0f, aktivePlayer*0.15f));
					}
					inappkaeufe = inApp;
					
					float percent = Random.Range(player2Percent*0.5f, player2Percent);
					if(!(percent >= 0))
						percent = 0;
						
					// Revenue is purchases times a random value between half and all of
					// player2Percent. 1000 purchases at 8 give 4000 to 8000.
					inAppRevenue = (long)(inApp * percent);
					if(inAppRevenue > 0)
						income_inApp += inAppRevenue;
				}
				
				// npcIncome is five times the units. Non-player games that are not F2P also add
				// units times (5 minus difficulty) to income.
				if(npcID != -1) {
					long npcIncome = einnahmen*5;
					if(playerGame == false && typ != 2)
						income += einnahmen * (5-mS_.schwierigkeit);
					
					GameObject go6 = GameObject.Find("NPC_" + npcID);
					if(go6) {
						npcScript go6npc = go6.GetComponent<npcScript>();
						if(go6npc) {
							// The owner's firmenwert rises by units × 20 × (difficulty + 1), or by
							// five times in-app revenue for F2P. It is then clamped to
							// 0–2000000000.
							if(typ != 2)
								go6npc.firmenwert = go6npc.firmenwert + (einnahmen * ((1+mS_.schwierigkeit) * 20));
							else
								go6npc.firmenwert = (int)(go6npc.firmenwert + (inAppRevenue*5));
								
							if(go6npc.firmenwert > 2000000000)
								go6npc.firmenwert = 2000000000;
							if(go6npc.firmenwert < 0)
								go6npc.firmenwert = 0;
							
							// A fully owned subsidiary (100 shares) passes 20 percent of its
							// income to the player. Free-to-play games use this week's in-app
							// figure.
							if(go6npc.aktien >= 100) {
								if(typ != 2) {
									int npcInc = (int)(npcIncome * 0.2f);
									mS_.AddMoney(15, npcInc);
									tochterfirmaAnteil += npcInc;
									go6npc.umsatzbeteiligung[11] += npcInc;
								}
								else {
									int npcInc2 = (int)(inAppRevenue * 0.2f);
									mS_.AddMoney(15, npcInc2);
									tochterfirmaAnteil += npcInc2;
									go6npc.umsatzbeteiligung[11] += npcInc2;
								}
							}
						}
					}
				}
				
				// Only player games change fans and pay money out.
				if(playerGame == true) {
					// A score of 40 or more adds up to units / 225 fans. Below that, up to 40
					// minus the score in fans is removed, with the count floored at 0.
					if(wertungGesamt >= 40)
						mS_.fans = mS_.fans + Random.Range(0, einnahmen/225);
					else
						mS_.fans = (int)(mS_.fans - Random.Range(0f, 40-wertungGesamt));
					if(mS_.fans < 0)
						mS_.fans = 0;
					
					float einnahmenPublisher = 0;
					float lizenzabgabe = 0;
					// A published game earns units times the publisher's anteil. For an engine
					// that is not self-made, the engine's lizenzabgaben percentage is taken off,
					// and income keeps the gross figure.
					if(publisherID != -1) {		//publisher game
						if(publi) {
							einnahmenPublisher = einnahmen * publi.anteil;
							if(tmpEng.lizenzabgaben > 0 && !tmpEng.eigenproduktion) {
								lizenzabgabe = einnahmenPublisher * (tmpEng.lizenzabgaben / 100f);
								engineabgabe = (int)(engineabgabe + lizenzabgabe);
							}
							income = (long)(income + einnahmenPublisher);
							mS_.AddMoney(0, (long)(einnahmenPublisher - lizenzabgabe));
						}
					}
					else {	//eigenes Spiel
						if(typ != 2) {	//kein free2play
							// A self-published non-F2P game earns units times preis. When
							// publisherAnteil is positive, no licence fee is deducted at this
							// step.
							einnahmenPublisher = einnahmen * preis;
							if(tmpEng.lizenzabgaben > 0 && !tmpEng.eigenproduktion && publisherAnteil <= 0) {
								lizenzabgabe = einnahmenPublisher * (tmpEng.lizenzabgaben / 100f);
								engineabgabe = (int)(engineabgabe + lizenzabgabe);
							}
							// With publisherAnteil at 70 and 200000 gross, publishingAbgaben grows
							// by 60000 and 140000 is paid out. income records the full 200000 in
							// both branches.
							if(publisherAnteil <= 0) {
								income = (long)(income + einnahmenPublisher);
								mS_.AddMoney(0, (long)(einnahmenPublisher - lizenzabgabe));
							}
							else {
								income = (long)(income + einnahmenPublisher);
								publishingAbgaben = (long)(publishingAbgaben + einnahmenPublisher * ((100-publisherAnteil)/100f));
								mS_.AddMoney(0, (long)((einnahmenPublisher - lizenzabgabe) * (publisherAnteil/100f)));
							}
						}
						else if(inAppRevenue > 0) {
							mS_.AddMoney(0, inAppRevenue);
						}
					}
					// Subscription income of abos × abopreis is booked only in weeks where
					// mS_.woche is 5. An abopreis of 0 earns nothing.
					if(typ == 1 && mS_.woche == 5 && abos > 0 && abopreis > 0) {
						long aboIncome = abos*abopreis;
						income_abos += aboIncome;
						mS_.AddMoney(1, aboIncome);
					}
				}
				// Games scoring above 70 add 3 percent of their units to each listed platform.
				// Non-player platforms below 500 million get it in their sales counters, and
				// completed player platforms get it in their bonus.
				if(wertungGesamt > 70) {
					plaIndex=0;
					for( plaIndex=0; plaIndex<4; plaIndex++) {
						if(platform[plaIndex] > 0) {
							gos3 = GameObject.Find("PLATFORM_" + platform[plaIndex]);
							if(gos3) {
								tmpPla = gos3.GetComponent<platformScript>();
								if(!tmpPla.removed) {
									if(!tmpPla.player) {
										if(tmpPla.verkauftInsgesamt < 500000000 && tmpPla.verkaufteEinheitenOriginal < 500000000 ) {
											tmpPla.verkauftInsgesamt = (int)(tmpPla.verkauftInsgesamt + einnahmen * 0.03f);//aus Wertung wird indirekt auf die Marktmacht geschlossen
											tmpPla.verkaufteEinheitenOriginal = (int)(tmpPla.verkaufteEinheitenOriginal + einnahmen * 0.03f);
										}
									}
									else {
										if(tmpPla.complete == true)
											tmpPla.bonus = (int)(tmpPla.bonus + einnahmen * 0.03f);
									}
								}
							}
						}
					}
				}
				
				// The history grows by one zero per sales week and drops its oldest entries past
				// 16.
				if(playerGame == true) {
					verkauftArray.Push(0);
					while(verkauftArray.length > 16)
						verkauftArray.RemoveAt(0);
				}
				
				// The display figures restart from 0 and from the old total, so Update eases them
				// toward the new weekly and total values.
				verkauftDieseWoche_Show = 0;
				verkauftInsgesamt_Show = verkauftInsgesamt;
				verkauftDieseWoche = einnahmen;
				verkauftInsgesamt = verkauftInsgesamt + verkauftDieseWoche;
				if(playerGame == true) {
					// Each ACH_ flag is set once, tracked by its mS_ boolean, at 1, 10 and 30
					// million total units for non-F2P player games.
					if(!mS_.ACH_1MIL && verkauftInsgesamt >= 1000000 && typ != 2) {
						PlayerPrefs.SetInt("ACH_1MIL", 1);
						mS_.ACH_1MIL = true;
					}
					if(!mS_.ACH_10MIL && verkauftInsgesamt >= 10000000 && typ != 2) {
						PlayerPrefs.SetInt("ACH_10MIL", 1);
						mS_.ACH_10MIL = true;
					}
					if(!mS_.ACH_30MIL && verkauftInsgesamt >= 30000000 && typ != 2) {
						PlayerPrefs.SetInt("ACH_30MIL", 1);
						mS_.ACH_30MIL = true;
					}
					if(!mS_.ACH_BUDGET && budgetGame == true) {
						PlayerPrefs.SetInt("ACH_BUDGET", 1);
						mS_.ACH_BUDGET = true;
					}
					if(!mS_.ACH_BUNDLE && bundle == true) {
						PlayerPrefs.SetInt("ACH_BUNDLE", 1);
						mS_.ACH_BUNDLE = true;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Sums this week's units of every addon whose mmoID is ownID and which is still on sale,
	/// across lS_.scriptGames.
	/// </summary>
	public int GetMMOAddonVerkauf(int ownID) {
		int value = 0;
		foreach(gameScript wtf in lS_.scriptGames) {
			if(wtf && wtf.mmoID == ownID && wtf.mmoAddon == true && !wtf.verkaufEnde) {
				value += wtf.verkauftDieseWoche;
			}
		}
		return value;
	}
	
	/// <summary>
	/// NPC games are skipped. Every platform, genre and theme this game uses gains one star level
	/// while below 3, and the matching xp_ field records the gain. A platform listed in two slots
	/// gains two levels.
	/// </summary>
	public void CheckXP() {
		if(npcID != -1)
			return;
			
		GameObject[] plaArray = GameObject.FindGameObjectsWithTag("Platform");
		platformScript tmpPla;
		int counter = 0;
		foreach (GameObject go in plaArray) {
			tmpPla = go.GetComponent<platformScript>();
			for(counter = 0; counter<4; counter++) {
				if(platform[counter] == tmpPla.ID) {
					if(tmpPla.stars < 3) {
						xp_platform[counter] = 1;
						tmpPla.stars = tmpPla.stars + 1;
					}
				}
			}
		}
		if(maingenre > -1) {
			if(mS_.stars_Genre[maingenre] < 3) {
				xp_maingenre = 1;
				mS_.stars_Genre[maingenre] = mS_.stars_Genre[maingenre] + 1;
			}
		}
		if(subgenre > -1) {
			if(mS_.stars_Genre[subgenre] < 3) {
				xp_subgenre = 1;
				mS_.stars_Genre[subgenre] = mS_.stars_Genre[subgenre] + 1;
			}
		}
		if(thema > -1) {
			if(mS_.stars_Themen[thema] < 3) {
				xp_thema = 1;
				mS_.stars_Themen[thema] = mS_.stars_Themen[thema] + 1;
			}
		}
		if(subthema > -1) {
			if(mS_.stars_Themen[subthema] < 3) {
				xp_subthema = 1;
				mS_.stars_Themen[subthema] = mS_.stars_Themen[subthema] + 1;
			}
		}
	}
	
	/// <summary>
	/// Always stamps the current date. Only the first call marks the game finished and adds one to
	/// games on each assigned platform object.
	/// </summary>
	public void GameFertigStellen() {
		jahr = mS_.jahr;
		monat = mS_.monat;
		woche = mS_.woche;
		// The date is copied before this guard, so repeat calls still overwrite jahr, monat and
		// woche.
		if(fertig == true)
			return;
			
		fertig = true;
		
		//belegung zaehlen
		int plaIndex = 0;
		for(plaIndex=0; plaIndex<4; plaIndex++) {
			if(platform[plaIndex] != -1) {
				GameObject go = GameObject.Find("PLATFORM_"+platform[plaIndex]);
				if(go) {
					platformScript platS = go.GetComponent<platformScript>();
					platS.games = platS.games + 1;
				}
			}
		}
	}
	
	/// <summary>
	/// Unlinks this game from every room whose game is this object and resets that room's display
	/// values. roomID on this game is left unchanged.
	/// </summary>
	public void RemoveFromRoom() {
		GameObject[] gos = GameObject.FindGameObjectsWithTag("Room");
		roomScript rs;
		foreach (GameObject go in gos) {
			rs = go.GetComponent<roomScript>();
			if(rs.game == gameObject) {
				rs.workID = -1;
				rs.game = null;
				rs.gS_ = null;
				rs.showGameplay = 0;
				rs.showGrafik = 0;
				rs.showSound = 0;
				rs.showTechnik = 0;
				rs.showBugs = 0;
			}
		}
	}
	
	/// <summary>
	/// Completed features count whole slices of 100 / enabled features, and the current feature
	/// adds its fraction of one slice. With 5 features, 2 done, needPoints 100 and progress 50, the
	/// result is 40 + 10 = 50.
	/// </summary>
	public int GetFortschritt() {
		int anzFeature = 0;
		
		int j = 0;
		
		for (j=0; j<mS_.anzFeatures; j++) {
			if (features[j] == true) {
				anzFeature++;
				}
			}
			
		float prozentFuerFeature = 100f / anzFeature;
		
		float prozentFuerFertigeFeatures = fertigeFeatures * prozentFuerFeature;
		
		// Dividing needPoints by 100 and then the progress by that value gives progress as a
		// percentage of needPoints, scaled to one slice.
		float prozentFuerNeedPoints = needPoints / 100f;
		prozentFuerNeedPoints = aktFortschritt / prozentFuerNeedPoints / 100f * prozentFuerFeature;
		
		int gesamt = Mathf.RoundToInt(prozentFuerFertigeFeatures + prozentFuerNeedPoints);
		if(gesamt > 100)
			gesamt = 100;
		return gesamt;
	}
	
	/// <summary>
	/// Does nothing until StartDevelopment has run. Each call adds speed to progress, lets
	/// marketing decay, and completes at most one feature.
	/// </summary>
	public void Entwicklung(float speed) {
		if(!startDevelopment)
			return;
		
		//Fortschritt
		if(mmoAddon == true) {
			// Addons with fewer content items develop faster: one item adds 6 times speed, six
			// items 1 time, and no items adds nothing extra.
			int anzAddonInhalte = 0;
			for(int k=0; k<6; k++) {
				if(impMMOAddon[k] == true)
					anzAddonInhalte++;
			}
			switch(anzAddonInhalte) {
				case 1:
					aktFortschritt += speed * 6;
					break;
				case 2:
					aktFortschritt += speed * 5;
					break;
				case 3:
					aktFortschritt += speed * 4;
					break;
				case 4:
					aktFortschritt += speed * 3;
					break;
				case 5:
					aktFortschritt += speed * 2;
					break;
				case 6:
					aktFortschritt += speed * 1;
					break;
			}
		}
		// Remasters add speed twice per call, so they need half as many calls.
		if(remaster == true)
			aktFortschritt += speed;
		aktFortschritt += speed;
		
		//Marketing nimmt im laufe der Zeit ab
		if(marketing > 0) {
			// Marketing decays by a random 0–4 each call and does not go below 0.
			marketing -= Random.Range(0,5);
			if(marketing < 0)
				marketing = 0;
		}
		
		// Only one feature completes per call. Progress beyond needPoints is lost because
		// SetNextFeature resets aktFortschritt to 0.
		if(aktFortschritt >= needPoints) {
			//Gewinn
			int width = 0;
			int height = 0;
			int size = 0;
			int networking = 0;
			
			// Fixed grant per feature index. width goes to pointsGameplay, height to pointsGrafik,
			// size to pointsSound and networking to pointsTechnik. Indices not listed grant
			// nothing.
			switch(aktFeature) {
				case 4: //2D-Grafik-Engine
					width = 10;
					height = 0;
					size = 0;
					networking = 15;
					break;
				
				case 11: //3D-Grafik-Engine
					width = 10;
					height = 0;
					size = 0;
					networking = 15;
					break;
					
				case 15://Höhenintegration
					width = 10;
					height = 0;
					size = 0;
					networking = 15;
					break;
					
				case 0: //2D-Engine	3
					width = 3;
					height = 15;
					size = 0;
					networking = 5;
					break;
					
				case 1: //3D-Engine	5
					width = 5;
					height = 15;
					size = 0;
					networking = 5;
					break;
					
				case 7: //3D-Soft-Engine	7
					width = 7;
					height = 30;
					size = 0;
					networking = 10;
					break;
					
				case 14: //3D-Soundengine	9
					width = 9;
					height = 30;
					size = 0;
					networking = 15;
					break;
					
				case 6:	//2D-Tvertices	20
					width = 20;
					height = 0;
					size = 0;
					networking = 10;
					break;
					
				case 10: // 3D Tvertices
					width = 20;
					height = 0;
					size = 0;
					networking = 15;
					break;
					
				case 16: //Partikeleffekte
					width = 20;
					height = 0;
					size = 0;
					networking = 20;
					break;
					
				case 2: // 2 D weltweites Netzwerk mit Chat
					width = 20;
					height = 0;
					size = 0;
					networking = 50;
					break;
					
				case 8: // 3D weltweites Netzwerk mit Chat
					width = 20;
					height = 0;
					size = 0;
					networking = 50;
					break;
					
				case 17: //Auktions-/Handelssysteme
					width = 10;
					height = 0;
					size = 0;
					networking = 25;
					break;
				
				case 41: //F2P-Mechaniken
					width = 10;
					height = 0;
					size = 0;
					networking = 50;
					break;
				
				case 45: //FB-Mechaniken
					width = 20;
					height = 0;
					size = 0;
					networking = 50;
					break;
					
				//3D Dreieckstheorie
				case 12: //max Polygonzahl 20.000 für Charaktere	5
					width = 5;
					height = 10;
					size = 0;
					networking = 15;
					break;
					
				case 5: //max Polygonzahl 100.000 für Charaktere	6
					width = 5;
					height = 20;
					size = 0;
					networking = 15;
					break;
					
				case 13: //max Polygonzahl 200.000 für Charaktere	10
					width = 10;
					height = 40;
					size = 0;
					networking = 25;
					break;
					
				case 18: //max Polygonzahl 500.000 für Charaktere 15
					width = 15;
					height = 60;
					size = 0;
					networking = 35;
					break;
					
				case 3: //max Polygonzahl 12 für Objekte	10
					width = 10;
					height = 0;
					size = 0;
					networking = 15;
					break;
					
				case 9: //max Polygonzahl 200 für Objekte	20
					width = 20;
					height = 0;
					size = 0;
					networking = 25;
					break;
					
				case 19: //max Polygonzahl 800 für Objekte	30
					width = 30;
					height = 0;
					size = 0;
					networking = 35;
					break;
					
				case 20: //1 Kilobyte Player/Object-Sound	3
					width = 3;
					height = 20;
					size = 0;
					networking = 5;
					break;
				
				case 21: //10 Kilobyte Player/Object-Sound	6
					width = 6;
					height = 50;
					size = 0;
					networking = 5;
					break;
					
				case 22: //100 Kilobyte Player/Object-Sound	9
					width = 9;
					height = 100;
					size = 0;
					networking = 5;
					break;
					
				case 23: //1 Megabyte Player/Object-Sound	12
					width = 12;
					height = 200;
					size = 0;
					networking = 5;
					break;
					
				case 24: //100 Kilobyte Landschaftssound	15
					width = 15;
					height = 50;
					size = 0;
					networking = 5;
					break;
					
				case 25: //10 Megabyte Landschaftssound	18
					width = 18;
					height = 300;
					size = 0;
					networking = 5;
					break;
					
				case 26: //100 Megabyte Landschaftssound	21
					width = 21;
					height = 100;
					size = 0;
					networking = 5;
					break;
					
				case 27: //1 Gigabyte Landschaftssound	24
					width = 24;
					height = 400;
					size = 0;
					networking = 5;
					break;
					
				case 28: //100 Megabyte Zwischensequenzen	27
					width = 27;
					height = 100;
					size = 0;
					networking = 5;
					break;
					
				case 29: //10 Gigabyte Zwischensequenzen
					width = 30;
					height = 500;
					size = 0;
					networking = 5;
					break;
					
				case 30: //erweiterter Schattenwurf	3
					width = 3;
					height = 0;
					size = 10;
					networking = 0;
					break;
					
				case 31: //selbst bestimmt Licht	6
					width = 6;
					height = 0;
					size = 10;
					networking = 0;
					break;
					
				case 32: //Rauch/Feuer/Nebel	9
					width = 9;
					height = 0;
					size = 50;
					networking = 0;
					break;
					
				case 33: //spiegeln	12
					width = 12;
					height = 0;
					size = 50;
					networking = 0;
					break;
					
				case 34: //Blending/Anti-Aliasing auf 3D-Objekt	15
					width = 15;
					height = 0;
					size = 100;
					networking = 0;
					break;
					
				case 35: //SurroundSound/HighQuality-Schattenwurf	18
					width = 18;
					height = 0;
					size = 100;
					networking = 0;
					break;
					
				case 36: //Landschaftdeformation	21
					width = 21;
					height = 0;
					size = 70;
					networking = 0;
					break;
					
				case 37: //Terraingeneration	24
					width = 24;
					height = 0;
					size = 80;
					networking = 0;
					break;
					
				case 38: //sammeln/Objektveränderung	27
					width = 27;
					height = 0;
					size = 90;
					networking = 0;
					break;
					
				case 39: //Physik-Engine	30
					width = 30;
					height = 0;
					size = 200;
					networking = 0;
					break;
					
				case 40: //anatomische Engine	33
					width = 33;
					height = 0;
					size = 200;
					networking = 0;
					break;
					
				case 42: //Screenshotfunktion,Save/Loadfunktion	10
					width = 10;
					height = 100;
					size = 0;
					networking = 0;
					break;
					
				case 43: //Movieobjekte	30
					width = 30;
					height = 0;
					size = 0;
					networking = 10;
					break;
					
				case 44: //Kamerabewegungssystem	10
					width = 10;
					height = 80;
					size = 0;
					networking = 0;
					break;
				
				case 46: //Level Editor
					width = 30;
					height = 0;
					size = 0;
					networking = 5;
					break;
					
				case 47: //Website
					width = 30;
					height = 0;
					size = 0;
					networking = 30;
					break;
					
				case 48: //Danksagungen
					width = 20;
					height = 0;
					size = 0;
					networking = 25;
					break;
					
				case 49: //Features für Unentschlossene/Einsteiger
					width = 20;
					height = 50;
					size = 0;
					networking = 10;
					break;
					
				case 50: //Website
					width = 10;
					height = 0;
					size = 0;
					networking = 100;
					break;
					
				case 51: //interne P2P Server / Chat für XBOX-LIVE
					width = 50;
					height = 0;
					size = 0;
					networking = 100;
					break;
					
				default:
					break;
			}
			
			pointsGameplay += width;
			pointsGrafik += height;
			pointsSound += size;
			pointsTechnik += networking;
			
			// aktFeature must advance before SetNextFeature, which searches from aktFeature
			// onward, or the same feature would be picked again.
			aktFeature++;
			SetNextFeature();
			fertigeFeatures++;
		}
	}
	
	/// <summary>
	/// Counts enabled features among the first mS_.anzFeatures.
	/// </summary>
	public int AmountFeatures() {
		int count = 0;

		int i = 0;

		for (i=0; i<mS_.anzFeatures; i++) {
			if(features[i] == true) {
				count++;
			}
		}
		return count;
	}
	
	/// <summary>
	/// Rebuilds devKosten from zero from the typ base times (difficulty + 1), platform costs,
	/// features, size, addon surcharges, languages and copy protection. Callers rely on it running
	/// after every change to these inputs.
	/// </summary>
	public void CalculateDevCosts() {
		devKosten = 0;
		devKosten += mS_.devKostenTyp[typ] * (mS_.schwierigkeit+1);
		if(platform[0] > -1 && mS_.lS_.FindPlatform(platform[0]))
			devKosten += mS_.lS_.FindPlatform(platform[0]).devKosten;
		if(platform[1] > -1 && mS_.lS_.FindPlatform(platform[1]))
			devKosten += mS_.lS_.FindPlatform(platform[1]).devKosten;
		if(platform[2] > -1 && mS_.lS_.FindPlatform(platform[2]))
			devKosten += mS_.lS_.FindPlatform(platform[2]).devKosten;
		if(platform[3] > -1 && mS_.lS_.FindPlatform(platform[3]))
			devKosten += mS_.lS_.FindPlatform(platform[3]).devKosten;
		int i = 0;
		for (i=0; i<mS_.anzFeatures; i++) {
			if (features[i] == true) {
				if(mmoAddon == true)
					devKosten = (int)(devKosten + mS_.featuresCosts[i]*0.25f);
				else
					devKosten += mS_.featuresCosts[i];
			}
		}
		// Only regular games pay the full size cost. Addons and remasters each pay half of it
		// below.
		if(!mmoAddon && !remaster)
			devKosten += mS_.devKostenSize[gameSize] * (mS_.schwierigkeit+1);
		if(mmoAddon == true)
			devKosten = (int)(devKosten + mS_.devKostenSize[gameSize] * (mS_.schwierigkeit+1) * 0.5f);
		if(remaster == true)
			devKosten = (int)(devKosten + mS_.devKostenSize[gameSize] * (mS_.schwierigkeit+1) * 0.5f);
		// Addons also pay 300000 plus 150000 per difficulty level, so 600000 on difficulty 2, plus
		// each selected content item's cost.
		if(mmoAddon == true) {
			devKosten += 300000 + (mS_.schwierigkeit * 150000);
			for(i=0; i<6; i++) {
				if(impMMOAddon[i] == true)
					devKosten += mS_.ngS_.mmoAddonDevCosts[i];
			}
		}
		
		// A language is free when it matches the company location: language 0 at locations 0, 1
		// and 9, languages 1–7 at locations 2–8, and languages 8 and 9 at 10 and 11. Every other
		// enabled language costs 5000.
		if(sprache[0] == true && !(mS_.firmenStandort == 0 || mS_.firmenStandort == 1 || mS_.firmenStandort == 9))
			devKosten += 5000;
		if(sprache[1] == true && !(mS_.firmenStandort == 2))
			devKosten += 5000;
		if(sprache[2] == true && !(mS_.firmenStandort == 3))
			devKosten += 5000;
		if(sprache[3] == true && !(mS_.firmenStandort == 4))
			devKosten += 5000;
		if(sprache[4] == true && !(mS_.firmenStandort == 5))
			devKosten += 5000;
		if(sprache[5] == true && !(mS_.firmenStandort == 6))
			devKosten += 5000;
		if(sprache[6] == true && !(mS_.firmenStandort == 7))
			devKosten += 5000;
		if(sprache[7] == true && !(mS_.firmenStandort == 8))
			devKosten += 5000;
		if(sprache[8] == true && !(mS_.firmenStandort == 10))
			devKosten += 5000;
		if(sprache[9] == true && !(mS_.firmenStandort == 11))
			devKosten += 5000;
			
			
		if(kopierschutz > -1)
			devKosten += mS_.kopierschutz_devKosten[kopierschutz];
	}
	
	/// <summary>
	/// Turns every feature off and recomputes the cost.
	/// </summary>
	public void ResetAllFeatures() {
		int i = 0;

		for (i=0; i<mS_.anzFeatures; i++) {
			features[i] = false;
		}
		
		CalculateDevCosts();
	}
	
	/// <summary>
	/// Copies the engine's feature flags through SetFeature, so the exclusive groups hold. When an
	/// engine has several members of one group on, the highest index wins because each later
	/// SetFeature clears the earlier ones.
	/// </summary>
	public void ActivateAllFeatures() {
		engineScript tmpEngine = mS_.lS_.FindEngine(engine);
		myES_ = tmpEngine;
		int i = 0;

		for (i=0; i<mS_.anzFeatures; i++) {
			if (tmpEngine.features[i] == true) {
				SetFeature(i);
			}
			else {
				features[i] = false;
			}
		}
		CalculateDevCosts();
	}
	
	/// <summary>
	/// Clears all members of the group that i belongs to, then enables i, so at most one member of
	/// each listed group stays on. SetFeature(9) turns off 3 and 19.
	/// </summary>
	public void SetFeature(int i) {
		if(i == 24 || i == 28) { //100 Kilobyte Landschaftssound	15
			features[24] = false;
			features[28] = false;
		}
		if(i == 3 || i == 9 || i == 19) { //max Polygonzahl 12 für Objekte	10
			features[3] = false;
			features[9] = false;
			features[19] = false;
		}
		if(i == 1 || i == 7) { //3D-Engine	5
			features[1] = false;
			features[7] = false;
		}	
		if(i == 5 || i == 13 || i == 18) { //max Polygonzahl 100.000 für Charaktere	6
			features[5] = false;
			features[13] = false;
			features[18] = false;
		}	
		if(i == 39 || i == 34 || i == 32 || i == 30) { //erweiterter Schattenwurf	3
			features[39] = false;
			features[34] = false;
			features[32] = false;
			features[30] = false;
		}	
		if(i == 31 || i == 33 || i == 35 || i == 40) { //selbst bestimmt Licht	6
			features[31] = false;
			features[33] = false;
			features[35] = false;
			features[40] = false;
		}
		if(i == 20 || i == 21 || i == 22 || i == 23 || i == 25 || i == 27 || i == 29) { //1 Kilobyte Player/Object-Sound	3
			features[20] = false;
			features[21] = false;
			features[22] = false;
			features[23] = false;
			features[25] = false;
			features[27] = false;
			features[29] = false;
		}
		
		features[i] = true;
		
		CalculateDevCosts();
	}
	
	/// <summary>
	/// Disables i, but MMOs always get feature 16 back.
	/// </summary>
	public void KillFeature(int i) {
		features[i] = false;
		if(typ == 1)
			features[16] = true;
			
		// If the sound group or the shadow group is left empty, 20 or 30 is switched back on, so
		// neither group ends up empty.
		if(!(features[20] || features[21] || features[22] || features[23] || features[25] || features[27] || features[29])) {
			features[20] = true;
		}
		if(!(features[39] || features[34] || features[32] || features[30])) {
			features[30] = true;
		}
		CalculateDevCosts();
	}
	
	/// <summary>
	/// Returns 1 for a good pair and 0 otherwise. With mS_.randomGenreKombi on, a pair is good when
	/// sub equals one component of randomGenreKombiList[main]. Otherwise a fixed table per main
	/// genre decides, and main genres outside it return 0.
	/// </summary>
	public int GetGenreKombination(int main, int sub) {
		if(mS_.randomGenreKombi == true) {
			if(mS_.randomGenreKombiList[main].x == sub || mS_.randomGenreKombiList[main].y == sub || mS_.randomGenreKombiList[main].z == sub)
				return 1;
			return 0;
		}
	
		// For example, main genre 6 accepts aufbau (11), rts (12) and rpg (4) as sub-genres.
		switch(main) {
			case 0:
				if(sub == arcade)
					return 1;
				if(sub == denkspiel)
					return 1;
				if(sub == jump_n_run)
					return 1;
				break;
			case 1:
				if(sub == geschick)
					return 1;
				if(sub == denkspiel)
					return 1;
				if(sub == jump_n_run)
					return 1;
				if(sub == sport)
					return 1;
				if(sub == kampf)
					return 1;
				if(sub == ego)
					return 1;
				if(sub == third)
					return 1;
				break;
			case 2:
				if(sub == geschick)
					return 1;
				if(sub == arcade)
					return 1;
				if(sub == movie)
					return 1;
				if(sub == jump_n_run)
					return 1;
				break;
			case 3:
				if(sub == geschick)
					return 1;
				if(sub == arcade)
					return 1;
				if(sub == denkspiel)
					return 1;
				if(sub == ego)
					return 1;
				if(sub == third)
					return 1;
				if(sub == rpg)
					return 1;
				break;
			case 4:
				if(sub == adventure)
					return 1;
				if(sub == ego)
					return 1;
				if(sub == third)
					return 1;
				if(sub == jump_n_run)
					return 1;
				break;
			case 5:
				if(sub == denkspiel)
					return 1;
				if(sub == rpg)
					return 1;
				if(sub == third)
					return 1;
				if(sub == movie)
					return 1;
				break;
			case 6:
				if(sub == aufbau)
					return 1;
				if(sub == rts)
					return 1;
				if(sub == rpg)
					return 1;
				break;
			case 7:
				if(sub == geschick)
					return 1;
				if(sub == arcade)
					return 1;
				if(sub == kampf)
					return 1;
				if(sub == third)
					return 1;
				break;
			case 8:
				if(sub == arcade)
					return 1;
				if(sub == jump_n_run)
					return 1;
				if(sub == sport)
					return 1;
				break;
			case 9:
				if(sub == arcade)
					return 1;
				if(sub == sport)
					return 1;
				if(sub == kampf)
					return 1;
				if(sub == ego)
					return 1;
				if(sub == third)
					return 1;
				break;
			case 10:
				if(sub == strategie)
					return 1;
				if(sub == sport)
					return 1;
				if(sub == aufbau)
					return 1;
				if(sub == rts)
					return 1;
				break;
			case 11:
				if(sub == strategie)
					return 1;
				if(sub == wisim)
					return 1;
				if(sub == rts)
					return 1;
				break;
			case 12:
				if(sub == arcade)
					return 1;
				if(sub == strategie)
					return 1;
				if(sub == wisim)
					return 1;
				if(sub == aufbau)
					return 1;
				break;
			case 13:
				if(sub == arcade)
					return 1;
				if(sub == jump_n_run)
					return 1;
				if(sub == rpg)
					return 1;
				if(sub == sport)
					return 1;
				if(sub == kampf)
					return 1;
				if(sub == sim)
					return 1;
				if(sub == third)
					return 1;
				break;
			case 14:
				if(sub == geschick)
					return 1;
				if(sub == arcade)
					return 1;
				if(sub == jump_n_run)
					return 1;
				if(sub == rpg)
					return 1;
				if(sub == sport)
					return 1;
				if(sub == kampf)
					return 1;
				if(sub == sim)
					return 1;
				if(sub == ego)
					return 1;
				break;
			case 15:
				if(sub == geschick)
					return 1;
				if(sub == denkspiel)
					return 1;
				if(sub == adventure)
					return 1;
				break;
		}
		return 0;
	}
	
	/// <summary>
	/// Returns the target value of slider i for a genre, read from mS_ arrays when random concept
	/// settings are on, otherwise from the tables below. An unknown slider or genre gives 0.
	/// </summary>
	public int GetEinstellung(int i, int genre) {
		if(mS_.randomKonzeptSettings == true) {
			switch(i) {
				case 0:
					return mS_.randomKonzeptSettings_Gameplay[genre];
				case 1:
					return mS_.randomKonzeptSettings_Story[genre];
				case 2:
					return mS_.randomKonzeptSettings_Athmo[genre];
				case 3:
					return mS_.randomKonzeptSettings_Spieltiefe[genre];
				case 4:
					return mS_.randomKonzeptSettings_Core[genre];
				default:
					return 0;
			}
		}
	
		// Genre 9 wants a gameplay_grafik of 10, so the default slider at 5 costs 5 points in
		// CalcReview.
		if(i == 0) {
			switch(genre) {
				case 0:
					return 1;
				case 1:
					return 7;
				case 2:
					return 0;
				case 3:
					return 5;
				case 4:
					return 4;
				case 5:
					return 4;
				case 6:
					return 3;
				case 7:
					return 8;
				case 8:
					return 7;
				case 9:
					return 10;
				case 10:
					return 4;
				case 11:
					return 3;
				case 12:
					return 5;
				case 13:
					return 10;
				case 14:
					return 9;
				case 15:
					return 10;
			}
		}
		if(i == 1) {
			switch(genre) {
				case 0:
					return 10;
				case 1:
					return 8;
				case 2:
					return 10;
				case 3:
					return 5;
				case 4:
					return 2;
				case 5:
					return 0;
				case 6:
					return 10;
				case 7:
					return 10;
				case 8:
					return 9;
				case 9:
					return 10;
				case 10:
					return 10;
				case 11:
					return 10;
				case 12:
					return 5;
				case 13:
					return 7;
				case 14:
					return 7;
				case 15:
					return 0;
			}
		}
		if(i == 2) {
			switch(genre) {
				case 0:
					return 10;
				case 1:
					return 3;
				case 2:
					return 10;
				case 3:
					return 4;
				case 4:
					return 0;
				case 5:
					return 0;
				case 6:
					return 10;
				case 7:
					return 9;
				case 8:
					return 9;
				case 9:
					return 8;
				case 10:
					return 10;
				case 11:
					return 10;
				case 12:
					return 5;
				case 13:
					return 2;
				case 14:
					return 2;
				case 15:
					return 0;
			}
		}
		if(i == 3) {
			switch(genre) {
				case 0:
					return 10;
				case 1:
					return 7;
				case 2:
					return 0;
				case 3:
					return 6;
				case 4:
					return 3;
				case 5:
					return 7;
				case 6:
					return 0;
				case 7:
					return 8;
				case 8:
					return 9;
				case 9:
					return 3;
				case 10:
					return 0;
				case 11:
					return 0;
				case 12:
					return 4;
				case 13:
					return 8;
				case 14:
					return 9;
				case 15:
					return 10;
			}
		}
		if(i == 4) {
			switch(genre) {
				case 0:
					return 10;
				case 1:
					return 8;
				case 2:
					return 7;
				case 3:
					return 5;
				case 4:
					return 0;
				case 5:
					return 2;
				case 6:
					return 3;
				case 7:
					return 5;
				case 8:
					return 5;
				case 9:
					return 0;
				case 10:
					return 0;
				case 11:
					return 1;
				case 12:
					return 3;
				case 13:
					return 2;
				case 14:
					return 2;
				case 15:
					return 8;
			}
		}
		return 0;
	}
	
	/// <summary>
	/// Chooses one of 20 images per genre by pointsGrafik band. Bands are 100 wide up to 200 and
	/// wider above, so 1300 gives index 6. Negative points stay at index 0, and an unknown genre
	/// returns the first image of genre 0's set.
	/// </summary>
	public Sprite GetScreenshot() {
		int index = 0;
		
		if(!(pointsGrafik < 0) && !(pointsGrafik >= 100))
			index = 0;
		if(!(pointsGrafik < 100) && !(pointsGrafik >= 200))
			index = 1;
		if(!(pointsGrafik < 200) && !(pointsGrafik >= 400))
			index = 2;
		if(!(pointsGrafik < 400) && !(pointsGrafik >= 600))
			index = 3;
		if(!(pointsGrafik < 600) && !(pointsGrafik >= 1000))
			index = 4;
		if(!(pointsGrafik < 1000) && !(pointsGrafik >= 1200))
			index = 5;
		if(!(pointsGrafik < 1200) && !(pointsGrafik >= 1400))
			index = 6;
		if(!(pointsGrafik < 1400) && !(pointsGrafik >= 1600))
			index = 7;
		if(!(pointsGrafik < 1600) && !(pointsGrafik >= 1800))
			index = 8;
		if(!(pointsGrafik < 1800) && !(pointsGrafik >= 2000))
			index = 9;
		if(!(pointsGrafik < 2000) && !(pointsGrafik >= 2200))
			index = 10;
		if(!(pointsGrafik < 2200) && !(pointsGrafik >= 2500))
			index = 11;
		if(!(pointsGrafik < 2500) && !(pointsGrafik >= 2800))
			index = 12;
		if(!(pointsGrafik < 2800) && !(pointsGrafik >= 3000))
			index = 13;
		if(!(pointsGrafik < 3000) && !(pointsGrafik >= 3200))
			index = 14;
		if(!(pointsGrafik < 3200) && !(pointsGrafik >= 3500))
			index = 15;
		if(!(pointsGrafik < 3500) && !(pointsGrafik >= 4000))
			index = 16;
		if(!(pointsGrafik < 4000) && !(pointsGrafik >= 4500))
			index = 17;
		if(!(pointsGrafik < 4500) && !(pointsGrafik >= 5000))
			index = 18;
		if(!(pointsGrafik < 5000))
			index = 19;
		
		switch(maingenre) {
			case 0:
				return mS_.sprite_Geschicklichkeit[index];
			case 1:
				return mS_.sprite_Arcade[index];
			case 2:
				return mS_.sprite_Denkspiel[index];
			case 3:
				return mS_.sprite_JumpnRun[index];
			case 4:
				return mS_.sprite_Rollenspiel[index];
			case 5:
				return mS_.sprite_Adventure[index];
			case 6:
				return mS_.sprite_Strategie[index];
			case 7:
				return mS_.sprite_Sportspiel[index];
			case 8:
				return mS_.sprite_Kampfsportspiel[index];
			case 9:
				return mS_.sprite_Simulation[index];
			case 10:
				return mS_.sprite_Wirtschaftssimulation[index];
			case 11:
				return mS_.sprite_Aufbauspiel[index];
			case 12:
				return mS_.sprite_EchtzeitStrategie[index];
			case 13:
				return mS_.sprite_EgoShooter[index];
			case 14:
				return mS_.sprite_ThirdPersonShooter[index];
			case 15:
				return mS_.sprite_InteraktiverFilm[index];
		}
		return mS_.sprite_Geschicklichkeit[0];
	}
	
	/// <summary>
	/// Maps a score to one of nine texts with (score − 10) / 10, clamped to 0–8. 73 gives 6, and
	/// anything below 20 gives 0. i selects graphics, sound, Steuerung, overall, the bug note or
	/// gameplay, and any other i gives an empty string.
	/// </summary>
	public string GetBewertungstext(int i) {
		int index = 0;
		string text = "";

		switch (i) {
			case 0:
				index = (int)((wertungGrafik - 10) / 10);
				if (index > 8)
					index = 8;
				if (index < 0)
					index = 0;
					
				text = tS_.bewertung_Grafik[index];
				break;

			case 1:
				index = (int)((wertungSound - 10) / 10);
				if (index > 8)
					index = 8;
				if (index < 0)
					index = 0;
					
				text = tS_.bewertung_Sound[index];
				break;

			case 2:
				index = (int)((wertungSteuerung - 10) / 10);
				if (index > 8)
					index = 8;
				if (index < 0)
					index = 0;
					
				text = tS_.bewertung_Steuerung[index];
				break;

			case 3:
				index = (int)((wertungGesamt - 10) / 10);
				if (index > 8)
					index = 8;
				if (index < 0)
					index = 0;
				
				// The overall text has separate tables for addons and for F2P games.
				if(!mmoAddon)
					text = (typ != 2 ? tS_.bewertung_Gesamt[index] : tS_.bewertung_GesamtF2P[index]);
				else
					text = tS_.bewertung_GesamtMMOAddon[index];
				break;
			
			case 4:
				if(bugReview == true)
					return tS_.text[479];
				else
					return "";
			case 5:
				index = (int)((wertungGameplay - 10) / 10);
				if (index > 8)
					index = 8;
				if (index < 0)
					index = 0;
					
				text = tS_.bewertung_Gameplay[index];
				break;
		}
		
		return text;
	}

	/// <summary>
	/// Counts enabled languages among the first mS_.anzSprachen.
	/// </summary>
	public int GetSprachen() {
		int num = 0;
		int i = 0;

		for (i=0; i<mS_.anzSprachen; i++) {
			if(sprache[i] == true) {
				num++;
			}
		}

		return num;
	}

	/// <summary>
	/// Counts the true entries over the full gameNotes array.
	/// </summary>
	public int AmountFanbriefe() {
		int num = 0;
		int i = 0;
		for (i=0; i<gameNotes.Length; i++) {
			if(gameNotes[i] == true) {
				num++;
			}
		}
		return num;
	}
	
	/// <summary>
	/// Returns early without mS_, with mS_.keinZufall set, for non-player games, when the roll
	/// misses, or when a menu is open.
	/// </summary>
	public void RandomEvent() {
		if(!mS_)
			return;
		if(mS_.keinZufall == true)
			return;
		if(!playerGame)
			return;
		// Fires only when the roll is 1, a chance of 1 in (100 minus difficulty) per call.
		if(Random.Range(0, 100 - mS_.schwierigkeit) != 1)
			return;
		if(mS_.menuState != 0)
			return;
		// Only for unreleased, unfinished games without an NPC owner that have at least 5 points
		// in every quality.
		if(npcID == -1 && !veroeffentlicht && !fertig && pointsGrafik >= 5 && pointsSound >= 5 && pointsTechnik >= 5 && pointsGameplay >= 5) {
			int rand = Random.Range(0, 12);
			
			switch(rand) {
				case 0: //viele bugs zumachen
					randomTyp = 0;
					// Bonus amounts are 5 plus a random value from 1 to 5 percent of the current
					// value. Penalties are the random part only. Casting to int truncates the
					// result.
					randomAmount = (int)(5 + Random.Range(1f, pointsBugs * 0.05f));
					pointsBugs += randomAmount;
					break;
				case 1: //grafikqualität einpacken
					randomTyp = 1;
					randomAmount = (int)Random.Range(1f, pointsGrafik * 0.05f);
					pointsGrafik -= randomAmount;
					break;
				case 2: //soundqualität einpacken
					randomTyp = 2;
					randomAmount = (int)Random.Range(1f, pointsSound * 0.05f);
					pointsSound -= randomAmount;
					break;
				case 3: //technikqualität einpacken
					randomTyp = 3;
					randomAmount = (int)Random.Range(1f, pointsTechnik * 0.05f);
					pointsTechnik -= randomAmount;
					break;
				case 4: //gameplayqualität einpacken
					randomTyp = 4;
					randomAmount = (int)Random.Range(1f, pointsGameplay * 0.05f);
					pointsGameplay -= randomAmount;
					break;
				case 5: //weniger viele bugs machen
					randomTyp = 5;
					randomAmount = (int)Random.Range(1f, pointsBugs * 0.05f);
					pointsBugs -= randomAmount;
					if(pointsBugs < 0)
						pointsBugs = 0;
					break;
				case 6: //grafikqualität bonus
					randomTyp = 6;
					randomAmount = (int)(5 + Random.Range(1f, pointsGrafik * 0.05f));
					pointsGrafik += randomAmount;
					break;
				case 7: //soundqualität bonus
					randomTyp = 7;
					randomAmount = (int)(5 + Random.Range(1f, pointsSound * 0.05f));
					pointsSound += randomAmount;
					break;
				case 8: //technikqualität bonus
					randomTyp = 8;
					randomAmount = (int)(5 + Random.Range(1f, pointsTechnik * 0.05f));
					pointsTechnik += randomAmount;
					break;
				case 9: //gameplayqualität bonus
					randomTyp = 9;
					randomAmount = (int)(5 + Random.Range(1f, pointsGameplay * 0.05f));
					pointsGameplay += randomAmount;
					break;
				case 10: //marketing bonus 1000-10000
					randomTyp = 10;
					randomAmount = Random.Range(1000, 10000);
					marketing += randomAmount;
					break;
				case 11: //marketing malus 1000-10000
					randomTyp = 11;
					randomAmount = Random.Range(1000, 10000);
					marketing -= randomAmount;
					if(marketing < 0)
						marketing = 0;
					break;
			}
			
			// An amount of 0 shows nothing. Otherwise this game is selected and mS_.menuState is
			// set to 235.
			if(randomAmount == 0)
				mS_.menuState = 0;
			else {
				mS_.gmS_.selGameS_ = this;
				mS_.menuState = 235;
			}
		}
	}

	/// <summary>
	/// Each genre's four weights add up to 1, so CalcReview gets a weighted average. An unknown
	/// genre returns all zeros.
	/// </summary>
	public Vector4 GetPrioritaet(int dasGenre) {
			/*
			Gameplay			x
			Grafik				y
			Sound				z
			Steuerung			w
			*/
			Vector4 prios = new Vector4();
			switch(dasGenre) {
				case 0:
					prios.x = 0.5f; //gameplay
					prios.y = 0.1f; //grafik
					prios.z = 0.1f; //sound
					prios.w = 0.3f; //steuerung
					break;
				case 1:
					prios.x = 0.4f;
					prios.y = 0.2f;
					prios.z = 0.2f;
					prios.w = 0.2f;
					break;
				case 2:
					prios.x = 0.5f;
					prios.y = 0.15f;
					prios.z = 0.15f;
					prios.w = 0.2f;
					break;
				case 3:
					prios.x = 0.25f;
					prios.y = 0.25f;
					prios.z = 0.25f;
					prios.w = 0.25f;
					break;
				case 4:
					prios.x = 0.4f;
					prios.y = 0.25f;
					prios.z = 0.15f;
					prios.w = 0.2f;
					break;
				case 5:
					prios.x = 0.4f;
					prios.y = 0.2f;
					prios.z = 0.1f;
					prios.w = 0.3f;
					break;
				case 6:
					prios.x = 0.5f;
					prios.y = 0.15f;
					prios.z = 0.05f;
					prios.w = 0.3f;
					break;
				case 7:
					prios.x = 0.2f;
					prios.y = 0.3f;
					prios.z = 0.2f;
					prios.w = 0.3f;
					break;
				case 8:
					prios.x = 0.2f;
					prios.y = 0.3f;
					prios.z = 0.2f;
					prios.w = 0.3f;
					break;
				case 9:
					prios.x = 0.1f;
					prios.y = 0.4f;
					prios.z = 0.25f;
					prios.w = 0.25f;
					break;
				case 10:
					prios.x = 0.5f;
					prios.y = 0.1f;
					prios.z = 0.05f;
					prios.w = 0.35f;
					break;
				case 11:
					prios.x = 0.3f;
					prios.y = 0.3f;
					prios.z = 0.1f;
					prios.w = 0.3f;
					break;
				case 12:
					prios.x = 0.3f;
					prios.y = 0.25f;
					prios.z = 0.15f;
					prios.w = 0.3f;
					break;
				case 13:
					prios.x = 0.05f;
					prios.y = 0.5f;
					prios.z = 0.25f;
					prios.w = 0.2f;
					break;
				case 14:
					prios.x = 0.15f;
					prios.y = 0.4f;
					prios.z = 0.25f;
					prios.w = 0.2f;
					break;
				case 15:
					prios.x = 0.25f;
					prios.y = 0.3f;
					prios.z = 0.25f;
					prios.w = 0.2f;
					break;
			}
			
			return prios;
	}

	/// <summary>
	/// True as soon as one assigned platform object exists that is either not the player's own, or
	/// is the player's and complete. Empty slots and missing objects are skipped.
	/// </summary>
	public bool EinePlatformBereitsAufMarkt() {
		platformScript oePlat = null;
		for(int i = 0; i<4; i++) {
			if(platform[i] != -1) {
				GameObject go = GameObject.Find("PLATFORM_" + platform[i]);
				if(go) {
					oePlat = go.GetComponent<platformScript>();
					if(!oePlat.player) {
						return true;
					}
					else if (oePlat.player == true && oePlat.complete == true) {
						return true;
					}
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Returns false for target group 4 and for the two groups listed under each main genre, and
	/// true otherwise, including for genres outside 0–15.
	/// </summary>
	public bool GetZielgruppe(int maingenre_, int zielgruppe_) {
		if(zielgruppe_ == 4)
			return false;
		switch(maingenre_) {
			case 0:
				if(zielgruppe_ == 1 || zielgruppe_ == 3)
					return false;
				break;
			case 1:
				if(zielgruppe_ == 2 || zielgruppe_ == 3)
					return false;
				break;
			case 2:
				if(zielgruppe_ == 0 || zielgruppe_ == 1)
					return false;
				break;
			case 3:
				if(zielgruppe_ == 2 || zielgruppe_ == 3)
					return false;
				break;
			case 4:
				if(zielgruppe_ == 0 || zielgruppe_ == 1)
					return false;
				break;
			case 5:
				if(zielgruppe_ == 0 || zielgruppe_ == 1)
					return false;
				break;
			case 6:
				if(zielgruppe_ == 0 || zielgruppe_ == 1)
					return false;
				break;
			case 7:
				if(zielgruppe_ == 0 || zielgruppe_ == 3)
					return false;
				break;
			case 8:
				if(zielgruppe_ == 2 || zielgruppe_ == 3)
					return false;
				break;
			case 9:
				if(zielgruppe_ == 0 || zielgruppe_ == 1)
					return false;
				break;
			case 10:
				if(zielgruppe_ == 0 || zielgruppe_ == 1)
					return false;
				break;
			case 11:
				if(zielgruppe_ == 0 || zielgruppe_ == 1)
					return false;
				break;
			case 12:
				if(zielgruppe_ == 0 || zielgruppe_ == 1)
					return false;
				break;
			case 13:
				if(zielgruppe_ == 0 || zielgruppe_ == 3)
					return false;
				break;
			case 14:
				if(zielgruppe_ == 0 || zielgruppe_ == 3)
					return false;
				break;
			case 15:
				if(zielgruppe_ == 0 || zielgruppe_ == 1)
					return false;
				break;
		}
		return true;
	}
	
	/// <summary>
	/// Profit so far: gross income, subscription income and in-app income minus development,
	/// production, marketing, server, engine and publishing costs. UpdateVerkauf uses a positive
	/// value to start the weekly decay.
	/// </summary>
	public long GetGewinn() {
		long gewinn = income + income_abos + income_inApp;
		gewinn -= devKosten;
		gewinn -= ausgaben_produktion;
		gewinn -= ausgaben_marketing;
		gewinn -= ausgaben_server;
		gewinn -= engineabgabe;
		gewinn -= publishingAbgaben;
		return gewinn;
	}
}
