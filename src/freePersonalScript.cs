/*
 * Generates a random job applicant and sets its pay. Init draws an ID, a portrait slot that also
 * decides gender, seven base skills, and one core skill boosted by room quality. It may swap in a
 * legendary name with higher skills, then sets salary and verlangt, and picks a special genre and
 * feature whose exist flags in mainScript are set. Every step reads components on the object named
 * Main, so FindScripts must run before Init or CalcGehalt. CalcGehalt builds on GetLevel.
 */
using UnityEngine;

[System.Serializable]
public class freePersonalScript : MonoBehaviour
{
	//Script Links
	
	mainScript 		mS_;
	textScript 		tS_;
	loadTextFiles 	ltS_;
	neuesPersonalScript npS_;
	buildObjectScript boS_;
	
	//Daten
	
	public int 		ID;
	
	public string 	characterName = "";
	
	public Sprite 	fotoSprite;
	
	public int		quality;
	public int 		slot;

	public bool		toggle = false;
	
	//Character Stats

	public int		gehalt = 1000;
	public int 		verlangt;
	
	public float 	gamedesign = 10;
	public float 	programmierung = 10;
	public float 	grafik = 10;
	public float 	sound = 10;
	public float 	office = 10;
	public float 	speed = 10;
	public float 	ausdauer = 10;
	
	public int		spezialgenre;
	public int		spezialfeature;

	
	public void Start()
	{
		FindScripts();
		
		if(ID != 0)	name = "FREEPERSONAL_" + ID.ToString();
	}
	
	
	public 	void 	FindScripts ()
	{
		GameObject go_ = GameObject.Find("Main");
		mS_ 	= (mainScript)go_.GetComponent(typeof(mainScript));
	    tS_ 	= (textScript)go_.GetComponent(typeof(textScript));
	    ltS_ 	= (loadTextFiles)go_.GetComponent(typeof(loadTextFiles));
		npS_ 	= (neuesPersonalScript)go_.GetComponent(typeof(neuesPersonalScript));
		boS_ 	= (buildObjectScript)go_.GetComponent(typeof(buildObjectScript));
	}
	
	
	
	
	
	
	
