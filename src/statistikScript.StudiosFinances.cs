/*
 * Builds and handles the statistics screens for the studios tagged "NPC", the subsidiary (CEO)
 * settings, the chart, game and finance sub-menus, and the all-years balance list. Each button
 * handler takes a button string, acts on it, and usually moves to another screen by setting
 * mS_.menuState. Most handlers then refresh that screen's widgets from selectedNPCScript or mS_.
 * List builders clear their container, create one row per entry from mS_.prefabsGUI and fill the
 * row's child texts. The handlers share state: filterNPC for sort order, the already chosen
 * selectedNPCScript, and the money and achievement flags on mS_.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Boo.Lang.Runtime;

using System;

public partial class statistikScript : MonoBehaviour
{
	/// <summary>
	/// Rebuilds the studio list in the order given by filterNPC (0 name, 1 firmenwert, 2 aktien).
	/// It collects one key per studio, sorts the keys, and then walks the distinct keys, appending
	/// every studio whose key matches. Studios with equal keys therefore sit together and are not
	/// listed twice. For example, share keys 50, 50, 25 become descending; the first 50 adds both
	/// studios holding 50, the second 50 is skipped as a repeat, then 25 adds its studio.
	/// </summary>
	public virtual void GUI_Statistik_NPCs_Init()
	{

		RemoveAllChilds(GUI_Statistik_NPCs_Objects[0]);

		((Slider)GUI_Statistik_NPCs_Objects [9].GetComponent (typeof(Slider))).value = (float) mS_.minStarsTochterfirma;

		// Collects the studios in display order, filled by the matching passes below.
		UnityScript.Lang.Array np = new UnityScript.Lang.Array();
		GameObject[] npcPrefabs_temp = GameObject.FindGameObjectsWithTag("NPC");

		// Holds only the sort keys, not the studios; the studios are matched back to the keys
		// afterwards.
		UnityScript.Lang.Array sortTemp = new UnityScript.Lang.Array();

		foreach(GameObject i_temp in npcPrefabs_temp)
		{
			npcScript npcS_temp = (npcScript)i_temp.GetComponent(typeof(npcScript));

			switch(filterNPC)
			{
				case 0: sortTemp.Push(npcS_temp.npcName); break;
				case 1: sortTemp.Push(npcS_temp.firmenwert); break;
				case 2: sortTemp.Push(npcS_temp.aktien); break;
			}

		}
		// Sorts ascending. Names stay A to Z, while value and shares are reversed just below so
		// the highest comes first.
		sortTemp.Sort();

		if(filterNPC == 1 || filterNPC == 2)
		{
			sortTemp.Reverse();
			// Holds the previous key so that a run of equal keys triggers only one matching pass.
			var duplicateCheck_temp = -1;

			foreach(var i_temp in sortTemp)
			{
				if(!RuntimeServices.EqualityOperator(duplicateCheck_temp, i_temp))
				{
					foreach(GameObject j_temp in npcPrefabs_temp)
					{
						npcScript npcS_temp = (npcScript)j_temp.GetComponent(typeof(npcScript));

						switch(filterNPC)
						{
							case 1: if(RuntimeServices.EqualityOperator(npcS_temp.firmenwert, i_temp)) np.Push(npcS_temp); break;
							case 2: if(RuntimeServices.EqualityOperator(npcS_temp.aktien, i_temp)) np.Push(npcS_temp); break;
						}
						
					}
				}
				duplicateCheck_temp = RuntimeServices.UnboxInt32(i_temp);
			}
		}else{
			
			//für filterNPC 0
			string temp_name = string.Empty;
			// Same distinct-key walk for names, using the previous name as the repeat check.
			foreach(var i_temp in sortTemp)
			{
				if(!RuntimeServices.EqualityOperator(temp_name, i_temp))
				{
					foreach(GameObject j_temp in npcPrefabs_temp)
					{
						npcScript npcS_temp = (npcScript)j_temp.GetComponent(typeof(npcScript));

						switch(filterNPC)
						{
							case 0: if(RuntimeServices.EqualityOperator(npcS_temp.npcName, i_temp)) np.Push(npcS_temp); break;
						}
						
					}
				}

				temp_name = (string)i_temp;
			}
			
		}


		// Creates one row per studio and stores the studio on the row's itemNPC component.
		foreach(npcScript i_temp in np)
		{
			GameObject npc_temp = (GameObject)Instantiate(mS_.prefabsGUI[22]);
			npc_temp.transform.SetParent (GUI_Statistik_NPCs_Objects[0].transform, false);

			#region
			itemNPC itemNpc_temp = (itemNPC)npc_temp.GetComponent(typeof(itemNPC));
			itemNpc_temp.npcS_ = i_temp;

			((Text) npc_temp.transform.FindChild ("Text_Name").GetComponent (typeof(Text))).text = i_temp.npcName;
			((Text) npc_temp.transform.FindChild ("Text_Firmenwert_Num").GetComponent (typeof(Text))).text = "$" + mS_.GetMoney((long)i_temp.firmenwert);
			((Text) npc_temp.transform.FindChild ("Text_Aktienanteil_Num").GetComponent (typeof(Text))).text = i_temp.aktien + "%";
			((Image) npc_temp.transform.FindChild ("Image_Logo").GetComponent (typeof(Image))).sprite = i_temp.spriteLogo;

				// Shows the closed overlay only for studios marked closed.
				if(i_temp.closed == true)
				{
					((Transform) npc_temp.transform.FindChild ("Image_Closed")).gameObject.SetActive(true);
				}

			// Turns on children S1 to S{stars}; 3 stars enables S1, S2 and S3.
			for(int j_temp = 1; j_temp <= i_temp.stars; j_temp++)
			{
				((Transform) npc_temp.transform.FindChild ("S" + j_temp)).gameObject.SetActive(true);
			}
			#endregion

		}

		StartCoroutine(mS_.NoEntry(GUI_Statistik_NPCs_Objects[0]));
	}

	/// <summary>
	/// CANCEL clears the list and leaves to state 45; NAME, WERT and AKTIEN set filterNPC and
	/// rebuild the list. Afterwards the button of the active sort is disabled.
	/// </summary>
	public virtual void GUI_Statistik_NPCs(string button)
	{
		switch(button)
		{
			case "CANCEL":  
				RemoveAllChilds(GUI_Statistik_NPCs_Objects[0]);
				mS_.menuState = 45;
				break;
			case "NAME": 
				filterNPC = 0;
				GUI_Statistik_NPCs_Init();
				break;
			case "WERT": 
				filterNPC = 1;
				GUI_Statistik_NPCs_Init();
				break;
			case "AKTIEN": 
				filterNPC = 2;
				GUI_Statistik_NPCs_Init();
				break;

		}

		((Button)GUI_Statistik_NPCs_Objects[1].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_Statistik_NPCs_Objects[2].GetComponent(typeof(Button))).interactable = true;
		((Button)GUI_Statistik_NPCs_Objects[3].GetComponent(typeof(Button))).interactable = true;
		
		if(filterNPC == 0) ((Button)GUI_Statistik_NPCs_Objects[1].GetComponent(typeof(Button))).interactable = false;
		if(filterNPC == 1) ((Button)GUI_Statistik_NPCs_Objects[2].GetComponent(typeof(Button))).interactable = false;
		if(filterNPC == 2) ((Button)GUI_Statistik_NPCs_Objects[3].GetComponent(typeof(Button))).interactable = false;


		// Hides all five minimum-star indicators (indices 4 to 8) before showing the right number
		// again.
		GUI_Statistik_NPCs_Objects[4].SetActive(false);
		GUI_Statistik_NPCs_Objects[5].SetActive(false);
		GUI_Statistik_NPCs_Objects[6].SetActive(false);
		GUI_Statistik_NPCs_Objects[7].SetActive(false);
		GUI_Statistik_NPCs_Objects[8].SetActive(false);


		// Shows as many indicators as the value stored before this call; the slider's value is
		// written back only on the next line. With a value of 5, indices 4 through 8 are shown.
		for(int i_temp = 0; i_temp < mS_.minStarsTochterfirma; i_temp++) GUI_Statistik_NPCs_Objects[i_temp + 4].SetActive(true);
		mS_.minStarsTochterfirma = (int) ((Slider) GUI_Statistik_NPCs_Objects[9].GetComponent(typeof(Slider))).value;


	}

	/// <summary>
	/// Grants the ACH_DEV achievement once every studio with an npcScript is fully owned. It
	/// returns at the first studio below 100 percent, and objects without the component are
	/// skipped. If no studio is below 100 percent, the flag is set both in PlayerPrefs and on mS_.
	/// Once mS_.ACH_DEV is true, the method does nothing.
	/// </summary>
	public virtual void AllNpcAchievement()
	{
		if(!mS_.ACH_DEV)
		{
			GameObject[] npcPrefabs_temp = GameObject.FindGameObjectsWithTag("NPC");

			foreach(GameObject i_temp in npcPrefabs_temp)
			{
				npcScript npcS_temp = (npcScript)i_temp.GetComponent(typeof(npcScript));
				if (npcS_temp && npcS_temp.aktien < 100) return;
			}

			PlayerPrefs.SetInt ("ACH_DEV", 1);
			mS_.ACH_DEV = true;
		}
	}

	/// <summary>
	/// Handles the studio detail screen, then redraws it from selectedNPCScript. A share block
	/// always costs a quarter of firmenwert, truncated to int; with firmenwert 2,000,000 each 25
	/// percent block is 500,000, for both buying and selling.
	/// </summary>
	public virtual void GUI_Statistik_NPCs_Detail(string button)
	{
		int aktienkosten_temp = (int) (selectedNPCScript.firmenwert * 0.25f); 

		switch(button)
		{
			case "CANCEL":  
				GUI_Statistik_NPCs_Init();	
				mS_.menuState = 110;
				break;

			case "BUY":  
				// Buying is allowed only up to 75 percent, so adding 25 can reach 100 but never
				// pass it.
				if(selectedNPCScript.aktien <= 75)
				{
					if(mS_.money >= aktienkosten_temp)
					{
						mS_.AddMoney(13, aktienkosten_temp);
						selectedNPCScript.aktien += 25;

						// The buy achievement needs full ownership and a schwierigkeit of at least
						// 2.
						if(selectedNPCScript.aktien >= 100 && mS_.schwierigkeit >= 2) PlayerPrefs.SetInt ("ACH_BUY1DEV", 1);

						AllNpcAchievement();
					}else{
						mS_.Show_NGG();
					}
				}
				break;

			case "SELL":  
				// Selling needs at least one 25 percent block and reopens the studio by clearing
				// closed.
				if(selectedNPCScript.aktien >= 25)
				{
					mS_.AddMoney(3,aktienkosten_temp);
					selectedNPCScript.aktien -= 25;

					selectedNPCScript.closed = false;
				}
				break;

			case "GAMES":  
				mS_.menuState = 115;
				GUI_Statistik_NPCGames_Init();
				break;
			case "CEO":  
				// The CEO screen opens only when the studio is fully owned.
				if(selectedNPCScript.aktien >= 100)
				{
					mS_.menuState = 177;
					GUI_NPC_CEO_Init();
				}
				
				break;
		}



		((Image)GUI_Statistik_NPCs_Detail_Objects[0].GetComponent(typeof(Image))).sprite = selectedNPCScript.spriteLogo;
		((Text)GUI_Statistik_NPCs_Detail_Objects[1].GetComponent(typeof(Text))).text = selectedNPCScript.npcName;
		((Text)GUI_Statistik_NPCs_Detail_Objects[2].GetComponent(typeof(Text))).text = selectedNPCScript.entwickelteSpiele.ToString();
		((Text)GUI_Statistik_NPCs_Detail_Objects[3].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)selectedNPCScript.firmenwert);
		((Text)GUI_Statistik_NPCs_Detail_Objects[4].GetComponent(typeof(Text))).text = selectedNPCScript.aktien + "%";
		((Text)GUI_Statistik_NPCs_Detail_Objects[5].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)selectedNPCScript.GetMonatskosten());
		((Text)GUI_Statistik_NPCs_Detail_Objects[6].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)aktienkosten_temp);


		// Star indicators 7 to 11: all are turned off first, then the first {stars} are turned on.
		for(int i_temp = 0; i_temp < 5; i_temp++)
		{
			GUI_Statistik_NPCs_Detail_Objects[7 + i_temp].SetActive(false);
			if(selectedNPCScript.stars > i_temp) GUI_Statistik_NPCs_Detail_Objects[7 + i_temp].SetActive(true);
		}

		//Buttons
		if(selectedNPCScript.aktien <= 0) 
		{
			((Button)GUI_Statistik_NPCs_Detail_Objects[13].GetComponent(typeof(Button))).interactable = false;
		}else{
			((Button)GUI_Statistik_NPCs_Detail_Objects[13].GetComponent(typeof(Button))).interactable = true;
		}

		// These button states mirror the share limits: index 13 is off at 0 percent, 12 is off at
		// 100 percent, and 15 is on only at 100 percent.
		if(selectedNPCScript.aktien >= 100) 
		{
			((Button)GUI_Statistik_NPCs_Detail_Objects[12].GetComponent(typeof(Button))).interactable = false;
		}else{
			((Button)GUI_Statistik_NPCs_Detail_Objects[12].GetComponent(typeof(Button))).interactable = true;
		}

		if(selectedNPCScript.aktien < 100) 
		{
			((Button)GUI_Statistik_NPCs_Detail_Objects[15].GetComponent(typeof(Button))).interactable = false;
		}else{
			((Button)GUI_Statistik_NPCs_Detail_Objects[15].GetComponent(typeof(Button))).interactable = true;
		}


	}


	/// <summary>
	/// Plots the twelve umsatzbeteiligung values. If any of them exceeds 1,000,000, every point is
	/// divided by 1,000,000 and label 4 shows tS_.text[108]; otherwise the label is cleared. A
	/// maximum of 3,500,000 therefore plots as 3,500,000 / 1,000,000. Every point's x is 0, and
	/// only y carries the value.
	/// </summary>
	public virtual void GUI_CEO_Umsatzbeteiligung_Init()
	{
		Debug.Log("CEO_Umsatzbeteiligung_Init()");


		int moneyRatio_temp = 1000000;
		bool moneyRatio_b_temp = false;

		for(int i_temp = 0; i_temp < 12; i_temp++)
		{
			if(selectedNPCScript.umsatzbeteiligung[i_temp] > moneyRatio_temp) moneyRatio_b_temp = true;
		}
		
		
		
		WMG_Series graph_temp = GUI_CEO_Umsatzbeteiligung_Objects[0].GetComponent<WMG_Series>();
		
		List<Vector2> _pointList = null;
		_pointList = new List<Vector2>();
		for (int i_temp = 0; i_temp < 12; i_temp++)//caclucateGraphStart
		{
			if(!moneyRatio_b_temp) _pointList.Add(new Vector2(0, selectedNPCScript.umsatzbeteiligung[i_temp])); else _pointList.Add(new Vector2(0, selectedNPCScript.umsatzbeteiligung[i_temp] / moneyRatio_temp));
			
		}//caclucateGraphEnde
		graph_temp.pointValues = _pointList;


		if(!moneyRatio_b_temp)
		{
			GUI_CEO_Umsatzbeteiligung_Objects[4].GetComponent<Text>().text = string.Empty;
			Debug.Log("A" + moneyRatio_b_temp);		
		}else{
			GUI_CEO_Umsatzbeteiligung_Objects[4].GetComponent<Text>().text = tS_.text[108];
			Debug.Log("A" + moneyRatio_b_temp);
			
		}	
	}

	/// <summary>
	/// Only CANCEL changes screens. The labels always show the name and umsatzbeteiligung[11], the
	/// last of the twelve values.
	/// </summary>
	public virtual void GUI_CEO_Umsatzbeteiligung(string button)
	{
		switch(button)
		{
			case "CANCEL":  
				GUI_NPC_CEO_Init();
				mS_.menuState = 177;
				break;
		}

		GUI_CEO_Umsatzbeteiligung_Objects[2].GetComponent<Text>().text = selectedNPCScript.npcName;
		GUI_CEO_Umsatzbeteiligung_Objects[3].GetComponent<Text>().text = mS_.GetMoney((long)selectedNPCScript.umsatzbeteiligung[11]) + " $";
	}

	/// <summary>
	/// Loads the two toggles from the studio. This must run before GUI_NPC_CEO, because that
	/// handler writes the toggle states back into the studio on every call.
	/// </summary>
	public virtual void GUI_NPC_CEO_Init()
	{
		((Toggle)GUI_NPC_CEO_Objects[12].GetComponent(typeof(Toggle))).isOn = selectedNPCScript.automatic;
		((Toggle)GUI_NPC_CEO_Objects[13].GetComponent(typeof(Toggle))).isOn = selectedNPCScript.onlyOwnKonsole;
	}

	/// <summary>
	/// Handles the CEO screen, then redraws the name, logo, stars, closed state, topic and genre.
	/// At the end it copies the two toggles back into the studio.
	/// </summary>
	public virtual void GUI_NPC_CEO(string button)
	{
		switch(button)
		{
			case "CANCEL":  
				mS_.menuState = 111;

				break;

			case "CLOSE":  
				// CLOSE flips the closed flag; the label and icon below follow the new value.
				selectedNPCScript.closed = !selectedNPCScript.closed;
				
				break;

			case "NAME": 
				mS_.menuState = 178;
				break;

			case "LOGO": 
				mS_.menuState = 179;
				GUI_NPC_Logo_Init();
				break;

			case "FINANZ": 
				// Financing a star is only possible while fully owned and below 5 stars.
				if(selectedNPCScript.aktien >= 100 && selectedNPCScript.stars <= 4) mS_.menuState = 116;
				break;

			case "THEMA": 
				GUI_CEO_Thema_Init();
				mS_.menuState = 180;
				break;

			case "GENRE": 
				GUI_CEO_Maingenre_Init();
				mS_.menuState = 181;
				break;
			case "UMSATZ": 
				GUI_CEO_Umsatzbeteiligung_Init(); mS_.menuState = 302;
				break;


		}

		((Text) GUI_NPC_CEO_Objects[0].GetComponent(typeof(Text))).text = selectedNPCScript.npcName ;
		((Image) GUI_NPC_CEO_Objects[1].GetComponent(typeof(Image))).sprite = selectedNPCScript.spriteLogo;
		
		
		for (int i_temp = 0; i_temp < 5; i_temp++) {
			GUI_NPC_CEO_Objects[2 + i_temp].SetActive (false);
			
			if (selectedNPCScript.stars > i_temp)
				GUI_NPC_CEO_Objects[2 + i_temp].SetActive (true);

		}
		
		// Text and sprite pairs 377/102 are used for an open studio and 378/203 for a closed one.
		if (!selectedNPCScript.closed) {
			((Text)GUI_NPC_CEO_Objects [7].GetComponent (typeof(Text))).text = tS_.text [377];
			((Image)GUI_NPC_CEO_Objects [8].GetComponent (typeof(Image))).sprite = mS_.bmpSprites [102];
		} else {
			((Text)GUI_NPC_CEO_Objects [7].GetComponent (typeof(Text))).text = tS_.text [378];
			((Image)GUI_NPC_CEO_Objects [8].GetComponent (typeof(Image))).sprite = mS_.bmpSprites [203];
		}
		
		// The financing button is disabled at 5 stars, matching the FINANZ condition.
		if (selectedNPCScript.stars < 5) {
			((Button)GUI_NPC_CEO_Objects [9].GetComponent (typeof(Button))).interactable = true;
		} else {
			((Button)GUI_NPC_CEO_Objects [9].GetComponent (typeof(Button))).interactable = false;
		}

		string tempString = tS_ .text [447];
		// A topic or genre of -1, set by the AUTO buttons, shows tS_.text[447] instead of a name.
		if (selectedNPCScript.ceo_topic > -1)
			tempString = tS_.themen  [ selectedNPCScript.ceo_topic ];
		((Text)GUI_NPC_CEO_Objects [10].GetComponent (typeof(Text))).text = tS_.text [265] + ": " + tempString;

		tempString = tS_ .text [447];
		if (selectedNPCScript.ceo_maingenre > -1)
			tempString = tS_ .genres [ selectedNPCScript.ceo_maingenre];
		((Text)GUI_NPC_CEO_Objects [11].GetComponent (typeof(Text))).text = tS_.text [222] + ": " + tempString;



		selectedNPCScript.automatic =  ((Toggle)GUI_NPC_CEO_Objects[12].GetComponent(typeof(Toggle))).isOn;
		selectedNPCScript.onlyOwnKonsole = ((Toggle)GUI_NPC_CEO_Objects[13].GetComponent(typeof(Toggle))).isOn;

	}
	
	/// <summary>
	/// Lists researched topics with non-empty names in alphabetical order. For each distinct name,
	/// every topic index with that exact name gets a row, and that row stores the index in themaID.
	/// </summary>
	public virtual void GUI_CEO_Thema_Init()
	{
		RemoveAllChilds(GUI_CEO_Thema_Objects[0]);
		
		UnityScript.Lang.Array themen_temp = new UnityScript.Lang.Array();
		int i_temp = 0;
		
		for(; i_temp < mS_.anzThemen; i_temp++)
		{
			// A topic is offered only if it has a non-empty name and its forschung_themen entry is
			// above 0.
			if(tS_.themen[i_temp].Length > 0 && mS_.forschung_themen[i_temp] > 0) themen_temp.Push(tS_.themen[i_temp]);
		}
		themen_temp.Sort();
		
		var duplicateCheck_temp = string.Empty;
		foreach(var alphabetO_temp in themen_temp)
		{
			if(!RuntimeServices.EqualityOperator(duplicateCheck_temp, alphabetO_temp))
			{
				i_temp = 0;
				for(; i_temp < mS_.anzThemen; i_temp++)
				{
					if(RuntimeServices.EqualityOperator(tS_.themen[i_temp], alphabetO_temp))
					{
						GameObject thema_temp = (GameObject)Instantiate(mS_.prefabsGUI[37]);
						thema_temp.transform.SetParent (GUI_CEO_Thema_Objects[0].transform, false);
						
						((Text)thema_temp.transform.FindChild("Text").GetComponent(typeof(Text))).text = tS_.themen[i_temp];

						itemNpcThema itemNpcThema_temp = (itemNpcThema) thema_temp.GetComponent(typeof(itemNpcThema));
						itemNpcThema_temp.themaID = i_temp;
						
					}
				}
			}
			duplicateCheck_temp = (string) alphabetO_temp;
		}
	}
	
	/// <summary>
	/// CANCEL returns to the CEO screen unchanged; AUTO first resets ceo_topic to -1. Both clear
	/// the list.
	/// </summary>
	public virtual void GUI_CEO_Thema(string button)
	{
		
		switch(button)
		{
			case "CANCEL":  
				RemoveAllChilds(GUI_CEO_Thema_Objects[0]);
				mS_.menuState = 177;
				break;
			case "AUTO":  
				RemoveAllChilds(GUI_CEO_Thema_Objects[0]);
				selectedNPCScript.ceo_topic = -1;
				mS_.menuState = 177;
				break;
		}
		
	}
	
	/// <summary>
	/// Lists every genre whose forschung_GenreExist flag is set, in index order without sorting,
	/// with its name and sprite. Each row stores the genre index in genreID.
	/// </summary>
	public virtual void GUI_CEO_Maingenre_Init()
	{

		RemoveAllChilds(GUI_CEO_Maingenre_Objects[0]);
		
		for(int i_temp = 0; i_temp < mS_.anzGenres; i_temp++)
		{
			if( mS_.forschung_GenreExist[i_temp] == true)
			{
				GameObject skillO_temp = (GameObject)Instantiate(mS_.prefabsGUI[38]);
				skillO_temp.transform.SetParent (GUI_CEO_Maingenre_Objects[0].transform, false);
				
				((Text)skillO_temp.transform.FindChild("Text").GetComponent(typeof(Text))).text = tS_.genres[i_temp];
				((Image)skillO_temp.transform.FindChild("Image").GetComponent(typeof(Image))).sprite = mS_.spriteGenres[i_temp];
				
				itemNpcGenre itemNpcGenre_temp = (itemNpcGenre) skillO_temp.GetComponent(typeof(itemNpcGenre));
				itemNpcGenre_temp.genreID = i_temp;
				
			}
		}
	}
	
	/// <summary>
	/// Same pattern as the topic screen: AUTO resets ceo_maingenre to -1, and both buttons clear
	/// the list and return to state 177.
	/// </summary>
	public virtual void GUI_CEO_Maingenre(string button)
	{
		
		switch(button)
		{
			case "CANCEL":  
				RemoveAllChilds(GUI_CEO_Maingenre_Objects[0]);
				mS_.menuState = 177;
				break;
			case "AUTO":
				RemoveAllChilds(GUI_CEO_Maingenre_Objects[0]);
				selectedNPCScript.ceo_maingenre = -1;
				mS_.menuState = 177;
				break;
		}
		
	}

	/// <summary>
	/// Confirms paying for the next star. The labels and stars are drawn before the button is
	/// handled, so after JA they still show the old star count until the next call.
	/// </summary>
	public virtual void GUI_Wirklich_NPC_Finanzieren(string button)
	{
		int money_temp = 0;

		// The price doubles from 1,000,000 at 0 stars to 8,000,000 at 3 stars, then is 15,000,000
		// at 4 stars. Any other star count leaves the price at 0.
		switch(selectedNPCScript.stars)
		{
			case 0: money_temp = 1000000; break;
			case 1: money_temp = 2000000; break;
			case 2: money_temp = 4000000; break;
			case 3: money_temp = 8000000; break;
			case 4: money_temp = 15000000; break;
		}

		((Text) GUI_Wirklich_NPC_Finanzieren_Objects[0].GetComponent(typeof(Text))).text = selectedNPCScript.npcName;
		((Text) GUI_Wirklich_NPC_Finanzieren_Objects[1].GetComponent(typeof(Text))).text = "$" + mS_.GetMoney((long)money_temp);

		for (int i_temp = 0; i_temp < 5; i_temp++) 
		{
			GUI_Wirklich_NPC_Finanzieren_Objects[2 + i_temp].SetActive (false);
			
			if (selectedNPCScript.stars > i_temp)
				GUI_Wirklich_NPC_Finanzieren_Objects[2 + i_temp].SetActive (true);
		}

		switch(button)
		{
			case "JA": 
				// With enough money, the price goes to mS_.AddMoney and stars rises by one;
				// reaching 5 stars leaves to state 177. Without enough money, mS_.Show_NGG is
				// called instead.
				if(mS_.money >= money_temp)
				{
					mS_.AddMoney(13, money_temp);
					
					selectedNPCScript.stars += 1;

					if( selectedNPCScript.stars >= 5) mS_.menuState = 177;
					
				}else{
					mS_.Show_NGG();
				}
				break;
			case "NEIN": 
				mS_.menuState = 177; 
				break;
		}
	}
	
	/// <summary>
	/// Chooses a chart screen. The all-time chart is built as a coroutine; the others are built
	/// directly.
	/// </summary>
	public virtual void GUI_Statistik_Charts(string button)
	{
		switch(button)
		{
			case "ALLTIME":
				mS_.menuState = 46;
				StartCoroutine(GUI_AllTimeCharts_Init());
				break;
			case "WOCHE": 
				GUI_WochenCharts_Init();
				mS_.menuState = 47;
				break;
				
			case "DOWNLOAD": 
				GUI_DownloadCharts_Init();
				mS_.menuState = 313;
				break;
				
			case "MMOSPIELER": 
				GUI_MmoSpielerCharts_Init();
				mS_.menuState = 314;
				break;
		}
	}
	
	/// <summary>
	/// Chooses a sub-screen of the player's games. BERICHTE acts only when mS_.alphaTestS_ is set.
	/// </summary>
	public virtual void GUI_Statistik_MyGamesOverview(string button)
	{
		switch(button)
		{
			case "REVIEW":
				mS_.menuState = 48;
				GUI_MeineGames_Init();
				break;
			case "UMSATZ": 
				mS_.menuState = 50;
				GUI_MeineGames_Umsatz_Init();
				break;
			case "BUNDLE": 
				mS_.menuState = 173;
				GUI_MeineGames_Bundles_Init();
				break;
				
			case "KONZEPT":
				mS_.menuState = 88;
				GUI_MeineGames_Konzepte_Init();
				break;
			case "FAN":
				mS_.menuState = 144;
				GUI_MeineGames_Fanbriefe_Init();
				break;
			case "TOCHTER":
				mS_.menuState = 188;
				GUI_MeineGames_TochterfirmaGames_Init();
				break;
			case "BERICHTE":if(mS_.alphaTestS_){
				mS_.menuState = 339;
				mS_.alphaTestS_.GUI_SelectSpielberichtAlt_Init();  }
				break;

				
		}
	}
	

	/// <summary>
	/// MONAT and JAHR only switch state; ALLE also builds the yearly list.
	/// </summary>
	public virtual void GUI_Statistik_Finanzen(string button)
	{
		switch(button)
		{
			case "MONAT": 
				mS_.menuState = 150;
				break;
			case "JAHR":  
				mS_.menuState = 149;
				break;
			case "ALLE":  
				mS_.menuState = 189;
				GUI_BilanzAlleJahre_Init();
				break;
		}
	}

	/// <summary>
	/// Creates one row per entry of mS_.bilanzArray. Each entry holds space-separated numbers:
	/// field 0 is shown as is, fields 1 to 3 are formatted as money, and a negative field 3 is
	/// coloured with mS_.colors[5].
	/// </summary>
	public virtual void GUI_BilanzAlleJahre_Init()
	{
		RemoveAllChilds(GUI_BilanzAlleJahre_Objects[0]);

		foreach(string bilanz_temp in mS_.bilanzArray)
		{
			GameObject bilanzO_temp = (GameObject)Instantiate(mS_.prefabsGUI[10]);
			bilanzO_temp.transform.SetParent (GUI_BilanzAlleJahre_Objects[0].transform, false);
			
			((Text)bilanzO_temp.transform.FindChild("Text_Datum").GetComponent(typeof(Text))).text = SplitBilanzString(bilanz_temp,0).ToString();
			((Text)bilanzO_temp.transform.FindChild("Text_Umsatz").GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(SplitBilanzString(bilanz_temp,1));
			((Text)bilanzO_temp.transform.FindChild("Text_Ausgaben").GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(SplitBilanzString(bilanz_temp,2));
			long guv_temp = SplitBilanzString(bilanz_temp,3);
			
			if(guv_temp < 0) ((Text)bilanzO_temp.transform.FindChild("Text_GUV").GetComponent(typeof(Text))).color = mS_.colors[5];
			((Text)bilanzO_temp.transform.FindChild("Text_GUV").GetComponent(typeof(Text))).text = "$ " + mS_.GetMoney(guv_temp);
			
		}
		
		StartCoroutine(mS_.NoEntry(GUI_BilanzAlleJahre_Objects[0]));
	}

	public virtual void GUI_BilanzAlleJahre(string button)
	{
		switch(button) 
		{
			case "CANCEL":  
				RemoveAllChilds(GUI_BilanzAlleJahre_Objects[0]);
				mS_.menuState = 109;
				break;
		}
	}


	/// <summary>
	/// Splits on single spaces and parses field i as a long. An empty field, as produced by two
	/// spaces in a row, yields 0. For example, "12 5000 3000 2000" with i = 3 returns 2000. An
	/// index past the last field, or a field that is not a number, throws.
	/// </summary>
	public virtual long SplitBilanzString(string text, int i)
	{
		string[] words_temp = text.Split(' '); 
		
		long returnValue_temp = new long();
		if(words_temp[i].Length>0) returnValue_temp = long.Parse(words_temp[i]);
		
		return returnValue_temp;
	}

	/// <summary>
	/// The company screen: NAME opens the company-name screen (118) with the current name, LOGO the
	/// logo choice (16); both return here.
	/// </summary>
	public virtual void GUI_Statistik_Company(string button)
	{
		switch(button)
		{
			case "NAME":
				((InputField)GUI_Statistik_CompanyName_Objects[0].GetComponent(typeof(InputField))).text = mS_.companyName;
				mS_.menuState = 118;
				break;

			case "LOGO":
				mS_.startmenuScript_.GUI_Logo_Init();
				mS_.menuState = 16;
				break;
		}
	}
}
