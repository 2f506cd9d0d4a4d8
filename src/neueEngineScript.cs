/*
 * Runs the menus for developing a game engine, either new or as an update of a finished own
 * engine. It creates the engine object, lets the player set name, price, license share, genre and
 * features, and starts development once the money is there. `eS_` and `engine` hold the engine
 * being built, and `orgES_` holds the original during an update. Every screen checks
 * `eS_.alteVersionID` to tell an update (not -1) from a new engine. The `GUI_*` handlers take a
 * button string and switch screens through `mS_.menuState`: 219 is the main page, 220 genre, 221
 * features, 184 the update list, and 183 is set on cancel. `Start` must run first, because every
 * other method uses `mS_` and `tS_`, and the caller sets `selectedRoomID` before an engine is
 * created.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[System.Serializable]
public class neueEngineScript : MonoBehaviour
{
	// Script Variablen
	mainScript mS_;
	textScript tS_;

	Vector2 scrollFeatures;
	Vector2 scrollUpdate;

	int buffer_scroll1;
	int buffer_scroll2;
	int buffer_scroll3;
	int buffer_scroll4;

	/// <summary>
	/// Room that receives the new engine. `CreateNewEngine` and `CreateUpdatedEngine` look up the
	/// GameObject named "ROOM_" plus this ID and write the engine ID into it; with the default -1
	/// the name is "ROOM_-1".
	/// </summary>
	[HideInInspector]
	public int selectedRoomID=-1;

	/// <summary>
	/// `engine` and `eS_` point to the engine under construction, set by `CreateEngine`. The
	/// handlers test `!this.eS_`, which becomes true once the CANCEL branch destroys the object.
	/// </summary>
	public GameObject engine;
	public engineScript eS_;

	string amountString="10000";
	/// <summary>
	/// Last parsed price. It keeps its value between starts, so an empty price field reuses the
	/// previous number, which is 0 at first.
	/// </summary>
	int amount=0;
	/// <summary>
	/// Flip state of the ENABLE button on the features page; it is reset to false when development
	/// starts so the next engine begins in the "enable" direction.
	/// </summary>
	bool enableAllFeatures=false;

	/// <summary>
	/// The code uses these entries: 0 title, 1 cost label, 2 feature count, 3 name field, 4 price
	/// field, 5 genre button, 6 object shown only for updates, 7 license slider, 8 percent label, 9
	/// genre label, 10 sell toggle.
	/// </summary>
	public GameObject[] GUI_Seite1_Objects;
	public GameObject[] GUI_Genre_Objects;
	/// <summary>
	/// Tint applied to feature buttons whose feature is not selected in `eS_.features`.
	/// </summary>
	public Color colorDeaktiviert;
	public GameObject[] GUI_Features_Objects;
	/// <summary>
	/// Engine being updated, set by `CreateUpdatedEngine`. It is only read when `eS_.alteVersionID`
	/// is not -1, so its features stay selected and are drawn with a lock.
	/// </summary>
	public engineScript orgES_;
	public GameObject[] GUI_UpdateEngine_Select_Objects;

	// Use this for initialization
	public void Start ()
	{
		// Both components come from this same GameObject; every later method depends on them.
		mS_=GetComponent<mainScript>();
		tS_=GetComponent<textScript>();
	}

	/// <summary>
	/// Counts up `engineNummer`, which the RANDOM name uses, and spawns the engine prefab at a
	/// fixed distant point. It marks the engine as owned and self-made and returns the new engine's
	/// ID for the room to store.
	/// </summary>
	public int CreateEngine(int roomID)
	{
		mS_.menuState=219;
		mS_.engineNummer+=1;
		this.engine=UnityEngine.Object.Instantiate(mS_.prefabs[1],new Vector3(9999,9999,9999),Quaternion.identity) as GameObject;
		this.eS_=this.engine.GetComponent<engineScript>();
		this.eS_.InitNewEngine(roomID);
		this.eS_.eigenproduktion=true;
		this.eS_.imBesitz=true;

		return this.eS_.ID;
	}
	
	/// <summary>
	/// Fills the main page once per engine. A new engine gets the default price text "10000"; an
	/// update overwrites it with the original's price and license slider value, because
	/// `CreateUpdatedEngine` copied those into `eS_` first.
	/// </summary>
	public void GUI_Seite1_Init()
	{
		this.GUI_Seite1_Objects[3].GetComponent<InputField>().text=eS_.engineName;
		this.GUI_Seite1_Objects[4].GetComponent<InputField>().text="10000";
		if (this.eS_.alteVersionID>-1)
		{
			this.GUI_Seite1_Objects[4].GetComponent<InputField>().text=this.eS_.preis.ToString();
			this.GUI_Seite1_Objects[7].GetComponent<Slider>().value=this.eS_.lizenzabgaben;
		}
	}
	
	/// <summary>
	/// Runs on every button call and syncs both ways. Labels are written from `eS_`, and the name,
	/// license slider and sell toggle are read back into `eS_` before the button is handled.
	/// </summary>
	public void GUI_Seite1(string button)
	{
		if (!this.eS_)
			return;
		
		if (this.eS_.alteVersionID==-1)
			this.GUI_Seite1_Objects[0].GetComponent<Text>().text=tS_.text[1];
		if (this.eS_.alteVersionID!=-1)
			this.GUI_Seite1_Objects[0].GetComponent<Text>().text=tS_.text[453];
		GUI_Seite1_Objects[1].GetComponent<Text>().text=tS_.text[30]+" $"+mS_.GetMoney(eS_.devKosten);
		GUI_Seite1_Objects[2].GetComponent<Text>().text=eS_.AmountFeatures().ToString();
		this.eS_.engineName=this.GUI_Seite1_Objects[3].GetComponent<InputField>().text;
		// The genre is copied from the original on update, so the genre button is disabled and
		// object 6 is shown instead.
		if (this.eS_.alteVersionID==-1)
		{
			this.GUI_Seite1_Objects[5].GetComponent<Button>().interactable=true;
			this.GUI_Seite1_Objects[6].SetActive(false);
		}
		else
		{
			this.GUI_Seite1_Objects[5].GetComponent<Button>().interactable=false;
			this.GUI_Seite1_Objects[6].SetActive(true);
		}
		this.GUI_Seite1_Objects[8].GetComponent<Text>().text=Mathf.RoundToInt(this.eS_.lizenzabgaben)+"%";
		this.eS_.lizenzabgaben=this.GUI_Seite1_Objects[7].GetComponent<Slider>().value;
		if (this.eS_.genre==-1)
			this.GUI_Seite1_Objects[9].GetComponent<Text>().text=tS_.text[116];
		else
			this.GUI_Seite1_Objects[9].GetComponent<Text>().text=tS_.genres[this.eS_.genre];

		this.eS_.engineVerkaufen=this.GUI_Seite1_Objects[10].GetComponent<Toggle>().isOn;
		// A lone minus sign is cleared because `Int32.Parse("-")` in the JA branch would throw a
		// FormatException.
		if (this.GUI_Seite1_Objects[4].GetComponent<InputField>().text=="-")
			this.GUI_Seite1_Objects[4].GetComponent<InputField>().text=string.Empty;
		// Price and license share can be edited only while the engine is marked for sale.
		this.GUI_Seite1_Objects[7].GetComponent<Slider>().interactable=this.eS_.engineVerkaufen;
		this.GUI_Seite1_Objects[4].GetComponent<InputField>().interactable=this.eS_.engineVerkaufen;

		switch (button) 
		{
			case "CANCEL":
				mS_.menuState=183;
				UnityEngine.Object.Destroy(this.engine);
			break;
			case "RANDOM":
				// With `engineNummer` at 3 the name ends in " #3"; the field is refreshed so the
				// next call does not read back the old text.
				eS_.engineName=mS_.ltS_.GetRandomEngineName()+" #"+mS_.engineNummer.ToString();
				this.GUI_Seite1_Objects[3].GetComponent<InputField>().text=eS_.engineName;
			break;
			case "GENRE":
				if (this.eS_.alteVersionID==-1)
				{
					mS_.menuState=220;
					GUI_Genre_Init();
				}
			break;
			case "FEATURES":
				mS_.menuState=221;
				GUI_Features_Init();
			break;
			case "BANK":
				mS_.menuState=273;
			break;
			// Checks run in order: no genre gives screen 305, zero cost (no features) gives 306,
			// and too little money calls `Show_NGG`. Only when all three pass does development
			// start and the cost get booked.
			case "JA":
				if (eS_.genre<=-1)
				{
					mS_.menuState=305; // Wähle ein Genre
				}
				else
				{
					if (eS_.devKosten<=0)
					{
						mS_.menuState=306; // Wähle Eigenschaften
					}
					else
					{
						if (mS_.money>=eS_.devKosten)
						{
							this.enableAllFeatures=false;
							eS_.StartDevelopment();
							mS_.AddMoney(6,eS_.devKosten);
							mS_.menuState=0;

							// The price is read after development has started. Values are clamped
							// to 0..500000, so "750000" is stored as 500000. Text beyond the int
							// range, such as "99999999999", makes `Int32.Parse` throw an
							// OverflowException before any clamping.
							if (this.GUI_Seite1_Objects[4].GetComponent<InputField>().text.Length>0)
								this.amount=Int32.Parse(this.GUI_Seite1_Objects[4].GetComponent<InputField>().text);
							if (this.amount<0)
								this.amount=0;
							if (this.amount>500000)
								this.amount=500000;
							this.eS_.preis=this.amount;
						}
						else
						{
							mS_.Show_NGG();
						}
					}
				}
			break;
		}
	}

	/// <summary>
	/// Counts all "Engine"-tagged objects that are self-made and have genre `i`. Objects without an
	/// `engineScript` are skipped.
	/// </summary>
	public int CalcMyEnginesWithGenre(int i)
	{
		int x=0;

		GameObject[] engines=GameObject.FindGameObjectsWithTag("Engine");
		foreach (GameObject engine in engines)
		{
			engineScript eS_=engine.GetComponent<engineScript>();
			if (eS_) 
			{
				if (eS_.eigenproduktion==true && eS_.genre==i)
				{
					x+=1;
				}
			}
		}

		return x;
	}

	/// <summary>
	/// Rebuilds the genre list for IDs 0 to 15, and only for genres with research above 0. Each
	/// button carries its ID in `itemGenre.engineGenreID`, shows how many own engines already use
	/// that genre, and takes its star sprite from `stars_Genre[i]`.
	/// </summary>
	public void GUI_Genre_Init()
	{
		mS_.sS_.RemoveAllChilds(this.GUI_Genre_Objects[0]);
		for (int i=0;i<=15;i+=1)
		{
			if (mS_.forschung_Genre[i]>0)
			{
				GameObject button=Instantiate<GameObject>(mS_.prefabsGUI[76]);
				button.transform.SetParent(this.GUI_Genre_Objects[0].transform,false);
				button.transform.FindChild("Text").GetComponent<Text>().text=tS_.genres[i];
				button.transform.FindChild("TextAmount").GetComponent<Text>().text=tS_.text[198]+" "+CalcMyEnginesWithGenre(i);
				button.transform.FindChild("Image").GetComponent<Image>().sprite=mS_.spriteGenres[i];
				button.transform.FindChild("Image_Stars").GetComponent<Image>().sprite=mS_.spriteStars[mS_.stars_Genre[i]];
				itemGenre iG=button.GetComponent<itemGenre>();
				iG.engineGenreID=i;
				button.GetComponent<tooltipScript>().c=tS_.hints_genres[i];
			}
		}
	}

	public void GUI_Genre(string button)
	{
		if (!this.eS_)
			return;

		switch (button) 
		{
			case "NEIN":
				mS_.sS_.RemoveAllChilds(this.GUI_Genre_Objects[0]);
				mS_.menuState=219;
			break;
		}

		// The cost label is refreshed on every call, including after NEIN.
		GUI_Genre_Objects[1].GetComponent<Text>().text=tS_.text[30]+" $"+mS_.GetMoney(eS_.devKosten);
	}

	/// <summary>
	/// For an update, the original's features are first forced on for IDs 0 to 40. The list is then
	/// built in three sections by `features_typ` 0, 1 and 2, each under a heading from
	/// `prefabsGUI[53]`, and only researched features get a button.
	/// </summary>
	public void GUI_Features_Init()
	{
		mS_.sS_.RemoveAllChilds(this.GUI_Features_Objects[0]);

		// Lock Features
		for (int i=0;i<=40;i+=1)
		{
			if (this.eS_.alteVersionID!=-1)
			{
				if (orgES_.features[i]==true)
				{
					this.eS_.features[i]=true;
				}
			}
		}

		for (int i=0;i<2;i+=1)
		{
			GameObject line=Instantiate<GameObject>(mS_.prefabsGUI[53]);
			line.transform.SetParent(this.GUI_Features_Objects[0].transform,false);
			if (i==0)
				line.GetComponent<Text>().text=tS_.text[33];
		}
		bool found=false;
		for (int i=0;i<mS_.anzFeatures;i+=1)
		{
			if (mS_.features_typ[i]==0 && mS_.forschung_Features[i]>0)
			{
				// `found` flips with each added button, so it ends true when the count is odd.
				// With three type-0 features the next heading uses three lines with the text on
				// the second; with two it uses two lines with the text on the first.
				found=!found;
				GameObject button=Instantiate<GameObject>(mS_.prefabsGUI[52]);
				button.transform.SetParent(this.GUI_Features_Objects[0].transform,false);
				itemFeatureSelect iFS=button.GetComponent<itemFeatureSelect>();
				iFS.featureID=i;

				button.transform.FindChild("Image_Icon").GetComponent<Image>().sprite=mS_.spriteFeatures[i];
				button.transform.FindChild("Image_Typ").GetComponent<Image>().sprite=mS_.brS_.spriteRooms[14];
				button.transform.FindChild("Text").GetComponent<Text>().text=tS_.features[i];
				button.transform.FindChild("Text_Preis").GetComponent<Text>().text="$"+mS_.GetMoney(mS_.featuresCosts[i]);
				if (this.eS_.alteVersionID!=-1)
				{
					if (orgES_.features[i]==true)
						button.transform.FindChild("Image_Lock").gameObject.SetActive(true);
				}
				// Feature 20 here and feature 30 in the next section always show the lock;
				// `GUI_Features` also forces both on when ENABLE switches everything off.
				if (i==20) // ID20 Computersteuerung
					button.transform.FindChild("Image_Lock").gameObject.SetActive(true);
				if (!this.eS_.features[i])
					button.GetComponent<Image>().color=this.colorDeaktiviert;
				button.GetComponent<tooltipScript>().c=tS_.hints_features[i];
			}
		}
		if (found==true)
		{
			for (int i=0;i<3;i+=1)
			{
				GameObject line=Instantiate<GameObject>(mS_.prefabsGUI[53]);
				line.transform.SetParent(this.GUI_Features_Objects[0].transform,false);
				if (i==1)
					line.GetComponent<Text>().text=tS_.text[34];
			}
		}
		else
		{
			for (int i=0;i<2;i+=1)
			{
				GameObject line=Instantiate<GameObject>(mS_.prefabsGUI[53]);
				line.transform.SetParent(this.GUI_Features_Objects[0].transform,false);
				if (i==0)
					line.GetComponent<Text>().text=tS_.text[34];
			}
		}
		found=false;
		for (int i=0;i<mS_.anzFeatures;i+=1)
		{
			if (mS_.features_typ[i]==1 && mS_.forschung_Features[i]>0)
			{
				found=!found;

				GameObject button=Instantiate<GameObject>(mS_.prefabsGUI[52]);
				button.transform.SetParent(this.GUI_Features_Objects[0].transform,false);
				itemFeatureSelect iFS=button.GetComponent<itemFeatureSelect>();
				iFS.featureID=i;

				button.transform.FindChild("Image_Icon").GetComponent<Image>().sprite=mS_.spriteFeatures[i];
				button.transform.FindChild("Image_Typ").GetComponent<Image>().sprite=mS_.bmpSprites[169];
				button.transform.FindChild("Text").GetComponent<Text>().text=tS_.features[i];
				button.transform.FindChild("Text_Preis").GetComponent<Text>().text="$"+mS_.GetMoney(mS_.featuresCosts[i]);
				if (this.eS_.alteVersionID!=-1)
				{
					if (orgES_.features[i]==true)
						button.transform.FindChild("Image_Lock").gameObject.SetActive(true);
				}
				if (i==30) // ID30 Verkaufsmechanismus
					button.transform.FindChild("Image_Lock").gameObject.SetActive(true);

				if (!this.eS_.features[i])
					button.GetComponent<Image>().color=this.colorDeaktiviert;
				button.GetComponent<tooltipScript>().c=tS_.hints_features[i];
			}
		}
		if (found==true)
		{
			for (int i=0;i<3;i+=1)
			{
				GameObject line=Instantiate<GameObject>(mS_.prefabsGUI[53]);
				line.transform.SetParent(this.GUI_Features_Objects[0].transform,false);
				if (i==1)
					line.GetComponent<Text>().text=tS_.text[35];
			}
		}
		else
		{
			for (int i=0;i<2;i+=1)
			{
				GameObject line=Instantiate<GameObject>(mS_.prefabsGUI[53]);
				line.transform.SetParent(this.GUI_Features_Objects[0].transform,false);
				if (i==0)
					line.GetComponent<Text>().text=tS_.text[35];
			}
		}
		for (int i=0;i<mS_.anzFeatures;i+=1)
		{
			if (mS_.features_typ[i]==2 && mS_.forschung_Features[i]>0)
			{
				found=!found;

				GameObject button=Instantiate<GameObject>(mS_.prefabsGUI[52]);
				button.transform.SetParent(this.GUI_Features_Objects[0].transform,false);
				itemFeatureSelect iFS=button.GetComponent<itemFeatureSelect>();
				iFS.featureID=i;
				
				button.transform.FindChild("Image_Icon").GetComponent<Image>().sprite=mS_.spriteFeatures[i];
				button.transform.FindChild("Image_Typ").GetComponent<Image>().sprite=mS_.bmpSprites[195];
				button.transform.FindChild("Text").GetComponent<Text>().text=tS_.features[i];
				button.transform.FindChild("Text_Preis").GetComponent<Text>().text="$"+mS_.GetMoney(mS_.featuresCosts[i]);
				if (this.eS_.alteVersionID!=-1)
				{
					if (orgES_.features[i]==true)
						button.transform.FindChild("Image_Lock").gameObject.SetActive(true);
				}
				if (!this.eS_.features[i])
					button.GetComponent<Image>().color=this.colorDeaktiviert;
				button.GetComponent<tooltipScript>().c=tS_.hints_features[i];
			}
		}
		
		// Costs are recomputed after the original's features may have been copied in, so the cost
		// label the caller writes next is current.
		this.eS_.CalculateDevCosts();
	}

	/// <summary>
	/// JA returns to the main page. ENABLE toggles between all researched features and a minimal
	/// set: everything off, then the original's features restored for an update, plus features 20
	/// and 30.
	/// </summary>
	public void GUI_Features(string button)
	{
		if (!this.eS_)
			return;

		switch (button) 
		{
			case "JA":
				mS_.sS_.RemoveAllChilds(this.GUI_Features_Objects[0]);
				mS_.menuState=219;
			break;
			case "ENABLE":
				if (this.enableAllFeatures==false)
				{
					this.enableAllFeatures=true;
					for (int i=0;i<mS_.anzFeatures;i+=1)
					{
						if (mS_.forschung_Features[i]>0)
							this.eS_.features[i]=true;
					}
				}
				else
				{
					this.enableAllFeatures=false;
					for (int i=0;i<mS_.anzFeatures;i+=1)
					{
						this.eS_.features[i]=false;
						if (this.eS_.alteVersionID!=-1)
						{
							if (orgES_.features[i]==true)
								this.eS_.features[i]=true;
						}
					}
					this.eS_.features[20]=true;
					this.eS_.features[30]=true;
				}
				// The list is rebuilt and costs recalculated before the labels below are written,
				// so the cost shown matches the new selection.
				GUI_Features_Init();
			break;
		}

		if (this.eS_.alteVersionID==-1)
			this.GUI_Features_Objects[1].GetComponent<Text>().text=tS_.text[1];
		if (this.eS_.alteVersionID!=-1)
			this.GUI_Features_Objects[1].GetComponent<Text>().text=tS_.text[453];
		GUI_Features_Objects[2].GetComponent<Text>().text=tS_.text[30]+" $"+mS_.GetMoney(eS_.devKosten);
	}

	/// <summary>
	/// NEW_ENGINE creates the engine before `GUI_Seite1_Init`, which reads `eS_.engineName`.
	/// UPDATE_ENGINE only opens the list; the update engine is created later through
	/// `CreateUpdatedEngine`.
	/// </summary>
	public void GUI_CreateEngine(string button)
	{
		switch (button) 
		{
			case "NEW_ENGINE":
				mS_.menuState=219;
				CreateNewEngine();
				GUI_Seite1_Init();
			break;
			case "UPDATE_ENGINE":
				mS_.menuState=184;
				GUI_UpdateEngine_Select_Init();
			break;
		}
	}

	/// <summary>
	/// Nothing is created unless "ROOM_" plus `selectedRoomID` exists and carries a `roomScript`.
	/// The call goes through `mS_.neS_`.
	/// </summary>
	public void CreateNewEngine()
	{
		GameObject goR_=GameObject.Find("ROOM_"+selectedRoomID);
		if (goR_)
		{
			roomScript rS_=goR_.GetComponent<roomScript>();
			if (rS_)
				rS_.engineID=mS_.neS_.CreateEngine(selectedRoomID);
		}
	}

	/// <summary>
	/// If "ENGINE_" plus the ID is not found, `orgES_` keeps its earlier value. The copy takes
	/// features, genre, price and license share, and appends "+" to the name, so "Alpha" becomes
	/// "Alpha+". Setting `alteVersionID` puts every screen into update mode, and costs are
	/// recalculated before the main page is filled.
	/// </summary>
	public void CreateUpdatedEngine(int orgEngineID)
	{
		GameObject goE_=GameObject.Find("ENGINE_"+orgEngineID);
		if (goE_)
			orgES_=goE_.GetComponent<engineScript>();

		GameObject goR_=GameObject.Find("ROOM_"+selectedRoomID);
		if (goR_)
		{
			roomScript rS_=goR_.GetComponent<roomScript>();
			if (rS_)
			{
				rS_.engineID=CreateEngine(selectedRoomID);
				if (this.eS_)
				{
					for (int i=0;i<mS_.anzFeatures;i+=1)
						this.eS_.features[i]=this.orgES_.features[i];
					this.eS_.genre=this.orgES_.genre;
					this.eS_.alteVersionID=orgEngineID;
					this.eS_.engineName=this.orgES_.engineName+"+";
					this.eS_.preis=this.orgES_.preis;
					this.eS_.lizenzabgaben=this.orgES_.lizenzabgaben;
					this.eS_.engineErsetzen=true;
					this.eS_.CalculateDevCosts();
					GUI_Seite1_Init();
				}
			}
		}
	}

	/// <summary>
	/// Lists self-made, finished engines, leaving out any that an unfinished engine already
	/// updates. Each item holds its `engineScript` in `engineButton`. Engines not for sale get
	/// price and share labels at alpha 0.3.
	/// </summary>
	public void GUI_UpdateEngine_Select_Init()
	{
		mS_.sS_.RemoveAllChilds(this.GUI_UpdateEngine_Select_Objects[0]);

		GameObject[] engines=null;
		engines=GameObject.FindGameObjectsWithTag("Engine");
		foreach (GameObject engine in engines)
		{
			engineScript eS_=engine.GetComponent<engineScript>();
			if (eS_.eigenproduktion==true && eS_.fertig==true && EngineWirdGeupdatet(eS_.ID)==false)
			{
				GameObject engineItem=Instantiate<GameObject>(mS_.prefabsGUI[21]);
				engineItem.transform.SetParent(this.GUI_UpdateEngine_Select_Objects[0].transform,false);
				engineButton eB=engineItem.GetComponent<engineButton>();
				eB.eS_=eS_;

				engineItem.transform.FindChild("Text_Name").GetComponent<Text>().text=eS_.engineName;
				engineItem.transform.FindChild("Text_Preis_Num").GetComponent<Text>().text="$"+mS_.GetMoney(eS_.preis);
				engineItem.transform.FindChild("Text_Gewinn_Num").GetComponent<Text>().text=eS_.lizenzabgaben+" %";
				engineItem.transform.FindChild("Text_Features_Num").GetComponent<Text>().text=eS_.AmountFeatures().ToString();
				engineItem.transform.FindChild("Text_Genre").GetComponent<Text>().text=tS_.genres[eS_.genre];
				if (eS_.eigenproduktion==true)
					engineItem.transform.FindChild("Image_Eigenentwicklung").gameObject.SetActive(true);
				if (eS_.engineVerkaufen==false && eS_.eigenproduktion==true)
				{
					float alfa=0.3f;
					Color col=engineItem.transform.FindChild("Text_Preis_Num").GetComponent<Text>().color;
					col.a=alfa;
					engineItem.transform.FindChild("Text_Preis_Num").GetComponent<Text>().color=col;
					alfa=0.3f;
					Color col2=engineItem.transform.FindChild("Text_Gewinn_Num").GetComponent<Text>().color;
					col2.a=alfa;
					engineItem.transform.FindChild("Text_Gewinn_Num").GetComponent<Text>().color=col2;
				}
			}
		}
		
		StartCoroutine(mS_.NoEntry(this.GUI_UpdateEngine_Select_Objects[0]));
	}

	/// <summary>
	/// True when some unfinished engine has `alteVersionID` equal to `orgID`. For example, if an
	/// unfinished engine has `alteVersionID` 5, engine 5 is left out of the update list, so only
	/// one update per engine is in progress.
	/// </summary>
	public bool EngineWirdGeupdatet(int orgID)
	{
		GameObject[] engines=GameObject.FindGameObjectsWithTag("Engine");
		foreach (GameObject engine in engines)
		{
			engineScript eS_=engine.GetComponent<engineScript>();
			if (eS_.fertig==false && eS_.alteVersionID==orgID)
			{
				return true;
			}
		}

		return false;
	}

	public void GUI_UpdateEngine_Select(string button)
	{
		switch (button) 
		{
			case "CANCEL":
				mS_.sS_.RemoveAllChilds(this.GUI_UpdateEngine_Select_Objects[0]);
				mS_.menuState=183;
			break;
		}
	}

	public void Main ()
	{
	}
}
