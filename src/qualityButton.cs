using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
// Ingame Qualitätsstelleradjustment
public class qualityButton : MonoBehaviour
{
		private mainScript mS_;
		private Button button;
 

		public int quality;
		public Color selectedColor;

		/// <summary>
		/// No click listener is added. This button only highlights whichever one matches
		/// mS_.quality.
		/// </summary>
		public virtual void  Start (){
				button = (Button)GetComponent (typeof(Button));
				FindScripts ();
		}

		public virtual void  FindScripts (){
				GameObject main = GameObject.Find ("Main");
				if (main)
						mS_ = (mainScript)main.GetComponent (typeof(mainScript));
		}

		public virtual void  Update (){
				Color newCol;
				ColorBlock cb;

				Color c;
				ColorBlock cb2;
				// Looks up Main each frame until it is found, and only then starts highlighting.
				if (!mS_) {
						FindScripts ();
				} else {
						if (mS_.quality == quality) {
								// Ändert im button die Farbe dieser einzelnen farbe. Nur mit solch einem Block geht das, nicht einzeln
								// solch ein kompletter Block geht aber nur wenn man den nächsten controll selber erstellt, egal ob mit Hilfe des vorhandenen Blocks oder von null, bei ansteuerung der einzelnen farben wie bei Text.color, kann man den normalfarb nicht ändern..und man bekommt sonst null reference
								newCol = selectedColor;
								// ColorBlock is a struct, so the edited copy must be written back
								// to button.colors.
								cb = button.colors;
								cb.normalColor = newCol;
								button.colors = cb;
						} else {
								c = Color.white;
								cb2 = button.colors;
								cb2.normalColor = c;
								button.colors = cb2;
						}
				}
		}

		public virtual void  Main (){

		}

}
