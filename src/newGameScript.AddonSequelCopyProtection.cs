/*
 * Drives several menu panels of a game-development screen: a contract-list filter, choosing a
 * released game for an add-on, configuring and paying for add-on contents, choosing a predecessor
 * for a sequel, and choosing copy protection for the game in progress. Each list-building Init
 * method clears its container, instantiates one prefab item per qualifying game or option and ends
 * by starting mS_.NoEntry on that container. The matching button handlers take string commands and
 * move the UI by setting mS_.menuState. The add-on panel finds its addon object by name from
 * selectedAddon and the game by the addon's gameID, while the sequel and copy-protection panels
 * edit the shared gS_.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class newGameScript : MonoBehaviour {

/// <summary>
/// MENGE, ABGABE and GEHALT pick filter 0, 1 or 2 and rebuild the list. The button block below runs
/// for every command, including CANCEL and unknown strings. It enables all three filter buttons and
/// then disables the one matching filterAuftrag, so the active filter cannot be chosen again.
/// </summary>
public void GUI_ChooseAuftragsarbeit (string button) {
	switch(button){
	case "MENGE": filterAuftrag = 0; GUI_ChooseAuftragsarbeit_Init();break;
	case "ABGABE": filterAuftrag = 1; GUI_ChooseAuftragsarbeit_Init();break;
	case "GEHALT": filterAuftrag = 2; GUI_ChooseAuftragsarbeit_Init();break;
	case "CANCEL": mS_.menuState = 294; mS_.sS_.RemoveAllChilds (GUI_ChooseAuftragsarbeit_Objects[0]);break;
	}
	//buttons
	GUI_ChooseAuftragsarbeit_Objects[1].GetComponent<Button>().interactable=true;
	GUI_ChooseAuftragsarbeit_Objects[2].GetComponent<Button>().interactable=true;
	GUI_ChooseAuftragsarbeit_Objects[3].GetComponent<Button>().interactable=true;
	if(filterAuftrag == 0) GUI_ChooseAuftragsarbeit_Objects[1].GetComponent<Button>().interactable=false;
	if(filterAuftrag == 1) GUI_ChooseAuftragsarbeit_Objects[2].GetComponent<Button>().interactable=false;
	if(filterAuftrag == 2) GUI_ChooseAuftragsarbeit_Objects[3].GetComponent<Button>().interactable=false;
}

/// <summary>
/// Counts every object tagged "Addon" whose addonScript.gameID equals id. The result is 0 when
/// there are none.
/// </summary>
public int AmountUpdatesInEntwicklung (int id) {
	int amount = 0;
	GameObject[] list = GameObject.FindGameObjectsWithTag("Addon");
	foreach (GameObject go in list) {addonScript a_S_ = go.GetComponent<addonScript>();if (a_S_.gameID == id) amount++;}
	return amount;
}

public void GUI_NewGame_SelectGameAddon_Init () {
	mS_.sS_.RemoveAllChilds(GUI_NewGame_SelectGameAddon_Objects[0]);
	GameObject[] list = null;
	list = GameObject.FindGameObjectsWithTag("Game");
	foreach (GameObject go in list) {
		
		gameScript g_S_ = go.GetComponent<gameScript>();
		
		// Only the player's own published games that are still on sale qualify, and budget and
		// bundle entries are skipped.
		if (g_S_.playerGame == true && g_S_.veroeffentlicht == true && !g_S_.verkaufEnde && !g_S_.budgetGame && !g_S_.bundle) {
			GameObject item = (GameObject) Instantiate (mS_.prefabsGUI[31]);
			itemUpdate item_S_ = item.GetComponent<itemUpdate>();
			
			item_S_.gS_ = g_S_;
			item.transform.SetParent (GUI_NewGame_SelectGameAddon_Objects[0].transform, false);
			item.transform.FindChild ("Text_Name").GetComponent<Text>().text = g_S_.gameName;
			// Shows the game's addons value, formatted through GetMoney.
			item.transform.FindChild ("Text_Updates").GetComponent<Text>().text = mS_.GetMoney (g_S_.addons);
			if (g_S_.npcID != -1) item.transform.FindChild ("Image_NPC").gameObject.SetActive(true);
		}
	}
	StartCoroutine(mS_.NoEntry (GUI_NewGame_SelectGameAddon_Objects[0]));
}

public void GUI_NewGame_SelectGameAddon (string button){
	switch(button){
	case "CANCEL": mS_.sS_.RemoveAllChilds(GUI_NewGame_SelectGameAddon_Objects[0]);mS_.menuState = 200;break;
	}
}

/// <summary>
/// Flips content slot i of the add-on being edited and refreshes it. Slot 0 is forced off again
/// when the game has no bug points left. Nothing happens if no object named "ADDON_" plus
/// selectedAddon exists.
/// </summary>
public void GUI_SelectAddon_Button (int i) {
	GameObject add = GameObject.Find ("ADDON_" + selectedAddon.ToString());
	addonScript a_S_ = null;
	if (add) a_S_ = add.GetComponent<addonScript>();
	if (!add) return;
	GameObject game = GameObject.Find("GAME_" + a_S_.gameID.ToString());
	gameScript g_S_ = null;
	if (game) g_S_ = game.GetComponent<gameScript>();
	a_S_.inhalt[i] = !a_S_.inhalt[i];
	if (g_S_.pointsBugs <= 0) a_S_.inhalt[0] = false;
	a_S_.SetAddon();
}

/// <summary>
/// Every call recomputes all prices, stars and bonus labels before handling the button, so a
/// command matching no case just refreshes the panel.
/// </summary>
public void GUI_SelectAddon (string button){
	int i = 0;
	GameObject add = GameObject.Find ("ADDON_" + selectedAddon.ToString());
	addonScript a_S_ = null;
	if (add) a_S_ = add.GetComponent<addonScript>();
	if (!add) return;
	GameObject game = GameObject.Find("GAME_" + a_S_.gameID.ToString());
	gameScript g_S_ = null;
	if (game) g_S_ = game.GetComponent<gameScript>();

	//Preis berechnen
	int price = 0;
	bool buyVisible = false;
	for (i = 0;i<8;i++) {
		// Each selected slot costs addonCosts[i] times the game's devKosten, rounded. For example,
		// 0.1 times 50000 gives 5000.
		if (a_S_.inhalt[i] == true) price += Mathf.RoundToInt(mS_.addonCosts[i]*g_S_.devKosten);
		// Buying needs at least one slot other than 0, so the bug slot alone does not allow a
		// purchase.
		if (a_S_.inhalt[i] == true && i > 0) buyVisible = true;
		GUI_SelectAddon_Objects[16+i].GetComponent<Text>().text = "$"+mS_.GetMoney(Mathf.RoundToInt(mS_.addonCosts[i]*g_S_.devKosten));
	}
	GUI_SelectAddon_Objects[24].GetComponent<Text>().text = "$"+mS_.GetMoney(price);
	GUI_SelectAddon_Objects[35].GetComponent<Text>().text = g_S_.gameName;
	for (i=0;i<8;i++) if (a_S_.inhalt[i] == true) GUI_SelectAddon_Objects[8+i].GetComponent<Image>().color = Color.white; else GUI_SelectAddon_Objects[8+i].GetComponent<Image>().color = Color.black;
	//kein bug bei fertigem spiel
	if (g_S_.pointsBugs <= 0) GUI_SelectAddon_Objects[0].GetComponent<Button>().interactable = false;else GUI_SelectAddon_Objects[0].GetComponent<Button>().interactable = true;
	
	//Sternchen aktivieren
	GUI_SelectAddon_Objects[25].gameObject.SetActive(false);
	GUI_SelectAddon_Objects[26].gameObject.SetActive(false);
	GUI_SelectAddon_Objects[27].gameObject.SetActive(false);
	GUI_SelectAddon_Objects[28].gameObject.SetActive(false);
	GUI_SelectAddon_Objects[29].gameObject.SetActive(false);
	// Star thresholds are 1, 6, 11, 16 and 21, so umfang 12 lights three stars.
	if (a_S_.umfang >= 1) GUI_SelectAddon_Objects[25].gameObject.SetActive(true);
	if (a_S_.umfang >= 6) GUI_SelectAddon_Objects[26].gameObject.SetActive(true);
	if (a_S_.umfang >= 11) GUI_SelectAddon_Objects[27].gameObject.SetActive(true);
	if (a_S_.umfang >= 16) GUI_SelectAddon_Objects[28].gameObject.SetActive(true);
	if (a_S_.umfang >= 21) GUI_SelectAddon_Objects[29].gameObject.SetActive(true);
	
	//Bonuspunkte zählen
	float pointsBugs = 0;
	float pointsTechnik = 0;
	float pointsGameplay = 0;
	float pointsGrafik = 0;
	float pointsSound = 0;
	// Slot pairs share a category: 1 and 5 add to Technik, 2 and 4 to Gameplay, 3 and 7 to Grafik,
	// and slot 6 alone adds to Sound. The base uses plain assignment, so two slots in one category
	// still give a base of 1. The percentage bonuses below do add up. For example, Gameplay 300
	// with slots 2 and 4 gives 1 + 6 + 9 = 16.
	if (a_S_.inhalt[0] == true) pointsBugs = 5;
	if (a_S_.inhalt[1] == true) pointsTechnik = 1;
	if (a_S_.inhalt[2] == true) pointsGameplay = 1;
	if (a_S_.inhalt[3] == true) pointsGrafik = 1;
	if (a_S_.inhalt[4] == true) pointsGameplay = 1;
	if (a_S_.inhalt[5] == true) pointsTechnik = 1;
	if (a_S_.inhalt[6] == true) pointsSound = 1;
	if (a_S_.inhalt[7] == true) pointsGrafik = 1;
	if (a_S_.inhalt[0] == true) pointsBugs += Mathf.RoundToInt(g_S_.pointsBugs*0.2f);
	if (a_S_.inhalt[1] == true) pointsTechnik += Mathf.RoundToInt(g_S_.pointsTechnik*0.02f);
	if (a_S_.inhalt[2] == true) pointsGameplay += Mathf.RoundToInt(g_S_.pointsGameplay*0.02f);
	if (a_S_.inhalt[3] == true) pointsGrafik += Mathf.RoundToInt(g_S_.pointsGrafik*0.02f);
	if (a_S_.inhalt[4] == true) pointsGameplay += Mathf.RoundToInt(g_S_.pointsGameplay*0.03f);
	if (a_S_.inhalt[5] == true) pointsTechnik += Mathf.RoundToInt(g_S_.pointsTechnik*0.03f);
	if (a_S_.inhalt[6] == true) pointsSound += Mathf.RoundToInt(g_S_.pointsSound*0.03f);
	if (a_S_.inhalt[7] == true) pointsGrafik += Mathf.RoundToInt(g_S_.pointsGrafik*0.03f);
	// A game without bugs gets no bug reduction, even if slot 0 was set.
	if (g_S_.pointsBugs <= 0) pointsBugs = 0;
	GUI_SelectAddon_Objects[30].GetComponent<Text>().text = Mathf.RoundToInt(g_S_.pointsGameplay).ToString()+"+"+pointsGameplay.ToString();
	GUI_SelectAddon_Objects[31].GetComponent<Text>().text = Mathf.RoundToInt(g_S_.pointsGrafik).ToString()+"+"+pointsGrafik.ToString();
	GUI_SelectAddon_Objects[32].GetComponent<Text>().text = Mathf.RoundToInt(g_S_.pointsSound).ToString()+"+"+pointsSound.ToString();
	GUI_SelectAddon_Objects[33].GetComponent<Text>().text = Mathf.RoundToInt(g_S_.pointsTechnik).ToString()+"+"+pointsTechnik.ToString();

	// Bugs are shown as current value minus reduction, and the other categories as value plus
	// bonus.
	GUI_SelectAddon_Objects[34].GetComponent<Text>().text = Mathf.RoundToInt(g_S_.pointsBugs).ToString()+"-"+pointsBugs.ToString();
	
	switch(button){
	case "CANCEL":
	// Destroys the unpaid add-on object and returns to state 112.
	Destroy (add);mS_.menuState = 112;GUI_SelectAddon_Alle = false;break;
	case "JA":
	if(buyVisible == true){
	// On success this charges the price and also adds it to the game's devKosten, which the price
	// formula multiplies. When money is short, Show_NGG runs and nothing is saved. With no
	// purchasable slot, the menu goes to state 204.
	if (mS_.money >= price){GUI_SelectAddon_Alle = false;mS_.menuState = 0;a_S_.SetAddon();mS_.AddMoney (6,price);g_S_.devKosten += price;}else mS_.Show_NGG();
	}else mS_.menuState = 204;
	break;
	case "ALLE":
	// Selects or clears all eight slots together, and slot 0 still stays off for a game without
	// bugs.
	GUI_SelectAddon_Alle = !GUI_SelectAddon_Alle;
	for (i=0;i<8;i++) a_S_.inhalt[i] = GUI_SelectAddon_Alle;
	if (g_S_.pointsBugs <= 0) a_S_.inhalt[0] = false;
	a_S_.SetAddon();break;
	}
}

/// <summary>
/// Creates the addon object at the origin and initialises it after setting gameID and roomID. It
/// then copies the game's name and links the addon into the room's addon, addonS_ and addonID
/// fields. When no game or room object is found, those steps are skipped silently and the ID is
/// still returned.
/// </summary>
public int SetAddon (int roomID, int gameID) {
	GameObject add = (GameObject) Instantiate (mS_.prefabs[11], new Vector3(0,0,0), Quaternion.identity);
	addonScript a_S_ = add.GetComponent<addonScript>();
	a_S_.gameID = gameID;
	a_S_.roomID = roomID;
	a_S_.Init();
	GameObject go = GameObject.Find("GAME_" + gameID.ToString());
	if (go) {
		gameScript g_S_ = go.GetComponent<gameScript>();
		if (g_S_) a_S_.gameName = g_S_.gameName;
	}
	GameObject room = GameObject.Find("ROOM_" + roomID.ToString());
	if (room) {
		roomScript r_S_ = room.GetComponent<roomScript>();
		if (r_S_) {
			r_S_.addon = add;
			r_S_.addonS_ = a_S_;
			r_S_.addonID = a_S_.ID;
		}
	}
	return a_S_.ID;
}

public void GUI_NewGame_SelectVorgaenger_Init () {
mS_.sS_.RemoveAllChilds(GUI_NewGame_SelectVorgaenger_Objects[0]);
GameObject[] list = null;
list = GameObject.FindGameObjectsWithTag("Game");
foreach (GameObject go in list) {
	gameScript go_S_ = go.GetComponent<gameScript>();
	// A predecessor must be the player's own released game that is not budget, bundle, MMO add-on
	// or remaster and does not already have a sequel.
	if (go_S_.playerGame == true && go_S_.veroeffentlicht == true && !go_S_.budgetGame && !go_S_.bundle && go_S_.hasNachfolger == false && go_S_.mmoAddon == false && go_S_.remaster == false) {
		GameObject item = (GameObject) Instantiate (mS_.prefabsGUI[29]);
		itemVorgaenger item_S_ = item.GetComponent<itemVorgaenger>();
		item_S_.gS_ = go_S_;
		item.transform.SetParent (GUI_NewGame_SelectVorgaenger_Objects[0].transform, false);
		item.transform.FindChild ("Text_Name").GetComponent<Text>().text = go_S_.gameName;
		item.transform.FindChild ("Text_Spass_Num").GetComponent<Text>().text = Mathf.RoundToInt(go_S_.wertungGesamt)+"%";
		item.transform.FindChild ("Text_Verkauf_Num").GetComponent<Text>().text = mS_.GetMoney(go_S_.verkauftInsgesamt);
		item.transform.FindChild ("Image_Screen").GetComponent<Image>().sprite = go_S_.GetScreenshot();
		item.transform.FindChild ("Text_Datum").GetComponent<Text>().text = mS_.GetDatum (go_S_.jahr, go_S_.monat, go_S_.woche);
		// The hype preview uses the same formula that SetVorgangerData later writes to marketing.
		// A rating of 85 gives 4250 + 1000 + 2000 + 3000 + 4000 = 14250, and 14250 / 40000 * 100 =
		// 35.6, which is shown as 36. A rating of 100 reaches only 20000, which is 50.
		float v = go_S_.wertungGesamt*50;
		//gradierung
		if (go_S_.wertungGesamt > 50) v+= 1000;
		if (go_S_.wertungGesamt > 60) v+= 2000;
		if (go_S_.wertungGesamt > 70) v+= 3000;
		if (go_S_.wertungGesamt > 80) v+= 4000;
		if (go_S_.wertungGesamt > 90) v+= 5000;
		float vf = v /40000 * 100;
		if (vf > 100) vf = 100;
		if (vf<0) vf = 0;
		item.transform.FindChild ("Text_Hype_Num").GetComponent<Text>().text = Mathf.RoundToInt (vf).ToString();
		item.transform.FindChild ("Image_Hype").GetComponent<Image>().fillAmount = vf *0.01f;

		if (go_S_.maingenre > -1) item.transform.FindChild ("Image_Genre").GetComponent<Image>().sprite = mS_.spriteGenres[go_S_.maingenre];
		// The subgenre and logo children are destroyed rather than hidden when unused.
		if (go_S_.subgenre > -1) {
			item.transform.FindChild ("Image_Subgenre").gameObject.SetActive (true);
			item.transform.FindChild ("Image_Subgenre").GetComponent<Image>().sprite = mS_.spriteGenres[go_S_.subgenre];
		}else Destroy (item.transform.FindChild("Image_Subgenre").gameObject);

		if (go_S_.npcID != -1) {
			item.transform.FindChild ("Image_Logo").gameObject.SetActive (true);
			item.transform.FindChild ("Image_Logo").GetComponent<Image>().sprite = mS_.sS_.GetNpcLogo(go_S_.npcID);
		} else Destroy (item.transform.FindChild("Image_Logo").gameObject);


	}
}
StartCoroutine(mS_.NoEntry (GUI_NewGame_SelectVorgaenger_Objects[0]));
}

public void GUI_NewGame_SelectVorgaenger (string button){
switch(button){
// Cancelling drops the game under creation and decrements gameNummer.
case "CANCEL": mS_.sS_.RemoveAllChilds(GUI_NewGame_SelectVorgaenger_Objects[0]);mS_.menuState = 333;Destroy(game);mS_.gameNummer--;break;
}
}

/// <summary>
/// Copies the chosen predecessor's design into gS_: part number plus one, nachfolgerID set to the
/// predecessor's ID, name, themes, genres, weightings and sliders. Starting marketing follows the
/// rating formula shown in the selection list. CalculateDevCosts comes last so that it sees all the
/// copied fields and the concept.
/// </summary>
public void SetVorgangerData (gameScript gameS_) {
mS_.sS_.RemoveAllChilds(GUI_NewGame_SelectVorgaenger_Objects[0]);
gS_.teil = gameS_.teil+1;
gS_.nachfolgerID = gameS_.ID;
gS_.gameName = gameS_.gameName;
gS_.typ = gameS_.typ;
gS_.thema = gameS_.thema;
gS_.subthema = gameS_.subthema;
gS_.maingenre = gameS_.maingenre;
gS_.subgenre = gameS_.subgenre;
gS_.gameSize = gameS_.gameSize;
gS_.zielgruppe = gameS_.zielgruppe;
gS_.gewichtung_grafik = gameS_.gewichtung_grafik;
gS_.gewichtung_sound = gameS_.gewichtung_sound;
gS_.gewichtung_technik = gameS_.gewichtung_technik;
gS_.gewichtung_gameplay = gameS_.gewichtung_gameplay;
gS_.gameplay_grafik = gameS_.gameplay_grafik;
gS_.story_spiellaenge = gameS_.story_spiellaenge;
gS_.atmosphaere_funktionen = gameS_.atmosphaere_funktionen;
gS_.spieltiefe_einsteigerfreundlichkeit = gameS_.spieltiefe_einsteigerfreundlichkeit;
gS_.coregamer_casual = gameS_.coregamer_casual;
gS_.marketing = gameS_.wertungGesamt*50;
//gradierung
if (gameS_.wertungGesamt > 50) gS_.marketing+= 1000;
if (gameS_.wertungGesamt > 60) gS_.marketing+= 2000;
if (gameS_.wertungGesamt > 70) gS_.marketing+= 3000;
if (gameS_.wertungGesamt > 80) gS_.marketing+= 4000;
if (gameS_.wertungGesamt > 90) gS_.marketing+= 5000;
int i = 0;
// Only the first anzSprachen language entries are copied.
for (i=0;i<mS_.anzSprachen;i++) gS_.sprache[i] = gameS_.sprache[i];
mS_.menuState = 3;
GUI_NewGame_Seite1_Objects[1].GetComponent<InputField>().text = gS_.gameName;
CopyKonzept(gameS_);
gS_.CalculateDevCosts();
}

public void GUI_NewGame_Kopierschutz_Init () {
	int i = 0;
	mS_.sS_.RemoveAllChilds(GUI_NewGame_Kopierschutz_Objects[0]);
	// Walks indices 19 down to 0. An entry is listed only when it has a non-empty name and
	// mS_.kopierschutz[i] is above 0. While the hide toggle is on, an entry also needs a leistung
	// above 1.
	for (i=19;i>=0;i--) {if (tS_.kopierschutz[i].Length > 0 && mS_.kopierschutz[i] > 0) if (hideVeraltetenKopierschutz == false || (hideVeraltetenKopierschutz == true && mS_.kopierschutz_leistung[i] > 1)) {
		GameObject item = (GameObject) Instantiate (mS_.prefabsGUI[25]);
		item.transform.SetParent (GUI_NewGame_Kopierschutz_Objects[0].transform, false);
		itemCopyProtect item_S_ = item.GetComponent<itemCopyProtect>();
		item_S_.copyID = i;
		item_S_.gS_ = gS_;
		item.transform.FindChild ("Text_Name").GetComponent<Text>().text = tS_.kopierschutz[i];
		item.transform.FindChild ("Text_Preis_Num").GetComponent<Text>().text = "$"+ mS_.GetMoney (mS_.kopierschutz_preis[i]);
		item.transform.FindChild ("Text_EntwKosten_Num").GetComponent<Text>().text = "$"+ mS_.GetMoney (mS_.kopierschutz_devKosten[i]);
		// The effect bar treats leistung as a 0 to 100 value, so 40 fills 0.4.
		item.transform.FindChild ("Image_Effekt").GetComponent<Image>().fillAmount = mS_.kopierschutz_leistung[i] * 0.01f;
		item.transform.FindChild ("Text_Effekt_Num").GetComponent<Text>().text = mS_.kopierschutz_leistung[i].ToString();
	}
	}
	StartCoroutine(mS_.NoEntry (GUI_NewGame_Kopierschutz_Objects[0]));
}

public void GUI_NewGame_Kopierschutz (string button){
// Without a game in progress, no command is handled and no label is updated.
if (gS_ == null) return;
switch(button){
case "CANCEL": mS_.sS_.RemoveAllChilds(GUI_NewGame_Kopierschutz_Objects[0]);mS_.menuState = 10;break;
// Reads the toggle and rebuilds the list with the new filter.
case "TOGGLE": hideVeraltetenKopierschutz = GUI_NewGame_Kopierschutz_Objects[2].GetComponent<Toggle>().isOn;GUI_NewGame_Kopierschutz_Init();break;
// Setting -1 means no copy protection, and dev costs are recalculated to match.
case "REMOVE": gS_.kopierschutz = -1; gS_.CalculateDevCosts();mS_.menuState = 10;mS_.sS_.RemoveAllChilds(GUI_NewGame_Kopierschutz_Objects[0]);break;
// Buying opens the purchase dialog only if a chief's office exists, otherwise state 130.
case "BUY": if (mS_.lS_.ExistAnChefbuero() == true) {mS_.menuState = 103;mS_.bueroS_.GUI_Kopierschutz_erwerben_Init();}else mS_.menuState = 130;break;
}
// Refreshes the development cost label after every command.
GUI_NewGame_Kopierschutz_Objects[1].GetComponent<Text>().text = tS_.text[30]+" $"+mS_.GetMoney (gS_.devKosten);
}

public void GUI_NewGame_Seite1_Init () {
GUI_NewGame_Seite1_Objects[1].GetComponent<InputField>().text = gS_.gameName;
}
}
