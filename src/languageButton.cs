using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class languageButton : MonoBehaviour
{
	private mainScript mS_;
	private Button button;
 
	public int sprache;
	public Color selectedColor;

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
	/// Shows selectedColor while this button's language is active and white otherwise. It runs
	/// every frame, so the other buttons change back when a new language is chosen.
	/// </summary>
	public virtual void  Update (){
		Color newCol;
		ColorBlock cb;

		Color c;
		ColorBlock cb2;
		if (!mS_) {
				FindScripts ();
		} else {
				if (mS_.sprache == sprache) {
						// Ändert im button die Farbe dieser einzelnen farbe. Nur mit solch einem Block geht das, nicht einzeln
						// solch ein kompletter Block geht aber nur wenn man den nächsten controll selber erstellt, egal ob mit Hilfe des vorhandenen Blocks oder von null, bei ansteuerung der einzelnen farben wie bei Text.color, kann man den normalfarb nicht ändern..und man bekommt sonst null reference
						newCol = selectedColor;
						// ColorBlock is a struct, so the changed copy must be written back to
						// button.colors.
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

	/// <summary>
	/// Saves the choice under the "sprache" PlayerPrefs key, loads that language's texts, then
	/// resets the fonts. Values 0 to 17 have loaders. Any other value is still saved and the fonts
	/// are still reset, but no texts load.
	/// </summary>
	public virtual void  Action (){
		mS_.sprache = sprache;
		PlayerPrefs.SetInt ("sprache",mS_.sprache);
		switch(sprache) {
		case 0:
			mS_.tS_.LoadTextEnglisch();
			break;
			
		case 1:
			mS_.tS_.LoadText();
			break;
			
		case 2:
			mS_.tS_.LoadTextItalien();
			break;

		case 3:
			mS_.tS_.LoadTextTurkey();
			break;

		case 4:
			mS_.tS_.LoadTextFrench();
			break;

		case 5:
			mS_.tS_.LoadTextCzech();
			break;

		case 6:
			mS_.tS_.LoadTextPolish();
			break;

		case 7:
			mS_.tS_.LoadTextRussia();
			break;

		case 8:
			mS_.tS_.LoadTextPortuguese();
			break;

		case 9:
			mS_.tS_.LoadTextJapanese();
			break;

		case 10:
			mS_.tS_.LoadTextSpain();
			break;

		case 11:
			mS_.tS_.LoadTextChina();
			break;

		case 12:
			mS_.tS_.LoadTextUngarn();
			break;

		case 13:
			mS_.tS_.LoadTextHolland();
			break;
			
		case 14:
			mS_.tS_.LoadTextKorea();
			break;

		case 15:
			mS_.tS_.LoadTextBrazil();
			break;

		case 16:
			mS_.tS_.LoadTextChinaTraditional();
			break;

		case 17:
			mS_.tS_.LoadTextBulgarian();
			break;
	
		default:
			break;
		}
		
		mS_.SetFont();
		mS_.SetFontLanguage();
	}

	public virtual void  Main (){

	}
}
