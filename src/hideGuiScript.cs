/*
 * Turns its children on only while its RectTransform overlaps the screen vertically, measured from
 * its world-space corners each frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class hideGuiScript : MonoBehaviour
{
	public bool isActiv;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3[] array = new Vector3[4];
		((RectTransform)GetComponent(typeof(RectTransform))).GetWorldCorners(array);
		float num = Mathf.Max(array[0].y, array[1].y, array[2].y, array[3].y);
		float num2 = Mathf.Min(array[0].y, array[1].y, array[2].y, array[3].y);
		// Counts as visible when the top edge is at or above 0 and the bottom edge is at or below
		// Screen.height.
		if (num >= 0 && (float)Screen.height >= num2)
		{
			ObjDisable(true);
		}
		else
		{
			ObjDisable(false);
		}
	}

	public virtual void ObjDisable(bool b)
	{
		// Only a change of state walks the children, so SetActiveRecursively runs once per
		// transition rather than every frame.
		if (isActiv == b)
		{
			return;
		}
		isActiv = b;
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(((Component)this).transform);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is Transform))
			{
				current = RuntimeServices.Coerce(current, typeof(Transform));
			}
			Transform val = (Transform)current;
			bool active = b;
			((Component)val).gameObject.SetActiveRecursively(active);
			UnityRuntimeServices.Update(enumerator, val);
		}
	}
}
