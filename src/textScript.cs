/*
 * Gives the game object one place for its display strings: a set of string arrays sized once in
 * the constructor, plus loaders that pass text file paths to the sibling loadTextFiles component.
 * Each public LoadText* method first runs the loads that need no language code, then calls
 * LoadTextRAW with a folder code. LoadTextRAW makes the per-language load calls in a fixed order
 * and finally asks the sibling forschungScript to build its text array. Both loaders look up the
 * sibling components again if Start has not run yet, so they can be called early. This class only
 * allocates the arrays and never writes entries into them itself.
 */
using System;

[Serializable]
public class textScript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Sibling mainScript on the same game object, resolved in Start or looked up on demand by the
	/// loaders.
	/// </summary>
	private mainScript mS_;
	
	/// <summary>
	/// Sibling loadTextFiles component that every load call goes through; it must sit on the same
	/// game object as this script.
	/// </summary>
	private loadTextFiles ltS_;
	
	/// <summary>
	/// Each array's capacity is set in the constructor, and an index at or past it throws
	/// IndexOutOfRangeException, so any index used with text must be below 1000.
	/// </summary>
	public string[] text;
	
	public string[] hints;
	
	public string[] rooms;
	
	public string[] roomHints;
	
	public string[] objects;
	
	public string[] objectHints;
	
	public string[] themen;
	
	public string[] genres;
	
	public string[] hints_genres;
	
	public string[] features;
	
	public string[] hints_features;
	
	public string[] lizenz;
	
	public string[] kopierschutz;
	
	public string[] @event;
	
	public string[] freischaltung_Title;
	
	public string[] freischaltung_Short;
	
	public string[] freischaltung_Text;
	
	/// <summary>
	/// Each of the seven bewertung_* arrays has 9 slots, so valid indices run from 0 to 8.
	/// </summary>
	public string[] bewertung_Gameplay;
	
	public string[] bewertung_Grafik;
	
	public string[] bewertung_Sound;
	
	public string[] bewertung_Steuerung;
	
	public string[] bewertung_Gesamt;
	
	public string[] bewertung_GesamtMMOAddon;
	
	public string[] bewertung_GesamtF2P;
	
	public string[] ups;
	
	public string[] auftragsarbeit;
	
	public string[] land;
	
	public string[] sprache;
	
	public string[] games;
	
	public string[] widgets;
	
	public string[] fanAktion;
	
	public string[] immobilie;
	
	public string[] credits;
	
	public string[] training;
	
	public string[] marketing;
	
	public string[] mitarbeiterHinweis;
	
	public string[] gameHinweis;
	
	public string[] gameTyp;
	
	public string[] addons;
	
	public string[] engines;
	
	public string[] mitarbeiter;
	
	public string[] npcStudios;
	
	public string[] quotes;
	
	public string[] publisher;
	
	public string[] gameSize;
	
	public string[] hints_others;
	
	public string[] impGameplay;
	
	public string[] impSound;
	
	public string[] impGrafik;
	
	public string[] impMotion;
	
	public string[] tutorial;
	
	public string[] gameEvents;
	
	public string[] addonsMMO;
	
	public string[] resKonsole;
	
	public string[] f2p;
	
	/// <summary>
	/// The only integer array here, with 2000 slots, sized separately from the string arrays.
	/// </summary>
	public int[] gamesNr;
	/// <summary>
	/// Allocates every array at a fixed capacity with null entries. Nothing in this class grows
	/// them later, so any code that fills them must stay within these bounds.
	/// </summary>
	public textScript() {
		this.text = new string[1000];
		this.hints = new string[200];
		this.rooms = new string[100];
		this.roomHints = new string[100];
		this.objects = new string[200];
		this.objectHints = new string[200];
		this.themen = new string[200];
		this.genres = new string[100];
		this.hints_genres = new string[100];
		this.features = new string[41];
		this.hints_features = new string[41];
		this.lizenz = new string[1000];
		this.kopierschutz = new string[20];
		this.@event = new string[500];
		this.freischaltung_Title = new string[30];
		this.freischaltung_Short = new string[30];
		this.freischaltung_Text = new string[30];
		this.bewertung_Gameplay = new string[9];
		this.bewertung_Grafik = new string[9];
		this.bewertung_Sound = new string[9];
		this.bewertung_Steuerung = new string[9];
		this.bewertung_Gesamt = new string[9];
		this.bewertung_GesamtMMOAddon = new string[9];
		this.bewertung_GesamtF2P = new string[9];
		this.ups = new string[20];
		this.auftragsarbeit = new string[100];
		this.land = new string[20];
		this.sprache = new string[20];
		this.games = new string[2500];
		this.widgets = new string[10];
		this.fanAktion = new string[20];
		this.immobilie = new string[20];
		this.credits = new string[300];
		this.training = new string[50];
		this.marketing = new string[10];
		this.mitarbeiterHinweis = new string[30];
		this.gameHinweis = new string[30];
		this.gameTyp = new string[10];
		this.addons = new string[10];
		this.engines = new string[50];
		this.mitarbeiter = new string[200];
		this.npcStudios = new string[50];
		this.quotes = new string[500];
		this.publisher = new string[50];
		this.gameSize = new string[10];
		this.hints_others = new string[50];
		this.impGameplay = new string[20];
		this.impSound = new string[20];
		this.impGrafik = new string[20];
		this.impMotion = new string[20];
		this.tutorial = new string[100];
		this.gameEvents = new string[20];
		this.addonsMMO = new string[10];
		this.resKonsole = new string[100];
		this.f2p = new string[20];
		this.gamesNr = new int[2000];
	}
	/// <summary>
	/// Caches the sibling components. Unity calls Start only before this component's first frame,
	/// so a load started earlier from another script finds these fields unset. LoadTextRAW and
	/// MussNichtUebersetztWerden handle that case by looking the components up again.
	/// </summary>
	public virtual void Start() {
		this.mS_ = (mainScript)(this.GetComponent(typeof(mainScript)));
		this.ltS_ = (loadTextFiles)(this.GetComponent(typeof(loadTextFiles)));
	}
	/// <summary>
	/// The German entry point passes the three-letter code GER, so its paths look like
	/// GER/Text_GER.txt; every other wrapper passes a two-letter code.
	/// </summary>
	public virtual void LoadText() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("GER");
	}
	/// <summary>
	/// The wrappers differ only in the code they pass on. Adding a language needs a folder whose
	/// files follow the Stem_CODE.txt pattern, plus a matching wrapper.
	/// </summary>
	public virtual void LoadTextEnglisch() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("EN");
	}
	public virtual void LoadTextItalien() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("IT");
	}
	public virtual void LoadTextTurkey() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("TU");
	}
	public virtual void LoadTextFrench() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("FR");
	}
	public virtual void LoadTextCzech() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("CZ");
	}
	public virtual void LoadTextPolish() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("PL");
	}
	public virtual void LoadTextRussia() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("RU");
	}
	public virtual void LoadTextPortuguese() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("PT");
	}
	public virtual void LoadTextJapanese() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("JA");
	}
	public virtual void LoadTextSpain() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("ES");
	}
	public virtual void LoadTextChina() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("CN");
	}
	public virtual void LoadTextUngarn() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("HU");
	}
	public virtual void LoadTextHolland() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("NL");
	}
	public virtual void LoadTextKorea() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("KO");
	}
	public virtual void LoadTextBrazil() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("BR");
	}
	public virtual void LoadTextChinaTraditional() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("CT");
	}
	public virtual void LoadTextBulgarian() {
		this.MussNichtUebersetztWerden();
		this.LoadTextRAW("BG");
	}
	/// <summary>
	/// Builds every path as code, slash, file stem, underscore, code, then .txt. For example, c =
	/// "EN" turns the game-type file into EN/GameTyp_EN.txt. The calls run in the order listed on
	/// the one loadTextFiles instance, so a loader that depends on what an earlier one produced
	/// must stay after it.
	/// </summary>
	public virtual void LoadTextRAW(string c) {
		// Unity's overloaded bool test treats a missing or destroyed component as false, so this
		// lookup also covers a component that was never cached.
		if (!this.mS_) {
			this.mS_ = (mainScript)(this.GetComponent(typeof(mainScript)));
		}
		if (!this.ltS_) {
			this.ltS_ = (loadTextFiles)(this.GetComponent(typeof(loadTextFiles)));
		}
		// Runs the argument-free loads here as well, so calling LoadTextRAW directly still gets
		// them; when called through a wrapper, they run a second time.
		this.MussNichtUebersetztWerden();
		this.ltS_.LoadGameTyp(((c + "/GameTyp_") + c) + ".txt");
		this.ltS_.LoadGameNotes(((c + "/GameNotes_") + c) + ".txt");
		this.ltS_.LoadStaffNote(((c + "/StaffNote_") + c) + ".txt");
		this.ltS_.LoadMarketing(((c + "/Marketing_") + c) + ".txt");
		this.ltS_.LoadTraining(((c + "/Training_") + c) + ".txt");
		this.ltS_.LoadProperty(((c + "/Property_") + c) + ".txt");
		this.ltS_.LoadFanCampaign(((c + "/FanCampaign_") + c) + ".txt");
		this.ltS_.LoadContractWork(((c + "/ContractWork_") + c) + ".txt");
		this.ltS_.LoadUps(((c + "/Ups_") + c) + ".txt");
		this.ltS_.LoadWidgets(((c + "/Widgets_") + c) + ".txt");
		this.ltS_.LoadReviewTotal(((c + "/ReviewTotal_") + c) + ".txt");
		this.ltS_.LoadReviewTotalMMOAddon(((c + "/ReviewTotalMMOAddon_") + c) + ".txt");
		this.ltS_.LoadReviewGameplay(((c + "/ReviewGameplay_") + c) + ".txt");
		this.ltS_.LoadReviewGraphic(((c + "/ReviewGraphic_") + c) + ".txt");
		this.ltS_.LoadReviewSound(((c + "/ReviewSound_") + c) + ".txt");
		this.ltS_.LoadReviewControls(((c + "/ReviewControls_") + c) + ".txt");
		this.ltS_.LoadUnlockTitle(((c + "/UnlockTitle_") + c) + ".txt");
		this.ltS_.LoadUnlockShort(((c + "/UnlockShort_") + c) + ".txt");
		this.ltS_.LoadUnlockText(((c + "/UnlockText_") + c) + ".txt");
		this.ltS_.LoadTooltips(((c + "/Tooltip_") + c) + ".txt");
		this.ltS_.LoadFeatures(((c + "/Features_") + c) + ".txt");
		this.ltS_.LoadFeaturesTooltip(((c + "/FeaturesTooltip_") + c) + ".txt");
		this.ltS_.LoadRooms(((c + "/Rooms_") + c) + ".txt");
		this.ltS_.LoadRoomsTooltip(((c + "/RoomsTooltip_") + c) + ".txt");
		this.ltS_.LoadObjects(((c + "/Objects_") + c) + ".txt");
		this.ltS_.LoadObjectsTooltip(((c + "/ObjectsTooltip_") + c) + ".txt");
		this.ltS_.LoadGenres(((c + "/Genres_") + c) + ".txt");
		this.ltS_.LoadGenresTooltip(((c + "/GenresTooltip_") + c) + ".txt");
		this.ltS_.LoadTexts(((c + "/Text_") + c) + ".txt");
		this.ltS_.LoadCountrys(((c + "/Countrys_") + c) + ".txt");
		this.ltS_.LoadLanguages(((c + "/Languages_") + c) + ".txt");
		this.ltS_.LoadThemes(((c + "/Themes_") + c) + ".txt");
		this.ltS_.LoadEvents(((c + "/Events_") + c) + ".txt");
		this.ltS_.LoadAddons(((c + "/Addons_") + c) + ".txt");
		this.ltS_.LoadEngines(((c + "/Engines_") + c) + ".txt");
		this.ltS_.LoadMitarbeiter(((c + "/Employee_") + c) + ".txt");
		this.ltS_.LoadCopyProtect(((c + "/CopyProtect_") + c) + ".txt");
		this.ltS_.LoadNpcStudios(((c + "/NpcCompanies_") + c) + ".txt");
		this.ltS_.LoadQuotes(((c + "/Quotes_") + c) + ".txt");
		this.ltS_.LoadPublisher(((c + "/Publisher_") + c) + ".txt");
		this.ltS_.LoadGameSize(((c + "/GameSize_") + c) + ".txt");
		this.ltS_.LoadOthersTooltip(((c + "/OthersTooltip_") + c) + ".txt");
		this.ltS_.LoadImpGameplay(((c + "/ImpGameplay_") + c) + ".txt");
		this.ltS_.LoadImpSound(((c + "/ImpSound_") + c) + ".txt");
		this.ltS_.LoadImpGrafik(((c + "/ImpGraphics_") + c) + ".txt");
		this.ltS_.LoadImpMotion(((c + "/ImpMotion_") + c) + ".txt");
		this.ltS_.LoadTutorial(((c + "/Tutorial_") + c) + ".txt");
		this.ltS_.LoadGameEvents(((c + "/GameEvents_") + c) + ".txt");
		this.ltS_.LoadMMOAddons(((c + "/AddonMMO_") + c) + ".txt");
		this.ltS_.LoadResKonsole(((c + "/Res_Console_") + c) + ".txt");
		this.ltS_.LoadF2P(((c + "/F2P_") + c) + ".txt");
		// This is the last file load. The forschungScript call below runs only after all of these
		// calls return, and that component must be on the same object because the cast result is
		// used without a check.
		this.ltS_.LoadReviewTotalF2P(((c + "/ReviewTotalF2P_") + c) + ".txt");
		((forschungScript)(this.GetComponent(typeof(forschungScript)))).CreateTextArray();
	}
	/// <summary>
	/// Loads the data that takes no language code: LoadCredits, LoadNPCGames and LoadLizenzen
	/// receive no path, so the chosen language has no effect on them. It resolves the sibling
	/// components itself, so it can run before Start.
	/// </summary>
	public virtual void MussNichtUebersetztWerden() {
		if (!this.mS_) {
			this.mS_ = (mainScript)(this.GetComponent(typeof(mainScript)));
		}
		if (!this.ltS_) {
			this.ltS_ = (loadTextFiles)(this.GetComponent(typeof(loadTextFiles)));
		}
		this.ltS_.LoadCredits();
		this.ltS_.LoadNPCGames();
		this.ltS_.LoadLizenzen();
	}
}
