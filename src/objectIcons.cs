using UnityEngine;
using UnityEngine.UI;
using System;

// In diesem script wird nur die Leiste für Produkte geregelt
// Das Script ist für das Object zuständig in dem ein Produkt produziert wird
[Serializable]
public class objectIcons : MonoBehaviour
{
	public mainScript mS_;
	public objectScript oS_; // Das zugehörige Script zu dem Object (zb Producktionsraum)
	public GameObject[] work_objects;
	private RectTransform rectTransform;

	public virtual void  Start (){
		// An icon without an owner object destroys itself.
		if(!oS_) Destroy ( this.gameObject );
	}

	public virtual void  Update (){

		// Checks run in order. A missing owner or ended production destroys the icon. A position
		// behind the camera or off screen only hides the bar.
		if(!oS_) Destroy ( gameObject );
		else if (!oS_.isProduktion) Destroy ( gameObject );
		
		// Bei negativen z eine ausnahme da das zu 1000 transparenz wird
		else if (!(oS_.screenPos.z >= 0)) DisableBalken ();
		
		// Balken auserhalb des Images nicht zeigen
		else if (oS_.screenPos.x < 0 || !(oS_.screenPos.x <= Screen.width)) DisableBalken ();
		else if (oS_.screenPos.y < 0 || !(oS_.screenPos.y <= Screen.height)) DisableBalken ();
		
		else {
			// ab hier kommt alles in die else rein
			
			// Balken verstecken wenn das Interface invisible ist
			if( mS_.ifS_.invisInterface == true || mS_.menuState != 0 || mS_.gameSpeed != mS_.gameSpeedOrg || mS_.showRoomOptions == true) {
				// Wird sowieso bei jeden rauszoomen direkt versteckt aber wenn geheimzimmer benutzt wird tut es nicht da man teilweise
				// ein zoomLevel hat indem das interface verdeckt wird! Also muss ich hier auch abfragen
				if (transform.localScale.x != 0) transform.localScale = new Vector3(0,0,0);
			} 

			else {
				// Scale 0 hides the whole icon, and it is set back to 1 here.
				if (transform.localScale.x != 1) transform.localScale = new Vector3(1,1,1);

				// The bar is shown only with a positive roomID, a room script and either pgS_ or
				// paS_.
				if(oS_.roomID <= 0) DisableBalken ();
				else if (!oS_.rS_) DisableBalken ();
				else if( !oS_.rS_.pgS_ && !oS_.rS_.paS_ ) DisableBalken ();
				else {
					if(!rectTransform) rectTransform = (RectTransform)GetComponent (typeof(RectTransform));
					
					// Das Guiobject richtig positionieren
					float guiSizeFloat = ( ( 1024.0f + mS_.guiSize ) / (float)Screen.width);
					// Turns screen pixels into canvas units. Example: with guiSize 0 on a
					// 2048-wide screen the factor is 0.5, so x 1000 becomes 500.
					float newPosX = oS_.screenPos.x * guiSizeFloat;
					float newPosY = oS_.screenPos.y * guiSizeFloat;
					
					rectTransform.anchoredPosition = new Vector2( newPosX, newPosY );
					
					// Balken Prozent setzen
					((Image)work_objects[1].GetComponent (typeof(Image))).fillAmount = oS_.arbeitsfortschritt * 0.01f;
				
					// The fill above reads arbeitsfortschritt as a percent, so 75 fills to 0.75.
					if (!work_objects[0].activeSelf) work_objects[0].SetActive(true);
					if (!work_objects[1].activeSelf) work_objects[1].SetActive(true);
                
				}
			}

		}
	}
	
	/// <summary>
	/// Calls SetActive only on objects still active.
	/// </summary>
	public virtual void  DisableBalken (){

		// Balken verstecken
		if (work_objects[0].activeSelf == true) work_objects[0].SetActive(false);
		if (work_objects[1].activeSelf == true) work_objects[1].SetActive(false);
	}

	public virtual void  Main (){

	}
}
