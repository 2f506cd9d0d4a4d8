/*
 * Places a "- $" amount label on the canvas at its flyingMoneyScript's screen position every
 * frame, and destroys itself once that script is gone. The amount text is set once in Start
 * through mS_.GetMoney.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class flyingMoneyUI : MonoBehaviour
{
	public mainScript mS_;

	public flyingMoneyScript fmS_;

	public RectTransform rT;

	public flyingMoneyUI()
	{
	}

	public virtual void Start()
	{
		if (!fmS_)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		rT = (RectTransform)GetComponent(typeof(RectTransform));
		((Component)this).transform.GetComponent<TMPro.TextMeshProUGUI>().text = RuntimeServices.op_Addition("- $", mS_.GetMoney((long)fmS_.amount));
	}

	public virtual void Update()
	{
		if (!fmS_)
		{
			UnityEngine.Object.Destroy(gameObject);
			return;
		}
		// In menu state 226 the hide/show check is skipped, so the label keeps its current scale
		// but still follows its position.
		if (mS_.menuState != 226)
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
		}
		float num = (1024f + mS_.guiSize) / (float)Screen.width;
		rT.anchoredPosition = new Vector2(fmS_.screenPos.x * num, fmS_.screenPos.y * num);
	}
}
