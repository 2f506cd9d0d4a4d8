/*
 * Fills three statistics lists (platforms, publishers and the history log) with GUI rows, using
 * coroutines that spread the work over several frames. The platform and publisher lists first
 * clear their container and set their Disable flag. They then collect the tagged scene objects,
 * order them from high to low by the field picked in filterPlatform or filterPublisher, and
 * instantiate one row prefab per object. Every loop checks mS_.menuState after each row and ends
 * at once when it no longer matches that list's menu. A finished list is passed to mS_.NoEntry,
 * and its Disable flag is cleared.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityScript.Lang;
using Boo.Lang.Runtime;

///////////////////////////////////////////////////////// STATISTIK /////////////////////////////////////////////////////////

public partial class statistikScript : MonoBehaviour 
{
	//////////////////// STATISTIK - PLATFORM
		// Filtern_Platform
		IEnumerator FilterPlatform()
		{
			// Old rows are removed first so a new filter choice never stacks on the previous list,
			// and the Disable flag stays set while rows are being built.
			RemoveAllChilds(GUI_Statistik_DevKit_Objects[0]);
			GUI_Statistik_DevKit_Disable = true;

			///// Zeige die ausgefilterte Plattformliste an
			GameObject[] Platform_O = new GameObject[0];
			platformScript Entweder;
			int i = 0;
			Array UngeordnetesArray = new Array();

			Platform_O = GameObject.FindGameObjectsWithTag("Platform");
			Array OrdnungsArray = new Array();

			// Ordnungs Array setzen
			foreach(GameObject Platforms in Platform_O)
			{
				Entweder = (platformScript) Platforms.GetComponent(typeof(platformScript));

				// Only the sort key is collected here; platforms are matched back to their keys
				// below. A filterPlatform outside 0 to 3 pushes nothing, which leaves the list
				// empty.
				if(filterPlatform == 0) OrdnungsArray.Push(Entweder.marketshare);
				else if(filterPlatform == 1) OrdnungsArray.Push(Entweder.jahr);
				else if(filterPlatform == 2) OrdnungsArray.Push(Entweder.devKitPreis);
				else if(filterPlatform == 3) OrdnungsArray.Push(Entweder.games);
			}

			// Array Sortieren
			OrdnungsArray.Sort();
			// Sort gives ascending order, so Reverse puts the largest value first.
			OrdnungsArray.Reverse();

			// Array aus dem Ordnungs Array erstellen
			float highestint = -1;
			// Platforms that share a key are all pushed when that key is first seen. For example,
			// keys 30, 20, 20 push the platform with 30, then both platforms with 20 at the first
			// 20. The second 20 equals the previous key and is skipped, so no platform appears
			// twice.
			foreach (var objects in OrdnungsArray)
			{
				if(!RuntimeServices.EqualityOperator(highestint, objects))
				{
					foreach(GameObject Platforms in Platform_O)
					{
						Entweder = (platformScript) Platforms.GetComponent(typeof(platformScript));

						if(filterPlatform == 0)
						{ if(RuntimeServices.EqualityOperator(Entweder.marketshare, objects)) UngeordnetesArray.Push(Entweder); }
						else if(filterPlatform == 1)
						{ if (RuntimeServices.EqualityOperator(Entweder.jahr, objects)) UngeordnetesArray.Push(Entweder); }
						else if(filterPlatform == 2)
						{ if (RuntimeServices.EqualityOperator(Entweder.devKitPreis, objects)) UngeordnetesArray.Push(Entweder); }
						else if(filterPlatform == 3)
						{ if (RuntimeServices.EqualityOperator(Entweder.games, objects)) UngeordnetesArray.Push(Entweder); }
					}
				}
				// Stores the current key as a float for the duplicate check on the next key.
				highestint = RuntimeServices.UnboxSingle(objects);
			}

			i = 0;
			foreach (var objects in UngeordnetesArray)
			{
				Entweder = (platformScript) objects;

				GameObject skoj = (GameObject) Instantiate(mS_.prefabsGUI[19]);
				skoj.transform.SetParent(GUI_Statistik_DevKit_Objects[0].transform, false);

					skoj.transform.FindChild ("Text_Name").GetComponent<Text> ().text = Entweder.platformName;
					if (Entweder.player == true) skoj.transform.FindChild ("Text_Name").GetComponent<Text> ().color = mS_.colors [1];

					skoj.transform.FindChild ("Text_Preis_Num").GetComponent<Text> ().text = "$" + mS_.GetMoney ((long) Entweder.devKitPreis);
					skoj.transform.FindChild ("Text_Datum_Num").GetComponent<Text> ().text = mS_.GetDatum (Entweder.jahr, Entweder.monat, Entweder.woche);
					skoj.transform.FindChild ("Text_Games_Num").GetComponent<Text> ().text = mS_.GetMoney ((long) Entweder.games);

					// The size sprite is offset by 21 in bmpSprites, so a maxSize of 2 uses sprite
					// 23.
					skoj.transform.FindChild ("Image_Size").GetComponent<Image> ().sprite = mS_.bmpSprites [21 + Entweder.maxSize];
					skoj.transform.FindChild ("Image_Icon").GetComponent<Image> ().sprite = Entweder.pic_sprite;

					// Star images are named from Image_Star1 upward; stars = 3 turns on Star1 to
					// Star3.
					for (int f = 0; f < Entweder.stars; f++) skoj.transform.FindChild ("Image_Star" + (f + 1).ToString ()).gameObject.SetActive (true);

					// Only platforms that are still on the market show a share and hide the
					// removed badge. Removed ones keep the badge and show "---".
					if (Entweder.removed == false) 
					{
						skoj.transform.FindChild ("Text_Markt_Num").GetComponent<Text> ().text = mS_.Round (Entweder.marketshare, 1) + "%";
						skoj.transform.FindChild ("Image_Removed").gameObject.SetActive (false);
					} 
					else skoj.transform.FindChild ("Text_Markt_Num").GetComponent<Text> ().text = "---";

					// Platforms that are not owned get a grey row background.
					if (Entweder.imBesitz == false) skoj.GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);

				// When the player has left menu 63, the coroutine stops here and skips the final
				// NoEntry call and the flag reset.
				if(mS_.menuState != 63) yield break;
				i++;
				// Ten rows are built per frame before yielding, so a long list does not stall a
				// single frame.
				if(i >= 10)
				{
					i = 0;
					yield return null;
				}
			}
			// Runs only after every row is built and the menu is still open.
			StartCoroutine(mS_.NoEntry(GUI_Statistik_DevKit_Objects[0]));
			GUI_Statistik_DevKit_Disable = false;
			yield return null;
		}
	//////////////////// /STATISTIK - PLATFORM

	//////////////////// STATISTIK - Publisher
		// Filtern_Publisher
		IEnumerator FilterPublisher()
		{
			RemoveAllChilds(GUI_Statistik_Publisher_Objects[0]);
			GUI_Statistik_Publisher_Disable = true;
			///// Zeige die Publisherliste an
			GameObject[] Pub_O = new GameObject[0];
			publisherScript Entweder;
			int i = 0;
			Array UngeordnetesArray = new Array();

			Pub_O = GameObject.FindGameObjectsWithTag("Publisher");
			Array OrdnungsArray = new Array();

			// Ordnungs Array setzen
			foreach(GameObject Publisher in Pub_O)
			{
				Entweder = (publisherScript) Publisher.GetComponent(typeof(publisherScript));

				// Same key collection as for platforms. With filterPublisher 3 the genre index
				// serves as the sort key, so publishers are grouped by genre number in descending
				// order.
				if(filterPublisher == 0) OrdnungsArray.Push(Entweder.anteil);
				else if(filterPublisher == 1) OrdnungsArray.Push(Entweder.marktDominanz);
				else if(filterPublisher == 2) OrdnungsArray.Push(Entweder.beziehung);
				else if(filterPublisher == 3) OrdnungsArray.Push(Entweder.genre);
			}

			// Array Sortieren
			OrdnungsArray.Sort();
			OrdnungsArray.Reverse();

			// Array aus dem Ordnungs Array erstellen
			float highestint = -1;
			foreach (var objects in OrdnungsArray)
			{
				if(!RuntimeServices.EqualityOperator(highestint, objects))
				{
					foreach(GameObject Publisher in Pub_O)
					{
						Entweder = (publisherScript) Publisher.GetComponent(typeof(publisherScript));

						if(filterPublisher == 0)
						{ if(RuntimeServices.EqualityOperator(Entweder.anteil, objects)) UngeordnetesArray.Push(Entweder); }
						else if(filterPublisher == 1)
						{ if (RuntimeServices.EqualityOperator(Entweder.marktDominanz, objects)) UngeordnetesArray.Push(Entweder); }
						else if(filterPublisher == 2)
						{ if (RuntimeServices.EqualityOperator(Entweder.beziehung, objects)) UngeordnetesArray.Push(Entweder); }
						else if(filterPublisher == 3)
						{ if (RuntimeServices.EqualityOperator(Entweder.genre, objects)) UngeordnetesArray.Push(Entweder); }
					}
				}
				highestint = RuntimeServices.UnboxSingle(objects);
			}

			i = 0;
			foreach (var objects in UngeordnetesArray)
			{
				Entweder = (publisherScript) objects;

				GameObject skoj = (GameObject) Instantiate(mS_.prefabsGUI[11]);
				skoj.transform.SetParent(GUI_Statistik_Publisher_Objects[0].transform, false);

					skoj.transform.FindChild("Text_Name").GetComponent<Text>().text = Entweder.publisherName;
					// The genre index selects both the genre name from tS_.genres and the genre
					// sprite below, so it must be valid in both arrays.
					skoj.transform.FindChild("Text_Gerne").GetComponent<Text>().text = tS_.genres[Entweder.genre];
					skoj.transform.FindChild("Text_Gewinn_Num").GetComponent<Text>().text = "$" + mS_.GetMoney((long) Entweder.anteil);

					skoj.transform.FindChild ("Image_Genre").GetComponent<Image> ().sprite = mS_.spriteGenres [Entweder.genre];
					skoj.transform.FindChild("Image_Logo").GetComponent<Image>().sprite = Entweder.spriteLogo;

					// marktDominanz turns on star images and beziehung turns on heart images, each
					// counted from 1.
					for(int f = 0; f < Entweder.marktDominanz;f++) skoj.transform.FindChild("Image_Star"+(f+1).ToString()).gameObject.SetActive(true);
  					for(int f = 0; f < Entweder.beziehung;f++) skoj.transform.FindChild("Image_Herz"+(f+1).ToString()).gameObject.SetActive(true);

				// Menu 64 is the publisher list; leaving it ends the coroutine early.
				if(mS_.menuState != 64) yield break;
				i++;
				if(i >= 10)
				{
					i = 0;
					yield return null;
				}
			}
			StartCoroutine(mS_.NoEntry(GUI_Statistik_Publisher_Objects[0]));
			GUI_Statistik_Publisher_Disable = false;
			yield return null;
		}
	//////////////////// /STATISTIK - Publisher

	//////////////////// STATISTIK - HISTORIE
		// Historie anzeigen
		public IEnumerator FilterAntHistory()
		{
			int i;

			// The history list has no sorting and no Disable flag; entries are shown in the order
			// they appear in mS_.historyArray.
			RemoveAllChilds(GUI_Statistik_History_Objects[0]);

			i = 0;
			foreach(string entry in mS_.historyArray)
			{
				GameObject skoj = (GameObject) Instantiate(mS_.prefabsGUI[7]);
				skoj.transform.SetParent(GUI_Statistik_History_Objects[0].transform, false);

					skoj.transform.FindChild("Text").GetComponent<Text>().text = entry;

				// Menu 125 is the history view; leaving it stops row creation.
				if(mS_.menuState != 125) yield break;
				i++;
				if(i >= 10)
				{
					i = 0;
					yield return null;
				}
			}
			StartCoroutine(mS_.NoEntry(GUI_Statistik_History_Objects[0]));
			yield return null;
		}
	//////////////////// /STATISTIK - HISTORIE
}