	public	void 	Init ()
	{
		FindScripts();
		
		ID = Random.Range(20, 9999999);
		name = "FREEPERSONAL_" + ID.ToString();
		
		//Bild
		
		slot = Random.Range(0, npS_.fotosSprite.Length);
		fotoSprite = npS_.fotosSprite[slot];
		
		//geschlecht
		bool maennlich = false;
		// Only portraits 1, 2 and 3 count as male; any other slot gets a female name and can never
		// receive a legend name.
		if(slot == 1 || slot == 2 || slot == 3)	maennlich = true;
		
		
		//Stats
		gamedesign 	= Random.Range(10, 30);
		programmierung = Random.Range(10, 30);
		grafik		= Random.Range(10, 30);
		sound		= Random.Range(10, 30);
		office		= Random.Range(10, 30);
		speed		= Random.Range(10, 30);
		ausdauer	= Random.Range(10, 30);

		
		//Stärke
		int zufall_unterschied = Random.Range(0, 5);
		// Strength value: with roomQualitaet 1000 the upper bound is 80, and the clamp below caps
		// any roll above 75 at 75.
		int zufall_grund = Random.Range(30, 30+mS_.roomQualitaet/20);
		if(zufall_grund > 75) zufall_grund = 75;
		
		// zufall_unterschied picks which of the five core skills gets the strength value; speed
		// and ausdauer are never boosted here, and the same index later selects the special
		// feature range.
		if(zufall_unterschied==0)		gamedesign = zufall_grund;
		else if(zufall_unterschied==1)	programmierung = zufall_grund;
		else if(zufall_unterschied==2)	grafik = zufall_grund;
		else if(zufall_unterschied==3)	sound = zufall_grund;
		else if(zufall_unterschied==4)	office = zufall_grund;
		
		
		
		//Namen
		if(maennlich)
		{
			//Text
			characterName = ltS_.GetRandomNameMale() + " " + ltS_.GetRandomSurname();
			
			//Legendaer
			int zufall_wert = 90;
			if(mS_.legenden > 0)	zufall_wert = 70;
			// Range(0,100) yields 0 to 99, so the chance is 9 percent, or 29 percent once
			// mS_.legenden is above 0, and never while jahr is 1 or less.
			if(Random.Range(0,100) > zufall_wert && mS_.jahr > 1)
			{
				string namee = ltS_.GetRandomDevLegend();
				if(!ExistDevLegend(namee))
				{
					characterName = namee;
					
					//skills ändern
					zufall_unterschied = 0;
					// Index 0 sends the special feature into the gamedesign range; zufall_grund is
					// untouched, so verlangt still follows the earlier strength roll.
					gamedesign = Random.Range(80, 95);
					programmierung = Random.Range(50, 95);
					speed = Random.Range(50, 80);
					ausdauer = Random.Range(50, 80);
					
				}
			}
			
		}else{
			//Text
			characterName = ltS_.GetRandomNameFemale() + " " + ltS_.GetRandomSurname();
		}
		
		
		
		
		
		
		
		
		//--Gehalt
		CalcGehalt();
		
		//Verlangt
		verlangt = ((zufall_grund-30)*20);
		// Example: zufall_grund 50 gives 400, plus -10 to 9; a base of 30 can go negative and is
		// clamped to 0.
		verlangt += Random.Range(-10, 10);
		if(verlangt < 0)	verlangt = 0;
		
		
		
		//--SPEZIAL
		int k = 0;
		
		spezialgenre = Random.Range(0,mS_.anzGenres);
		// Redraws until the genre exists; after about 1000 redraws it keeps the last pick
		// regardless.
		while( mS_.forschung_GenreExist[spezialgenre] == false)
		{
			spezialgenre = Random.Range(0,mS_.anzGenres);
			
			//CheckInfinityLoop
			k++;
			if(k>1000)
			{
				break;
			}
		}
		
		k=0;
		
		// Ranges per boosted skill, max exclusive: gamedesign, programmierung and office 0 to 18,
		// grafik 20 to 28, sound 30 to 39; if no existing feature turns up within the retry limit,
		// 20 is used.
		if(zufall_unterschied==0)		spezialfeature = Random.Range(0,19);
		else if(zufall_unterschied==1)	spezialfeature = Random.Range(0,19);
		else if(zufall_unterschied==2)	spezialfeature = Random.Range(20,29);
		else if(zufall_unterschied==3)	spezialfeature = Random.Range(30,40);
		else if(zufall_unterschied==4)	spezialfeature = Random.Range(0,19);
		
		while( mS_.forschung_FeaturesExist[spezialfeature] == false)
		{
			if(zufall_unterschied==0)		spezialfeature = Random.Range(0,19);
			else if(zufall_unterschied==1)	spezialfeature = Random.Range(0,19);
			else if(zufall_unterschied==2)	spezialfeature = Random.Range(20,29);
			else if(zufall_unterschied==3)	spezialfeature = Random.Range(30,40);
			else if(zufall_unterschied==4)	spezialfeature = Random.Range(0,19);
			
			//CheckInfinityLoop
			k++;
			if(k>1000)
			{
				spezialfeature = 20;
				break;
			}
		}
	}
	
	
	
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Averages the seven skills on a scale of 10: all at 20 sum to 140, and 140/70 gives level 2.
	/// </summary>
	public	int  	GetLevel ()
	{
		float stufe1 = 0;
		stufe1 += gamedesign;
		stufe1 += programmierung;
		stufe1 += grafik;
		stufe1 += sound;
		stufe1 += speed;
		stufe1 += ausdauer;
		stufe1 += office;
		
		float stufe2 = 0;
		stufe2 += stufe1/70;
		
		return Mathf.RoundToInt(stufe2);
	}
	
	
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Salary is 2000 plus level times 500, 1000, 1500 or 2500 for difficulty 0 to 3, e.g. level 2
	/// at difficulty 1 gives 4000; other difficulty values leave gehalt as it was.
	/// </summary>
	public	void 	CalcGehalt ()
	{
		int schwierigkeit = mS_.schwierigkeit;
		
		if(schwierigkeit == 0)			gehalt = 2000+(GetLevel()*500);
		else if(schwierigkeit == 1)		gehalt = 2000+(GetLevel()*1000);
		else if(schwierigkeit == 2)		gehalt = 2000+(GetLevel()*1500);
		else if(schwierigkeit == 3)		gehalt = 2000+(GetLevel()*2500);

	}
	
	
	
	
	
	
	
	public bool ExistDevLegend(string name)
	{
		GameObject[] freahArray = GameObject.FindGameObjectsWithTag("freePersonal");
		foreach (GameObject ua in freahArray)
		{
			freePersonalScript pS_	= (freePersonalScript)ua.GetComponent(typeof(freePersonalScript));
			if(pS_.characterName == name)	return true;
		}
		
		freahArray = GameObject.FindGameObjectsWithTag("Character");
		foreach (GameObject ua in freahArray)
		{
			characterScript pS_	= (characterScript)ua.GetComponent(typeof(characterScript));
			if(pS_.characterName == name)	return true;
		}
		
		return false;
	}
}
