/*
 * Acts as the central game controller that other scripts reach through this component: it holds
 * the shared game state and the player's options, and moves that state forward each frame. Awake
 * loads the text table for the saved language. Start collects the sibling scripts from this
 * GameObject, reads options from PlayerPrefs and loads logo and screenshot images from the data
 * folder; outside "sceneMain" it also builds the wall grid and loads a save or sets up a new game.
 * Each Update tracks the left mouse button and advances timers, the in-game calendar, weather and
 * blur. It then draws the window chosen by menuState by calling into the sibling scripts. Other
 * scripts use AddMoney to book income and costs into money and the monthly and yearly totals, and
 * use the sound helpers to play effects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

using Vectrosity;
using System.IO;

[System.Serializable]
public partial class mainScript : MonoBehaviour
 {
	/// <summary>
	/// Returned by GetDemo, which other code calls to read the flag.
	/// </summary>
	[HideInInspector]
	public bool DEMO;

	public bool joypad;

	public EventSystem EventSystem;

	public int antiCheat = 0x226E;
	/// <summary>
	/// Count fields used as loop bounds elsewhere; anzGenres also sizes the random genre and
	/// concept loops in InitNewGame, whose arrays have 20 slots, so it must stay at 20 or below.
	/// </summary>
	public int anzFeatures = 48;
	public int anzGenres = 16;
	public int anzThemen = 67;
	public int anzSonstiges = 29;
	public int anzKonsolenforschung = 38;
	int anzLaender = 14;
	public int anzSprachen = 10;
	public int anzAuftragsarbeiten = 14;
	public int anzGameNames = 0;

	/// <summary>
	/// Occupancy grid indexed [x, z] in world units: SetMapWallsInArray writes 1 for each cell
	/// holding a wall and 0 elsewhere, so walls must sit at x and z from 0 to 199.
	/// </summary>
	public int[,] mapArray = new int[200, 200];
	public int[,] mapVorschau = new int[200, 200];
	/// <summary>
	/// Loop bound for both grids; it must not exceed the 200 used to allocate them.
	/// </summary>
	public int mapSize = 200;

	public GUISkin guiSkinModular;
	public GUISkin[] guiSkins;

	public GameObject myCanvas_;
	public GameObject CanvasRoomButtons_;
	public GameObject CanvasUI;
	public GameObject CanvasTooltip;

	public GameObject myPanel_RenderMyGames;

	public GameObject tooltipText;
	public GameObject tooltipMain;

	/// <summary>
	/// Extra reference width added to 1024 for all four canvases in Start; it defaults to 300 when
	/// no PlayerPrefs key exists.
	/// </summary>
	public int guiSize;

	//Letzte Genres
	public int[] lastGenres;
	/// <summary>
	/// With lastGenres, a five-slot history of released genre and theme pairs, newest at index 0
	/// and -1 for an empty slot; SetNewGenre pushes, RemoveLastGenre clears the oldest filled slot
	/// and GetGenreAbzug reads it.
	/// </summary>
	public int[] lastThema;

	//OutSideObjects
	public GameObject menuInactiv;
	public GameObject menuAktiv;
	public Material[] matMisc;
	Material skyMaterial;

	public bool rain = false;
	public bool snow = false;

	[HideInInspector]
	public int anzGrounds = 0;
	GameObject rainEmitter;
	GameObject snowEmitter;
	AudioSource rainSound;
	Light mySunlight;

	public GameObject camera_;
	public Camera cameraObject_;

	public string hover = "";

	public Font[] myFonts;
	public Sprite[] spriteStars;
	public Sprite[] bmpSprites;
	public Sprite[] bmpCharIcons;
	public Sprite[] spriteFlaggen;
	public GameObject[] prefabs;
	public GameObject[] prefabsPlatforms;
	public GameObject[] prefabsEngines;
	public GameObject[] prefabNPCs;
	public GameObject[] prefabsPlayer;
	public GameObject[] prefabsGUI;

	public int gameNummer;
	public int engineNummer;

	public int[] verkaufsbonus;

	/// <summary>
	/// Licence tables, one slot per licence index. InitLizenzen fills popularity, game count and
	/// price for all 1000 entries.
	/// </summary>
	public int[] lizenz = new int[1000];
	public int[] lizenz_angebot = new int[1000];
	public int[] lizenz_beliebtheit = new int[1000];
	public int[] lizenz_spielanzahl = new int[1000];
	public int[] lizenz_preis = new int[1000];
	public int[] lizenz_art = new int[1000];

	/// <summary>
	/// Copy-protection tables, one slot per scheme index, sized for 20 schemes.
	/// </summary>
	public int[] kopierschutz_exist = new int[20];
	public int[] kopierschutz_preis = new int[20];
	public int[] kopierschutz_leistung = new int[20];
	public int[] kopierschutz_devKosten = new int[20];
	public int[] kopierschutz = new int[20];

	public Sprite[] spriteFeatures;
	public Sprite[] spriteGenres;
	public Sprite[] spriteKonsolenForschung;
	public Sprite[] spriteSonstiges;
	public Sprite[] spriteFirmenLogo;
	public Sprite[] spriteNUM;

	public Color[] colors;

	public int[] featuresCosts = new int[41];
	public int[] devKostenTyp;
	public int[] devKostenSize;
	public int[] maxFeaturesSize;

	public int gameSpeed;
	public int gameSpeedOrg;

	public float[] addonCosts;

	public UnityScript.Lang.Array historyArray = new UnityScript.Lang.Array();

	public int playerCharacter = 0;

	public int kreditLimit = 0;
	public int kredit = 0;

	public bool platformZufall = false;
	public bool keinZufall = false;

	public bool randomGenreKombi = false;
	public bool randomKonzeptSettings = false;

	public Material lineMaterial;
	public Texture2D lineFrontTex;
	public Texture2D lineBackTex;

	public Material lineMaterialChars;

	public int minStarsTochterfirma = 0;

	public UnityScript.Lang.Array bilanzArray = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array fanEntwicklung = new UnityScript.Lang.Array();

	public int amountArztSchrank = 0;

	//RandomGenreVerbindung
	public Vector3[] randomGenreKombiList = new Vector3[20];
	/// <summary>
	/// Per-genre random settings rolled in InitNewGame: each concept slider value is 0 to 9, and
	/// randomGenreKombiList holds up to three genre indices per genre in x, y and z, with -1 for no
	/// entry.
	/// </summary>
	public int[] randomKonzeptSettings_Gameplay = new int[20];
	public int[] randomKonzeptSettings_Story = new int[20];
	public int[] randomKonzeptSettings_Athmo = new int[20];
	public int[] randomKonzeptSettings_Spieltiefe = new int[20];
	public int[] randomKonzeptSettings_Core = new int[20];
	public float auftragsFame = 0;

	public GameObject textToCheckSize;

	public Material matlogoOutside;

	//Achievements
	public bool ACH_100 = false;
	/// <summary>
	/// Achievement flags. UpdateAchievements sets ACH_FANS, ACH_MITARBEITER, ACH_MITARBEITER50 and
	/// ACH_LEGEND here and writes a PlayerPrefs key of the same name with value 1.
	/// </summary>
	public bool ACH_95 = false;
	public bool ACH_GRAFIK = false;
	public bool ACH_SOUND = false;
	public bool ACH_CONTROLS = false;
	public bool ACH_GENRE = false;
	public bool ACH_EGO = false;
	public bool ACH_MOVIE = false;
	public bool ACH_SPORT = false;
	public bool ACH_ARCADE = false;
	public bool ACH_RPG = false;
	public bool ACH_STRATEGY = false;
	public bool ACH_TREND = false;
	public bool ACH_MMO = false;
	public bool ACH_PLATFORM = false;
	public bool ACH_1MIL = false; //Rate 1M
	public bool ACH_10MIL = false;
	public bool ACH_OFFICE = false; //Büro richtig Groß
	public bool ACH_FANS = false; //Million Fans
	public bool ACH_DEV = false; //idee 30
	public bool ACH_ENGINE = false; //eigene engine
	public bool ACH_MITARBEITER = false;
	public bool ACH_STUDIO = false;
	public bool ACH_MESSE = false; //10x GameAwards gewonnen
	public bool ACH_GAME = false; //3 Spiele gleichzeitig erforscht
	public bool ACH_PRODUCE = false; //produziert 5000 Einheiten
	public bool ACH_30MIL = false;
	public bool ACH_KONSOLE = false; //Konsole verkauft
	public bool ACH_KONSOLE_50 = false; //Konsole verkauft 50R
	public bool ACH_LEGEND = false; //Legende 1 mrd Game gewinn
	public bool ACH_FOLLOWTREND = false; //Trend-Fan
	public bool ACH_PUZZLE = false; //Denkspiel 4
	public bool ACH_MITARBEITER50 = false; //50 Mitarbeiter innerhalb 3 Jahren
	public bool ACH_BUY1DEV = false; //DevKit kaufen
	public bool ACH_FULLENGINE = false; //100 Features durch Engine + DevKit
	public bool ACH_ASPIEL = false;//Spiel mit Wertung über 90
	public bool ACH_WORST = false; //Spiel mit Wertung unter 3
	public bool ACH_BUNDLE = false;//Bundle veröffentlichen
	public bool ACH_BUDGET = false; // Budget-Attempt

	//Jahresbilanz
	public long jbUmsatzVerkauf = 0;
	/// <summary>
	/// Yearly totals, fed together with the monthly ones by AddMoney; income fields grow with
	/// earnings and expense fields grow with positive amounts that were subtracted from money.
	/// </summary>
	public long jbUmsatzAbos = 0;
	public long jbUmsatzEngines = 0;
	public long jbUmsatzAuftrag = 0;
	public long jbUmsatzTochterfirmen = 0;
	public long jbUmsatzSonstiges = 0;
	public long jbAusgabenPersonal = 0;
	public long jbAusgabenBuero = 0;
	public long jbAusgabenEntwicklung = 0;
	public long jbAusgabenServer = 0;
	public long jbAusgabenProduktion = 0;
	public long jbAusgabenForschung = 0;
	public long jbAusgabenMarketing = 0;
	public long jbAusgabenTraining = 0;
	public long jbAusgabenSupport = 0;
	public long jbAusgabenSonstiges = 0;
	public long jbUmsatzKonsolen = 0;
	public long jbAusgabenKonsolen = 0;

	//Monatsbilanz
	public long mbUmsatzVerkauf = 0;
	/// <summary>
	/// Monthly totals, filled in step with the yearly fields by AddMoney.
	/// </summary>
	public long mbUmsatzAbos = 0;
	public long mbUmsatzEngines = 0;
	public long mbUmsatzAuftrag = 0;
	public long mbUmsatzTochterfirmen = 0;
	public long mbUmsatzSonstiges = 0;
	public long mbAusgabenPersonal = 0;
	public long mbAusgabenBuero = 0;
	public long mbAusgabenEntwicklung = 0;
	public long mbAusgabenServer = 0;
	public long mbAusgabenProduktion = 0;
	public long mbAusgabenForschung = 0;
	public long mbAusgabenMarketing = 0;
	public long mbAusgabenTraining = 0;
	public long mbAusgabenSupport = 0;
	public long mbAusgabenSonstiges = 0;
	public long mbUmsatzKonsolen = 0;
	public long mbAusgabenKonsolen = 0;

	//Screenshots
	public Sprite[] sprite_Geschicklichkeit;
	/// <summary>
	/// Screenshot sprites per genre, indexed 0 to 19 by file name; LoadScreenshots fills an entry
	/// only when its PNG file exists, so a missing file leaves that index as it was.
	/// </summary>
	public Sprite[] sprite_Arcade;
	public Sprite[] sprite_Denkspiel;
	public Sprite[] sprite_JumpnRun;
	public Sprite[] sprite_Rollenspiel;
	public Sprite[] sprite_Adventure;
	public Sprite[] sprite_Strategie;
	public Sprite[] sprite_Sportspiel;
	public Sprite[] sprite_Kampfsportspiel;
	public Sprite[] sprite_Simulation;
	public Sprite[] sprite_Wirtschaftssimulation;
	public Sprite[] sprite_Aufbauspiel;
	public Sprite[] sprite_EchtzeitStrategie;
	public Sprite[] sprite_EgoShooter;
	public Sprite[] sprite_ThirdPersonShooter;
	public Sprite[] sprite_InteraktiverFilm;

	public int weeksTrend = 0;
	public int trendThema = 0;
	public int trendThemaAnti = 0;
	public int trendGenre = 0;
	public int trendGenreAnti = 0;

	public GameObject mapGroundParent;
	public GameObject prefabMapGround;

	/// <summary>
	/// Calendar counters. UpdateTimer advances woche from 1 to 4, then monat from 1 to 12, then
	/// jahr; GetDatum shows jahr offset by 1979.
	/// </summary>
	public int jahr = 0;
	public int monat = 0;
	public int woche = 0;
	/// <summary>
	/// Accumulates scaled time; each time it passes 2 one in-game week goes by.
	/// </summary>
	public float dateTimer = 0;
	/// <summary>
	/// True until InitNewGame runs; Start calls InitNewGame only if the flag is still true after
	/// the load starts.
	/// </summary>
	public bool newGame = true;
	public string playerName = "";
	public string companyName = "";
	/// <summary>
	/// Actual cash balance, changed by AddMoney; moneyShow trails it for display.
	/// </summary>
	public long money = 0;
	public float moneyShow = 0;
	/// <summary>
	/// UpdateTimer caps this at one billion once per second.
	/// </summary>
	public int fans = 0;
	public bool fansHappy = true;
	public int roomQualitaet = 0;
	/// <summary>
	/// Index into spriteFirmenLogo, used by SetLogoOutside.
	/// </summary>
	public int firmenLogo = 0;
	public int firmenStandort = -1;
	public int schwierigkeit = 0;

	public bool bankrott = false;

	public float mitarbeiterBeschwerde = 0;

	public int myPlatform = -1;
	public int myPlatformInWork = -1;
	public int myHandheld = -1;
	public int myHandheldInWork = -1;

	public int gameCrash = 0;
	public int mitarbeitermangel = 0;
	public int legenden = 0;
	public int bankenkrise = 0;

	/// <summary>
	/// Scales the date timer: at 0.1 and gameSpeed 1, dateTimer grows by 0.1 per real second, so
	/// one in-game week lasts 20 seconds.
	/// </summary>
	public float spielgeschwindigkeit = 0.1f;

	public int gameBoom = 0;

	public int strom = 0;

	public int auftragsflaute = 0;
	public int konsoleProdCosts = 0;

	//Forschung
	public int forschungsRoomID = 0;

	public int[] forschung_Genre;
	public int[] forschung_themen;
	public int[] forschung_Features;
	public int[] forschung_Sonstiges;
	public int[] forschung_Konsolen;

	public int[] forschungsPoints_Genre;
	public int[] forschungsPoints_Features;
	public int[] forschungsPoints_Sonstiges;
	public int[] forschungsPoints_Konsolen;

	public int[] forschungsKosten_Genre;
	public int[] forschungsKosten_Features;
	public int[] forschungsKosten_Sonstiges;
	public int[] forschungsKosten_Konsolen;

	public bool[] forschung_GenreExist;
	public bool[] forschung_FeaturesExist;
	public bool[] forschung_KonsolenExist;

	public int[] features_typ;

	//Freischaltung
	public bool freischaltungRoomForschung = false;
	public bool freischaltungEngine = false;
	public bool freischaltungNachfolger = false;
	public bool freischaltungDevKits = false;
	public bool freischaltungKopierschutz = false;
	public bool freischaltungUntergenre = false;
	public bool freischaltungLizenz = false;
	public bool freischaltungPlatform2 = false;
	public bool freischaltungPlatform3 = false;
	public bool freischaltungPlatform4 = false;
	public bool freischaltungRoomProduktion = false;
	public bool freischaltungRoomMarketing = false;
	public bool freischaltungRoomSupport = false;
	public bool freischaltungRoomAufenthaltsraum = false;
	public bool freischaltungRoomMotionCapturing = false;
	public bool freischaltungRoomServerRaum = false;
	public bool freischaltungRoomAlphaTesting = false;
	public bool freischaltungRoomSound = false;
	public bool freischaltungRoomGrafik = false;
	public bool freischaltungRoomTraining = false;
	public bool freischaltungRoomConsole = false;

	public int[] stars_Genre;
	public int[] stars_Themen;

	public string eventString = "";
	public Sprite eventPic;

	[HideInInspector]
	public AudioSource soundProduktion;
	[HideInInspector]
	public AudioSource soundArcade;

	[HideInInspector]
	public string freischaltungString = "";
	[HideInInspector]
	public Texture2D freischaltungPic;

	public guiScript guiS_;
	[HideInInspector]
	public float hintTimer;
	/// <summary>
	/// Scale factors for the window-open animation, eased toward 1 in UpdateTimer; with windowAnim
	/// on, both are set to 1 at once.
	/// </summary>
	[HideInInspector]
	public float quadScale;
	[HideInInspector]
	public float sideScale;

	[HideInInspector]
	public bool grabEmployees = true;
	[HideInInspector]
	public bool grabObjects = true;
	[HideInInspector]
	public bool invisWalls = true;
	[HideInInspector]
	public bool invisInfos = false;
	[HideInInspector]
	public bool invisConnections = false;
	[HideInInspector]
	public bool mitarbeiterKI;
	[HideInInspector]
	public bool lockGames = false;

	/// <summary>
	/// Countdowns in seconds for the "not enough money" and "game saved" notices; UpdateTimer hides
	/// each notice once its value drops below zero.
	/// </summary>
	[HideInInspector]
	public float showNichtGenugGeld = 0;
	[HideInInspector]
	public float showSpielGespeichert = 0;

	//rekord pic
	public int rekord_pointsGameplay = 0;
	public int rekord_pointsGrafik = 0;
	public int rekord_pointsTechnik = 0;
	public int rekord_pointsSound = 0;

	Vector2 scrollLogo;
	Vector2 scrollAufloesung;
	Vector2 scrollGames;
	Vector2 scrollSprachen;
	Vector2 scrollFeatures;
	Vector2 scrollFirmenstandort;

	int buffer_scroll1;
	int buffer_scroll2;
	int buffer_scroll3;
	int buffer_scroll4;


	public AnimationCurve redNormal;
	public AnimationCurve greenNormal;
	public AnimationCurve blueNormal;

	public AnimationCurve redCharacter;
	public AnimationCurve greenCharacter;
	public AnimationCurve blueCharacter;

	public AnimationCurve redCantBuild;
	public AnimationCurve greenCantBuild;
	public AnimationCurve blueCantBuild;

	public LayerMask layerMaskDropCharacters;

	/// <summary>
	/// Selects which window OnGUI_Update draws; 0 means no window, and only at 0 does game time
	/// advance in UpdateTimer. Start sets 9999 while a save loads and 37 in "sceneMain".
	/// </summary>
	public int menuState;
	public int selectedRoomID = -1;

	/// <summary>
	/// Real seconds since the last once-per-second tasks in UpdateTimer.
	/// </summary>
	public float timerSec;

	public textScript tS_;
	public monatsScript monS_;
	public bueroScript bueroS_;
	public newGameScript ngS_;
	public neuesPersonalScript npS_;
	public neueEngineScript neS_;
	public buildObjectScript boS_;
	public statistikScript sS_;
	public logicScript lS_;
	public interfaceScript ifS_;
	public produktionScript pS_;
	public supportScript supS_;
	public buildRoomScript brS_;
	public freischaltungScript fsS_;
	public immobilienScript immoS_;
	public saveScript saveS_;
	public forschungScript forschungS_;
	public eventScript eS_;
	public trainingScript trainS_;
	public marketingScript markS_;
	public lagerraumScript lagerS_;
	public awardsScript awS_;
	public mmoScript mmoS_;
	public loadTextFiles ltS_;
	public messeScript messeS_;
	public alphaTestScript alphaTestS_;
	public soundstudioScript soundstudioS_;
	public grafikstudioScript grafikstudioS_;
	public tutorialScript tutS_;
	public startmenuScript startmenuScript_;
	public gameMenuScripts gmS_;
	public motionCaptureScript mcS_;
	public konsolenEntwicklungScript kS_;
	public f2pScript f2pS_;

	Blur blurScript_;

	[HideInInspector]
	public GameObject roomAbreissenObject;
	[HideInInspector]
	public GameObject chancelProjectRoomObject;

	/// <summary>
	/// Real time scaled by gameSpeed; UpdateTimer calls the complaint logic once this passes 120,
	/// and the hint logic once gameHinweisTimer passes 60.
	/// </summary>
	public float mitarbeiterBeschwerdeTimer = 0;
	public int mitarbeiterBeschwerdeID = 0;
	public float gameHinweisTimer = 0;

	/// <summary>
	/// Set true by other code; Update clears it on any frame where the left button is not being
	/// released.
	/// </summary>
	[HideInInspector]
	public bool mouseOff = true;

	public VectorLine myLine;

	/// <summary>
	/// Seconds since the last achievement check; checks run every 5 seconds.
	/// </summary>
	float achievementsTimer = 0;

	/// <summary>
	/// Click state built by MouseInput. mbLeftDown is true from press until release; mbLeftUp is
	/// true for one frame after a release that followed a press; mbBlock ignores input until the
	/// button is no longer being pressed.
	/// </summary>
	public bool mbBlock = false;
	public bool mbLeftDown = false;
	public bool mbLeftUp = false;

	/// <summary>
	/// Frames spent in a blurred menu state while the blur is still off; UpdateBlur enables the
	/// blur once this passes 2.
	/// </summary>
	int blurTimer = 0;

	/// <summary>
	/// Found lazily on the "Blob" object by SoundKlick.
	/// </summary>
	AudioSource soundKlick;

	[HideInInspector]
	public bool beschleunigterStart = false;
	[HideInInspector]
	public bool allesFreischalten = false;
	public bool tutorialDeaktivieren = false;

	[HideInInspector]
	public Resolution selAufloesung;
	[HideInInspector]
	public Resolution[] resolutions;

	[HideInInspector]
	public int sprache;
	[HideInInspector]
	public float volume;
	public float volumeMusic;
	[HideInInspector]
	public float volumeObjects;
	[HideInInspector]
	public float volumeSounds;
	[HideInInspector]
	public float volumeAmbience;
	[HideInInspector]
	public float creditsY;
	[HideInInspector]
	public int quality;
	public bool fullscreen;
	[HideInInspector]
	public bool background = false;
	[HideInInspector]
	public bool windowAnim;
	[HideInInspector]
	public bool disableRain = false;
	[HideInInspector]
	public bool disableObjectAnimation = false;
	[HideInInspector]
	public bool vsync = false;
	[HideInInspector]
	public bool musicDisabled = false;
	[HideInInspector]
	public bool telefonDisabled = false;
	[HideInInspector]
	public bool birdDisabled = false;
	[HideInInspector]
	public bool devPointDisabled = false;

	[HideInInspector]
	public bool releaseMessages;
	[HideInInspector]
	public bool plattformMessages;
	[HideInInspector]
	public bool researchMessages;
	[HideInInspector]
	public bool copyprotectMessages;
	[HideInInspector]
	public bool engineMessages;
	[HideInInspector]
	public bool madGamesAwards;
	[HideInInspector]
	public bool madGamesConvention;

	[HideInInspector]
	public bool postProcess = false;

	[HideInInspector]
	public float scrollSpeed = 1;
	/// <summary>
	/// Default value; Start resets it to 4 and then reads the saved value.
	/// </summary>
	public float messageTime = 4;

	//Game Options
	[HideInInspector]
	public bool mitarbeiterSprechblasen;
	[HideInInspector]
	public bool beraterHinweise;
	[HideInInspector]
	public bool xpVerbergen = false;
	[HideInInspector]
	public bool autoRemove = false;
	[HideInInspector]
	public bool engineUmsatzbeteiligung = false;
	[HideInInspector]
	public bool mitarbeiterIcons;
	[HideInInspector]
	public bool workDoneIcons;
	[HideInInspector]
	public bool disableFlyingMoney = false;


	int optionTab;

	//CHARSKILLS
	[HideInInspector]
	public int charSkills = 5;
	/// <summary>
	/// Starting skill points for the player character, read from PlayerPrefs in InitNewGame; each
	/// rating skill is multiplied by 10 when copied to the character.
	/// </summary>
	[HideInInspector]
	public int charSkill_gamedesign;
	[HideInInspector]
	public int charSkill_programmierung;
	[HideInInspector]
	public int charSkill_grafik;
	[HideInInspector]
	public int charSkill_sound;
	[HideInInspector]
	public int charSkill_office;
	[HideInInspector]
	public int charSkill_speed;
	public int charSkill_ausdauer;
	[HideInInspector]
	public int charSkill_spezialgenre;
	[HideInInspector]
	public int charSkill_spezialfeature;


	[HideInInspector]
	public bool showFreischaltung;
	[HideInInspector]
	public float showFreischaltungY;

	int buffer_scroll_games;

	//UI Stuff
	Vector2 RenderMyGames_pos = new Vector2(0, 0);
	/// <summary>
	/// Original x of the games panel, read from its RectTransform in Start; RenderMyGames adds
	/// RenderMyGames_pos.x to it to slide the panel.
	/// </summary>
	Vector2 orgRenderMyGames_pos = new Vector2(-1, -1);

	public bool showRoomOptions = false;

	AudioSource audioSource_Drink;
	AudioSource audioSource_WC;

	AudioSource soundGamePoint;
	AudioSource soundBug;

	float xpBalkenTimer;

	//Tooltip
	bool tooltipOn;
	/// <summary>
	/// With tooltipOn, controls tooltip display: Tooltip adds hover time and sets tooltipOn, and
	/// Update hides the tooltip and resets the timer on a frame where tooltipOn was not set since
	/// the last Update.
	/// </summary>
	float tooltipTimer;

	/// <summary>
	/// Seconds until the weather next switches; Start sets both timers to a random whole number
	/// from 0 to 239.
	/// </summary>
	public float rainTimer = 120f;
	/// <summary>
	/// Current snow blend from 0 to 1 written into the _Blend1 value of three materials.
	/// </summary>
	float snowAlpha;
	public float snowTimer = 120f;

	/// <summary>
	/// Last state reported by OnApplicationFocus; Update uses it to pick a 60 or 30 frame-rate cap
	/// outside fullscreen.
	/// </summary>
	bool focus = true;

	/// <summary>
	/// Runs before Start. It always loads the English text first and then the saved language, so a
	/// stored sprache outside 0 to 17 keeps the English text. It also loads the platform data
	/// through loadTextFiles.
	/// </summary>
	public void Awake()
	{
		Debug.Log("AWAKE");
		tS_ = (textScript)GetComponent(typeof(textScript));
		tS_.LoadTextEnglisch();

		//SPRACHEN LADEN
		sprache = 0;
		if (PlayerPrefs.HasKey("sprache"))
			sprache = PlayerPrefs.GetInt("sprache");

		switch (sprache)
		{
			case 0: tS_.LoadTextEnglisch(); break;
			case 1: tS_.LoadText(); break;
			case 2: tS_.LoadTextItalien(); break;
			case 3: tS_.LoadTextTurkey(); break;
			case 4: tS_.LoadTextFrench(); break;
			case 5: tS_.LoadTextCzech(); break;
			case 6: tS_.LoadTextPolish(); break;
			case 7: tS_.LoadTextRussia(); break;
			case 8: tS_.LoadTextPortuguese(); break;
            case 9: tS_.LoadTextJapanese(); break;
			case 10: tS_.LoadTextSpain(); break;
			case 11: tS_.LoadTextChina(); break;
			case 12: tS_.LoadTextUngarn(); break;
			case 13: tS_.LoadTextHolland(); break;
			case 14: tS_.LoadTextKorea(); break;
			case 15: tS_.LoadTextBrazil(); break;
			case 16: tS_.LoadTextChinaTraditional(); break;
			case 17: tS_.LoadTextBulgarian(); break;
		}

		ltS_ = (loadTextFiles)GetComponent(typeof(loadTextFiles));
		ltS_.LoadMOD_Platforms();

		Debug.Log("AWAKE: COMPLETE");
	}

	/// <summary>
	/// Sets up the scene. The order matters: sibling scripts are collected before any option code
	/// uses them, and the logo coroutine fills spriteFirmenLogo before SetLogoOutside runs at the
	/// end. Outside "sceneMain" the wall grid is built before the save is loaded and a new game is
	/// set up.
	/// </summary>
	public void Start()
	{

		Debug.Log("START");

		//Grounds Physic-Gedöns
		GameObject[] gosGround = GameObject.FindGameObjectsWithTag("Ground");
		// Ground objects are counted once here and kept in anzGrounds.
		anzGrounds = gosGround.Length;
		Debug.Log("Grounds: " +gosGround.Length);

		EventSystem = (EventSystem)GameObject.Find("EventSystem").GetComponent(typeof(EventSystem));

		transform.position = new Vector3(0, 0, 0);

		//Scripts
		boS_ = (buildObjectScript)GetComponent(typeof(buildObjectScript));
		brS_ = (buildRoomScript)GetComponent(typeof(buildRoomScript));
		eS_ = (eventScript)GetComponent(typeof(eventScript));
		monS_ = (monatsScript)GetComponent(typeof(monatsScript));
		bueroS_ = (bueroScript)GetComponent(typeof(bueroScript));
		saveS_ = (saveScript)GetComponent(typeof(saveScript));
		forschungS_ = (forschungScript)GetComponent(typeof(forschungScript));
		fsS_ = (freischaltungScript)GetComponent(typeof(freischaltungScript));
		guiS_ = (guiScript)GetComponent(typeof(guiScript));
		ngS_ = (newGameScript)GetComponent(typeof(newGameScript));
		npS_ = (neuesPersonalScript)GetComponent(typeof(neuesPersonalScript));
		neS_ = (neueEngineScript)GetComponent(typeof(neueEngineScript));
		sS_ = (statistikScript)GetComponent(typeof(statistikScript));
		lS_ = (logicScript)GetComponent(typeof(logicScript));
		ifS_ = (interfaceScript)GetComponent(typeof(interfaceScript));
		pS_ = (produktionScript)GetComponent(typeof(produktionScript));
		supS_ = (supportScript)GetComponent(typeof(supportScript));
		immoS_ = (immobilienScript)GetComponent(typeof(immobilienScript));
		trainS_ = (trainingScript)GetComponent(typeof(trainingScript));
		markS_ = (marketingScript)GetComponent(typeof(marketingScript));
		lagerS_ = (lagerraumScript)GetComponent(typeof(lagerraumScript));
		awS_ = (awardsScript)GetComponent(typeof(awardsScript));
		mmoS_ = (mmoScript)GetComponent(typeof(mmoScript));
		ltS_ = (loadTextFiles)GetComponent(typeof(loadTextFiles));
		messeS_ = (messeScript)GetComponent(typeof(messeScript));
		alphaTestS_ = (alphaTestScript)GetComponent(typeof(alphaTestScript));
		soundstudioS_ = (soundstudioScript)GetComponent(typeof(soundstudioScript));
		grafikstudioS_ = (grafikstudioScript)GetComponent(typeof(grafikstudioScript));
		tutS_ = (tutorialScript)GetComponent(typeof(tutorialScript));
		startmenuScript_ = (startmenuScript)GetComponent(typeof(startmenuScript));
		gmS_ = (gameMenuScripts)GetComponent(typeof(gameMenuScripts));
		mcS_ = (motionCaptureScript)GetComponent(typeof(motionCaptureScript));
		kS_ = (konsolenEntwicklungScript)GetComponent(typeof(konsolenEntwicklungScript));
		f2pS_ = (f2pScript)GetComponent(typeof(f2pScript));

		// Blur and camera both come from the object named "Camera"; UpdateBlur returns early if no
		// Blur is present.
		blurScript_ = (Blur)GameObject.Find("Camera").GetComponent(typeof(Blur));

		camera_ = GameObject.Find("Camera");
		cameraObject_ = camera_.GetComponent<Camera>();

		soundProduktion = (AudioSource)GameObject.Find("SoundProduktion").GetComponent(typeof(AudioSource));
		soundArcade = (AudioSource)GameObject.Find("SoundArcade").GetComponent(typeof(AudioSource));


		int playerPrefInt = 0;


		// Each boolean option below follows one pattern: a stored 1 sets true, a stored 0 sets
		// false, and a missing key or any other value keeps the field's current value.
		if (PlayerPrefs.HasKey("tutorialDeaktivieren"))
		{
			playerPrefInt = PlayerPrefs.GetInt("tutorialDeaktivieren");
			if (playerPrefInt == 0)
				tutorialDeaktivieren = false;
			if (playerPrefInt == 1)
				tutorialDeaktivieren = true;
		}

		// Applied as soon as it is read; it is applied again after the quality level is set
		// further down.
		if (PlayerPrefs.HasKey("postProcess"))
		{
			playerPrefInt = PlayerPrefs.GetInt("postProcess");
			if (playerPrefInt == 0)
				postProcess = false;
			if (playerPrefInt == 1)
				postProcess = true;
			SetPostProcess();
		}

		if (PlayerPrefs.HasKey("releaseMessages"))
		{
			playerPrefInt = PlayerPrefs.GetInt("releaseMessages");
			if (playerPrefInt == 0)
				releaseMessages = false;
			if (playerPrefInt == 1)
				releaseMessages = true;
		}

		if (PlayerPrefs.HasKey("plattformMessages"))
		{
			playerPrefInt = PlayerPrefs.GetInt("plattformMessages");
			if (playerPrefInt == 0)
				plattformMessages = false;
			if (playerPrefInt == 1)
				plattformMessages = true;
		}

		if (PlayerPrefs.HasKey("researchMessages"))
		{
			playerPrefInt = PlayerPrefs.GetInt("researchMessages");
			if (playerPrefInt == 0)
				researchMessages = false;
			if (playerPrefInt == 1)
				researchMessages = true;
		}

		if (PlayerPrefs.HasKey("copyprotectMessages"))
		{
			playerPrefInt = PlayerPrefs.GetInt("copyprotectMessages");
			if (playerPrefInt == 0)
				copyprotectMessages = false;
			if (playerPrefInt == 1)
				copyprotectMessages = true;
		}

		if (PlayerPrefs.HasKey("engineMessages"))
		{
			playerPrefInt = PlayerPrefs.GetInt("engineMessages");
			if (playerPrefInt == 0)
				engineMessages = false;
			if (playerPrefInt == 1)
				engineMessages = true;
		}

		if (PlayerPrefs.HasKey("madGamesAwards"))
		{
			playerPrefInt = PlayerPrefs.GetInt("madGamesAwards");
			if (playerPrefInt == 0)
				madGamesAwards = false;
			if (playerPrefInt == 1)
				madGamesAwards = true;
		}

		if (PlayerPrefs.HasKey("madGamesConvention"))
		{
			playerPrefInt = PlayerPrefs.GetInt("madGamesConvention");
			if (playerPrefInt == 0)
				madGamesConvention = false;
			if (playerPrefInt == 1)
				madGamesConvention = true;
		}

		if (PlayerPrefs.HasKey("mitarbeiterSprechblasen"))
		{
			playerPrefInt = PlayerPrefs.GetInt("mitarbeiterSprechblasen");
			if (playerPrefInt == 0)
				mitarbeiterSprechblasen = false;
			if (playerPrefInt == 1)
				mitarbeiterSprechblasen = true;
		}

		if (PlayerPrefs.HasKey("beraterHinweise"))
		{
			playerPrefInt = PlayerPrefs.GetInt("beraterHinweise");
			if (playerPrefInt == 0)
				beraterHinweise = false;
			if (playerPrefInt == 1)
				beraterHinweise = true;
		}

		if (PlayerPrefs.HasKey("xpVerbergen"))
		{
			playerPrefInt = PlayerPrefs.GetInt("xpVerbergen");
			if (playerPrefInt == 0)
				xpVerbergen = false;
			if (playerPrefInt == 1)
				xpVerbergen = true;
		}

		if (PlayerPrefs.HasKey("autoRemove"))
		{
			playerPrefInt = PlayerPrefs.GetInt("autoRemove");
			if (playerPrefInt == 0)
				autoRemove = false;
			if (playerPrefInt == 1)
				autoRemove = true;
		}

		if (PlayerPrefs.HasKey("engineUmsatzbeteiligung"))
		{
			playerPrefInt = PlayerPrefs.GetInt("engineUmsatzbeteiligung");
			if (playerPrefInt == 0)
				engineUmsatzbeteiligung = false;
			if (playerPrefInt == 1)
				engineUmsatzbeteiligung = true;
		}

		if (PlayerPrefs.HasKey("mitarbeiterIcons"))
		{
			playerPrefInt = PlayerPrefs.GetInt("mitarbeiterIcons");
			if (playerPrefInt == 0)
				mitarbeiterIcons = false;
			if (playerPrefInt == 1)
				mitarbeiterIcons = true;
		}

		if (PlayerPrefs.HasKey("workDoneIcons"))
		{
			playerPrefInt = PlayerPrefs.GetInt("workDoneIcons");
			if (playerPrefInt == 0)
				workDoneIcons = false;
			if (playerPrefInt == 1)
				workDoneIcons = true;
		}

		if (PlayerPrefs.HasKey("disableFlyingMoney"))
		{
			playerPrefInt = PlayerPrefs.GetInt("disableFlyingMoney");
			if (playerPrefInt == 0)
				disableFlyingMoney = false;
			if (playerPrefInt == 1)
				disableFlyingMoney = true;
		}

		if (PlayerPrefs.HasKey("windowAnim"))
		{
			playerPrefInt = PlayerPrefs.GetInt("windowAnim");
			if (playerPrefInt == 0)
				windowAnim = false;
			if (playerPrefInt == 1)
				windowAnim = true;
		}

		if (PlayerPrefs.HasKey("disableRain"))
		{
			playerPrefInt = PlayerPrefs.GetInt("disableRain");
			if (playerPrefInt == 0)
				disableRain = false;
			if (playerPrefInt == 1)
				disableRain = true;
		}

		if (PlayerPrefs.HasKey("disableObjectAnimation"))
		{
			playerPrefInt = PlayerPrefs.GetInt("disableObjectAnimation");
			if (playerPrefInt == 0)
				disableObjectAnimation = false;
			if (playerPrefInt == 1)
				disableObjectAnimation = true;
		}

		if (PlayerPrefs.HasKey("musicDisabled"))
		{
			playerPrefInt = PlayerPrefs.GetInt("musicDisabled");
			if (playerPrefInt == 0)
				musicDisabled = false;
			if (playerPrefInt == 1)
				musicDisabled = true;
		}

		// Unlike the other flags, telephone and bird sounds count as disabled when no key has ever
		// been saved.
		if (PlayerPrefs.HasKey("telefonDisabled"))
		{
			playerPrefInt = PlayerPrefs.GetInt("telefonDisabled");
			if (playerPrefInt == 0)
				telefonDisabled = false;
			if (playerPrefInt == 1)
				telefonDisabled = true;
		}
		else
			telefonDisabled = true;

		if (PlayerPrefs.HasKey("birdDisabled"))
		{
			playerPrefInt = PlayerPrefs.GetInt("birdDisabled");
			if (playerPrefInt == 0)
				birdDisabled = false;
			if (playerPrefInt == 1)
				birdDisabled = true;
		}
		else
			birdDisabled = true;

		if (PlayerPrefs.HasKey("devPointDisabled"))
		{
			playerPrefInt = PlayerPrefs.GetInt("devPointDisabled");
			if (playerPrefInt == 0)
				devPointDisabled = false;
			if (playerPrefInt == 1)
				devPointDisabled = true;
		}

		if (PlayerPrefs.HasKey("fullscreen"))
		{
			playerPrefInt = PlayerPrefs.GetInt("fullscreen");
			if (playerPrefInt == 0)
				fullscreen = false;
			if (playerPrefInt == 1)
				fullscreen = true;
		}

		if (PlayerPrefs.HasKey("grabEmployees"))
		{
			playerPrefInt = PlayerPrefs.GetInt("grabEmployees");
			if (playerPrefInt == 0)
				grabEmployees = false;
			if (playerPrefInt == 1)
				grabEmployees = true;
		}

		if (PlayerPrefs.HasKey("grabObjects"))
		{
			playerPrefInt = PlayerPrefs.GetInt("grabObjects");
			if (playerPrefInt == 0)
				grabObjects = false;
			if (playerPrefInt == 1)
				grabObjects = true;
		}

		if (PlayerPrefs.HasKey("invisWalls"))
		{
			playerPrefInt = PlayerPrefs.GetInt("invisWalls");
			if (playerPrefInt == 0)
				invisWalls = false;
			if (playerPrefInt == 1)
				invisWalls = true;
		}

		if (PlayerPrefs.HasKey("invisInfos"))
		{
			playerPrefInt = PlayerPrefs.GetInt("invisInfos");
			if (playerPrefInt == 0)
				invisInfos = false;
			if (playerPrefInt == 1)
				invisInfos = true;
		}

		if (PlayerPrefs.HasKey("invisConnections"))
		{
			playerPrefInt = PlayerPrefs.GetInt("invisConnections");
			if (playerPrefInt == 0)
				invisConnections = false;
			if (playerPrefInt == 1)
				invisConnections = true;
		}

		if (PlayerPrefs.HasKey("mitarbeiterKI"))
		{
			playerPrefInt = PlayerPrefs.GetInt("mitarbeiterKI");
			if (playerPrefInt == 0)
				mitarbeiterKI = false;
			if (playerPrefInt == 1)
				mitarbeiterKI = true;
		}

		if (PlayerPrefs.HasKey("lockGames"))
		{
			playerPrefInt = PlayerPrefs.GetInt("lockGames");
			if (playerPrefInt == 0)
				lockGames = false;
			if (playerPrefInt == 1)
				lockGames = true;
		}

		// Option index to engine quality level: 0 gives level 1, 1 gives 2, 2 (the default) gives
		// 3, and 3 gives 0. Options 0 and 3 also switch the camera to vertex-lit rendering; other
		// stored values change nothing.
		quality = 2;
		if (PlayerPrefs.HasKey("quality"))
			quality = PlayerPrefs.GetInt("quality");
		switch (quality)
		{
			case 0:
				QualitySettings.SetQualityLevel(1, true);
				GameObject.Find("Camera").GetComponent<Camera>().renderingPath = RenderingPath.VertexLit;
			break;
			case 1:
				QualitySettings.SetQualityLevel(2, true);
			break;
			case 2:
				QualitySettings.SetQualityLevel(3, true);
				break;
			case 3:
				QualitySettings.SetQualityLevel(0, true);
				GameObject.Find("Camera").GetComponent<Camera>().renderingPath = RenderingPath.VertexLit;
			break;
		}

		SetPostProcess();

		if (PlayerPrefs.HasKey("vsync"))
		{
			playerPrefInt = PlayerPrefs.GetInt("vsync");
			if (playerPrefInt == 0)
			{
				vsync = false;
				QualitySettings.vSyncCount = 1;
			}
			if (playerPrefInt == 1)
			{
				vsync = true;
				QualitySettings.vSyncCount = 0;
			}
		}

		// Default player and company names come from entries 41 and 42 of the loaded text table.
		playerName = tS_.text[41];
		companyName = tS_.text[42];

		// A coroutine runs at once up to its first yield, so both image sets are loaded before
		// Start continues; only the publisher and NPC logo refresh waits one frame.
		StartCoroutine(LoadCustomLogos());
		StartCoroutine(LoadScreenshotsFiles());
		// Any scene other than "sceneMain" is treated as the game scene.
		if (SceneManager.GetActiveScene().name != "sceneMain")
		{
			lS_.CreateNPCs();
			CreateDevPointPool();


			//PP
			Component x = camera_.GetComponent("AmplifyColorEffect");

			MonoBehaviour y = x as MonoBehaviour;

			y.enabled = true;
		}

		if (SceneManager.GetActiveScene().name == "sceneMain")
		{
			// State 37 draws nothing in OnGUI_Update, and the weather emitters are found and
			// turned off for this scene.
			menuState = 37;
			if (!rainEmitter)
			rainEmitter = GameObject.Find("DAX_Rain_Storm(mobile)");
			if (rainEmitter)
				rainEmitter.SetActive(false);

			if (!snowEmitter)
				snowEmitter = GameObject.Find("DAX_SoftSnow");
			if (snowEmitter)
				snowEmitter.SetActive(false);
		}

		if (SceneManager.GetActiveScene().name != "sceneMain")
		{
			///INIT GAME
			menuState = 9999;
			// The wall grid must exist before loading. menuState is 9999 only during the load call
			// and is set to 0 straight after it; StartAfterOneFrame also turns a leftover 9999
			// into 0.
			SetMapWallsInArray();
			StartCoroutine(saveS_.LoadBuffer(PlayerPrefs.GetInt("LoadGame")));
			menuState = 0;

			// A new game is set up only when the load has left newGame at its default true.
			if (newGame == true)
				InitNewGame();

			// Adds the character light prefab at the origin, tilted 45 degrees on two axes.
			GameObject obj = (GameObject)Instantiate(prefabs[15], new Vector3(0, 0, 0), Quaternion.Euler(45, 45,0));
			obj.name = "CharacterLight";
		}

		// Defaults are set first and then replaced by any saved value; only the master volume is
		// applied here, through AudioListener.
		volume = 0.5f;
		volumeMusic = 0.1f;
		volumeObjects = 0.5f;
		volumeSounds = 0.5f;
		volumeAmbience = 0.5f;
		scrollSpeed = 1;
		messageTime = 4;

		if (PlayerPrefs.HasKey("volume"))
			volume = PlayerPrefs.GetFloat("volume");
		AudioListener.volume = volume;

		if (PlayerPrefs.HasKey("volumeMusic"))
			volumeMusic = PlayerPrefs.GetFloat("volumeMusic");

		if (PlayerPrefs.HasKey("scrollSpeed"))
			scrollSpeed = PlayerPrefs.GetFloat("scrollSpeed");

		if (PlayerPrefs.HasKey("messageTime"))
			messageTime = PlayerPrefs.GetFloat("messageTime");

		if (PlayerPrefs.HasKey("volumeObjects"))
			volumeObjects = PlayerPrefs.GetFloat("volumeObjects");

		if (PlayerPrefs.HasKey("volumeSounds"))
			volumeSounds = PlayerPrefs.GetFloat("volumeSounds");

		if (PlayerPrefs.HasKey("volumeAmbience"))
			volumeAmbience = PlayerPrefs.GetFloat("volumeAmbience");

		if (PlayerPrefs.HasKey("guiSize"))
			guiSize = PlayerPrefs.GetInt("guiSize");
		else
			guiSize = 300;

		// All four canvases get the same reference width, 1024 plus guiSize, so the default
		// guiSize of 300 gives 1324.
		Vector2 resCanvas = myCanvas_.GetComponent<CanvasScaler>().referenceResolution;
		resCanvas.x = 1024 + guiSize;
		myCanvas_.GetComponent<CanvasScaler>().referenceResolution = resCanvas;
		Vector2 resRoomButtons = CanvasRoomButtons_.GetComponent<CanvasScaler>().referenceResolution;
		resRoomButtons.x = 1024 + guiSize;
		CanvasRoomButtons_.GetComponent<CanvasScaler>().referenceResolution = resRoomButtons;
		Vector2 resUI = CanvasUI.GetComponent<CanvasScaler>().referenceResolution;
		resUI.x = 1024 + guiSize;
		CanvasUI.GetComponent<CanvasScaler>().referenceResolution = resUI;
		Vector2 resTooltip = CanvasTooltip.GetComponent<CanvasScaler>().referenceResolution;
		resTooltip.x = 1024 + guiSize;
		CanvasTooltip.GetComponent<CanvasScaler>().referenceResolution = resTooltip;

		//LateStart
		StartCoroutine(StartAfterOneFrame());

		// Both speeds start at 1; OnGUI_Update copies gameSpeedOrg into gameSpeed each frame.
		gameSpeed = 1;
		gameSpeedOrg = 1;

		// The line camera and arrow end cap are set up once; the "CameraLine" name is what keeps
		// this from running again.
		if (!GameObject.Find("CameraLine"))
		{
			VectorLine.SetEndCap("Arrow",  EndCap.Both, lineMaterial, -2f, lineFrontTex, lineBackTex);
			GameObject lineDraw = (GameObject)Instantiate(prefabs[13], new Vector3(0, 0, 0), Quaternion.identity);
			lineDraw.name = "CameraLine";
			VectorLine.SetCanvasCamera(lineDraw.GetComponent<Camera>());
		}

		// Read once here; RenderMyGames later offsets the panel from this x.
		if (myPanel_RenderMyGames)
			orgRenderMyGames_pos.x = ((RectTransform)myPanel_RenderMyGames.GetComponent(typeof(RectTransform))).anchoredPosition.x;

		SetFont();
		SetFontSize();
		DisableButtonNavigation();

		// Random start times stop rain and snow from always switching at the same moment after
		// load.
		rainTimer = UnityEngine.Random.Range(0, 240);
		snowTimer = UnityEngine.Random.Range(0, 240);

		// Snow blending starts at zero on all three materials to match snowAlpha.
		matMisc[0].SetFloat("_Blend1", 0);
		matMisc[1].SetFloat("_Blend1", 0);
		matMisc[2].SetFloat("_Blend1", 0);

		startmenuScript_.SetAnimationsForObjects(disableObjectAnimation);

		Debug.Log("START: COMPLETE");

		SetLogoOutside();
	}

	/// <summary>
	/// Puts the chosen company logo texture on the material used outside, so firmenLogo must be a
	/// valid index into the loaded logos.
	/// </summary>
	public void SetLogoOutside()
	{
		matlogoOutside.mainTexture = (Texture)spriteFirmenLogo[firmenLogo].texture;
	}

	/// <summary>
	/// Turns off keyboard and controller navigation on every Button found in the scene; each struct
	/// is copied, changed and assigned back because Navigation is a value type.
	/// </summary>
	public void DisableButtonNavigation()
	{
		Button[] buttons = (Button[])FindObjectsOfType(typeof(Button));

		foreach (Button but in buttons)
		{
			if (but)
			{
				Navigation css = but.navigation;
				css.mode = Navigation.Mode.None;
				but.navigation = css;
			}
		}
	}

	/// <summary>
	/// Rolls popularity from 20 to 98 and game count from 1 to 5 for each licence, with price equal
	/// to popularity times 1000 times count; for example 50 and 3 give 150000, and the highest
	/// possible price is 490000.
	/// </summary>
	public void InitLizenzen()
	{
		int i = 0;
		for (i = 0; i < 1000; i++)
		{
			lizenz_beliebtheit[i] = UnityEngine.Random.Range(20, 99);
			lizenz_spielanzahl[i] = UnityEngine.Random.Range(1, 6);
			lizenz_preis[i] = lizenz_beliebtheit[i] * 1000 * lizenz_spielanzahl[i];
		}
	}

	/// <summary>
	/// Waits one frame so other objects have run their Start first, then applies the background
	/// option, wall transparency and the end of the loading state.
	/// </summary>
	public IEnumerator StartAfterOneFrame()
	{

		yield return null;

		int playerPrefInt = 0;
		if (PlayerPrefs.HasKey("background"))
		{
			playerPrefInt = PlayerPrefs.GetInt("background");
			if (playerPrefInt == 0)
				background = false;
			if (playerPrefInt == 1)
				background = true;

			// Turning the background option on hides the background renderer and turning it off
			// shows it; nothing changes if the object is missing.
			GameObject goBG = GameObject.Find("Background_MGT");
			if (goBG && background == true)
				goBG.GetComponent<Renderer>().enabled = false;
			if (goBG && background == false)
				goBG.GetComponent<Renderer>().enabled = true;
		}

		lS_.SetWallTransparent(invisWalls);

		if (menuState == 9999)
			menuState = 0;

	}

	/// <summary>
	/// Loads all sixteen genre folders in one go; the single yield comes after all file reading is
	/// done.
	/// </summary>
	public IEnumerator LoadScreenshotsFiles()
	{
		LoadScreenshots("Skill");
		LoadScreenshots("Arcade");
		LoadScreenshots("Puzzle");
		LoadScreenshots("Platformer");
		LoadScreenshots("RPG");
		LoadScreenshots("Adventure");
		LoadScreenshots("Strategy");
		LoadScreenshots("Sports");
		LoadScreenshots("Fighting");
		LoadScreenshots("Simulation");
		LoadScreenshots("Economic");
		LoadScreenshots("Building");
		LoadScreenshots("RTS");
		LoadScreenshots("FPS");
		LoadScreenshots("TPS");
		LoadScreenshots("Movie");
		yield return null;
	}

	/// <summary>
	/// Reads files 0.png to 19.png from the given folder under the data path into the matching
	/// genre sprite array. A missing file logs a message and the loop continues to the next index.
	/// Each sprite covers the fixed rectangle 0,0,320,240 with a centred pivot, and a folder name
	/// not listed in the switch loads the textures without storing them.
	/// </summary>
	public void LoadScreenshots(string glob)
	{
		int x = 320;
		int y = 240;

		int i = 0;
		for (i = 0; i < 20; i++)
		{
			string path = Application.dataPath + "/Screenshots/" + glob + "/" + i.ToString() + ".png";
			if (System.IO.File.Exists(path))
			{
				string pfad = Application.dataPath + "/Screenshots/" + glob + "/" + i.ToString() + ".png";
				Texture2D texture = new Texture2D(x, y, TextureFormat.ARGB32, false);
				byte[] fileData = System.IO.File.ReadAllBytes(pfad);
				texture.LoadImage(fileData);
				switch (glob)
				{
					case "Skill":
						sprite_Geschicklichkeit[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "Arcade":
						sprite_Arcade[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "Puzzle":
						sprite_Denkspiel[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "Platformer":
						sprite_JumpnRun[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "RPG":
						sprite_Rollenspiel[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "Adventure":
						sprite_Adventure[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "Strategy":
						sprite_Strategie[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "Sports":
						sprite_Sportspiel[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "Fighting":
						sprite_Kampfsportspiel[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "Simulation":
						sprite_Simulation[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "Economic":
						sprite_Wirtschaftssimulation[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "Building":
						sprite_Aufbauspiel[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "RTS":
						sprite_EchtzeitStrategie[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "FPS":
						sprite_EgoShooter[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "TPS":
						sprite_ThirdPersonShooter[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
					case "Movie":
						sprite_InteraktiverFilm[i] = Sprite.Create(texture, new Rect(0, 0, x, y), new Vector2(0.5f, 0.5f));
						break;
				}
			}
			else
				Debug.Log("Cant find all Screenshot-Files: " + glob);
		}
	}

	/// <summary>
	/// Loads a PNG from a path relative to the data folder as a Sprite of the given size; if the
	/// file is missing it returns a boxed false, so callers have to check the type of the result.
	/// </summary>
	public object LoadPNG(string name, int sizeX, int sizeY)
	{
		string path = Application.dataPath + "/" + name;
		if (System.IO.File.Exists(path))
		{
			Texture2D texture = new Texture2D(sizeX, sizeY, TextureFormat.ARGB32, false);
			byte[] fileData = System.IO.File.ReadAllBytes(path);
			texture.LoadImage(fileData);
			return Sprite.Create(texture, new Rect(0, 0, sizeX, sizeY), new Vector2(0.5f, 0.5f));
		}
		else
			return false;
	}

	/// <summary>
	/// Sizes the logo array to the number of files in the Logos folder, then loads pl_1.png,
	/// pl_2.png and so on into indices 0, 1 and onward, stopping at the first missing number.
	/// Entries past that point stay null. After one frame every publisher and NPC refreshes its
	/// logo.
	/// </summary>
	public IEnumerator LoadCustomLogos()
	{
		int i = 0;
		string[] files = System.IO.Directory.GetFiles(Application.dataPath + "/Logos/", "*.*");
		int countFiles = files.Length;
		spriteFirmenLogo = new Sprite[countFiles];

		for (i = 1; i <= countFiles; i++)
		{
			string path = Application.dataPath + "/Logos/pl_" + i.ToString() + ".png";
			if (System.IO.File.Exists(path))
			{
				string pfad = Application.dataPath + "/Logos/pl_" + i.ToString() + ".png";
				Texture2D texture = new Texture2D(64, 64, TextureFormat.ARGB32, false);
				byte[] fileData = System.IO.File.ReadAllBytes(pfad);
				texture.LoadImage(fileData);
				spriteFirmenLogo[i - 1] = Sprite.Create(texture, new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f));
			}
			else
				break;
		}
		yield return null;

		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Publisher");
		foreach (GameObject go in gos)
		{
			publisherScript pb = (publisherScript)go.GetComponent(typeof(publisherScript));
			pb.SetLogo();
		}

		gos = GameObject.FindGameObjectsWithTag("NPC");
		foreach (GameObject go2 in gos)
		{
			npcScript pb = (npcScript)go2.GetComponent(typeof(npcScript));
			pb.SetLogo();
		}

	}

	/// <summary>
	/// Per-frame driver. The fixed order matters: the click state from MouseInput is ready before
	/// the timers and window code use it, and the tooltip flag is checked before OnGUI_Update can
	/// set it again.
	/// </summary>
	public void Update()
	{

		// Outside fullscreen the frame rate is capped at 60 with focus and 30 without.
		if (!fullscreen)
		{
			QualitySettings.vSyncCount = 0;
			if(focus == true)
				Application.targetFrameRate = 60;
			else
				Application.targetFrameRate = 30;
		}

		// A tooltip stays up only while Tooltip keeps being called every frame; one frame without
		// a call hides it and restarts the 0.5 second delay.
		if (tooltipOn == true)
			tooltipOn = false;
		else
		{
			tooltipTimer = 0;
			tooltipMain.SetActive(false);
		}

		if (mouseOff == true && !Input.GetMouseButtonUp(0))
			mouseOff = false;

		MouseInput();

		UpdateTimer();
		UpdateXpBalkenTimer();
		UpdateBlur();
		UpdateLines();
		OnGUI_Update();
		UpdateAchievements();
	}

	/// <summary>
	/// Checks four achievements every 5 seconds in the game scene: a million fans; 100 staff; 50
	/// staff at difficulty 2 or higher; one billion in money at difficulty 3. Each one is set only
	/// once.
	/// </summary>
	public void UpdateAchievements()
	{
		if (SceneManager.GetActiveScene().name == "sceneMain")
			return;

		achievementsTimer += Time.deltaTime;
		if (achievementsTimer >= 5)
		{
			achievementsTimer = 0;

			if (!ACH_FANS && fans >= 1000000)
			{
				PlayerPrefs.SetInt("ACH_FANS", 1);
				ACH_FANS = true;
			}

			if (!ACH_MITARBEITER && lS_.gosChars.Length >= 100)
			{
				PlayerPrefs.SetInt("ACH_MITARBEITER", 1);
				ACH_MITARBEITER = true;
			}

			if (!ACH_MITARBEITER50 && lS_.gosChars.Length >= 50 && schwierigkeit >= 2)
			{
				PlayerPrefs.SetInt("ACH_MITARBEITER50", 1);
				ACH_MITARBEITER50 = true;
			}

			if (!ACH_LEGEND && money >= 1000000000 && schwierigkeit == 3)
			{
				PlayerPrefs.SetInt("ACH_LEGEND", 1);
				ACH_LEGEND = true;
			}
		}
	}

	/// <summary>
	/// Turns raw left-button events into edge flags. A press sets mbLeftDown, a release after that
	/// press turns it into mbLeftUp for exactly one frame, and mbBlock clears both and skips frames
	/// with a new press until it is released.
	/// </summary>
	public void MouseInput()
	{

		if (mbBlock == true)
		{
			mbLeftDown = false;
			mbLeftUp = false;

			if (Input.GetMouseButtonDown(0))
				return;

			mbBlock = false;
		}

		if (Input.GetMouseButtonDown(0))
			mbLeftDown = true;
		else if (Input.GetMouseButtonUp(0) && mbLeftDown == true)
		{
			mbLeftDown = false;
			mbLeftUp = true;
		}
		else if (mbLeftUp == true)
			mbLeftUp = false;

	}

	/// <summary>
	/// Scrolls the character line material's texture 2 units per second on x, which makes the lines
	/// look animated.
	/// </summary>
	public void UpdateLines()
	{
		if (!lineMaterialChars)
			return;

		Vector2 offset = lineMaterialChars.mainTextureOffset;
		offset.x = lineMaterialChars.mainTextureOffset.x + (Time.deltaTime* 2);
		lineMaterialChars.mainTextureOffset = offset;
	}

	/// <summary>
	/// Applies the postProcess option to the camera's post-processing (its colour-grading effect).
	/// </summary>
	public void SetPostProcess()
	{
		// The effect is looked up by name, so nothing happens if the camera has no such component.
		MonoBehaviour pp = camera_.GetComponent("AmplifyColorEffect") as MonoBehaviour;
		if (pp)
			pp.enabled = postProcess;
	}

	/// <summary>
	/// Turns the camera blur off at once in the listed states (0 or below, and build, resize and
	/// placement screens among others). In any other state it turns the blur back on only after
	/// blurTimer has counted past 2, which is the fourth frame in that state.
	/// </summary>
	public void UpdateBlur()
	{

		if (SceneManager.GetActiveScene().name == "sceneMain")
			return;

		if (!blurScript_)
			return;

		if (menuState <= 0 || menuState == 23 || menuState == 182 || menuState == 222 || menuState == 223 || menuState == 224 || menuState == 226 || menuState == 227 || menuState == 289 || menuState == 290 || menuState == 319 || menuState == 320 || menuState == 331)
		{
			if (blurScript_.enabled == true)
			{
				blurScript_.enabled = false;
				blurTimer = 0;
			}
		}
		else if(!blurScript_.enabled)
		{
			if (blurTimer > 2)
			{
				blurScript_.enabled = true;
				blurTimer = 0;
			}
			else
				blurTimer += 1;
		}
	}

	/// <summary>
	/// Sets up a fresh company: events, licences, five rounds of both order types, the weekly
	/// arrays, staff, the player character with saved skills, the opening event window, licence
	/// values, publisher genres and the random genre and concept tables.
	/// </summary>
	public void InitNewGame()
	{
		int i = 0;

		newGame = false;
		weeksTrend = 0;

		eS_.Events();
		monS_.Lizenzen();

		Instantiate(prefabs[7], new Vector3(9999, 9999, 9999), Quaternion.identity);

		i = 0;
		// Each pass asks for one order with true and one with false, so ten calls are made in all;
		// the loop below does the same for the second order type.
		for (i = 0; i < 5; i++)
		{
			monS_.Auftrag(true);
			monS_.Auftrag(false);
		}

		i = 0;
		for (i = 0; i < 5; i++)
		{
			monS_.Auftragsspiele(true);
			monS_.Auftragsspiele(false);
		}

		lS_.CreateArrays();

		lS_.WochenUpdate(true);

		monS_.NeuesPersonal(true);


		// Skill points are multiplied by 10 when copied; for example 3 points in sound give the
		// character a sound value of 30. The special genre and feature are copied unchanged.
		GameObject chosenCharacter = CreatePlayer();

		charSkill_gamedesign = 0;
		charSkill_programmierung = 0;
		charSkill_grafik = 0;
		charSkill_sound = 0;
		charSkill_office = 0;
		charSkill_speed = 0;
		charSkill_ausdauer = 0;
		charSkill_spezialgenre = 0;
		charSkill_spezialfeature = 0;

		charSkill_gamedesign = PlayerPrefs.GetInt("charSkill_gamedesign");
		charSkill_programmierung = PlayerPrefs.GetInt("charSkill_programmierung");
		charSkill_grafik = PlayerPrefs.GetInt("charSkill_grafik");
		charSkill_sound = PlayerPrefs.GetInt("charSkill_sound");
		charSkill_office = PlayerPrefs.GetInt("charSkill_office");
		charSkill_speed = PlayerPrefs.GetInt("charSkill_speed");
		charSkill_ausdauer = PlayerPrefs.GetInt("charSkill_ausdauer");
		charSkill_spezialgenre = PlayerPrefs.GetInt("charSkill_spezialgenre");
		charSkill_spezialfeature = PlayerPrefs.GetInt("charSkill_spezialfeature");

		if (chosenCharacter)
		{
			characterScript charS_ = (characterScript)chosenCharacter.GetComponent(typeof(characterScript));

			charS_.gamedesign = charSkill_gamedesign * 10;
			charS_.programmierung = charSkill_programmierung * 10;
			charS_.grafik = charSkill_grafik * 10;
			charS_.sound = charSkill_sound * 10;
			charS_.office = charSkill_office * 10;
			charS_.speed = charSkill_speed * 10;
			charS_.ausdauer = charSkill_ausdauer * 10;
			charS_.spezialgenre = charSkill_spezialgenre;
			charS_.spezialfeature = charSkill_spezialfeature;
		}

		// Opens the event window (state 14) with text entry 202 and sprite 120 as its message.
		menuState = 14;
		eventString = tS_.@event[202];
		eventPic = bmpSprites[120];

		InitLizenzen();
		RandomPublisherFanbase();

		//Random Genres
		i = 0;
		// For each genre, x, y and z each get a random genre index from 0 to anzGenres minus 1. A
		// value equal to the genre's own index becomes -1, and y and z also become -1 when they
		// repeat an earlier field. Example: for genre 3, rolls 3, 7, 7 end as -1, 7, -1.
		for (i = 0; i < anzGenres; i++)
		{
			randomGenreKombiList[i].x = UnityEngine.Random.Range(0, anzGenres);
			if (randomGenreKombiList[i].x <= anzGenres) { }
			else
				randomGenreKombiList[i].x = 1;

			if (randomGenreKombiList[i].x == i)
				randomGenreKombiList[i].x = -1;

			randomGenreKombiList[i].y = UnityEngine.Random.Range(0, anzGenres);
			if (randomGenreKombiList[i].y <= anzGenres) { }
			else
				randomGenreKombiList[i].y = 1;

			if (randomGenreKombiList[i].y == i)
				randomGenreKombiList[i].y = -1;

			if (randomGenreKombiList[i].y == randomGenreKombiList[i].x)
				randomGenreKombiList[i].y = -1;


			randomGenreKombiList[i].z = UnityEngine.Random.Range(0, anzGenres);
			if (randomGenreKombiList[i].z <= anzGenres) { }
			else
				randomGenreKombiList[i].z = 1;

			if (randomGenreKombiList[i].z == i)
				randomGenreKombiList[i].z = -1;

			if (randomGenreKombiList[i].z == randomGenreKombiList[i].x)
				randomGenreKombiList[i].z = -1;

			if (randomGenreKombiList[i].z == randomGenreKombiList[i].y)
				randomGenreKombiList[i].z = -1;

		}

		i = 0;
		// Every concept setting per genre is a whole number from 0 to 9.
		for (i = 0; i < anzGenres; i++)
		{
			randomKonzeptSettings_Gameplay[i] = UnityEngine.Random.Range(0, 10);
			randomKonzeptSettings_Story[i] = UnityEngine.Random.Range(0, 10);
			randomKonzeptSettings_Athmo[i] = UnityEngine.Random.Range(0, 10);
			randomKonzeptSettings_Spieltiefe[i] = UnityEngine.Random.Range(0, 10);
			randomKonzeptSettings_Core[i] = UnityEngine.Random.Range(0, 10);
		}
	}

	/// <summary>
	/// Gives each publisher-tagged object a random genre value of 0, 1 or 2.
	/// </summary>
	public void RandomPublisherFanbase()
	{
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Publisher");
		foreach (GameObject go in gos)
		{
			publisherScript pb = (publisherScript)go.GetComponent(typeof(publisherScript));
			pb.genre = UnityEngine.Random.Range(0, 3);
		}
	}

	/// <summary>
	/// Spawns the chosen player prefab at the "SPAWNPOINT" object, or at the origin without one,
	/// names it after the player and sets its salary to 0.
	/// </summary>
	public GameObject CreatePlayer()
	{
		GameObject spawnPoint = GameObject.Find("SPAWNPOINT");
		Vector3 pos = new Vector3(0, 0, 0);
		if (spawnPoint)
			pos = spawnPoint.transform.position;

		GameObject npcChar = (GameObject)Instantiate(prefabsPlayer[playerCharacter], pos, Quaternion.identity);
		characterScript npcChar_ = (characterScript)npcChar.GetComponent(typeof(characterScript));
		npcChar_.characterName = playerName;
		npcChar_.gehalt = 0;

		return npcChar;
	}

	/// <summary>
	/// Clears the whole grid and then marks each wall's cell, truncating its x and z to whole
	/// numbers, so a wall at (12.7, 0, 40.2) marks [12, 40].
	/// </summary>
	public void SetMapWallsInArray()
	{
		int x = 0;
		int y = 0;

		x = 0;
		for (x = 0; x < mapSize; x++)
		{
			y = 0;
			for (y = 0; y < mapSize; y++)
				mapArray[x, y] = 0;
		}

		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("Wall");
		foreach (GameObject go in gos)
			mapArray[(int)go.transform.position.x, (int)go.transform.position.z] = 1;
	}

	/// <summary>
	/// Called each frame from Update. gameSpeed is reset from gameSpeedOrg every frame and forced
	/// to 0 while room options are open. The bars and object and character panels are drawn before
	/// the window for menuState. States not listed in the switch draw no window, and return and
	/// break both end the method here.
	/// </summary>
	public void OnGUI_Update()
	{

		gameSpeed = gameSpeedOrg;
		if (showRoomOptions == true)
			gameSpeed = 0;

		RenderMainInterface();
		lS_.RenderObjectGUI();
		lS_.RenderCharacterStatsGUI();

		switch (menuState)
		{
			case 0: return;
			case 1: brS_.GUI_SelectRoom(""); break;
			case 2: boS_.GUI_BuildObjects(""); break;
			case 3: ngS_.GUI_NewGame_Seite1(""); break;
			case 4: ngS_.GUI_NewGame_Thema(""); break;
			case 5: ngS_.GUI_NewGame_Maingenre(""); break;
			case 6: ngS_.GUI_NewGame_Subgenre(""); break;
			case 7: ngS_.GUI_NewGame_Engine(""); break;
			case 8: ngS_.GUI_NewGame_Seite2(""); break;
			case 9: ngS_.GUI_NewGame_Platform(""); break;
			case 10: ngS_.GUI_NewGame_Seite3(""); break;
			case 11: ngS_.GUI_NewGame_Lizenz(""); break;
			case 12: ngS_.GUI_NewGame_Kopierschutz(""); break;
			case 13: ngS_.GUI_NewGame_Seite4(""); break;
			case 14: eS_.GUI_Event(""); break;
			case 15: startmenuScript_.GUI_Spielstart(""); break;
			case 16: startmenuScript_.GUI_Logo(""); break;
			case 17: bueroS_.GUI_Lizenz_erwerben(""); break;
			case 18: bueroS_.GUI_Wirklich_Lizenz_erwerben(""); break;
			case 19: bueroS_.GUI_DevKit_erwerben(""); break;
			case 20: bueroS_.GUI_Wirklich_DevKit_erwerben(""); break;
			case 21: bueroS_.GUI_Kopierschutz_erwerben(""); break;
			case 22: bueroS_.GUI_Wirklich_Kopierschutz_erwerben(""); break;
			case 23: return;
			case 24: return;
			case 25: forschungS_.GUI_ForschungGenres(""); break;
			case 26: forschungS_.GUI_ForschungThemen(""); break;
			case 27: forschungS_.GUI_ForschungFeatures(""); break;
			case 28: fsS_.GUI_Freischaltung(""); break;
			case 29: RenderExterneGUIs(); break;
			case 30: npS_.GUI_NeuesPersonal(""); break;
			case 32: return;
			case 34: ngS_.GUI_NewGame_Seite5(""); break;
			case 35: startmenuScript_.GUI_Spielstart_Firmenstandort(""); break;
			case 36: bueroS_.GUI_Wirklich_Room_entfernen(""); break;
			case 37: return;
			case 38: npS_.GUI_MainPersonal(""); break;
			case 39: npS_.GUI_PersonalUebersicht(""); break;
			case 40: npS_.GUI_Personal_Information(""); break;
			case 41: ngS_.GUI_NewGame_SelectVorgaenger(""); break;
			case 42: ngS_.GUI_ChooseAuftragsarbeit(""); break;
			case 43: ngS_.GUI_AuftragWirklichAnnehmen(""); break;
			case 45: sS_.GUI_Statistik_Main(""); break;
			case 46: sS_.GUI_AllTimeCharts(""); break;
			case 47: sS_.GUI_WochenCharts(""); break;
			case 48: sS_.GUI_MeineGames(""); break;
			case 49: startmenuScript_.GUI_Schwierigkeit(""); break;
			case 50: sS_.GUI_MeineGames_Umsatz(""); break;
			case 51: pS_.GUI_SelectProduktion(""); break;
			case 52: pS_.GUI_SelectPreis(""); break;
			case 53: supS_.GUI_SelectFanAktion(""); break;
			case 55: immoS_.GUI_SelectImmobilie(""); break;
			case 56: immoS_.GUI_Wirklich_Immobilie_erwerben(""); break;
			case 57: startmenuScript_.GUI_LoadingScreen(""); break;
			case 58: return;
			case 59: trainS_.GUI_SelectTraining(""); break;
			case 61: startmenuScript_.GUI_Characterwerte(""); break;
			case 62: sS_.GUI_Statistik_Engine(""); break;
			case 63: sS_.GUI_Statistik_DevKit(""); break;
			case 64: sS_.GUI_Statistik_Publisher(""); break;
			case 65: markS_.GUI_SelectMarketing(""); break;
			case 66: markS_.GUI_Marketing_SelectGame(""); break;
			case 68: bueroS_.GUI_Engine_kaufen(""); break;
			case 69: bueroS_.GUI_Engine_Features(""); break;
			case 70: return;
			case 71: startmenuScript_.GUI_Spezialgenre(""); break;
			case 72: startmenuScript_.GUI_Spezialfeature(""); break;
			case 73: lagerS_.GUI_Lagerraum_SelectGame(""); break;
			case 74: lagerS_.GUI_Wirklich_Lagerbestand_verkaufen(""); break;
			case 75: pS_.GUI_Wieviel_Produzieren(""); break;
			case 76: npS_.GUI_PersonalUebersichtInRoom(""); break;
			case 77: npS_.GUI_Personal_Information(""); break;
			case 78: sS_.GUI_Save_Game(""); break;
			case 79: sS_.GUI_Load_Game(""); break;
			case 80: sS_.GUI_Wirklich_Spiel_beenden(""); break;
			case 81: bueroS_.GUI_Engine_Features(""); break;
			case 82: bueroS_.GUI_Wirklich_Engine_loeschen(""); break;
			case 83: ngS_.GUI_Show_Strafzahlung(""); break;
			case 84: lagerS_.GUI_Spiel_vom_Markt_nehmen(""); break;
			case 85: lagerS_.GUI_Wirklich_Spiel_vom_Markt_nehmen(""); break;
			case 86: startmenuScript_.GUI_Error(""); break;
			case 87: awS_.GUI_GameAwards(""); break;
			case 88: sS_.GUI_MeineGames_Konzepte(""); break;
			case 89: sS_.GUI_Show_GameKonzepte(""); break;
			case 90: ngS_.GUI_NewGame_Typ(""); break;
			case 91: return;
			case 92: mmoS_.GUI_AboPreis(""); break;
			case 93: startmenuScript_.GUI_Error(""); break;
			case 94: startmenuScript_.GUI_Error(""); break;
			case 95: startmenuScript_.GUI_Error(""); break;
			case 96: startmenuScript_.GUI_Error(""); break;
			case 97: startmenuScript_.GUI_Error(""); break;
			case 98: startmenuScript_.GUI_Error(""); break;
			case 99: mmoS_.GUI_AboPreis_Single(""); break;
			case 100: sS_.GUI_Save_Game_Really(""); break;
			case 101: bueroS_.GUI_Wirklich_Gameprojekt_abbrechen(""); break;
			case 102: return;
			case 103: bueroS_.GUI_Kopierschutz_erwerben(""); break;
			case 104: bueroS_.GUI_Wirklich_Kopierschutz_erwerben(""); break;
			case 105: bueroS_.GUI_Lizenz_erwerben(""); break;
			case 106: bueroS_.GUI_Wirklich_Lizenz_erwerben(""); break;
			case 107: sS_.GUI_Statistik_Charts(""); break;
			case 108: sS_.GUI_Statistik_MyGamesOverview(""); break;
			case 109: sS_.GUI_Statistik_Finanzen(""); break;
			case 110: sS_.GUI_Statistik_NPCs(""); break;
			case 111: sS_.GUI_Statistik_NPCs_Detail(""); break;
			case 112: ngS_.GUI_NewGame_SelectGameAddon(""); break;
			case 114: ngS_.GUI_SelectAddon(""); break;
			case 115: sS_.GUI_Statistik_NPCGames(""); break;
			case 116: sS_.GUI_Wirklich_NPC_Finanzieren(""); break;
			case 117: sS_.GUI_Statistik_Company(""); break;
			case 118: sS_.GUI_Statistik_CompanyName(""); break;
			case 119: messeS_.GUI_GameAwards(""); break;
			case 120: messeS_.GUI_GameAwards_Games(""); break;
			case 121: messeS_.GUI_GameAwards_SelectGame(""); break;
			case 122: messeS_.GUI_GameAwards_Ergebnis(""); break;
			case 123: sS_.GUI_Statistik_Infos(""); break;
			case 124: sS_.GUI_Statistik_Marktanalyse(""); break;
			case 125: sS_.GUI_Statistik_History(""); break;
			case 126: bueroS_.GUI_DevKit_erwerben(""); break;
			case 127: bueroS_.GUI_Wirklich_DevKit_erwerben(""); break;
			case 128: startmenuScript_.GUI_Error(""); break;
			case 129: startmenuScript_.GUI_Error(""); break;
			case 130: startmenuScript_.GUI_Error(""); break;
			case 131: ngS_.GUI_NewGame_Size(""); break;
			case 132: startmenuScript_.GUI_Error(""); break;
			case 133: bueroS_.GUI_Bank(""); break;
			case 134: bueroS_.GUI_Bankkrott(""); break;
			case 135: sS_.GUI_Wirklich_Spiel_beenden(""); break;
			case 136: forschungS_.GUI_ForschungSonstiges(""); break;
			case 137: startmenuScript_.GUI_Error(""); break;
			case 138: alphaTestS_.GUI_SelectAlphaTest(""); break;
			case 140: alphaTestS_.GUI_SelectSpielbericht(""); break;
			case 141: alphaTestS_.GUI_SelectGameplayVerbessern(""); break;
			case 143: alphaTestS_.GUI_GameplayVerbessern_SelectGame(""); break;
			case 144: sS_.GUI_MeineGames_Fanbriefe(""); break;
			case 145: sS_.GUI_Show_GameFanbriefe(""); break;
			case 147: sS_.GUI_MeineGames_Konzepte(""); break;
			case 146: npS_.GUI_Personal_Information_Einstellen(""); break;
			case 148: sS_.GUI_Show_GameKonzepte(""); break;
			case 149: sS_.GUI_Jahresbilanz(""); break;
			case 150: sS_.GUI_Monatsbilanz(""); break;
			case 151: sS_.GUI_Save_Loeschen(""); break;
			case 152: sS_.GUI_Save_Loeschen(""); break;
			case 153: bueroS_.GUI_Lizenz_Menue(""); break;
			case 154: bueroS_.GUI_Lizenz_verkaufen(""); break;
			case 155: bueroS_.GUI_Wirklich_Lizenz_verkaufen(""); break;
			case 156: sS_.GUI_MeineGames_Fanbriefe(""); break;
			case 157: sS_.GUI_Show_GameFanbriefe(""); break;
			case 158: bueroS_.GUI_Bank(""); break;
			case 159: pS_.GUI_ChooseProduktionsauftrag(""); break;
			case 160: pS_.GUI_ProduktionsauftragWirklichAnnehmen(""); break;
			case 161: pS_.GUI_Show_Strafzahlung_Produktionsauftrag(""); break;
			case 163: soundstudioS_.GUI_SelectSoundVerbessern(""); break;
			case 164: soundstudioS_.GUI_SoundVerbessern_SelectGame(""); break;
			case 166: bueroS_.GUI_Bank(""); break;
			case 167: ngS_.GUI_Lizenzname_Uebernehmen(""); break;
			case 168: bueroS_.GUI_Zweitvermarktung(""); break;
			case 169: bueroS_.GUI_BudgetGame(""); break;
			case 170: bueroS_.GUI_Bundle(""); break;
			case 171: bueroS_.GUI_Bundle_SelectGame(""); break;
			case 172: startmenuScript_.GUI_Error(""); break;
			case 173: sS_.GUI_MeineGames_Bundles(""); break;
			case 174: sS_.GUI_MeineGames_Show_Bundle(""); break;
			case 175: startmenuScript_.GUI_Error(""); break;
			case 176: bueroS_.GUI_Bank(""); break;
			case 177: sS_.GUI_NPC_CEO(""); break;
			case 178: sS_.GUI_NPC_CompanyName(""); break;
			case 179: sS_.GUI_NPC_Logo(""); break;
			case 180: sS_.GUI_CEO_Thema(""); break;
			case 181: sS_.GUI_CEO_Maingenre(""); break;
			case 182: npS_.GUI_PersonalZuweisen(""); break;
			case 183: neS_.GUI_CreateEngine(""); break;
			case 184: neS_.GUI_UpdateEngine_Select(""); break;
			case 185: grafikstudioS_.GUI_SelectGrafikVerbessern(""); break;
			case 186: grafikstudioS_.GUI_GrafikVerbessern_SelectGame(""); break;
			case 188: sS_.GUI_MeineGames_TochterfirmaGames(""); break;
			case 189: sS_.GUI_BilanzAlleJahre(""); break;
			case 190: bueroS_.GUI_PublishingAngebote_Liste(""); break;
			case 191: alphaTestS_.GUI_SpielberichtMain(""); break;
			case 193: alphaTestS_.GUI_SelectSpielberichtAlt(""); break;
			case 194: alphaTestS_.GUI_ShowSpielbericht(""); break;
			case 195: alphaTestS_.GUI_SelectSpielberichtAlt(""); break;
			case 196: alphaTestS_.GUI_ShowSpielbericht(""); break;
			case 197: startmenuScript_.GUI_Error(""); break;
			case 198: startmenuScript_.GUI_Error(""); break;
			case 199: startmenuScript_.GUI_Error(""); break;
			case 200: ngS_.GUI_Update_Menue(""); break;
			case 201: ngS_.GUI_NewGame_SelectGamePatch(""); break;
			case 202: ngS_.GUI_Patch(""); break;
			case 204: startmenuScript_.GUI_Error(""); break;
			case 205: ngS_.GUI_NewGame_SelectLokalisierung(""); break;
			case 206: ngS_.GUI_Lokalisierung(""); break;
			case 208: sS_.GUI_Statistik_Fans(""); break;
			case 209: startmenuScript_.GUI_Options_Main(""); break;
			case 210: startmenuScript_.GUI_Options_Gameplay(""); break;
			case 211: startmenuScript_.GUI_Options_Grafik(""); break;
			case 212: startmenuScript_.GUI_Options_Resolution(""); break;
			case 213: startmenuScript_.GUI_Options_Quality(""); break;
			case 214: startmenuScript_.GUI_Options_Sound(""); break;
			case 215: startmenuScript_.GUI_Options_Language(""); break;
			case 216: startmenuScript_.GUI_Options_Credits(""); break;
			case 217: startmenuScript_.GUI_Spielstart_Bedingungen(""); break;
			case 218: sS_.Engine_Settings(""); break;
			case 219: neS_.GUI_Seite1(""); break;
			case 220: neS_.GUI_Genre(""); break;
			case 221: neS_.GUI_Features(""); break;
			case 222: brS_.GUI_BuildRoom_Size(""); break;
			case 223: brS_.GUI_BuildRoom_Door(""); break;
			case 224: brS_.GUI_BuildRoom_Door_Verschieben(""); break;
			case 225: boS_.GUI_BuildObjects_Items(""); break;
			case 226: boS_.GUI_PlaceObject(""); break;
			case 227: boS_.GUI_PlaceObject_Verschieben(""); break;
			case 228: gmS_.GUI_Wirklich_Game_verwerfen(""); break;
			case 229: gmS_.GUI_Wirklich_Spiel_veroeffentlichen(""); break;
			case 230: gmS_.GUI_PublishingAngebot(""); break;
			case 231: gmS_.GUI_Entwicklungsbericht(""); break;
			case 232: gmS_.GUI_VerkaufEnde(""); break;
			case 233: gmS_.GUI_ShowEngineUmsatzbeteiligung(""); break;
			case 234: gmS_.GUI_GameVonTochterfirmerFertig(""); break;
			case 235: gmS_.GUI_Event(""); break;
			case 236: gmS_.GUI_Fertig(""); break;
			case 237: gmS_.GUI_GameFertig(""); break;
			case 238: gmS_.GUI_PublisherSuchen(""); break;
			case 239: gmS_.GUI_XP(""); break;
			case 240: gmS_.GUI_GameKonkurrenz(""); break;
			case 241: gmS_.GUI_Review(""); break;
			case 242: gmS_.GUI_Stornieren(""); break;
			case 243: gmS_.GUI_NeuerTrend(""); break;
			case 244: gmS_.GUI_Packung(""); break;
			case 245: gmS_.GUI_Packung(""); break;
			case 246: gmS_.GUI_Packung(""); break;
			case 247: gmS_.GUI_Packung(""); break;
			case 248: gmS_.GUI_VeroeffentlichungsDatum(""); break;
			case 249: gmS_.GUI_VeroeffentlichungsDatumBudget(""); break;
			case 250: gmS_.GUI_VeroeffentlichungsDatumBundle(""); break;
			case 251: gmS_.GUI_ShowUmsatz(""); break;
			case 252: ngS_.GUI_Select_MMOAddon(""); break;
			case 253: ngS_.GUI_MMO_Seite1(""); break;
			case 254: ngS_.GUI_MMO_Seite2(""); break;
			case 255: startmenuScript_.GUI_Error(""); break;
			case 256: startmenuScript_.GUI_Error(""); break;
			case 257: mcS_.GUI_MotionCapture(""); break;
			case 258: mcS_.GUI_MotionCapture_SelectGame(""); break;
			case 259: sS_.GUI_Wirklich_Back_To_Windows(""); break;
			case 260: sS_.GUI_Wirklich_Alle_Saves_Loeschen(""); break;
			case 261: forschungS_.GUI_ForschungKonsole(""); break;
			case 262: kS_.GUI_NeueKonsole(""); break;
			case 263: kS_.GUI_Chipsatz(""); break;
			case 264: kS_.GUI_Controller(""); break;
			case 265: kS_.GUI_Medium(""); break;
			case 266: kS_.GUI_Design(""); break;
			case 267: kS_.GUI_Wirklich_Konsolenentwicklung_Abbrechen(""); break;
			case 268: startmenuScript_.GUI_Error(""); break;
			case 269: kS_.GUI_Wirklich_Neue_Konsole(""); break;
			case 270: kS_.GUI_Konsole_Preis(""); break;
			case 271: kS_.GUI_Konsole_Fertig(""); break;
			case 272: startmenuScript_.GUI_Error(""); break;
			case 273: bueroS_.GUI_Bank(""); break;
			case 274: sS_.GUI_Statistik_Konsolen_Main(""); break;
			case 275: sS_.GUI_Konsolen_Gewinn(""); break;
			case 276: sS_.GUI_Konsolen_Verkauft(""); break;
			case 277: sS_.GUI_Konsolen_Bewertung(""); break;
			case 278: sS_.GUI_Konsolen_Spiele(""); break;
			case 279: sS_.GUI_Konsolen_Spiele_Show(""); break;
			case 280: sS_.GUI_Konsolen_Komponenten(""); break;
			case 281: kS_.GUI_RAM(""); break;
			case 282: gmS_.GUI_Fans_Sauer(""); break;
			case 283: ngS_.GUI_NewGame_Zielgruppe(""); break;
			case 284: startmenuScript_.GUI_Error(""); break;
			case 285: markS_.GUI_Marketing_Main(""); break;
			case 286: markS_.GUI_Marketing_Konsolen(""); break;
			case 287: markS_.GUI_Marketing_SelectKonsole(""); break;
			case 288: messeS_.GUI_GameAwards_SelectGame(""); break;
			case 289: brS_.GUI_BuildRoom_Resize(""); break;
			case 290: brS_.GUI_BuildRoom_Door_Resize(""); break;
			case 291: monS_.GUI_Zufall_Window(""); break;
			case 292: startmenuScript_.GUI_Speed(""); break;
			case 293: return;
			case 294: ngS_.GUI_Auftrag_Main(""); break;
			case 295: ngS_.GUI_ChooseAuftragsspiel(""); break;
			case 296: ngS_.GUI_AuftragsspielWirklichAnnehmen(""); break;
			case 297: bueroS_.GUI_Wirklich_Auftragsspiel_abbrechen(""); break;
			case 298: bueroS_.GUI_Auftragsspiel_Fertig(""); break;
			case 299: ngS_.GUI_Change_Platform(""); break;
			case 300: ngS_.GUI_NewGame_Platform(""); break;
			case 301: startmenuScript_.GUI_Error(""); break;
			case 302: sS_.GUI_CEO_Umsatzbeteiligung(""); break;
			case 303: bueroS_.GUI_EngineShowSpiele(""); break;
			case 304: bueroS_.GUI_EngineShowSpiele(""); break;
			case 305: startmenuScript_.GUI_Error(""); break;
			case 306: startmenuScript_.GUI_Error(""); break;
			case 307: f2pS_.GUI_F2P(""); break;
			case 308: startmenuScript_.GUI_Error(""); break;
			case 309: startmenuScript_.GUI_Error(""); break;
			case 310: f2pS_.GUI_F2P_Select(""); break;
			case 311: f2pS_.GUI_F2P(""); break;
			case 312: ngS_.GUI_NewGame_Thema(""); break;
			case 313: sS_.GUI_DownloadCharts(""); break;
			case 314: sS_.GUI_MmoSpielerCharts(""); break;
			case 315: kS_.GUI_VomMarktNehmen(""); break;
			case 316: startmenuScript_.GUI_Error(""); break;
			case 317: startmenuScript_.GUI_Startjahr(""); break;
			case 318: sS_.GUI_RoomName(""); break;
			case 319: sS_.GUI_Aufgabe_Verschieben(""); break;
			case 320: sS_.GUI_SuppDevelopment(""); break;
			case 321: f2pS_.GUI_MMO_TO_F2P(""); break;
			case 322: f2pS_.GUI_Really_MMO_TO_F2P(""); break;
			case 323: kS_.GUI_NeueKonsole_Main(""); break;
			case 324: kS_.GUI_Konsole_Preis_Main(""); break;
			case 325: kS_.GUI_Konsole_VomMarkt_Main(""); break;
			case 326: npS_.GUI_Really_Personal_Entlassen(""); break;
			case 327: startmenuScript_.GUI_Error(""); break;
			case 328: bueroS_.GUI_Engine_kaufen(""); break;
			case 329: bueroS_.GUI_Engine_Features(""); break;
			case 330: bueroS_.GUI_EngineShowSpiele(""); break;
			case 331: sS_.GUI_Koordinieren(""); break;
			case 332: npS_.GUI_PersonalGroups(""); break;
			case 333: ngS_.GUI_Nachfolger_Remaster_Main(""); break;
			case 334: ngS_.GUI_NewGame_SelectRemaster(""); break;
			case 335: startmenuScript_.GUI_Error(""); break;
			case 336: bueroS_.GUI_DevKit_erwerben(""); break;
			case 337: bueroS_.GUI_Wirklich_DevKit_erwerben(""); break;
			case 338: StartCoroutine(sS_.ResetAllTimeCharts()); break;
			case 339: alphaTestS_.GUI_SelectSpielberichtAlt(""); break;
			case 340: alphaTestS_.GUI_ShowSpielbericht(""); break;
			case 341: startmenuScript_.GUI_Error(""); break;
			
		}
	}

	public void GUI_Error(string c, int state)
	{
	}

	/// <summary>
	/// Shows the "not enough money" notice for 2 seconds; UpdateTimer hides it afterwards.
	/// </summary>
	public void Show_NGG()
	{
		showNichtGenugGeld = 2f;
		ifS_.interface_Objects[49].SetActive(true);
	}

	/// <summary>
	/// Shows the "game saved" notice for 2 seconds, hidden later by UpdateTimer.
	/// </summary>
	public void Show_SpielGespeichert()
	{
		showSpielGespeichert = 2f;
		ifS_.interface_Objects[48].SetActive(true);
	}

	/// <summary>
	/// Plays the click sound unless it is already playing. The source is found lazily on "Blob",
	/// and the call that finds it returns without playing.
	/// </summary>
	public void SoundKlick()
	{
		if (soundKlick)
		{
			if (!soundKlick.isPlaying)
			{
				soundKlick.volume = volumeSounds;
				soundKlick.Play();
			}
		}
		else
		{
			GameObject goBlob = GameObject.Find("Blob");
			if (goBlob)
				soundKlick = (AudioSource)goBlob.GetComponent(typeof(AudioSource));
		}
	}

	public void RenderExterneGUIs()
	{
	}

	/// <summary>
	/// Time and calendar driver, skipped in "sceneMain". Notices, money display, weather and window
	/// scaling update every frame. Complaints, hints and the date advance only while menuState is
	/// 0, so any open window pauses game time.
	/// </summary>
	public void UpdateTimer()
	{

		if (SceneManager.GetActiveScene().name == "sceneMain")
			return;

		// The game arrays are rebuilt every frame, before any code below reads them.
		lS_.CreateArrays();

		timerSec += Time.deltaTime;
		// Runs about once per real second: order counts, the fan cap and the volume of the
		// production and arcade sounds.
		if (timerSec > 1)
		{
			timerSec = 0;

			monS_.CalcAmountAuftraege();

			if (fans > 1000000000)
				fans = 1000000000;

			soundProduktion.volume = volumeObjects;
			soundArcade.volume = volumeObjects;
		}

		showNichtGenugGeld -= Time.deltaTime;
		showSpielGespeichert -= Time.deltaTime;

		if (showSpielGespeichert < 0)
			ifS_.interface_Objects[48].SetActive(false);

		if (showNichtGenugGeld < 0)
			ifS_.interface_Objects[49].SetActive(false);

		// The displayed money moves 20% of the way to the real value each frame.
		moneyShow = Mathf.Lerp(moneyShow, money, 0.2f);

		UpdateRain(false);
		UpdateSnow(false);

		// The quad scale starts to grow only once the side scale is above 0.9, so the two parts of
		// the open animation play one after the other.
		sideScale = Mathf.Lerp(sideScale, 1, 0.2f);
		if(sideScale > 0.9f)
			quadScale = Mathf.Lerp(quadScale, 1, 0.2f);

		//WindowAnim
		if (windowAnim == true)
		{
			sideScale = 1f;
			quadScale = 1f;
		}

		if (menuState == 0)
		{
			lS_.SetGamesToLager();

			//MitarbeiterBeschwerde
			mitarbeiterBeschwerdeTimer += Time.deltaTime * gameSpeed;
			if (mitarbeiterBeschwerdeTimer > 120)
				lS_.MitarbeiterBeschwerde(false);

			if (mitarbeiterBeschwerde > 0)
				mitarbeiterBeschwerde -= Time.deltaTime * gameSpeed;

			gameHinweisTimer += Time.deltaTime * gameSpeed;
			if (gameHinweisTimer > 60)
				lS_.GameHinweis();

			dateTimer += Time.deltaTime * (spielgeschwindigkeit * gameSpeed);
			// While the week is not yet over, events, unlocks and the bankruptcy check run every
			// frame.
			if (dateTimer < 2) { eS_.Events(); fsS_.CheckFreischaltung(); lS_.CheckBankrott(); }
			if (dateTimer > 2)
			{
				dateTimer = 0;
				woche += 1;

				// When the fourth week ends, the monthly totals are reset before the weekly update
				// for that week runs; the month number then increases and the monthly update
				// follows.
				if(woche > 4)
					monS_.ResetMonatsBilanz();

				lS_.WochenUpdate(false);

				if (woche > 4)
				{
					woche = 1;
					monat += 1;
					monS_.MonatsUpdate();
					// After month 12 the new-year logic runs, the date moves to month 1 of the
					// next year and the game saves to slot 6.
					if (monat > 12)
					{
						lS_.NeuesJahr();
						monat = 1;
						jahr += 1;

						saveS_.SaveBuffer(6); //Autosave
					}
				}
			}
		}
	}

	/// <summary>
	/// Formats a date with the year offset by 1979; for example (1, 3, 2) gives "Y1980 M3 W2".
	/// </summary>
	public string GetDatum(int y, int m, int w)
	{
		string datum = null;
		datum = "Y" + (y + 1979).ToString() + " M" + m.ToString() + " W" + w.ToString();
		return datum;
	}

	/// <summary>
	/// Draws the bars, the games panel and the main buttons in the game scene, except in states 15,
	/// 16 and 35.
	/// </summary>
	public void RenderMainInterface()
	{
		if (SceneManager.GetActiveScene().name == "sceneMain") return;

		if (menuState == 15) return;
		if (menuState == 16) return;
		if (menuState == 35) return;

		ifS_.GUI_RenderBars("");
		RenderMyGames();


		int x = 0;
		int y = 0;
		int h = 0;

		ifS_.GUI_MainButtons("");
	}

	/// <summary>
	/// Slides the games panel 500 units right, easing 10% per frame, while the interface is hidden,
	/// a window is open, the speed differs from its base or room options are open, and slides it
	/// back otherwise. With lockGames on it stays at offset 0.
	/// </summary>
	public void RenderMyGames()
	{

		if (!myPanel_RenderMyGames) return;

		if (ifS_.invisInterface == true || menuState != 0 || gameSpeed != gameSpeedOrg || showRoomOptions == true)
		{
			if(!lockGames)
				RenderMyGames_pos.x = Mathf.Lerp(RenderMyGames_pos.x, 500, 0.1f);
		}
		else
			RenderMyGames_pos.x = Mathf.Lerp(RenderMyGames_pos.x, 0, 0.1f);

		if (lockGames == true)
			RenderMyGames_pos.x = 0;

		float newX = orgRenderMyGames_pos.x + RenderMyGames_pos.x;
		Vector2 anchored = ((RectTransform)myPanel_RenderMyGames.GetComponent(typeof(RectTransform))).anchoredPosition;
		anchored.x = newX;
		((RectTransform)myPanel_RenderMyGames.GetComponent(typeof(RectTransform))).anchoredPosition = anchored;

	}

	/// <summary>
	/// Rounds to the given number of decimals; for example Round(3.14159, 2) scales to 314.159,
	/// rounds to 314 and divides back to 3.14.
	/// </summary>
	public float Round(float value, int digits)
	{
		float mult = Mathf.Pow(10.0f, (float)digits);
		return Mathf.Round(value * mult) / mult;
	}

	/// <summary>
	/// Money formatting comes from logicScript.
	/// </summary>
	public string GetMoney(long i)
	{
		return lS_.GetMoney(i);
	}


	/// <summary>
	/// Finds the drink sound by name the first time, then plays it at the objects volume.
	/// </summary>
	public void PlaySoundDrink()
	{
		if (!audioSource_Drink)
		{
			GameObject DrinkA = GameObject.Find("SoundDrink");
			if (DrinkA)
				audioSource_Drink = (AudioSource)DrinkA.GetComponent(typeof(AudioSource));
		}

		audioSource_Drink.volume = volumeObjects;
		audioSource_Drink.Play();
	}

	/// <summary>
	/// Same lazy lookup as the drink sound, for the "SoundWC" object.
	/// </summary>
	public void PlaySoundWC()
	{
		if (!audioSource_WC)
		{
			GameObject WC_ = GameObject.Find("SoundWC");
			if (WC_)
				audioSource_WC = (AudioSource)WC_.GetComponent(typeof(AudioSource));
		}

		audioSource_WC.volume = volumeObjects;
		audioSource_WC.Play();
	}

	/// <summary>
	/// Plays the AudioSource on the object with the given name at the sounds volume. The fanfare is
	/// skipped while work-done icons are on, and an unknown name does nothing.
	/// </summary>
	public void PlaySound(string g)
	{

		if (g == "SoundFanfare" && workDoneIcons == true)
			return;

		GameObject SoundGO = GameObject.Find(g);
		if (SoundGO)
		{
			AudioSource SoundObject = (AudioSource)SoundGO.GetComponent(typeof(AudioSource));
			if (SoundObject)
			{
				SoundObject.volume = volumeSounds;
				SoundObject.Play();
			}
		}
	}

	/// <summary>
	/// Skipped while dev-point sounds are disabled. The first call only finds the source, and later
	/// calls do not restart a sound that is still playing.
	/// </summary>
	public void PlaySoundSoundGamePoint()
	{

		if (devPointDisabled == true)
			return;

		if (!soundGamePoint)
		{
			GameObject GoSound = GameObject.Find("SoundGamePoint");
			if (GoSound)
				soundGamePoint = (AudioSource)GoSound.GetComponent(typeof(AudioSource));
		}
		else
		{
			if (!soundGamePoint.isPlaying)
			{
				soundGamePoint.volume = volumeSounds;
				soundGamePoint.Play();
			}
		}
	}

	/// <summary>
	/// Same pattern as the game-point sound, for "SoundBug".
	/// </summary>
	public void PlaySoundSoundBug()
	{

		if (devPointDisabled == true)
			return;

		if (!soundBug)
		{
			GameObject goSound = GameObject.Find("SoundBug");
			if (goSound)
				soundBug = (AudioSource)goSound.GetComponent(typeof(AudioSource));
		}
		else
		{
			if (!soundBug.isPlaying)
			{
				soundBug.volume = volumeSounds;
				soundBug.Play();
			}
		}
	}

	/// <summary>
	/// Counts up with real time and wraps back to 0.1 once it passes 1, giving a repeating cycle of
	/// about 0.9 seconds.
	/// </summary>
	public void UpdateXpBalkenTimer()
	{
		xpBalkenTimer += Time.deltaTime;
		if (xpBalkenTimer > 1)
			xpBalkenTimer = 0.1f;
	}

	/// <summary>
	/// Sets both the IMGUI content colour and the general tint colour to the same value.
	/// </summary>
	public void SetColor(Color c)
	{
		GUI.contentColor = c;
		GUI.color = c;
	}

	public bool GetDemo()
	{
		return DEMO;
	}

	/// <summary>
	/// Books an amount by category code and updates both the yearly and monthly total for that
	/// category. Codes 0 to 3 and 14 to 16 are income and add to money; codes 4 to 13 and 17 are
	/// costs and subtract, so costs are passed as positive amounts. Any other code changes nothing.
	/// </summary>
	public void AddMoney(int typ, long amount)
	{
		switch (typ)
		{
			case 0:
				{
					jbUmsatzVerkauf += amount;
					mbUmsatzVerkauf += amount;
					money += amount;
				}
				break;
			case 1:
				{
					jbUmsatzAbos += amount;
					mbUmsatzAbos += amount;
					money += amount;
				}
				break;
			case 2:
				{
					jbUmsatzEngines += amount;
					mbUmsatzEngines += amount;
					money += amount;
				}
				break;
			case 3:
				{
					jbUmsatzSonstiges += amount;
					mbUmsatzSonstiges += amount;
					money += amount;
				}
				break;
			case 4:
				{
					jbAusgabenPersonal += amount;
					mbAusgabenPersonal += amount;
					money -= amount;
				}
				break;
			case 5:
				{
					jbAusgabenBuero += amount;
					mbAusgabenBuero += amount;
					money -= amount;
				}
				break;
			case 6:
				{
					jbAusgabenEntwicklung += amount;
					mbAusgabenEntwicklung += amount;
					money -= amount;
				}
				break;
			case 7:
				{
					jbAusgabenServer += amount;
					mbAusgabenServer += amount;
					money -= amount;
				}
				break;
			case 8:
				{
					jbAusgabenProduktion += amount;
					mbAusgabenProduktion += amount;
					money -= amount;
				}
				break;
			case 9:
				{
					jbAusgabenForschung += amount;
					mbAusgabenForschung += amount;
					money -= amount;
				}
				break;
			case 10:
				{
					jbAusgabenMarketing += amount;
					mbAusgabenMarketing += amount;
					money -= amount;
				}
				break;
			case 11:
				{
					jbAusgabenTraining += amount;
					mbAusgabenTraining += amount;
					money -= amount;
				}
				break;
			case 12:
				{
					jbAusgabenSupport += amount;
					mbAusgabenSupport += amount;
					money -= amount;
				}
				break;
			case 13:
				{
					jbAusgabenSonstiges += amount;
					mbAusgabenSonstiges += amount;
					money -= amount;
				}
				break;
			case 14:
				{
					jbUmsatzAuftrag += amount;
					mbUmsatzAuftrag += amount;
					money += amount;
				}
				break;
			case 15:
				{
					jbUmsatzTochterfirmen += amount;
					mbUmsatzTochterfirmen += amount;
					money += amount;
				}
				break;
			case 16:
				{
					jbUmsatzKonsolen += amount;
					mbUmsatzKonsolen += amount;
					money += amount;
				}
				break;
			case 17:
				{
					jbAusgabenKonsolen += amount;
					mbAusgabenKonsolen += amount;
					money -= amount;
				}
				break;
		}
	}

	/// <summary>
	/// Must be called every frame while hovering; the text is shown through logicScript only after
	/// more than 0.5 seconds of hover time.
	/// </summary>
	public void Tooltip(string tooltip)
	{
		tooltipTimer += Time.deltaTime;
		tooltipOn = true;
		if (tooltipTimer > 0.5f)
			lS_.Tooltip(tooltip);

	}

	/// <summary>
	/// Pre-creates 200 dev point objects parked at -9999 on all axes, tags them "DevPoint_I" and
	/// gives each a reference back to this script.
	/// </summary>
	public void CreateDevPointPool()
	{
		for(int i = 0; i < 200; i++)
		{
			GameObject dev_ = (GameObject)Instantiate(prefabs[3], new Vector3(-9999, -9999, -9999), Quaternion.identity);
			dev_.tag = "DevPoint_I";
			devPointScript dev_Script = (devPointScript)dev_.GetComponent(typeof(devPointScript));
			dev_Script.mS_ = this;
		}
	}

	/// <summary>
	/// Shifts both five-slot histories one place older, which drops slot 4, and writes the new pair
	/// into slot 0.
	/// </summary>
	public void SetNewGenre(int genre, int thema)
	{
		lastGenres[4] = lastGenres[3];
		lastGenres[3] = lastGenres[2];
		lastGenres[2] = lastGenres[1];
		lastGenres[1] = lastGenres[0];
		lastGenres[0] = genre;

		lastThema[4] = lastThema[3];
		lastThema[3] = lastThema[2];
		lastThema[2] = lastThema[1];
		lastThema[1] = lastThema[0];
		lastThema[0] = thema;
	}
	
	/// <summary>
	/// Clears the oldest filled history slot, checking from slot 4 down to slot 0; it does nothing
	/// when all five slots are already -1.
	/// </summary>
	public void RemoveLastGenre()
	{
		if (lastGenres[4] != -1)
		{
			lastGenres[4] = -1;
			lastThema[4] = -1;
		}
		else if (lastGenres[3] != -1)
		{
			lastGenres[3] = -1;
			lastThema[3] = -1;
		}
		else if (lastGenres[2] != -1)
		{
			lastGenres[2] = -1;
			lastThema[2] = -1;
		}
		else if (lastGenres[1] != -1)
		{
			lastGenres[1] = -1;
			lastThema[1] = -1;
		}
		else if (lastGenres[0] != -1)
		{
			lastGenres[0] = -1;
			lastThema[0] = -1;
		}
	}

	/// <summary>
	/// Starts at 1 and subtracts for each history slot holding the same genre and theme: 0.30,
	/// 0.20, 0.15, 0.10 and 0.05 from newest to oldest. A match in the two newest slots gives 0.5,
	/// and matches in all five give 0.2.
	/// </summary>
	public float GetGenreAbzug(int newGenre, int newThema)
	{
		float erg = 1;

		if (lastGenres[0] == newGenre && lastThema[0] == newThema)
			erg -= 0.30f;

		if (lastGenres[1] == newGenre && lastThema[1] == newThema)
			erg -= 0.2f;

		if (lastGenres[2] == newGenre && lastThema[2] == newThema)
			erg -= 0.15f;

		if (lastGenres[3] == newGenre && lastThema[3] == newThema)
			erg -= 0.1f;

		if (lastGenres[4] == newGenre && lastThema[4] == newThema)
			erg -= 0.05f;

		return erg;
	}
///NEW VIEW

	public void AddWorkDoneIcon(int roomID, string s, Sprite bmp)
	{
		// Adds a work-done icon under interface object 47 and links it to the room object named
		// "ROOM_" plus the room id, with the given tooltip and sprite.
		GameObject goNew = Instantiate<GameObject>(prefabsGUI[63]);
		goNew.transform.SetParent(ifS_.interface_Objects[47].transform, false);

		workIcon workIcon_ = (workIcon)goNew.GetComponent(typeof(workIcon));

		workIcon_.mS_ = this;
		workIcon_.rS_ = (roomScript)GameObject.Find("ROOM_" + (roomID)).GetComponent(typeof(roomScript));
		workIcon_.tooltip = s;

		((Image)((Transform)goNew.transform.FindChild("Image_Icon")).GetComponent(typeof(Image))).sprite = bmp;
	}

	/// <summary>
	/// Toggles rain when its timer runs out: rain lasts 30 to 59 seconds and dry spells 180 to 359.
	/// force flips the state once more, and the background and disable options keep it off. The
	/// sound, sky material and sunlight are found one per frame in that order; the visual effect
	/// runs only once all three are known.
	/// </summary>
	public void UpdateRain(bool force)
	{

		rainTimer -= Time.deltaTime;
		if (rainTimer < 0)
		{
			rain = !rain;
			if (rain == true)
				rainTimer = UnityEngine.Random.Range(30, 60);
			else
				rainTimer = UnityEngine.Random.Range(180, 360);
		}

		if (force == true)
			rain = !rain;

		if (background == true)
			rain = false;

		if (disableRain == true)
			rain = false;

		if (!rainEmitter)
			rainEmitter = GameObject.Find("DAX_Rain_Storm(mobile)");
		else
		{
			GameObject go;

			if (!rainSound)
			{
				go = GameObject.Find("StormRain_AudioSource");
				if (go) 
					rainSound = (AudioSource)go.GetComponent(typeof(AudioSource));
			}
			else if (!skyMaterial)
			{
				go = GameObject.Find("Background_MGT");
				if (go) skyMaterial = ((Renderer)go.GetComponent(typeof(Renderer))).material;
			}
			else if (!mySunlight)
			{
				go = GameObject.Find("SunlightNoShadow");
				if (go)
					mySunlight = go.GetComponent<Light>();
			}
			else
			{
				rainSound.volume = volumeAmbience;

				if (rain == true)
				{
					// While it rains the sky eases 5% per frame toward grey 0.6 and the sunlight
					// copies it; otherwise the sky eases back toward 0.9. The emitter, sound and
					// cone lights switch only when the state changes.
					skyMaterial.color = Color.Lerp(skyMaterial.color, new Color(0.6f, 0.6f, 0.6f, 1), 0.05f);
					mySunlight.color = skyMaterial.color;

					if (!rainEmitter.activeSelf)
					{
						rainEmitter.SetActive(true);
						rainSound.Play();
						SetConeLight(true);
					}
				}
				else
				{
					skyMaterial.color = Color.Lerp(skyMaterial.color, new Color(0.9f, 0.9f, 0.9f, 1), 0.05f);
					mySunlight.color = Color.Lerp(skyMaterial.color, Color.white, 0.05f);

					if (rainEmitter.activeSelf == true)
					{
						rainEmitter.SetActive(false);
						rainSound.Stop();
						SetConeLight(false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Snow switches on a timer like rain (30 to 59 seconds on, 60 to 119 off), but it is forced
	/// off outside months 12, 1 and 2. It is also off when the background or rain options disable
	/// it.
	/// </summary>
	public void UpdateSnow(bool force)
	{

		snowTimer -= Time.deltaTime;
		if (snowTimer < 0)
		{
			snow = !snow;
			if (snow == true)
				snowTimer = UnityEngine.Random.Range(30, 60);
			else
				snowTimer = UnityEngine.Random.Range(60, 120);
		}

		if (force == true)
			snow = !snow;

		if (background == true)
			snow = false;

		if (disableRain == true)
			snow = false;

		if (monat == 12 || monat == 1 || monat == 2)
		{ }
		else
			snow = false;

		if (!snowEmitter)
			snowEmitter = GameObject.Find("DAX_SoftSnow");
		else
		{
			if (snow == true)
			{
				if (!snowEmitter.activeSelf)
					snowEmitter.SetActive(true);
			}
			else
			{
				if (snowEmitter.activeSelf == true)
					snowEmitter.SetActive(false);
			}

			// The blend moves by the frame time and is clamped to 0..1, so a full fade in or out
			// takes about one second.
			if (snow == true)
			{
				if (!(snowAlpha >= 1))
				{
					snowAlpha += Time.deltaTime;
					if (snowAlpha > 1) snowAlpha = 1;
					matMisc[0].SetFloat("_Blend1", snowAlpha);
					matMisc[1].SetFloat("_Blend1", snowAlpha);
					matMisc[2].SetFloat("_Blend1", snowAlpha);

				}
			}

			if (snow == false)
			{
				if (!(snowAlpha <= 0))
				{
					snowAlpha -= Time.deltaTime;
					if (snowAlpha < 0) snowAlpha = 0;
					matMisc[0].SetFloat("_Blend1", snowAlpha);
					matMisc[1].SetFloat("_Blend1", snowAlpha);
					matMisc[2].SetFloat("_Blend1", snowAlpha);
				}
			}
		}
	}


	/// <summary>
	/// Turns the renderer of every "lightCone" tagged object on or off; rain turns them on.
	/// </summary>
	public void SetConeLight(bool b)
	{
		GameObject[] gos = null;
		gos = GameObject.FindGameObjectsWithTag("lightCone");

		foreach (GameObject go in gos)
			go.GetComponent<MeshRenderer>().enabled = b;
	}


	/// <summary>
	/// Returns the theme in brackets, "[A]" without a subtheme and "[A / B]" with one, and null
	/// when no game script is given.
	/// </summary>
	public string GetThemen(gameScript script_)
	{
		if (!script_)
			return null;

		if (script_.subthema == -1)
			return "[" + tS_.themen[script_.thema] + "]";

		return "[" + tS_.themen[script_.thema] + " / " + tS_.themen[script_.subthema] + "]";
	}

	public void SetFontSize()
	{
	}

	/// <summary>
	/// Turns on every setTextScript under this object, inactive ones included, and calls RemoveText
	/// on each.
	/// </summary>
	public void SetFontLanguage()
	{
		Debug.Log("SETFONTLANGUAGE()");

		Component[] children;

		children = GetComponentsInChildren<setTextScript>(true);

		foreach (setTextScript child in children)
		{
			child.enabled = true;
			child.RemoveText();
		}
	}

	public void SetFont()
	{
	}

	/// <summary>
	/// Without focus the frame rate drops to 30 with vsync off. With focus it returns to 60, and
	/// vSyncCount is set to 1 only when neither the vsync nor the fullscreen option is on.
	/// </summary>
	public void OnApplicationFocus(bool focusStatus)
	{
		focus = focusStatus;

		if (!focusStatus)
		{
			QualitySettings.vSyncCount = 0;
			Application.targetFrameRate = 30;
		}
		else
		{
			Application.targetFrameRate = 60;
			if (!vsync && !fullscreen)
				QualitySettings.vSyncCount = 1;
		}
	}

	/// <summary>
	/// After one frame, adds the prefabsGUI[72] object to the given parent, but only if the parent
	/// still has no children.
	/// </summary>
	public IEnumerator NoEntry(GameObject p)
	{
		yield return null;

		if (p.transform.childCount <= 0)
		{
			GameObject goNew = Instantiate<GameObject>(prefabsGUI[72]);
			goNew.transform.SetParent(p.transform, false);
		}
	}

	/// <summary>
	/// Spawns removal particles over every grid cell from (posX, posZ) to (posX+sizeX, posZ+sizeZ),
	/// ends included, in either direction. A size of 0 on either axis gives no cells. For example
	/// sizeX 2 and sizeZ -1 at (5, 5) give x 5 to 7 and z 5 to 4, so 6 cells.
	/// </summary>
	public IEnumerator CO_CreateAbreissePartikel(int sizeX, int sizeZ, int posX, int posZ)
	{
		yield return null;

		if (!brS_)
			yield break;

		UnityScript.Lang.Array arr = new UnityScript.Lang.Array();
		int maxPerFrame = 0;

		int x = 0;
		int y = 0;

		if (sizeX > 0 && sizeZ > 0)
		{
			x = posX;
			while (x <= posX + sizeX)
			{
				y = posZ;
				for (; y <= posZ + sizeZ; y++)
					arr.Push(new Vector3(x, 0, y));

				x += 1;
			}
		}

		if (sizeX < 0 && sizeZ > 0)
		{
			x = posX;
			while (x >= posX + sizeX)
			{
				y = posZ;
				for (; y <= posZ + sizeZ; y++)
					arr.Push(new Vector3(x, 0, y));

				x -= 1;
			}
		}

		if (sizeX > 0 && sizeZ < 0)
		{
			x = posX;
			while (x <= posX + sizeX)
			{
				y = posZ;
				for (; y >= posZ + sizeZ; y--)
					arr.Push(new Vector3(x, 0, y));

				x += 1;
			}
		}

		if (sizeX < 0 && sizeZ < 0)
		{
			x = posX;
			while (x >= posX + sizeX)
			{
				y = posZ;
				for (; y >= posZ + sizeZ; y--)
					arr.Push(new Vector3(x, 0, y));

				x -= 1;
			}
		}


		// Each particle is raised one unit above the floor, and at most 10 are created per frame
		// so large rooms do not stall a single frame.
		IEnumerator ie = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(arr);
		while (ie.MoveNext())
		{
			Vector3 pos = (Vector3)ie.Current;

			GameObject goPe = (GameObject)Instantiate(brS_.prefabRemoveRoomParticle, pos, Quaternion.Euler(-90, 0, 0));

			UnityScript.Lang.UnityRuntimeServices.Update(ie, pos);

			Vector3 goPePos = goPe.transform.position;
			goPePos.y = goPe.transform.position.y + 1;
			goPe.transform.position = goPePos;
			maxPerFrame++;
			if (maxPerFrame >= 10)
			{
				maxPerFrame = 0;
				yield return null;
			}
		}
	}

}
