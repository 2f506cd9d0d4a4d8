/*
 * Handles subscription prices and server hosting for the player's MMO games. GUI_AboPreis_Init
 * lists released, still selling type-1 player games, newest year first, and GUI_AboPreis_Single
 * copies a slider value into the selected game's abopreis. HostGame and BeendeHosting set and
 * clear the hosted game on the room named by selectedRoomID.
 */
using UnityEngine;
using UnityEngine.UI; //for Text
using System;
using System.Linq;

[System.Serializable]
public class mmoScript : MonoBehaviour{
	private mainScript mS_;
	private textScript tS_;

	/// <summary>
	/// IDs of the room and game being worked on, -1 meaning none; they are matched to the "ROOM_"
	/// and "GAME_" object names.
	/// </summary>
	public int selectedRoomID = -1;
	public int selectedMMOGame = -1;

	public virtual void  Start (){
		mS_ = GetComponent<mainScript>();
		tS_ = GetComponent<textScript>();
	}

	public GameObject[] GUI_AboPreis_Single_Objects;

	public virtual void  GUI_AboPreis_Single (string button){
		if(selectedMMOGame == -1){return;}
		GameObject buffer_game_object = GameObject.Find("GAME_"+selectedMMOGame);
		gameScript buffer_game_script = null; if(buffer_game_object){buffer_game_script = buffer_game_object.GetComponent<gameScript>();}
		
		var buffer_button = button;
		switch (buffer_button){
			case "JA":
				mS_.menuState = 0;
				break;
		}
		GUI_AboPreis_Single_Objects[0].GetComponent<Text>().text = buffer_game_script.gameName;
		// The slider value is written into the game on every call, so the price follows the slider
		// without a separate confirm step.
		buffer_game_script.abopreis = (int)GUI_AboPreis_Single_Objects[1].GetComponent<Slider>().value;
		GUI_AboPreis_Single_Objects[2].GetComponent<Text>().text = "$"+mS_.GetMoney(buffer_game_script.abopreis);
	}

	public GameObject[] GUI_AboPreis_Objects;

	/// <summary>
	/// Lists qualifying games grouped by release year, newest first.
	/// </summary>
	public virtual void  GUI_AboPreis_Init (){
		mS_.sS_.RemoveAllChilds(GUI_AboPreis_Objects[0]);
		
		var buffer_jahre = new UnityScript.Lang.Array();
		GameObject[] buffer_gameObject = null;
		buffer_gameObject = GameObject.FindGameObjectsWithTag("Game");
		foreach(GameObject buffer_gObjective in buffer_gameObject){
			var buffer_gS_ = buffer_gObjective.GetComponent<gameScript>();
			if(buffer_gS_.veroeffentlicht == true && buffer_gS_.playerGame == true && buffer_gS_.typ == 1 && !buffer_gS_.verkaufEnde){
				buffer_jahre.Push(buffer_gS_.jahr);
			}
		}
		// Sorting and then reversing gives descending years with duplicates next to each other.
		buffer_jahre.Sort();
		buffer_jahre.Reverse();
		
		var buffer_ergebnis = -1;
		foreach(Int32 i in buffer_jahre){
			// A year already handled is skipped, so each game appears once. Example: years 3, 3, 2
			// list both year-3 games on the first 3, skip the second, then list year 2.
			if(buffer_ergebnis != i){
				foreach(GameObject buffer_gObjective in buffer_gameObject){
					var buffer_gS_2 = buffer_gObjective.GetComponent<gameScript>();
					if(buffer_gS_2.veroeffentlicht == true && buffer_gS_2.jahr == i && buffer_gS_2.playerGame == true && buffer_gS_2.typ == 1 && !buffer_gS_2.verkaufEnde){
						GameObject buffer_item = Instantiate(mS_.prefabsGUI[56]);
						buffer_item.transform.SetParent(GUI_AboPreis_Objects[0].transform, false);
						var buffer_iAP_ = buffer_item.GetComponent<itemAboPreis>();
						buffer_iAP_.gS_ = buffer_gS_2;
						buffer_item.transform.FindChild("Text_GameName").GetComponent<Text>().text = buffer_gS_2.gameName;
						buffer_item.transform.FindChild("Text_Abos_Num").GetComponent<Text>().text = mS_.GetMoney(buffer_gS_2.abos);
						buffer_item.transform.FindChild("Text_Preis_Num").GetComponent<Text>().text = "$"+mS_.GetMoney(buffer_gS_2.abopreis);
						buffer_item.transform.FindChild("Slider_Preis").GetComponent<Slider>().value = buffer_gS_2.abopreis;
					}
				}
			}
			buffer_ergebnis = i;
		}
		StartCoroutine(mS_.NoEntry(GUI_AboPreis_Objects[0])); //Blocker to avoid click
	}

	public virtual void  GUI_AboPreis (string button){
		var buffer_button = button;
		switch (buffer_button){
			case "CANCEL":
				mS_.sS_.RemoveAllChilds(GUI_AboPreis_Objects[0]);
				mS_.menuState = 0;
				break;
		}
	}

	/// <summary>
	/// Binds the given game to the selected room; nothing happens if that room object is not found.
	/// </summary>
	public virtual void  HostGame (GameObject game, gameScript gameScript){
		GameObject buffer_room_obj = GameObject.Find("ROOM_"+selectedRoomID);
		if(buffer_room_obj){
			var buffer_rS_ = buffer_room_obj.GetComponent<roomScript>();
			buffer_rS_.serverID = gameScript.ID;
			buffer_rS_.host_game = game;
			buffer_rS_.hgS_ = gameScript;
		}
	}

	/// <summary>
	/// Clears the room's hosting, with -1 as the server ID and null references.
	/// </summary>
	public virtual void  BeendeHosting (){
		GameObject buffer_room_obj = GameObject.Find("ROOM_"+selectedRoomID);
		if(buffer_room_obj){
			var buffer_rS_ = buffer_room_obj.GetComponent<roomScript>();
			buffer_rS_.serverID = -1;
			buffer_rS_.host_game = null;
			buffer_rS_.hgS_ = null;
		}
	}

	public virtual void  Main (){}
}
