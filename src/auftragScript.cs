/*
 * A contract job worked in a room. For a new contract (ID 0) Start rolls the pay, penalty,
 * required points, client and deadline; a contract with an ID only gets its object name back.
 * Entwicklung adds work points and, at the maximum, pays out, unlinks the room and sets fertig. A
 * later Update then raises fame, places an icon under an interface object and destroys the
 * contract, or only destroys it if the room is gone. If wochen drops below zero while a room is
 * assigned, Update charges the penalty and lowers fame instead. Rooms are found by the name
 * "ROOM_" + roomID.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

[Serializable]
public class auftragScript : MonoBehaviour
{
				private mainScript mS_;		
				private textScript tS_;		

				
				public int ID;
				public int roomID;
				public int auftragspunkteMax;
				public int auftragspunkte;
				public bool automatic;
				public string auftraggeber;
				public int gehalt;
				public int strafe;
				public int typ;
				public bool fertig;
				public int wochen;
				public int auftraggeberID;
				private int menuState;
				private bool showGUI;
				private Vector2 scrollXP;
		public Sprite sprite;
				private int buffer_scroll1;
	
				/// <summary>
				/// roomID -1 and auftraggeberID -1 mean no room or client yet; Update's penalty
				/// branch and Automatic both test roomID against -1.
				/// </summary>
				public auftragScript ()
				{
							roomID = -1;
							auftraggeber = string.Empty;
							auftraggeberID = -1;
				}
	
		
				public virtual void Start ()
				{
						
							mS_ = (mainScript)GameObject.Find ("Main").GetComponent (typeof(mainScript));
							tS_ = (textScript)GameObject.Find ("Main").GetComponent (typeof(textScript));
							// Order matters: strafe and auftragspunkteMax use the base pay before
							// the fame bonus, and the client name needs auftraggeberID first
							// because GetAuftraggeberName looks the publisher up by it.
							if (ID == 0) {
										ID = UnityEngine.Random.Range (1, 9999999);
										name = "AUFTRAG_" + ID;
										typ = UnityEngine.Random.Range (0, mS_.anzAuftragsarbeiten);
										gehalt = (int)GetGehalt ();
										strafe = GetStrafe (gehalt);
										auftragspunkteMax = GetAuftragspunkte (gehalt);
										auftraggeberID = GetAuftraggeberID ();
										auftraggeber = GetAuftraggeberName ();
										// Pay grows by auftragsFame/50, so fame 25 adds 50% and
										// fame 100 triples it, e.g. 30000 becomes 90000.
										gehalt = (int)(gehalt + gehalt * (mS_.auftragsFame / 50f));
										// Range(4, 21) gives 4 to 20 weeks.
										wochen = UnityEngine.Random.Range (4, 21);
							}
							else
										name = "AUFTRAG_" + ID;
				}

				public virtual void Update ()
				{
							if (mS_.menuState > 0)
										return;
							// Destroying the object in both sub-branches makes this reward run
							// once per finished contract.
							if (menuState == 0 && showGUI == false && fertig == true) {
										if (IsRoomRemoved() == true) {
											Destroy (gameObject);
										}
										else {
												mS_.PlaySound ("SoundFanfare");
												mS_.lS_.AddHistory (tS_.text [147] + ": " + tS_.auftragsarbeit [typ]);
										// Fame is kept within 0 to 100 here and in the penalty
										// branch.
										mS_.auftragsFame = mS_.auftragsFame + 0.25f;
										if (mS_.auftragsFame > 100)
												mS_.auftragsFame = 100;
								
										GameObject gui_ = (GameObject)Instantiate (mS_.prefabsGUI [63]);
										gui_.transform.SetParent (mS_.ifS_.interface_Objects [47].transform, false);
										workIcon work = (workIcon)gui_.GetComponent (typeof(workIcon));
										work.mS_ = mS_;
										work.rS_ = (roomScript)GameObject.Find ("ROOM_" + roomID).GetComponent (typeof(roomScript));
													// Automatic runs before the destroy so a free
													// contract can take this room over.
													if (automatic == true)
															Automatic ();
										string _txt = tS_.text [147] + ": " + tS_.auftragsarbeit [typ];
										work.tooltip = _txt;
										((Image)gui_.transform.FindChild ("Image_Icon").GetComponent (typeof(Image))).sprite = sprite;
								
										Destroy (gameObject);
										}
							}
				
							else if (menuState == 0 && wochen < 0 && roomID != -1) {
									mS_.menuState = 83;
									mS_.ngS_.strafzahlungBuffer = strafe;
									mS_.AddMoney (13, strafe);
								mS_.PlaySound ("SoundGameRemove");

									mS_.auftragsFame = mS_.auftragsFame - 0.25f;
									if (mS_.auftragsFame < 0)
											mS_.auftragsFame = 0;
										
									Destroy (gameObject);
							}
				}
		
		

				/// <summary>
				/// Gives this contract's room to the first "Auftrag"-tagged object with roomID -1,
				/// marks it automatic and stores its ID in the room while clearing the room's
				/// auftrag and aS_ links; if none is free, nothing changes.
				/// </summary>
				public virtual void Automatic ()
				{
						GameObject _room = GameObject.Find ("ROOM_" + roomID);
						roomScript rS_;
						if (_room)
								rS_ = (roomScript)_room.GetComponent (typeof(roomScript));
						else
								return;
		
						if (!rS_)
								return;
		
						GameObject[] auftrags = null;
		
						auftrags = GameObject.FindGameObjectsWithTag ("Auftrag");
		
						foreach (GameObject go in auftrags) {
								auftragScript aS_ = (auftragScript)go.GetComponent (typeof(auftragScript));
								if (aS_.roomID == -1) {
										aS_.roomID = roomID;
										aS_.automatic = true;
										rS_.auftragID = aS_.ID;
										rS_.auftrag = null;
										rS_.aS_ = null;
										break;
								}
						}
				}
		
		
				public virtual bool IsRoomRemoved ()
				{
						GameObject _room = GameObject.Find ("ROOM_" + roomID);
						if (_room)
								return false;
						else
								return true;
				}

				/// <summary>
				/// Points scale with pay and difficulty, e.g. pay 31000 at schwierigkeit 1:
				/// 31000/125 = 248 (integer division), times 2 = 496.
				/// </summary>
				public virtual int GetAuftragspunkte (int g)
				{
						var vpuffer = 0;
						vpuffer = g / 125;
		
						return vpuffer * (mS_.schwierigkeit + 1);
				}
		
		
				/// <summary>
				/// Penalty is a random 10% to 50% of the base pay, truncated, e.g. 31000 at 0.3
				/// gives 9300.
				/// </summary>
				public virtual int GetStrafe (int g)
				{
						var vpuffer = 0;
						float percBuffer = Random.Range (0.1f, 0.5f);
						vpuffer = (int)(g * percBuffer);
		
						return vpuffer;
				}
		
		
				/// <summary>
				/// Range(10, 50) gives 10 to 49, times a rate falling with difficulty; any other
				/// difficulty leaves 0. The year factor is 0.3 per year, capped at year 40, e.g. 20
				/// × 1250 in year 5 is 25000 × 1.5 = 37500.
				/// </summary>
				public virtual float GetGehalt ()
				{
						int g = 0;
						int difficultyBuffer = mS_.schwierigkeit;
						if (difficultyBuffer == 0) 
								g = Random.Range (10, 50) * 1550;
						else if (difficultyBuffer == 1) 
								g = Random.Range (10, 50) * 1250;
						else if (difficultyBuffer == 2) 
								g = Random.Range (10, 50) * 850;
						else if (difficultyBuffer == 3) 
								g = Random.Range (10, 50) * 450;
		
						int yearBuffer = mS_.jahr;
						if (yearBuffer > 40)
								yearBuffer = 40;
		
						return g * (yearBuffer * 0.3f);
				}
		
		
				/// <summary>
				/// Percent done, e.g. 248 of 496 points gives 50.
				/// </summary>
				public virtual float GetFortschritt ()
				{
						return ((float)100 / auftragspunkteMax * auftragspunkte);
				}
		
		
				public virtual string GetAuftraggeber ()
				{
						GameObject[] pubs = null;
						pubs = GameObject.FindGameObjectsWithTag ("Publisher");
						int randomBuffer = Random.Range (0, pubs.Length);
						publisherScript pS_ = (publisherScript)pubs[randomBuffer].GetComponent (typeof(publisherScript));
						return pS_.publisherName;
				}
		
		
				public virtual int GetAuftraggeberID ()
				{
						GameObject[] pubs = null;
						pubs = GameObject.FindGameObjectsWithTag ("Publisher");
						int randomBuffer = Random.Range (0, pubs.Length);
						publisherScript pS_ = (publisherScript)pubs[randomBuffer].GetComponent (typeof(publisherScript));
						return pS_.ID;
				}
		

				/// <summary>
				/// Returns "Unknown" when the "PUBLISHER_" object or its publisherScript is absent.
				/// </summary>
				public virtual string GetAuftraggeberName ()
				{
						GameObject temp_ = GameObject.Find ("PUBLISHER_" + auftraggeberID);
			publisherScript pS_;
						if (temp_) {
								pS_ = (publisherScript)temp_.GetComponent (typeof(publisherScript));
								if (pS_)
										return pS_.publisherName;
						}
						return "Unknown";
				}
		
		
				/// <summary>
				/// Adds speed × 3, truncated, e.g. speed 1.5 adds 4. Pay is credited here at the
				/// moment the maximum is reached, before Update's reward step.
				/// </summary>
				public virtual void Entwicklung (float speed)
				{
						auftragspunkte = (int)(auftragspunkte + (speed * 3));
						if (auftragspunkte >= auftragspunkteMax) {
								fertig = true;
								mS_.AddMoney (14, gehalt);
								GameObject _room = GameObject.Find ("ROOM_" + roomID);
								if (_room) {
										roomScript rS_ = (roomScript)_room.GetComponent (typeof(roomScript));
										rS_.auftragID = -1;
										rS_.auftrag = null;
										rS_.aS_ = null;
								}
						}
				}

}
