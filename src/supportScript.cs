using UnityEngine;
using UnityEngine.UI;

////////////////////////////////////////////////// FANAKTIONEN MANAGEN /////////////////////////////////////////////////

[System.Serializable]
public class supportScript : MonoBehaviour 
{
	private mainScript mS_ = null;
	private textScript tS_ = null;
	private Vector2 scroll = new Vector2();
	int buffer_scroll1;

	// Raumauswahl für Zielgruppenauswahl
		public int selectedRoomID = -1;
		public int[] fanaktion_auswirkung;
		public int[] fanaktion_preis;
		public Sprite[] spriteFanaktion;
		public GameObject[] GUI_SelectFanAktion_Objects;

	public void Start () 
	{
		mS_ = GetComponent<mainScript> ();
		tS_ = GetComponent<textScript> ();
	}

	////////////////////////////////// FANAKTIONEN MANAGEN
		// Auf den Button gedrückt
		public void ButtonFankampagne(int i)
		{
			// The price is checked before anything is created. The campaign is set up before the
			// money is booked, and no money is taken when no room is selected.
			if(mS_.money >= fanaktion_preis[i])
			{ 
				mS_.menuState = 0;
				bool hasRoom = selectedRoomID != -1;
				// The seventh object holds the toggle that decides whether the campaign repeats.
				SetFanAktion(i, GUI_SelectFanAktion_Objects[6].GetComponent<Toggle>().isOn);
				if(hasRoom) mS_.AddMoney(12, fanaktion_preis[i]);
			}
			else mS_.Show_NGG();
		}

		// Auswählen der Fanaktion
		public void GUI_SelectFanAktion (string button)
		{
			switch (button) 
			{
				case "CANCEL":
					mS_.menuState = 0;
				break;
			}


			// Refreshes the six price labels on every call, including after a cancel.
			for(int i = 0; i < 6;i++) GUI_SelectFanAktion_Objects[i].GetComponent<Text>().text = "$" + mS_.GetMoney(fanaktion_preis[i]);
		}

		// Auswählen der Fanaktion
		public void SetFanAktion(int i, bool repeat)
		{
			// With no room chosen, nothing is created.
			if(selectedRoomID == -1) return;

			// Instanziiert ein Prefab
			GameObject fanAktionObject = (GameObject) Instantiate(mS_.prefabs[6], new Vector3(9999, 9999, 9999) , Quaternion.identity);
			fanaktionScript FAS = fanAktionObject.GetComponent<fanaktionScript>();
				FAS.typ = i;
				// The campaign's maximum points are ten times the configured effect. Example: an
				// effect of 3 gives 30.
				FAS.fanaktionspunkteMax = fanaktion_auswirkung[i] * 10;
				FAS.autoRepeat = repeat;
				FAS.Init();

			// Raumdaten konfigurieren
			GameObject fanktionsWahl = GameObject.Find("ROOM_" + selectedRoomID);
			// If the room or its script cannot be found, the campaign exists but is linked to no
			// room.
			if(fanktionsWahl)
			{
				roomScript RC = fanktionsWahl.GetComponent<roomScript>();
				if(RC)
				{
					FAS.roomID = RC.ID;
					RC.fanaktion = fanAktionObject;
					RC.faS_ = FAS;
					RC.fanaktionID = FAS.ID;
				}
			}

			// Resets the selection so the next campaign needs a new room choice.
			selectedRoomID = -1;
		}
	////////////////////////////////// /FANAKTIONEN MANAGEN

	public void Main ()
	{

	}
}
