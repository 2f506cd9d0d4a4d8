/*
 * Makes the Scrollbar on this GameObject non-interactable at Start, so it ignores user input.
 */
using UnityEngine;

[System.Serializable]

public class scrollbarJoypad : MonoBehaviour
{
	private UnityEngine.UI.Scrollbar					sbar;

	void Start()
	{
		sbar = (UnityEngine.UI.Scrollbar)GetComponent(typeof(UnityEngine.UI.Scrollbar));
		sbar.interactable = false;
	}

	public virtual void SizeNull()
	{
	}
}
