/*
 * Tints its Image toward color while the newTooltip on the same object reports on, closing 20% of
 * the remaining gap each frame; otherwise the image turns fully transparent at once.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class hoverScript : MonoBehaviour
{
	private newTooltip tp;

	public Color color;

	private Image image;

	public hoverScript()
	{
	}

	public virtual void Start()
	{
		tp = (newTooltip)GetComponent(typeof(newTooltip));
		image = (Image)GetComponent(typeof(Image));
	}

	public virtual void Update()
	{
		if (tp.on == true)
		{
			image.color = Color.Lerp(image.color, color, 0.2f);
		}
		else
		{
			image.color = new Color(0f, 0f, 0f, 0f);
		}
	}
}
