using UnityEngine;

/// <summary>
/// Turns its object by speed degrees a second; deaktiviert (the object-animation option) stops it.
/// </summary>
[System.Serializable]
public class rotateScript : MonoBehaviour {

	public Vector3 speed = new Vector3(0.0f, 90.0f, 0.0f);
	public bool deaktiviert;

	public void Update () {
		if(!deaktiviert)
			transform.eulerAngles = transform.eulerAngles + speed * Time.deltaTime;
	}
}
