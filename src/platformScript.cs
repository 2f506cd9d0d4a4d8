/*
 * Simulates one console platform: either a rival on the market or one the player designs. Awake
 * and Start look up the components on the "Main" object, and Start gives a new rival platform the
 * current date. UpdateVerkauf advances sales. Rival totals drift toward a target, while player
 * platforms compute weekly units from price, quality, games, marketing, month, game year and
 * difficulty, then book revenue and costs through mainScript. Entwicklung adds development points,
 * and Update finishes the console once punkte reaches punkteMax. GetMarketshare compares this
 * platform's total with every platform in logicScript.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class platformScript : MonoBehaviour {
	[HideInInspector]
	public mainScript mS_;
	[HideInInspector]
	public textScript tS_;
	[HideInInspector]
	public logicScript lS_;
	[HideInInspector]
	public konsolenEntwicklungScript kS_;
	/// <summary>
	/// Start names the GameObject "PLATFORM_" plus ID, and Update relies on that name to find the
	/// previously owned platform.
	/// </summary>
	public int ID;
	public string platformName = string.Empty;
	public Sprite pic_sprite;
	public Sprite picNeu_sprite;
	public int jahrNeu = 21;
	public int devKosten = 10000;
	public int devKitPreis = 250000;
	public float marketshare = 50f;
	public bool removed;
	public bool imBesitz;
	public int stars;
	/// <summary>
	/// Target install base for a rival platform: verkauftInsgesamt only grows while below it, and
	/// both are clamped to the range 100000 to 300000000.
	/// </summary>
	public int verkaufteEinheitenOriginal = 100000;
	public int games;
	/// <summary>
	/// When true, a rival platform skips the yearly decline that starts five years after its
	/// release.
	/// </summary>
	public bool unendlich;
	public int maxSize = 4;
	public int jahr;
	public int monat;
	public int woche;
	public int verkauftInsgesamt;
	public int verkauftWoche;
	[HideInInspector]
	public float verkauftInsgesamt_Show;
	[HideInInspector]
	public float verkauftWoche_Show;
	public bool player;
	public bool complete;
	public int chip = -1;
	public int controller = -1;
	public int medium = -1;
	public int speicher = -1;
	public int design = -1;
	public int farbe;
	public int devCosts;
	public int punkteMax;
	public int punkte;
	/// <summary>
	/// A value of -1 means no room has been claimed yet; Update then looks for a free room of typ
	/// 15.
	/// </summary>
	public int roomID = -1;
	public int preis;
	public int produktionsKosten;
	public float qualitaet = 100f;
	public bool thirdparty = true;
	public int bonus;
	public long ausgaben_produktion;
	public long umsatz;
	public int start_qualitaet;
	public bool autoPreis;
	public float pointsHardware;
	public float marketing;
	public bool isHandheld;
	/// <summary>
	/// Each reference is only filled if still empty, so references assigned earlier are kept;
	/// nothing is assigned when no "Main" object exists.
	/// </summary>
	public virtual void Awake() {
		GameObject mainGo = GameObject.Find("Main");
		if (mainGo) {
			if (!mS_) mS_ = (mainScript)mainGo.GetComponent(typeof(mainScript));
			if (!tS_) tS_ = (textScript)mainGo.GetComponent(typeof(textScript));
			if (!lS_) lS_ = (logicScript)mainGo.GetComponent(typeof(logicScript));
			if (!kS_) kS_ = (konsolenEntwicklungScript)mainGo.GetComponent(typeof(konsolenEntwicklungScript));
		}
	}
	public virtual void Start() {
		// Unlike Awake, these lookups do not check that "Main" exists.
		if (!mS_) mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
		if (!tS_) tS_ = (textScript)GameObject.Find("Main").GetComponent(typeof(textScript));
		name = "PLATFORM_" + ID.ToString();
		// An all-zero date counts as unset, so only fresh rival platforms get the current date;
		// with platformZufall the target becomes a random multiple of one million, 1 to 199
		// million, since the integer Range excludes its maximum.
		if (jahr == 0 && monat == 0 && woche == 0 && !player) {
			jahr = mS_.jahr;
			monat = mS_.monat;
			woche = mS_.woche;
			if (mS_.platformZufall == true) verkaufteEinheitenOriginal = 1000000 * UnityEngine.Random.Range(1, 200);
		}
	}
	public virtual void UpdateVerkauf(bool spielstart) {
		if (removed == true) return;
		if (!mS_) return;
		if (!player) {
			// Range(0,10) yields 0 to 9, so only 8 or 9 pass: a 20% chance per call to cut the
			// devkit price by 500 while it is above 5000.
			if (UnityEngine.Random.Range(0, 10) > 7 && devKitPreis > 5000) devKitPreis -= 500;
			if (verkauftInsgesamt < verkaufteEinheitenOriginal && verkauftInsgesamt < 300000000 && verkaufteEinheitenOriginal < 300000000) {
				int num = 0;
				if (!spielstart) {
					// Each test overwrites num, so any games count up to 5 ends with a 40000
					// deduction, and more than 5 with none.
					if (games <= 0) num = 100000; if (games <= 1) num = 80000; if (games <= 3) num = 60000; if (games <= 5) num = 40000;
				}
				// Growth is 100000 to 199999 minus num; for example, with 2 games it is 60000 to
				// 159999.
				verkauftInsgesamt += 100000 + UnityEngine.Random.Range(0, 100000) - num;
			}
			// Platforms five or more game years old lose 200000 to 299999 units per call, unless
			// they are unendlich or this is the game start.
			if (!spielstart && !unendlich && mS_.jahr - jahr >= 5) verkauftInsgesamt -= 200000 + UnityEngine.Random.Range(0, 100000);
			if (verkauftInsgesamt < 100000) verkauftInsgesamt = 100000;
			if (verkaufteEinheitenOriginal < 100000) verkaufteEinheitenOriginal = 100000;
			if (verkauftInsgesamt > 300000000) verkauftInsgesamt = 300000000;
			if (verkaufteEinheitenOriginal > 300000000) verkaufteEinheitenOriginal = 300000000;
			return;
		}
		// Rounds cost+25 down to tens and ends the price in 9: cost 137 gives 162, then 16, then
		// 159.
		if (autoPreis == true) {
			preis = produktionsKosten + 25;
			preis /= 10;
			preis = preis * 10 - 1;
		}
		float num2 = GetQuality();
		// Quality loses 0.12 per call, plus 1 more whenever the current GetQuality is below the
		// stored value, and never goes below 0.
		if (!(num2 >= qualitaet)) qualitaet -= 1f;
		qualitaet -= 0.12f;
		if (!(qualitaet >= 0f)) qualitaet = 0f;
		// Base demand is 2500 minus the price, plus 10 per game, plus 0.001 per fan.
		float num3 = 2500f - (float)preis;
		num3 += (float)games * 10f;
		num3 += (float)mS_.fans * 0.001f;
		if (!(marketing <= 0f)) {
			// The boost factor is the budget divided by 20000, capped at 2, so demand is
			// multiplied by up to 2. The budget drains 100, plus 100 for each threshold it
			// exceeds: marketing 30000 gives ×1.75 and drops by 400.
			float num4 = marketing / 20000f;
			if (!(num4 <= 2f)) num4 = 2f;
			marketing -= 100f;
			if (!(marketing <= 5000f)) marketing -= 100f;
			if (!(marketing <= 15000f)) marketing -= 100f;
			if (!(marketing <= 25000f)) marketing -= 100f;
			if (!(marketing <= 50000f)) marketing -= 100f;
			num3 *= 1f + num4 * 0.5f;
		}
		// Demand times quality, minus up to 9999 of noise. Above 1000000 it resets to 1000000 plus
		// up to 499999; below 1000 it becomes 100 to 999.
		float num5 = num3 * qualitaet - (float)UnityEngine.Random.Range(0, 10000);
		if (!(num5 <= 1000000f)) num5 = 1000000f + (float)UnityEngine.Random.Range(0, 500000);
		if (!(num5 >= 1000f)) num5 = (float)UnityEngine.Random.Range(100, 1000);
		num5 += (float)bonus;
		// The bonus applies to one call only.
		bonus = 0;
		// Each unit of margin removes 1% of sales, capped at 70%: price 159 against cost 137 loses
		// 22%.
		float num6 = (float)(preis - produktionsKosten);
		if (!(num6 <= 0f)) {
			float num7 = num6 / 100f;
			if (!(num7 <= 0.7f)) num7 = 0.7f;
			float num8 = num5 * num7;
			num5 -= num8;
		}
		int num9 = games;
		// Platforms with fewer than six games sell a fraction; six or more leave num5 unchanged.
		switch (num9) {
		case 0:
			num5 *= 0.2f;
			break;
		case 1:
			num5 *= 0.4f;
			break;
		case 2:
			num5 *= 0.5f;
			break;
		case 3:
			num5 *= 0.6f;
			break;
		case 4:
			num5 *= 0.7f;
			break;
		case 5:
			num5 *= 0.8f;
			break;
		}
		// The price tiers compound: a price of 250 passes two tests, giving 0.95 × 0.95 = 0.9025.
		if (preis > 99) num5 *= 0.95f;
		if (preis > 199) num5 *= 0.95f;
		if (preis > 299) num5 *= 0.9f;
		if (preis > 399) num5 *= 0.8f;
		if (preis > 499) num5 *= 0.7f;
		if (preis > 599) num5 *= 0.6f;
		if (preis > 699) num5 *= 0.5f;
		if (preis > 799) num5 *= 0.4f;
		if (preis > 899) num5 *= 0.3f;
		// Months 11, 12 and 1 raise sales by 1.3, 2 and 1.5.
		if (mS_.monat == 11) num5 *= 1.3f;
		if (mS_.monat == 12) num5 *= 2f;
		if (mS_.monat == 1) num5 *= 1.5f;
		int num10 = mS_.jahr;
		// Game years 0 to 23 scale sales from 0.3 upward in steps of 0.03; any other year leaves
		// them unchanged.
		switch (num10) {
		case 0:
			num5 *= 0.3f;
			break;
		case 1:
			num5 *= 0.33f;
			break;
		case 2:
			num5 *= 0.36f;
			break;
		case 3:
			num5 *= 0.39f;
			break;
		case 4:
			num5 *= 0.42f;
			break;
		case 5:
			num5 *= 0.45f;
			break;
		case 6:
			num5 *= 0.48f;
			break;
		case 7:
			num5 *= 0.51f;
			break;
		case 8:
			num5 *= 0.54f;
			break;
		case 9:
			num5 *= 0.57f;
			break;
		case 10:
			num5 *= 0.6f;
			break;
		case 11:
			num5 *= 0.63f;
			break;
		case 12:
			num5 *= 0.66f;
			break;
		case 13:
			num5 *= 0.69f;
			break;
		case 14:
			num5 *= 0.72f;
			break;
		case 15:
			num5 *= 0.75f;
			break;
		case 16:
			num5 *= 0.78f;
			break;
		case 17:
			num5 *= 0.81f;
			break;
		case 18:
			num5 *= 0.84f;
			break;
		case 19:
			num5 *= 0.87f;
			break;
		case 20:
			num5 *= 0.9f;
			break;
		case 21:
			num5 *= 0.93f;
			break;
		case 22:
			num5 *= 0.96f;
			break;
		case 23:
			num5 *= 0.99f;
			break;
		case 24:
			num5 *= 1f;
			break;
		default:
			num5 *= 1f;
			break;
		}
		int num11 = mS_.schwierigkeit;
		// Difficulty 0 to 3 multiplies sales by 1.5, 1, 0.8 or 0.6; other values change nothing.
		switch (num11) {
		case 0:
			num5 *= 1.5f;
			break;
		case 1:
			num5 *= 1f;
			break;
		case 2:
			num5 *= 0.8f;
			break;
		case 3:
			num5 *= 0.6f;
			break;
		}
		// Fans grow by a random amount up to 1% of units, and this happens before negative units
		// are clamped to 0.
		mS_.fans = (int)((float)mS_.fans + UnityEngine.Random.Range(0f, num5 * 0.01f));
		if (!(num5 >= 0f)) num5 = 0f;
		verkauftWoche = (int)num5;
		verkauftInsgesamt = (int)((float)verkauftInsgesamt + num5);
		// Once the total reaches the 2 billion cap, the week's units are zeroed, so no revenue or
		// cost is booked.
		if (verkauftInsgesamt > 2000000000) {
			verkauftInsgesamt = 2000000000;
			verkauftWoche = 0;
		}
		// Revenue and production cost are tracked here and also passed to mainScript under
		// categories 16 and 17.
		ausgaben_produktion += produktionsKosten * verkauftWoche;
		umsatz += preis * verkauftWoche;
		mS_.AddMoney(16, preis * verkauftWoche);
		mS_.AddMoney(17, produktionsKosten * verkauftWoche);
		// Production cost drifts down by 0 to 2 per call, keeping the same floor of 85 used in
		// AddZufallProduktionskosten and GetProduktionskosten.
		produktionsKosten -= UnityEngine.Random.Range(0, 3);
		if (produktionsKosten < 85) produktionsKosten = 85;
		// The achievement is stored in PlayerPrefs once, at 50 million units sold.
		if (!mS_.ACH_KONSOLE_50 && verkauftInsgesamt >= 50000000) {
			PlayerPrefs.SetInt("ACH_KONSOLE_50", 1);
			mS_.ACH_KONSOLE_50 = true;
		}
	}
	/// <summary>
	/// i may be negative, but the result never drops below 85.
	/// </summary>
	public virtual void AddZufallProduktionskosten(int i) {
		produktionsKosten += i;
		if (produktionsKosten < 85) produktionsKosten = 85;
	}
	/// <summary>
	/// The chip gives a base of 0 to 4: chips 3 and 4 share 3, and any other value, including -1,
	/// gives 4. Storage 0 to 4 takes one off when the base is above its threshold; chip 2 with
	/// storage 1 gives 1. The result is kept within 0 to 4.
	/// </summary>
	public virtual int GetMaxSize() {
		int num = 0;
		int num2 = chip;
		switch (num2) {
		case 0:
			num = 0;
			break;
		case 1:
			num = 1;
			break;
		case 2:
			num = 2;
			break;
		case 3:
		case 4:
			num = 3;
			break;
		default:
			num = 4;
			break;
		}
		int num3 = speicher;
		switch (num3) {
		case 0:
			if (num > 0) num--;
			break;
		case 1:
			if (num > 1) num--;
			break;
		case 2:
		case 3:
			if (num > 2) num--;
			break;
		case 4:
			if (num > 3) num--;
			break;
		}
		if (num < 0) num = 0;
		if (num > 4) num = 4;
		return num;
	}
	/// <summary>
	/// Starts at 80, and each listed part subtracts a per-year penalty after its cutoff year: chip
	/// 10, storage 6, controller and medium 7, design 5. Handhelds check different part indices.
	/// Chip 2 in year 13 gives 60. Hardware points, divided by a difficulty-based divisor minus
	/// min(year,30), are added only when positive. The result is clamped to 0 to 100.
	/// </summary>
	public virtual float GetQuality() {
		float num = 80f;
		if (chip == 0 && mS_.jahr > 5) num -= (float)(mS_.jahr - 5) * 10f;
		if (chip == 1 && mS_.jahr > 8) num -= (float)(mS_.jahr - 8) * 10f;
		if (chip == 2 && mS_.jahr > 11) num -= (float)(mS_.jahr - 11) * 10f;
		if (chip == 3 && mS_.jahr > 14) num -= (float)(mS_.jahr - 14) * 10f;
		if (chip == 4 && mS_.jahr > 20) num -= (float)(mS_.jahr - 20) * 10f;
		if (chip == 5 && mS_.jahr > 26) num -= (float)(mS_.jahr - 26) * 10f;
		if (chip == 6 && mS_.jahr > 33) num -= (float)(mS_.jahr - 33) * 10f;
		if (chip == 7 && mS_.jahr > 38) num -= (float)(mS_.jahr - 38) * 10f;
		if (chip == 8 && mS_.jahr > 40) num -= (float)(mS_.jahr - 40) * 10f;
		if (chip == 41 && mS_.jahr > 42) num -= (float)(mS_.jahr - 42) * 10f;
		if (speicher == 26 && mS_.jahr > 4) num -= (float)(mS_.jahr - 4) * 6f;
		if (speicher == 27 && mS_.jahr > 7) num -= (float)(mS_.jahr - 7) * 6f;
		if (speicher == 28 && mS_.jahr > 9) num -= (float)(mS_.jahr - 9) * 6f;
		if (speicher == 29 && mS_.jahr > 12) num -= (float)(mS_.jahr - 12) * 6f;
		if (speicher == 30 && mS_.jahr > 17) num -= (float)(mS_.jahr - 17) * 6f;
		if (speicher == 31 && mS_.jahr > 20) num -= (float)(mS_.jahr - 20) * 6f;
		if (speicher == 32 && mS_.jahr > 22) num -= (float)(mS_.jahr - 22) * 6f;
		if (speicher == 33 && mS_.jahr > 24) num -= (float)(mS_.jahr - 24) * 6f;
		if (speicher == 34 && mS_.jahr > 27) num -= (float)(mS_.jahr - 27) * 6f;
		if (speicher == 35 && mS_.jahr > 31) num -= (float)(mS_.jahr - 31) * 6f;
		if (speicher == 36 && mS_.jahr > 35) num -= (float)(mS_.jahr - 35) * 6f;
		if (speicher == 37 && mS_.jahr > 38) num -= (float)(mS_.jahr - 38) * 6f;
		if (speicher == 38 && mS_.jahr > 41) num -= (float)(mS_.jahr - 41) * 6f;
		if (!isHandheld) {
			if (controller == 9 && mS_.jahr > 4) num -= (float)(mS_.jahr - 4) * 7f;
			if (controller == 10 && mS_.jahr > 7) num -= (float)(mS_.jahr - 7) * 7f;
			if (controller == 11 && mS_.jahr > 13) num -= (float)(mS_.jahr - 13) * 7f;
			if (controller == 12 && mS_.jahr > 19) num -= (float)(mS_.jahr - 19) * 7f;
			if (controller == 13 && mS_.jahr > 28) num -= (float)(mS_.jahr - 28) * 7f;
			if (controller == 14 && mS_.jahr > 34) num -= (float)(mS_.jahr - 34) * 7f;
			if (medium == 15 && mS_.jahr > 5) num -= (float)(mS_.jahr - 5) * 7f;
			if (medium == 16 && mS_.jahr > 11) num -= (float)(mS_.jahr - 11) * 7f;
			if (medium == 17 && mS_.jahr > 18) num -= (float)(mS_.jahr - 18) * 7f;
			if (medium == 18 && mS_.jahr > 25) num -= (float)(mS_.jahr - 25) * 7f;
			if (medium == 19 && mS_.jahr > 39) num -= (float)(mS_.jahr - 39) * 7f;
			if (medium == 20 && mS_.jahr > 41) num -= (float)(mS_.jahr - 41) * 7f;
			if (design == 21 && mS_.jahr > 4) num -= (float)(mS_.jahr - 4) * 5f;
			if (design == 22 && mS_.jahr > 9) num -= (float)(mS_.jahr - 9) * 5f;
			if (design == 23 && mS_.jahr > 15) num -= (float)(mS_.jahr - 15) * 5f;
			if (design == 24 && mS_.jahr > 25) num -= (float)(mS_.jahr - 25) * 5f;
		} else {
			if (controller == 55 && mS_.jahr > 8) num -= (float)(mS_.jahr - 8) * 7f;
			if (controller == 56 && mS_.jahr > 14) num -= (float)(mS_.jahr - 14) * 7f;
			if (controller == 57 && mS_.jahr > 20) num -= (float)(mS_.jahr - 20) * 7f;
			if (medium == 49 && mS_.jahr > 6) num -= (float)(mS_.jahr - 6) * 7f;
			if (medium == 50 && mS_.jahr > 12) num -= (float)(mS_.jahr - 12) * 7f;
			if (medium == 51 && mS_.jahr > 19) num -= (float)(mS_.jahr - 19) * 7f;
			if (medium == 52 && mS_.jahr > 26) num -= (float)(mS_.jahr - 26) * 7f;
			if (medium == 53 && mS_.jahr > 35) num -= (float)(mS_.jahr - 35) * 7f;
			if (design == 44 && mS_.jahr > 4) num -= (float)(mS_.jahr - 4) * 5f;
			if (design == 45 && mS_.jahr > 10) num -= (float)(mS_.jahr - 10) * 5f;
			if (design == 46 && mS_.jahr > 16) num -= (float)(mS_.jahr - 16) * 5f;
			if (design == 47 && mS_.jahr > 26) num -= (float)(mS_.jahr - 26) * 5f;
		}
		float num2 = 0f;
		int num3 = mS_.schwierigkeit;
		switch (num3) {
		case 0:
			num2 = pointsHardware / 100f;
			break;
		case 1:
			num2 = pointsHardware / 150f;
			break;
		case 2:
			num2 = pointsHardware / 200f;
			break;
		case 3:
			num2 = pointsHardware / 250f;
			break;
		}
		int num4 = mS_.jahr;
		if (num4 > 30) num4 = 30;
		num2 -= num4;
		if (!(num2 <= 0f)) num += num2;
		if (!(num <= 100f)) num = 100f;
		if (!(num >= 0f)) num = 0f;
		return num;
	}
	/// <summary>
	/// Clearing picNeu_sprite makes the swap happen only once, when the game year reaches jahrNeu.
	/// </summary>
	public virtual void SetNewPic() {
		if ((bool)picNeu_sprite) {
			if (!mS_) mS_ = (mainScript)GameObject.Find("Main").GetComponent(typeof(mainScript));
			if (mS_.jahr >= jahrNeu) {
				pic_sprite = picNeu_sprite;
				picNeu_sprite = null;
			}
		}
	}
	/// <summary>
	/// Sums 1% of every non-removed platform's total, including this one, and divides by 100, so
	/// the result is a percentage. For example, 2M out of 8M gives 80000, then 800, and 20000/800 =
	/// 25.
	/// </summary>
	public virtual void GetMarketshare() {
		if (removed == true) {
			marketshare = 0f;
			return;
		}
		long num = 0L;
		int num2 = 0;
		platformScript[] array = lS_.scriptPlatforms;
		for (int length = array.Length; num2 < length; num2++) {
			if ((bool)array[num2] && !array[num2].removed) num = (long)((float)num + (float)array[num2].verkauftInsgesamt * 0.01f);
		}
		float num3 = 0f;
		num3 = (float)num / 100f;
		num3 = (float)verkauftInsgesamt * 0.01f / num3;
		marketshare = num3;
	}
	/// <summary>
	/// speed is added and truncated. While punkte is at least punkteMax, every call clears the
	/// room's console link and grants the achievement once; Update completes the console itself.
	/// </summary>
	public virtual void Entwicklung(float speed) {
		punkte = (int)((float)punkte + speed);
		if (punkte >= punkteMax) {
			GameObject roomGo = GameObject.Find("ROOM_" + roomID);
			if ((bool)roomGo) {
				roomScript roomScript = (roomScript)roomGo.GetComponent(typeof(roomScript));
				roomScript.consoleID = -1;
				roomScript.console = null;
				roomScript.consoleS_ = null;
			}
			if (!mS_.ACH_KONSOLE) {
				PlayerPrefs.SetInt("ACH_KONSOLE", 1);
				mS_.ACH_KONSOLE = true;
			}
		}
	}
	public virtual float GetFortschritt() {
		return 100f / (float)punkteMax * (float)punkte;
	}
	/// <summary>
	/// Cost is quality × 5, plus 25 per difficulty level, plus 100 when konsoleProdCosts is
	/// positive, with a minimum of 85: quality 60 at difficulty 2 gives 350.
	/// </summary>
	public virtual int GetProduktionskosten() {
		int num = (int)(qualitaet * 5f);
		num += mS_.schwierigkeit * 25;
		if (mS_.konsoleProdCosts > 0) num += 100;
		if (num < 85) num = 85;
		return num;
	}
	public virtual void Update() {
		if (!player) return;
		// A player console without a room claims the first free room of typ 15 by writing its ID
		// into that room, but only in menuState 0.
		if (mS_.menuState == 0 && player == true && roomID == -1 && !complete) {
			int i = 0;
			roomScript[] scriptRooms = mS_.lS_.scriptRooms;
			int length = scriptRooms.Length;
			for (; i < length; i++) {
				if (!scriptRooms[i] || scriptRooms[i].consoleID != -1 || scriptRooms[i].typ != 15) continue;
				scriptRooms[i].consoleID = ID;
				roomID = scriptRooms[i].ID;
				break;
			}
		}
		// Completion waits for menuState 0 and full points. If the claimed room no longer exists,
		// this console object is destroyed instead.
		if (complete || mS_.menuState != 0 || punkte < punkteMax) return;
		if (IsRoomRemoved() == true) {
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		// The previously owned console or handheld, found by its "PLATFORM_" name, is marked
		// removed before the in-progress slot is promoted.
		if (!isHandheld) {
			if (mS_.myPlatform != -1) {
				GameObject platformGo = GameObject.Find("PLATFORM_" + mS_.myPlatform);
				if ((bool)platformGo) {
					platformScript platformScript = (platformScript)platformGo.GetComponent(typeof(platformScript));
					platformScript.removed = true;
				}
			}
		} else if (mS_.myHandheld != -1) {
			GameObject platformGo2 = GameObject.Find("PLATFORM_" + mS_.myHandheld);
			if ((bool)platformGo2) {
				platformScript platformScript2 = (platformScript)platformGo2.GetComponent(typeof(platformScript));
				platformScript2.removed = true;
			}
		}
		mS_.PlaySound("SoundFanfare");
		if (!isHandheld) {
			mS_.myPlatform = mS_.myPlatformInWork;
			mS_.myPlatformInWork = -1;
		} else {
			mS_.myHandheld = mS_.myHandheldInWork;
			mS_.myHandheldInWork = -1;
		}
		mS_.kS_.fertigeKonsole = ID;
		tag = "Platform";
		// complete stops this block from running again.
		complete = true;
		jahr = mS_.jahr;
		monat = mS_.monat;
		woche = mS_.woche;
		// Quality must be set first, because GetProduktionskosten reads qualitaet; the starting
		// price is cost plus 50.
		qualitaet = GetQuality();
		start_qualitaet = (int)qualitaet;
		produktionsKosten = GetProduktionskosten();
		preis = produktionsKosten + 50;
		maxSize = GetMaxSize();
		// Spawns a work icon under interface object 47, linked to the room, with text 578 as its
		// tooltip and this console's sprite.
		GameObject newIcon = (GameObject)UnityEngine.Object.Instantiate(mS_.prefabsGUI[63]);
		newIcon.transform.SetParent(mS_.ifS_.interface_Objects[47].transform, false);
		workIcon workIcon = (workIcon)newIcon.GetComponent(typeof(workIcon));
		workIcon.mS_ = mS_;
		workIcon.rS_ = (roomScript)GameObject.Find("ROOM_" + roomID).GetComponent(typeof(roomScript));
		string tooltip2 = (workIcon.tooltip = tS_.text[578]);
		((Image)newIcon.transform.FindChild("Image_Icon").GetComponent(typeof(Image))).sprite = pic_sprite;
		mS_.menuState = 271;
	}
	public virtual bool IsRoomRemoved() {
		if (!GameObject.Find("ROOM_" + roomID)) return true;
		return false;
	}
	public virtual void SetSprite() {
		if (!kS_) kS_ = (konsolenEntwicklungScript)GameObject.Find("Main").GetComponent(typeof(konsolenEntwicklungScript));
		// Each design owns a block of five sprites, and farbe picks one within it: design 23 with
		// farbe 2 gives designs[12]. Without a design, kein_design is used.
		if (design != -1) {
			int num = 0;
			if (design == 21) num = 0;
			if (design == 22) num = 5;
			if (design == 23) num = 10;
			if (design == 24) num = 15;
			if (design == 25) num = 20;
			if (design == 44) num = 25;
			if (design == 45) num = 30;
			if (design == 46) num = 35;
			if (design == 47) num = 40;
			if (design == 48) num = 45;
			pic_sprite = kS_.designs[num + farbe];
		} else pic_sprite = kS_.kein_design;
	}
}
