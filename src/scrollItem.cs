/*
 * Holds an item count set in the inspector on a UI object.
 */
using UnityEngine;

[System.Serializable]

public class scrollItem : MonoBehaviour
{
	public int numItems;

	void Update()
	{
		GameObject go3 = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
	}
}
