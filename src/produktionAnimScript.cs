/*
 * Stores the object's local and world start positions; Update leaves them unused.
 */
using UnityEngine;

[System.Serializable]
public class produktionAnimScript : MonoBehaviour {
	private Vector3 orgPosition;
	private Vector3 orgPosition2;
	public virtual void Start() {
		orgPosition = transform.localPosition;
		orgPosition2 = transform.position;
	}
	public virtual void Update() {
	}
}
