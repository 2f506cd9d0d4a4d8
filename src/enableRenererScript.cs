/*
 * Switches the assigned MeshRenderer on at start, if one is assigned.
 */
using UnityEngine;

[System.Serializable]
public class enableRenererScript : MonoBehaviour {
	
	public MeshRenderer meshRenderer_;

	public void Start () {
		if(meshRenderer_)
			meshRenderer_.enabled = true;
	}

	public void Main () {
	}
}
