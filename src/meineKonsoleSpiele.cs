/*
 * Click handler that sets menu state 279, stores its platformScript as mS_.sS_.selectedKonsole_
 * and then calls GUI_Konsolen_Spiele_Show_Init, so the init runs with the selection already
 * stored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class meineKonsoleSpiele : MonoBehaviour
{
		private mainScript mS_;
		private Button button;
 
		public platformScript pS_;

		public virtual void  Start (){
				FindScripts ();
				button = (Button)GetComponent (typeof(Button));
				button.onClick.AddListener (Action);
		}

		public virtual void  FindScripts (){
				GameObject main = GameObject.Find ("Main");
				if (main)
						mS_ = (mainScript)main.GetComponent (typeof(mainScript));
		}

		public virtual void  Action (){
				mS_.menuState = 279; // Meine Konsolen -> Meine Spiele Konsoleneigenen Spiele Anzeigen
				mS_.sS_.selectedKonsole_ = pS_;
				mS_.sS_.GUI_Konsolen_Spiele_Show_Init ();
		}

		public virtual void  Main (){

		}

}
