/*
 * Shows a floating marker for a devPointScript: an icon chosen by the point's type plus a number
 * sprite in red or green, kept at the point's screen position. Start caches the two Image
 * components and collapses the width to zero. StartFunction picks the sprites and plays the
 * attached Animation. DoUpdate hides the marker while the interface is hidden, a menu is open,
 * game speed differs from its original value or room options are shown; otherwise it restores
 * width 20 and calls SetPosition.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class devPointUI : MonoBehaviour
{
	public mainScript mS_;

	public devPointScript dpS_;

	public Image mySprite;

	public Image mySpriteNum;

	public RectTransform rT;

	public devPointUI()
	{
	}

	public virtual void Start()
	{
		mySprite = (Image)GetComponent(typeof(Image));
		mySpriteNum = (Image)((Component)transform.FindChild("Text_PNG")).GetComponent(typeof(Image));
		if (!rT)
		{
			rT = (RectTransform)GetComponent(typeof(RectTransform));
		}
		// The width starts at zero, so the marker stays invisible until DoUpdate widens it to 20.
		if (rT.sizeDelta.x != 0)
		{
			int num = 0;
			Vector2 sizeDelta = rT.sizeDelta;
			sizeDelta.x = num;
			rT.sizeDelta = sizeDelta;
		}
	}

	public virtual void StartFunction()
	{
		// Each typ from 0 to 20 maps to one sprite, and several types share an index; any other
		// typ leaves sprite null, which clears the image. Type 9 takes its icon from the room
		// sprite list instead of bmpSprites.
		Sprite sprite = null;
		int typ = dpS_.typ;
		if (typ == 0)
		{
			sprite = mS_.bmpSprites[48];
		}
		else if (typ == 1)
		{
			sprite = mS_.bmpSprites[43];
		}
		else if (typ == 2)
		{
			sprite = mS_.bmpSprites[44];
		}
		else if (typ == 3)
		{
			sprite = mS_.bmpSprites[45];
		}
		else if (typ == 4)
		{
			sprite = mS_.bmpSprites[54];
		}
		else if (typ == 5)
		{
			sprite = mS_.bmpSprites[62];
		}
		else if (typ == 6)
		{
			sprite = mS_.bmpSprites[54];
		}
		else if (typ == 7)
		{
			sprite = mS_.bmpSprites[54];
		}
		else if (typ == 8)
		{
			sprite = mS_.bmpSprites[101];
		}
		else if (typ == 9)
		{
			sprite = mS_.brS_.spriteRooms[12];
		}
		else if (typ == 10)
		{
			sprite = mS_.bmpSprites[138];
		}
		else if (typ == 11)
		{
			sprite = mS_.bmpSprites[54];
		}
		else if (typ == 12)
		{
			sprite = mS_.bmpSprites[48];
		}
		else if (typ == 13)
		{
			sprite = mS_.bmpSprites[43];
		}
		else if (typ == 14)
		{
			sprite = mS_.bmpSprites[45];
		}
		else if (typ == 15)
		{
			sprite = mS_.bmpSprites[44];
		}
		else if (typ == 16)
		{
			sprite = mS_.bmpSprites[219];
		}
		else if (typ == 17)
		{
			sprite = mS_.bmpSprites[48];
		}
		else if (typ == 18)
		{
			sprite = mS_.bmpSprites[221];
		}
		else if (typ == 19)
		{
			sprite = mS_.bmpSprites[54];
		}
		else if (typ == 20)
		{
			sprite = mS_.bmpSprites[0];
		}
		if ((bool)mySprite)
		{
			mySprite.sprite = sprite;
		}
		((Component)this).gameObject.GetComponent<Animation>().Play();
		// Caps the amount so the rounded value indexes spriteNUM at 10 at most; 12.4 becomes 10,
		// for example.
		if (Mathf.RoundToInt(dpS_.amount) > 10)
		{
			dpS_.amount = 10;
		}
		// Only type 0 gets a red number; every other type, including 9, 12 and 17, is shown in
		// green.
		if (dpS_.typ != 0 && dpS_.typ != 9 && dpS_.typ != 12 && dpS_.typ != 17)
		{
			mySpriteNum.sprite = mS_.spriteNUM[Mathf.RoundToInt(dpS_.amount)];
			mySpriteNum.color = Color.green;
			return;
		}
		if (dpS_.typ == 0)
		{
			mySpriteNum.sprite = mS_.spriteNUM[Mathf.RoundToInt(dpS_.amount)];
			mySpriteNum.color = Color.red;
			return;
		}
		if (dpS_.typ == 9)
		{
			mySpriteNum.sprite = mS_.spriteNUM[Mathf.RoundToInt(dpS_.amount)];
			mySpriteNum.color = Color.green;
			return;
		}
		if (dpS_.typ == 12 || dpS_.typ == 17)
		{
			mySpriteNum.sprite = mS_.spriteNUM[Mathf.RoundToInt(dpS_.amount)];
			mySpriteNum.color = Color.green;
			return;
		}
		int num = 20;
		Vector2 sizeDelta = rT.sizeDelta;
		sizeDelta.x = num;
		rT.sizeDelta = sizeDelta;
	}

	public virtual void DoUpdate()
	{
		// Points tagged "DevPoint_I" are never shown or moved by this update.
		if ((bool)dpS_ && !(dpS_.gameObject.tag == "DevPoint_I"))
		{
			if (mS_.ifS_.invisInterface == true || mS_.menuState != 0 || mS_.gameSpeed != mS_.gameSpeedOrg || mS_.showRoomOptions == true)
			{
				((Component)this).transform.localScale = new Vector3(0f, 0f, 0f);
				return;
			}
			if (((Component)this).transform.localScale.x != 1)
			{
				((Component)this).transform.localScale = new Vector3(1f, 1f, 1f);
			}
			if (rT.sizeDelta.x != 20)
			{
				int num = 20;
				Vector2 sizeDelta = rT.sizeDelta;
				sizeDelta.x = num;
				rT.sizeDelta = sizeDelta;
			}
			SetPosition();
		}
	}

	public virtual void SetPosition()
	{
		if (!rT)
		{
			rT = (RectTransform)GetComponent(typeof(RectTransform));
		}
		// Converts screen pixels to canvas units: with guiSize 0 and a 2048-pixel-wide screen the
		// factor is 0.5, so screenPos (400, 300) becomes (200, 150).
		float num = (1024f + mS_.guiSize) / (float)Screen.width;
		rT.anchoredPosition = new Vector2(dpS_.screenPos.x * num, dpS_.screenPos.y * num);
	}
}
