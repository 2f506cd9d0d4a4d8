/*
 * Logo choice button. With no npcScript_, it stores firmenLogo on mainScript and sets menu state
 * 15 in "sceneMain", or 117 plus SetLogoOutside elsewhere. With one, it sets that NPC's logo and
 * clears the logo list.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class logoButton : MonoBehaviour
{
		private mainScript mS_;
		private Button button;
 
		public int firmenLogo;
		public npcScript npcScript_;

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
				if (!npcScript_) {
						mS_.firmenLogo = firmenLogo;

						if (SceneManager.GetActiveScene().name == "sceneMain") {
								mS_.menuState = 15;
						} else {
								mS_.menuState = 117;
								mS_.SetLogoOutside ();
						}
				} else {
						// The NPC's logo ID is one higher, so firmenLogo 0 becomes bmpLogoID 1.
						npcScript_.bmpLogoID = firmenLogo + 1;
						npcScript_.SetLogo ();
						mS_.menuState = 177;
						mS_.sS_.RemoveAllChilds(mS_.sS_.GUI_NPC_Logo_Objects[0]);
				}
		}

		public virtual void  Main (){

		}
}
