using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class killAuftrag : MonoBehaviour
{
		private mainScript mS_;
	private Button button;

	public auftragScript aS_;
	public produktionsAuftragScript paS_;
	public auftragsspielScript saS_;
 
	public virtual void  Start (){
		FindScripts ();
		button = (Button)GetComponent (typeof(Button));
		button.onClick.AddListener (Action);
	}

	public virtual void  FindScripts (){
		GameObject main=GameObject.Find("Main");
		if (main) mS_ = (mainScript)main.GetComponent (typeof(mainScript));
	}

	/// <summary>
	/// Only the first reference that is set among aS_, paS_ and saS_ is handled. The tag is removed
	/// first because Destroy only takes effect at the end of the frame. Without that, the Init call
	/// would still find the object by its tag.
	/// </summary>
	public virtual void  Action (){
		if (aS_) {
			aS_.gameObject.tag= "Untagged"; // Den Tag aus dem game object entfernen, damit der button bei GUI_ChooseAuftragsarbeit_Init nicht in das buttons array aufgenommen wird
			Destroy(aS_.gameObject);
			mS_.ngS_.GUI_ChooseAuftragsarbeit_Init();
		}

		else if (paS_) {
			paS_.gameObject.tag= "Untagged"; // Den Tag aus dem game object entfernen, damit der button bei GUI_ChooseProduktionsauftrag_Init nicht in das buttons array aufgenommen wird
			Destroy(paS_.gameObject);
			mS_.pS_.GUI_ChooseProduktionsauftrag_Init();
		}

		else if (saS_) {
			saS_.gameObject.tag= "Untagged"; // Den Tag aus dem game object entfernen, damit der button bei GUI_ChooseAuftragsspiel_Init nicht in das buttons array aufgenommen wird
			Destroy(saS_.gameObject);
			mS_.ngS_.GUI_ChooseAuftragsspiel_Init();
		}
	}

	public virtual void  Main (){

	}
}
