using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Reports whether the pointer is over its object; tooltipScript, hoverScript and workIcon read on.
/// </summary>
[System.Serializable]
public class newTooltip : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {

	public bool on;

	public void OnPointerEnter (PointerEventData eventData) {
		on = true;
	}

	public void OnPointerExit (PointerEventData eventData) {
		on = false;
	}
}
