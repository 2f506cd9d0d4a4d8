/*
 * Click handler that sets menu state 85 and writes its game's ID into mS_.lagerS_.selectedGame,
 * after Start has fetched mainScript from the "Main" object and hooked the button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class itemVomMarkt : MonoBehaviour
{
		private mainScript mS_;
		private Button button;
 
		public gameScript gS_;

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
				mS_.menuState = 85;
				mS_.lagerS_.selectedGame = gS_.ID;
		}

		public virtual void  Main (){

		}
}
